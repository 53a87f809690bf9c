/*
 * Keeps the main window's size, state, position and four splitter distances as user-scoped
 * settings. Every property reads and writes the base class's indexer under a key that is its own
 * name. Its DefaultSettingValue string is converted to the property type and used until a value
 * has been stored. As with any ApplicationSettingsBase, assigned values reach the user's config
 * file only when Save is called.
 */
namespace ELTAZA.Properties
{
    using System.Configuration;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>User settings: the main window's layout, kept between runs.</summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized returns a thread-safe SettingsBase wrapper, so the cast back to Settings is
        /// needed. The single instance is built when the type initializes.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The Size type converter parses "1024, 768" as width 1024 and height 768.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1024, 768")]
        public Size GUI_FormSize
        {
            // The key must match a declared setting exactly. An unknown key makes the base indexer
            // throw SettingsPropertyNotFoundException rather than return null.
            get { return (Size)this["GUI_FormSize"]; }
            set { this["GUI_FormSize"] = value; }
        }

        /// <summary>
        /// The enum name "Normal" is parsed to FormWindowState.Normal.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Normal")]
        public FormWindowState GUI_State
        {
            get { return (FormWindowState)this["GUI_State"]; }
            set { this["GUI_State"] = value; }
        }

        /// <summary>
        /// The X and Y coordinates are stored as separate ints, so a location is restored only if
        /// both are read and set together.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("50")]
        public int GUI_LocationX
        {
            get { return (int)this["GUI_LocationX"]; }
            set { this["GUI_LocationX"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("50")]
        public int GUI_LocationY
        {
            get { return (int)this["GUI_LocationY"]; }
            set { this["GUI_LocationY"] = value; }
        }

        /// <summary>
        /// The splitter settings are plain ints with no range check here, so any stored value is
        /// handed back unchanged.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("560")]
        public int GUI_SplitterDistanceMain
        {
            get { return (int)this["GUI_SplitterDistanceMain"]; }
            set { this["GUI_SplitterDistanceMain"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("260")]
        public int GUI_SplitterDistanceVertical
        {
            get { return (int)this["GUI_SplitterDistanceVertical"]; }
            set { this["GUI_SplitterDistanceVertical"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("500")]
        public int GUI_SplitterDistanceParam
        {
            get { return (int)this["GUI_SplitterDistanceParam"]; }
            set { this["GUI_SplitterDistanceParam"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("400")]
        public int GUI_SplitterDistanceProject
        {
            get { return (int)this["GUI_SplitterDistanceProject"]; }
            set { this["GUI_SplitterDistanceProject"] = value; }
        }
    }
}
