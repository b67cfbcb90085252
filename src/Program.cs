namespace Haushaltsbuch_4._0
{
	using System;
	using System.IO;
	using System.Windows.Forms;

	internal static class Program
	{
		/// <summary>
		/// Starts the budget book with the data file named by the first argument, else with the
		/// shipped file beside the exe.
		/// </summary>
		[STAThread]
		internal static void Main(string[] args)
		{
			mdlDateiInOut.Datei_Lesen(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Haushaltsbuch.xml"));
			Application.EnableVisualStyles();
			Application.Run(new frmHaushaltsbuch_40());
		}
	}
}
