using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;


namespace OutlookAddIn1
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.7.0.0")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal sealed class MySettings : ApplicationSettingsBase
	{
        private static MySettings defaultInstance = ((MySettings)(SettingsBase.Synchronized(new MySettings())));

        public static MySettings Default
        {
            get
            {
				return defaultInstance;
			}
		}

		[UserScopedSetting()]
		[DefaultSettingValue("")]
		public string Connection
		{
			get
			{
				return ((string)(this["Connection"]));
			}
			set
			{
				this["Connection"] = value;
			}
		}

		[UserScopedSetting()]
		[DefaultSettingValue("Emails")]
		public string Table
		{
			get
			{
				return ((string)(this["Table"]));
			}
			set
			{
				this["Table"] = value;
			}
		}

		[UserScopedSetting()]
		[DefaultSettingValue("The database was synchronized.")]
		public string SyncComplete
		{
			get
			{
				return ((string)(this["SyncComplete"]));
			}
			set
			{
				this["SyncComplete"] = value;
			}
		}

		[UserScopedSetting()]
		[DefaultSettingValue("The message contains sensitive information")]
		public string Sensitive
		{
			get
			{
				return ((string)(this["Sensitive"]));
			}
			set
			{
				this["Sensitive"] = value;
			}
		}

		[UserScopedSetting()]
		[DefaultSettingValue("The message does NOT contains sensitive information")]
		public string NotSensitive
		{
			get
			{
				return ((string)(this["NotSensitive"]));
			}
			set
			{
				this["NotSensitive"] = value;
			}
		}
	}
}
