namespace Zalvalor
{
    partial class ChartUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.rb_celsius = new System.Windows.Forms.RadioButton();
            this.rb_fahrenheit = new System.Windows.Forms.RadioButton();
            this.btn_export = new System.Windows.Forms.Button();
            this.lbl_tempStats = new System.Windows.Forms.Label();
            this.lbl_rhStats = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chart1
            // 
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.LabelAutoFitMaxFontSize = 7;
            chartArea1.AxisX.LabelAutoFitMinFontSize = 5;
            chartArea1.AxisX.LabelStyle.Format = "\\n{dd\\/MM\\/yyyy}\\n{HH:mm:ss}";
            chartArea1.AxisX.MinorTickMark.Size = 5F;
            chartArea1.AxisY.Interval = 1D;
            chartArea1.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY.LabelAutoFitMaxFontSize = 8;
            chartArea1.AxisY.LabelStyle.Format = "{0}°";
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisY2.Interval = 1D;
            chartArea1.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY2.LabelAutoFitMaxFontSize = 8;
            chartArea1.AxisY2.LabelStyle.Format = "{0}%";
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.DockedToChartArea = "ChartArea1";
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.IsDockedInsideChartArea = false;
            legend1.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(247, 27);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(404, 471);
            this.chart1.TabIndex = 4;
            this.chart1.Text = "chart1";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(3, 27);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(238, 442);
            this.dataGridView1.TabIndex = 7;
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            // 
            // rb_celsius
            // 
            this.rb_celsius.AutoSize = true;
            this.rb_celsius.Checked = true;
            this.rb_celsius.Location = new System.Drawing.Point(2, 3);
            this.rb_celsius.Name = "rb_celsius";
            this.rb_celsius.Size = new System.Drawing.Size(58, 17);
            this.rb_celsius.TabIndex = 8;
            this.rb_celsius.TabStop = true;
            this.rb_celsius.Tag = "celsius";
            this.rb_celsius.Text = "Celsius";
            this.rb_celsius.UseVisualStyleBackColor = true;
            this.rb_celsius.CheckedChanged += new System.EventHandler(this.tempmu_CheckedChanged);
            // 
            // rb_fahrenheit
            // 
            this.rb_fahrenheit.AutoSize = true;
            this.rb_fahrenheit.Location = new System.Drawing.Point(66, 3);
            this.rb_fahrenheit.Name = "rb_fahrenheit";
            this.rb_fahrenheit.Size = new System.Drawing.Size(75, 17);
            this.rb_fahrenheit.TabIndex = 9;
            this.rb_fahrenheit.TabStop = true;
            this.rb_fahrenheit.Tag = "fahrenheit";
            this.rb_fahrenheit.Text = "Fahrenheit";
            this.rb_fahrenheit.UseVisualStyleBackColor = true;
            this.rb_fahrenheit.CheckedChanged += new System.EventHandler(this.tempmu_CheckedChanged);
            // 
            // btn_export
            // 
            this.btn_export.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_export.Location = new System.Drawing.Point(3, 475);
            this.btn_export.Name = "btn_export";
            this.btn_export.Size = new System.Drawing.Size(238, 23);
            this.btn_export.TabIndex = 10;
            this.btn_export.Text = "Download CSV";
            this.btn_export.UseVisualStyleBackColor = true;
            this.btn_export.Click += new System.EventHandler(this.btn_export_Click);
            // 
            // lbl_tempStats
            // 
            this.lbl_tempStats.AutoSize = true;
            this.lbl_tempStats.Location = new System.Drawing.Point(244, 5);
            this.lbl_tempStats.Name = "lbl_tempStats";
            this.lbl_tempStats.Size = new System.Drawing.Size(61, 13);
            this.lbl_tempStats.TabIndex = 11;
            this.lbl_tempStats.Text = "Temp Stats";
            this.lbl_tempStats.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_rhStats
            // 
            this.lbl_rhStats.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_rhStats.Location = new System.Drawing.Point(448, 5);
            this.lbl_rhStats.Name = "lbl_rhStats";
            this.lbl_rhStats.Size = new System.Drawing.Size(188, 15);
            this.lbl_rhStats.TabIndex = 12;
            this.lbl_rhStats.Text = "RH Stats";
            this.lbl_rhStats.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_rhStats.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rb_fahrenheit);
            this.panel1.Controls.Add(this.rb_celsius);
            this.panel1.Location = new System.Drawing.Point(3, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(153, 27);
            this.panel1.TabIndex = 13;
            // 
            // ChartUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbl_rhStats);
            this.Controls.Add(this.lbl_tempStats);
            this.Controls.Add(this.btn_export);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.chart1);
            this.Name = "ChartUserControl";
            this.Size = new System.Drawing.Size(659, 507);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.RadioButton rb_celsius;
        private System.Windows.Forms.RadioButton rb_fahrenheit;
        private System.Windows.Forms.Button btn_export;
        private System.Windows.Forms.Label lbl_tempStats;
        private System.Windows.Forms.Label lbl_rhStats;
        private System.Windows.Forms.Panel panel1;
    }
}
