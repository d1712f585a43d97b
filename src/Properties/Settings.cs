using System.Configuration;

namespace BrinoVex.Properties
{
    /// <summary>
    /// The folder searched for the newest interface file is fixed here; the two timings (in
    /// milliseconds) are the user's, saved by F_Manage.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized( new Settings() );

        [ApplicationScopedSetting]
        [DefaultSettingValue( @"%USERPROFILE%\" )]
        public string UserBaseFolder => (string)this["UserBaseFolder"];

        [ApplicationScopedSetting]
        [DefaultSettingValue( @"Quavovio\" )]
        public string QuavoVioInterface => (string)this["QuavoVioInterface"];

        [UserScopedSetting]
        [DefaultSettingValue( "5000" )]
        public int PlayInterval
        {
            get => (int)this["PlayInterval"];
            set => this["PlayInterval"] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue( "1000" )]
        public int ResultInterval
        {
            get => (int)this["ResultInterval"];
            set => this["ResultInterval"] = value;
        }
    }
}
