// Plain stand-in for DevExpress.XtraBars: bars of items; a bar given a ToolStrip shows each of
// its items as a button whose click raises the item's ItemClick.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility
    {
        Always,
        Never
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : System.EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            this.Item = item;
        }

        public BarItem Item { get; }
    }

    public class BarItem
    {
        private BarItemVisibility visibility;

        public event ItemClickEventHandler ItemClick;

        public string Caption { get; set; }

        public string Name { get; set; }

        public int Id { get; set; }

        public BarItemVisibility Visibility
        {
            get
            {
                return this.visibility;
            }
            set
            {
                this.visibility = value;
                if (this.Button != null)
                {
                    this.Button.Visible = value != BarItemVisibility.Never;
                }
            }
        }

        internal ToolStripButton Button { get; set; }

        internal void OnItemClick()
        {
            this.ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            this.Item = item;
        }

        public BarItem Item { get; }
    }

    public class Bar
    {
        public Bar(string barName, ToolStrip toolStrip = null)
        {
            this.BarName = barName;
            this.ToolStrip = toolStrip;
        }

        public string BarName { get; }

        public ToolStrip ToolStrip { get; }

        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();

        /// <summary>
        /// Unlike DevExpress, whose AddItem links the item to the bar and returns that link, this
        /// stub returns nothing and records no link: a bar without a ToolStrip ignores the item,
        /// and LinksPersistInfo stays unchanged.
        /// </summary>
        public void AddItem(BarItem item)
        {
            if (this.ToolStrip != null)
            {
                item.Button = new ToolStripButton(item.Caption) { Name = item.Name, Visible = item.Visibility != BarItemVisibility.Never };
                item.Button.Click += (sender, e) => item.OnItemClick();
                this.ToolStrip.Items.Add(item.Button);
            }
        }
    }

    /// <summary>
    /// The items of a bar manager; removing an item removes its button.
    /// </summary>
    public class BarItems : Collection<BarItem>
    {
        protected override void RemoveItem(int index)
        {
            ToolStripButton button = this[index].Button;
            button?.Owner?.Items.Remove(button);
            base.RemoveItem(index);
        }
    }

    public class BarManager
    {
        private int lastItemId;

        public bool AllowCustomization { get; set; }

        public bool AllowMoveBarOnToolbar { get; set; }

        public bool AllowQuickCustomization { get; set; }

        public bool AllowShowToolbarsPopup { get; set; }

        public bool AutoSaveInRegistry { get; set; }

        public Control Form { get; set; }

        public List<Bar> Bars { get; } = new List<Bar>();

        public BarItems Items { get; } = new BarItems();

        public int GetNewItemId()
        {
            return ++this.lastItemId;
        }
    }
}
