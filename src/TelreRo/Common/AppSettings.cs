using System.Configuration;
using System.Drawing.Printing;

namespace TelreRo.Common
{
    /// <summary>
    /// The user's settings, kept between runs.
    /// </summary>
    public sealed class AppSettings : ApplicationSettingsBase
    {
        private static readonly AppSettings defaultInstance = (AppSettings)Synchronized(new AppSettings());

        public static AppSettings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The paper every report is laid out for.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Letter")]
        public PaperKind DefaultPaperKind
        {
            get { return (PaperKind)this["DefaultPaperKind"]; }
            set { this["DefaultPaperKind"] = value; }
        }
    }
}
