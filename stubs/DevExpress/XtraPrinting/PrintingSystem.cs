// Plain stand-in for the DevExpress printing system: holds a report's document and page settings,
// and runs the preview commands it supports (Page Setup picks the paper kind).
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public enum PrintingSystemCommand
    {
        Parameters,
        Find,
        Scale,
        ShowFirstPage,
        ShowPrevPage,
        ShowNextPage,
        PageSetup
    }

    public class Page
    {
        public Page(List<string> lines)
        {
            this.Lines = lines;
        }

        public List<string> Lines { get; }
    }

    public class Document
    {
        public Document(List<Page> pages)
        {
            this.Pages = pages;
        }

        public List<Page> Pages { get; }
    }

    public class XtraPageSettings
    {
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
    }

    public class PrintingSystem
    {
        private Document document;

        public event EventHandler PageSettingsChanged;

        /// <summary>
        /// Raised when a new document is built, so a preview can show it.
        /// </summary>
        public event EventHandler DocumentChanged;

        public XtraPageSettings PageSettings { get; } = new XtraPageSettings();

        public Document Document
        {
            get
            {
                return this.document;
            }
            set
            {
                this.document = value;
                this.DocumentChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Runs Page Setup; the stand-in has no parameters panel, page navigation or search, so
        /// the other commands do nothing.
        /// </summary>
        public void ExecCommand(PrintingSystemCommand command, object[] args = null)
        {
            if (command == PrintingSystemCommand.PageSetup)
            {
                this.ShowPageSetup();
            }
        }

        /// <summary>
        /// Lets the user pick a paper kind; a new choice raises PageSettingsChanged.
        /// </summary>
        private void ShowPageSetup()
        {
            using (Form form = new Form())
            {
                ComboBox paperKinds = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(12, 12), Name = "comboBoxPaperKind", Width = 200 };
                paperKinds.Items.AddRange(Enum.GetValues(typeof(PaperKind)).Cast<object>().Where(kind => (PaperKind)kind != PaperKind.Custom).ToArray());
                paperKinds.SelectedItem = this.PageSettings.PaperKind;
                Button ok = new Button { DialogResult = DialogResult.OK, Location = new System.Drawing.Point(56, 48), Text = "OK" };
                Button cancel = new Button { DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(137, 48), Text = "Cancel" };
                form.Controls.AddRange(new System.Windows.Forms.Control[] { paperKinds, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.ClientSize = new System.Drawing.Size(224, 84);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.Text = "Page Setup";

                if (form.ShowDialog() == DialogResult.OK && (PaperKind)paperKinds.SelectedItem != this.PageSettings.PaperKind)
                {
                    this.PageSettings.PaperKind = (PaperKind)paperKinds.SelectedItem;
                    this.PageSettingsChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }
}
