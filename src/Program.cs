/*
 * Turns on visual styles and GDI+ text rendering defaults, then runs MainForm until it closes.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

using TL.Properties;
using System.Resources;

static class Program
{
	[STAThread]
	static void Main()
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new MainForm());
		Application.Exit();
	}
}
