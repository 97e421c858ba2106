using System;
using System.IO;
using System.Windows.Forms;

namespace Ene_Win
{
	static class Program
	{
		/// <summary>
		/// The program's folder is gSysPath and the working directory: the settings files are read
		/// relative to it, and the outside programs are started from it.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			GlobalObjects.gSysPath = Path.GetDirectoryName(Application.ExecutablePath);
			Environment.CurrentDirectory = GlobalObjects.gSysPath;
			GlobalObjects.AppVer = Application.ProductVersion;
			ProtectValues.g_WebLicense = new AECLicense2.Class1();
			ProtectCPP.GetRegistry();
			ProtectCPP.check_start();
			Application.Run(new MainFrm());
		}
	}
}
