// Plain stand-in for the DevExpress print preview bar manager: a main menu, a status bar and the
// preview tool bar (Bars[2]), shown above a PrintControl, with one item per preview command.
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting.Control;

namespace DevExpress.XtraPrinting.Preview
{
    public class PrintPreviewBarItem : BarButtonItem
    {
        public PrintingSystemCommand Command { get; set; }
    }

    public class PrintBarManager : BarManager
    {
        public void Initialize(PrintControl printControl)
        {
            // Only these six commands get a button, while the DevExpress manager builds bars with
            // many more, such as printing and export, so GetBarItemByCommand gives null here for
            // those commands.
            Bar toolBar = new Bar("Toolbar", new ToolStrip { Dock = DockStyle.Top, Name = "toolStripPreview" });
            this.Bars.Add(new Bar("Main Menu"));
            this.Bars.Add(new Bar("Status Bar"));
            this.Bars.Add(toolBar);
            printControl.AddToolBar(toolBar.ToolStrip);

            string[] captions = { "Find", "Zoom", "First Page", "Previous Page", "Next Page", "Page Setup" };
            PrintingSystemCommand[] commands = { PrintingSystemCommand.Find, PrintingSystemCommand.Scale, PrintingSystemCommand.ShowFirstPage, PrintingSystemCommand.ShowPrevPage, PrintingSystemCommand.ShowNextPage, PrintingSystemCommand.PageSetup };
            for (int i = 0; i < commands.Length; i++)
            {
                PrintPreviewBarItem item = new PrintPreviewBarItem { Caption = captions[i], Command = commands[i], Id = this.GetNewItemId(), Name = "barButtonItem" + commands[i] };
                item.ItemClick += (sender, e) => printControl.PrintingSystem?.ExecCommand(((PrintPreviewBarItem)e.Item).Command);
                this.Items.Add(item);
                toolBar.AddItem(item);
            }
        }

        public BarItem GetBarItemByCommand(PrintingSystemCommand command)
        {
            return this.Items.OfType<PrintPreviewBarItem>().FirstOrDefault(item => item.Command == command);
        }
    }
}
