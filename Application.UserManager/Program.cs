using System;
using System.Windows.Forms;

internal static class Program
{
	[STAThread]
	static void Main()
	{
		Application.EnableVisualStyles();
		Application.Run(CreateBrowser(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile));
	}

	// The main window, with the settings of the configuration file and the users listed.
	internal static userBrowser CreateBrowser(string configurationFile)
	{
		userBrowser browser = new userBrowser();
		// Settings must be loaded before RefreshData, which reads DB_CONN_STR from this property
		// bag.
		browser.PropertyBag.ReadFromStanderdConfigurationFile(configurationFile);
		browser.RefreshData();
		return browser;
	}
}
