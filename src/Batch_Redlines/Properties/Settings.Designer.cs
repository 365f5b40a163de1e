namespace Batch_Redlines.Properties
{
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("stubs/redline")]
		public string RedlineSoftwarePath
		{
			get
			{
				return ((string)(this["RedlineSoftwarePath"]));
			}
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("\"{OriginalFilename}\" \"{ModifiedFilename}\" \"{RedlineFilename}\"")]
		public string RedlineSoftwareRedlineArguments
		{
			get
			{
				return ((string)(this["RedlineSoftwareRedlineArguments"]));
			}
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("\"{OriginalFilename}\" \"{ModifiedFilename}\" \"{RedlineFilename}\" changes")]
		public string RedlineSoftwareChangePageArguments
		{
			get
			{
				return ((string)(this["RedlineSoftwareChangePageArguments"]));
			}
		}
	}
}
