// Plain stand-in for DevExpress.LookAndFeel (a renderer's skins): the settings are kept, nothing
// is drawn differently.
namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle
    {
        Flat,
        Office2003
    }

    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; }

        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}
