namespace RaidBattle.My
{
	// VB のアプリケーション フレームワーク: Form1 をメイン フォームとして起動します。
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	internal class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
	{

		[global::System.Diagnostics.DebuggerStepThrough()]
		public MyApplication() : base(global::Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows)
		{
			this.IsSingleInstance = false;
			this.EnableVisualStyles = true;
			this.SaveMySettingsOnExit = true;
			this.ShutdownStyle = global::Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
		}

		[global::System.Diagnostics.DebuggerStepThrough()]
		protected override void OnCreateMainForm()
		{
			this.MainForm = new global::RaidBattle.Form1();
		}

		[global::System.STAThread()]
		internal static void Main(string[] args)
		{
			global::RaidBattle.My.MyProject.Application.Run(args);
		}
	}

	[global::Microsoft.VisualBasic.HideModuleName(), global::System.Diagnostics.DebuggerNonUserCode(), global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
	internal sealed class MyProject
	{

		private static readonly global::RaidBattle.My.MyApplication application = new global::RaidBattle.My.MyApplication();

		[global::System.ComponentModel.Design.HelpKeyword("My.Application")]
		internal static global::RaidBattle.My.MyApplication Application
		{
			get
			{
				return application;
			}
		}
	}
}
