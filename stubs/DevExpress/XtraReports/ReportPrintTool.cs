// Plain stand-in for the DevExpress ReportPrintTool: a modal preview window showing a report's
// document in a PrintControl.
using System;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Control;

namespace DevExpress.XtraReports.UI
{
    public class ReportPrintTool : IDisposable
    {
        /// <summary>
        /// The caller builds the report's document; the flag is kept for its signature.
        /// </summary>
        public ReportPrintTool(XtraReport report, bool createDocument)
        {
            this.Report = report;
            this.PreviewForm = new PrintPreviewFormEx(report);
        }

        public XtraReport Report { get; }

        public PrintPreviewFormEx PreviewForm { get; }

        public DialogResult ShowPreviewDialog()
        {
            return this.PreviewForm.ShowDialog();
        }

        public void Dispose()
        {
            this.PreviewForm.Dispose();
        }
    }

    public class PrintPreviewFormEx : Form
    {
        public PrintPreviewFormEx(XtraReport report)
        {
            PrintControl printControl = new PrintControl { Dock = DockStyle.Fill, PrintingSystem = report.PrintingSystem };
            this.Controls.Add(printControl);
            this.Size = new System.Drawing.Size(800, 700);
            this.Text = "Print Preview";
        }

        /// <summary>
        /// Whether the window's layout is saved; the stand-in saves no layout.
        /// </summary>
        public bool SaveState { get; set; }
    }
}
