// Plain stand-in for the DevExpress PrintControl (a renderer): shows Status until its printing
// system has a document, then the document's pages as text.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraPrinting.Control
{
    public class PrintControl : UserControl
    {
        private readonly TextBox textBoxPages;
        private PrintingSystem printingSystem;
        private string status = string.Empty;

        public PrintControl()
        {
            this.textBoxPages = new TextBox { Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9F), Multiline = true, Name = "textBoxPages", ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };
            this.Controls.Add(this.textBoxPages);
        }

        /// <summary>
        /// AutoZoom, IsMetric, ShowPageMargins and TooltipFont are only stored and nothing here
        /// reads them, whereas in DevExpress they change the zoom, units, margin lines and
        /// tooltips; pages also show as plain text rather than drawn pages.
        /// </summary>
        public bool AutoZoom { get; set; }

        public bool IsMetric { get; set; }

        public bool ShowPageMargins { get; set; }

        public Font TooltipFont { get; set; }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public string Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
                this.ShowDocument(this, EventArgs.Empty);
            }
        }

        public PrintingSystem PrintingSystem
        {
            get
            {
                return this.printingSystem;
            }
            set
            {
                if (this.printingSystem != null)
                {
                    this.printingSystem.DocumentChanged -= this.ShowDocument;
                }
                this.printingSystem = value;
                this.printingSystem.DocumentChanged += this.ShowDocument;
                this.ShowDocument(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The text shown: each page's lines, then a line naming the page.
        /// </summary>
        public string DocumentText
        {
            get { return this.textBoxPages.Text; }
        }

        /// <summary>
        /// Puts a tool bar above the pages.
        /// </summary>
        internal void AddToolBar(ToolStrip toolStrip)
        {
            this.Controls.Add(toolStrip);
            this.textBoxPages.BringToFront();
        }

        private void ShowDocument(object sender, EventArgs e)
        {
            Document document = this.printingSystem?.Document;
            this.textBoxPages.Text = document == null
                ? this.status
                : string.Join(Environment.NewLine, document.Pages.Select((page, index) =>
                    string.Join(Environment.NewLine, page.Lines) + Environment.NewLine + "----- Page " + (index + 1) + " of " + document.Pages.Count + " -----"));
        }
    }
}
