namespace RaidBattle.My
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
	internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase
	{

		private static bool addedHandler;

		private static MySettings defaultInstance = (MySettings)global::System.Configuration.SettingsBase.Synchronized(new MySettings());

		private static object addedHandlerLockObject = new object();

		public MySettings()
		{
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		private static void AutoSaveSettings(object sender, global::System.EventArgs e)
		{
			if (global::RaidBattle.My.MyProject.Application.SaveMySettingsOnExit)
			{
				global::RaidBattle.My.MySettingsProperty.Settings.Save();
			}
		}

		public static MySettings Default
		{
			get
			{
				if (!addedHandler)
				{
					lock (addedHandlerLockObject)
					{
						if (!addedHandler)
						{
							global::RaidBattle.My.MyProject.Application.Shutdown += new global::Microsoft.VisualBasic.ApplicationServices.ShutdownEventHandler(global::RaidBattle.My.MySettings.AutoSaveSettings);
							addedHandler = true;
						}
					}
				}
				return defaultInstance;
			}
		}
	}
}

namespace RaidBattle.My
{
	[global::Microsoft.VisualBasic.HideModuleName(), global::System.Diagnostics.DebuggerNonUserCode(), global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
	internal sealed class MySettingsProperty
	{

		[global::System.ComponentModel.Design.HelpKeyword("My.Settings")]
		internal static global::RaidBattle.My.MySettings Settings
		{
			get
			{
				return global::RaidBattle.My.MySettings.Default;
			}
		}
	}
}
