namespace Zalvalor
{
    partial class Measures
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
            this.chartUserControl = new Zalvalor.ChartUserControl();
            this.SuspendLayout();
            // 
            // chartUserControl
            // 
            this.chartUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartUserControl.Location = new System.Drawing.Point(0, 0);
            this.chartUserControl.Name = "chartUserControl";
            this.chartUserControl.Size = new System.Drawing.Size(659, 507);
            this.chartUserControl.TabIndex = 0;
            // 
            // Measures
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(659, 507);
            this.Controls.Add(this.chartUserControl);
            this.Name = "Measures";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Measures";
            this.ResumeLayout(false);

        }

        #endregion

        private ChartUserControl chartUserControl;
    }
}
