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
	}
}
