namespace Zalvalor
{
    partial class ProxySettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.chk_ProxyEnabled = new System.Windows.Forms.CheckBox();
            this.lbl_ProxyHost = new System.Windows.Forms.Label();
            this.txt_ProxyHost = new System.Windows.Forms.TextBox();
            this.lbl_ProxyPort = new System.Windows.Forms.Label();
            this.nud_ProxyPort = new System.Windows.Forms.NumericUpDown();
            this.lbl_ProxyUser = new System.Windows.Forms.Label();
            this.txt_ProxyUser = new System.Windows.Forms.TextBox();
            this.lbl_ProxyPassword = new System.Windows.Forms.Label();
            this.txt_ProxyPassword = new System.Windows.Forms.TextBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chk_ProxyEnabled
            // 
            this.chk_ProxyEnabled.AutoSize = true;
            this.chk_ProxyEnabled.Location = new System.Drawing.Point(15, 12);
            this.chk_ProxyEnabled.Name = "chk_ProxyEnabled";
            this.chk_ProxyEnabled.Text = "Enable proxy";
            this.chk_ProxyEnabled.UseVisualStyleBackColor = true;
            // 
            // lbl_ProxyHost
            // 
            this.lbl_ProxyHost.AutoSize = true;
            this.lbl_ProxyHost.Location = new System.Drawing.Point(12, 43);
            this.lbl_ProxyHost.Name = "lbl_ProxyHost";
            this.lbl_ProxyHost.Text = "Host";
            // 
            // txt_ProxyHost
            // 
            this.txt_ProxyHost.Location = new System.Drawing.Point(90, 40);
            this.txt_ProxyHost.Name = "txt_ProxyHost";
            this.txt_ProxyHost.Size = new System.Drawing.Size(180, 20);
            // 
            // lbl_ProxyPort
            // 
            this.lbl_ProxyPort.AutoSize = true;
            this.lbl_ProxyPort.Location = new System.Drawing.Point(12, 69);
            this.lbl_ProxyPort.Name = "lbl_ProxyPort";
            this.lbl_ProxyPort.Text = "Port";
            // 
            // nud_ProxyPort
            // 
            this.nud_ProxyPort.Location = new System.Drawing.Point(90, 66);
            this.nud_ProxyPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_ProxyPort.Name = "nud_ProxyPort";
            this.nud_ProxyPort.Size = new System.Drawing.Size(80, 20);
            // 
            // lbl_ProxyUser
            // 
            this.lbl_ProxyUser.AutoSize = true;
            this.lbl_ProxyUser.Location = new System.Drawing.Point(12, 95);
            this.lbl_ProxyUser.Name = "lbl_ProxyUser";
            this.lbl_ProxyUser.Text = "User";
            // 
            // txt_ProxyUser
            // 
            this.txt_ProxyUser.Location = new System.Drawing.Point(90, 92);
            this.txt_ProxyUser.Name = "txt_ProxyUser";
            this.txt_ProxyUser.Size = new System.Drawing.Size(180, 20);
            // 
            // lbl_ProxyPassword
            // 
            this.lbl_ProxyPassword.AutoSize = true;
            this.lbl_ProxyPassword.Location = new System.Drawing.Point(12, 121);
            this.lbl_ProxyPassword.Name = "lbl_ProxyPassword";
            this.lbl_ProxyPassword.Text = "Password";
            // 
            // txt_ProxyPassword
            // 
            this.txt_ProxyPassword.Location = new System.Drawing.Point(90, 118);
            this.txt_ProxyPassword.Name = "txt_ProxyPassword";
            this.txt_ProxyPassword.Size = new System.Drawing.Size(180, 20);
            this.txt_ProxyPassword.UseSystemPasswordChar = true;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(195, 150);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 23);
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // ProxySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 185);
            this.Controls.Add(this.chk_ProxyEnabled);
            this.Controls.Add(this.lbl_ProxyHost);
            this.Controls.Add(this.txt_ProxyHost);
            this.Controls.Add(this.lbl_ProxyPort);
            this.Controls.Add(this.nud_ProxyPort);
            this.Controls.Add(this.lbl_ProxyUser);
            this.Controls.Add(this.txt_ProxyUser);
            this.Controls.Add(this.lbl_ProxyPassword);
            this.Controls.Add(this.txt_ProxyPassword);
            this.Controls.Add(this.btn_Save);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProxySettings";
            this.Text = "Proxy settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chk_ProxyEnabled;
        private System.Windows.Forms.Label lbl_ProxyHost;
        private System.Windows.Forms.TextBox txt_ProxyHost;
        private System.Windows.Forms.Label lbl_ProxyPort;
        private System.Windows.Forms.NumericUpDown nud_ProxyPort;
        private System.Windows.Forms.Label lbl_ProxyUser;
        private System.Windows.Forms.TextBox txt_ProxyUser;
        private System.Windows.Forms.Label lbl_ProxyPassword;
        private System.Windows.Forms.TextBox txt_ProxyPassword;
        private System.Windows.Forms.Button btn_Save;
    }
}
