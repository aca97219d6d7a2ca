// Stand-in for the Krypton Toolkit (a UI control library not served by NuGet): its list box,
// combo box, label and check box are the plain Windows Forms controls, with the members the
// designer sets.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    /// <summary>
    /// The text values of a Krypton control; setting Text sets the control's text.
    /// </summary>
    public class ContentValues
    {
        private readonly Control owner;

        public ContentValues(Control owner)
        {
            this.owner = owner;
        }

        public string Text
        {
            get { return this.owner.Text; }
            set { this.owner.Text = value; }
        }
    }

    public class PaletteBack
    {
        public Color Color1 { get; set; }

        public Color Color2 { get; set; }
    }

    public class PaletteItemState
    {
        public PaletteBack Back { get; } = new PaletteBack();
    }

    public class PaletteListStateRedirect
    {
        public PaletteItemState Item { get; } = new PaletteItemState();
    }

    public class KryptonListBox : ListBox
    {
        /// <summary>
        /// The list the control shows: the control itself.
        /// </summary>
        public ListBox ListBox
        {
            get { return this; }
        }

        /// <summary>
        /// The colours of the item under the mouse; the stand-in draws items plainly.
        /// </summary>
        public PaletteListStateRedirect StateTracking { get; } = new PaletteListStateRedirect();
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            this.AutoSize = true;
            this.Values = new ContentValues(this);
        }

        public ContentValues Values { get; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            this.AutoSize = true;
            this.Values = new ContentValues(this);
        }

        public ContentValues Values { get; }
    }
}
