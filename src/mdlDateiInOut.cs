namespace Haushaltsbuch_4._0
{
	using System;
	using System.Collections.Generic;
	using System.Data;

	/// <summary>
	/// The budget book's data: settings, categories and the three tables, read from one XML
	/// file (its layout is in the README).
	/// </summary>
	public static class mdlDateiInOut
	{
		public struct Kateg
		{
			public string Name;
			public string[] UnterKateg;
			public float[] DefWert;
		}

		public struct Einstellungen
		{
			public string Sprache;
			// Neither read from the data file nor set by the program.
			public bool Vollversion;
		}

		public static Einstellungen StandardEinstellungen;
		public static Kateg[] KategEin, KategAusFix, KategAusVar;
		private static readonly DataSet Daten = new DataSet("Haushaltsbuch");
		public static readonly DataTable TabelleEinnahmen = Neue_Tabelle("Einnahmen");
		public static readonly DataTable TabelleAusgabenFix = Neue_Tabelle("AusgabenFix");
		public static readonly DataTable TabelleAusgabenVar = Neue_Tabelle("AusgabenVar");
		private static readonly DataTable TabelleEinstellungen = Daten.Tables.Add("Einstellungen");
		private static readonly DataTable TabelleKategorien = Daten.Tables.Add("Kategorien");
		private static readonly DataTable TabelleUnterkategorien = Daten.Tables.Add("Unterkategorien");

		static mdlDateiInOut()
		{
			TabelleEinstellungen.Columns.Add("Sprache");
			TabelleKategorien.Columns.Add("Art");
			TabelleKategorien.Columns.Add("Name");
			TabelleUnterkategorien.Columns.Add("Art");
			TabelleUnterkategorien.Columns.Add("Kategorie");
			TabelleUnterkategorien.Columns.Add("Name");
			TabelleUnterkategorien.Columns.Add("DefWert", typeof(float));
		}

		private static DataTable Neue_Tabelle(string TabellenName)
		{
			DataTable tabelle = Daten.Tables.Add(TabellenName);
			tabelle.Columns.Add("Kategorie");
			tabelle.Columns.Add("Unterkategorie");
			tabelle.Columns.Add("Datum", typeof(DateTime));
			tabelle.Columns.Add("Betrag", typeof(decimal));
			tabelle.Columns.Add("Waehrung");
			return tabelle;
		}

		/// <summary>
		/// Reads the language, the categories and the bookings from the data file.
		/// </summary>
		public static void Datei_Lesen(string Pfad)
		{
			Daten.Clear();
			Daten.ReadXml(Pfad, XmlReadMode.IgnoreSchema);
			StandardEinstellungen.Sprache = TabelleEinstellungen.Rows.Count > 0 ? TabelleEinstellungen.Rows[0]["Sprache"] as string : null;
			KategEin = Kategorien_Lesen("Ein");
			KategAusFix = Kategorien_Lesen("AusFix");
			KategAusVar = Kategorien_Lesen("AusVar");
		}

		private static Kateg[] Kategorien_Lesen(string Art)
		{
			List<Kateg> kategorien = new List<Kateg>();
			foreach (DataRow kat in TabelleKategorien.Rows) if (Equals(kat["Art"], Art))
			{
				List<string> namen = new List<string>();
				List<float> werte = new List<float>();
				foreach (DataRow unt in TabelleUnterkategorien.Rows) if (Equals(unt["Art"], Art) && Equals(unt["Kategorie"], kat["Name"]))
				{
					namen.Add(unt["Name"] as string);
					werte.Add(unt["DefWert"] is float wert ? wert : 0);
				}
				kategorien.Add(new Kateg { Name = kat["Name"] as string, UnterKateg = namen.ToArray(), DefWert = werte.ToArray() });
			}
			return kategorien.ToArray();
		}
	}
}
