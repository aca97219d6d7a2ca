namespace TelreRo.VehicleMaintenance.Forms
{
    partial class ReportOptions
    {
        private System.Windows.Forms.Label labelReportName;
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.Label labelFooter;
        private System.Windows.Forms.TextBox textBoxHeader;
        private System.Windows.Forms.TextBox textBoxFooter;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelReportName = new System.Windows.Forms.Label();
            this.labelHeader = new System.Windows.Forms.Label();
            this.labelFooter = new System.Windows.Forms.Label();
            this.textBoxHeader = new System.Windows.Forms.TextBox();
            this.textBoxFooter = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelReportName
            // 
            this.labelReportName.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
            this.labelReportName.Location = new System.Drawing.Point(8, 8);
            this.labelReportName.Name = "labelReportName";
            this.labelReportName.Size = new System.Drawing.Size(360, 20);
            // 
            // labelHeader
            // 
            this.labelHeader.Location = new System.Drawing.Point(8, 38);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(80, 20);
            this.labelHeader.Text = "Header text:";
            // 
            // textBoxHeader
            // 
            this.textBoxHeader.Location = new System.Drawing.Point(94, 35);
            this.textBoxHeader.Name = "textBoxHeader";
            this.textBoxHeader.Size = new System.Drawing.Size(274, 20);
            this.textBoxHeader.TabIndex = 0;
            // 
            // labelFooter
            // 
            this.labelFooter.Location = new System.Drawing.Point(8, 68);
            this.labelFooter.Name = "labelFooter";
            this.labelFooter.Size = new System.Drawing.Size(80, 20);
            this.labelFooter.Text = "Footer text:";
            // 
            // textBoxFooter
            // 
            this.textBoxFooter.Location = new System.Drawing.Point(94, 65);
            this.textBoxFooter.Name = "textBoxFooter";
            this.textBoxFooter.Size = new System.Drawing.Size(274, 20);
            this.textBoxFooter.TabIndex = 1;
            // 
            // ReportOptions
            // 
            this.Controls.Add(this.labelReportName);
            this.Controls.Add(this.labelHeader);
            this.Controls.Add(this.textBoxHeader);
            this.Controls.Add(this.labelFooter);
            this.Controls.Add(this.textBoxFooter);
            this.Name = "ReportOptions";
            this.Size = new System.Drawing.Size(380, 100);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
