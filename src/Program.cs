/*
 * Reads the server address, service name, user and terminal IDs from App.config into the batch
 * list form, then shows it modally.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace DevInventura
{
	/// <summary>
	/// Start programu: přihlášení z App.config a seznam inventárních dávek.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			SeznamInvDavek seznamInvDavek = new SeznamInvDavek();
			seznamInvDavek.szIPAdresa = ConfigurationManager.AppSettings["IPAdresa"];
			seznamInvDavek.szSluzba = ConfigurationManager.AppSettings["Sluzba"];
			// A missing key gives 0 here, while a non-numeric value throws FormatException.
			seznamInvDavek.nIDUser = Convert.ToInt32(ConfigurationManager.AppSettings["IDUser"]);
			seznamInvDavek.nIDBht = Convert.ToInt32(ConfigurationManager.AppSettings["IDBht"]);
			seznamInvDavek.ShowDialog();
		}
	}
}
