namespace Haushaltsbuch_4._0
{
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class frmHaushaltsbuch_40
	{
		internal MainMenu mnuHaupt;
		internal MenuItem mnuDatei, mnuDrucken, mnuBeenden, mnuExtras, mnuTaschenrechner, mnuWaehrRechner, mnuEinkListe, mnuOptionen, mnuKaufen, mnuRegistrierung,
			mnuAuswertung, mnuMonat, mnuAusgabenMon, mnuJahr, mnuAusgabenJahr, mnuEntwicklung, mnuHilfe, mnuInfo;
		internal Label lblDatum, lblEinKat, lblEinUntKat, lblEinBetrag, lblAusKat, lblAusUntKat, lblAusBetrag, lblEinZwiSumme, lblTabEinZwischenSumme, lblEinSumme,
			lblAusFixZwiSumme, lblTabAusFixZwischenSumme, lblAusFixSumme, lblAusVarZwiSumme, lblTabAusVarZwischenSumme, lblAusVarSumme, lblPunkte,
			lblSummeEin, lblSummeAus, lblUebersch;
		internal GroupBox grpEinnahmen, grpAusgaben, grpGesAus;
		internal RadioButton rdbAusFix, rdbAusVar;
		internal TabControl tabTabelle;
		internal Button cmdTabEinEntf, cmdTabEinAend, cmdTabAusFixEntf, cmdTabAusFixAend, cmdTabAusVarEntf, cmdTabAusVarAend, cmdVerwalten;
		internal DataGrid grdEin, grdAusFix, grdAusVar, grdPunkteKonten;
		internal PictureBox picLogoHaupt;
		internal ImageList ImgListLogo;

		private void InitializeComponent()
		{
			mnuDrucken = new MenuItem();
			mnuBeenden = new MenuItem();
			mnuDatei = new MenuItem("", new MenuItem[] { mnuDrucken, mnuBeenden });
			mnuTaschenrechner = new MenuItem();
			mnuWaehrRechner = new MenuItem();
			mnuEinkListe = new MenuItem();
			mnuOptionen = new MenuItem("", new System.EventHandler(mnuOptionen_Click));
			mnuKaufen = new MenuItem();
			mnuRegistrierung = new MenuItem();
			mnuExtras = new MenuItem("", new MenuItem[] { mnuTaschenrechner, mnuWaehrRechner, mnuEinkListe, mnuOptionen, mnuKaufen, mnuRegistrierung });
			mnuMonat = new MenuItem();
			mnuAusgabenMon = new MenuItem();
			mnuJahr = new MenuItem();
			mnuAusgabenJahr = new MenuItem();
			mnuEntwicklung = new MenuItem();
			mnuAuswertung = new MenuItem("", new MenuItem[] { mnuMonat, mnuAusgabenMon, mnuJahr, mnuAusgabenJahr, mnuEntwicklung });
			mnuInfo = new MenuItem();
			mnuHilfe = new MenuItem("", new MenuItem[] { mnuInfo });
			mnuHaupt = new MainMenu(new MenuItem[] { mnuDatei, mnuExtras, mnuAuswertung, mnuHilfe });

			lblDatum = Neu<Label>(this, 8, 8, 120, 20);
			grpEinnahmen = Neu<GroupBox>(this, 8, 32, 260, 100);
			lblEinKat = Neu<Label>(grpEinnahmen, 8, 20, 240, 20);
			lblEinUntKat = Neu<Label>(grpEinnahmen, 8, 44, 240, 20);
			lblEinBetrag = Neu<Label>(grpEinnahmen, 8, 68, 240, 20);
			grpAusgaben = Neu<GroupBox>(this, 276, 32, 300, 124);
			rdbAusFix = Neu<RadioButton>(grpAusgaben, 8, 18, 140, 20);
			rdbAusFix.Checked = true;
			rdbAusVar = Neu<RadioButton>(grpAusgaben, 150, 18, 140, 20);
			lblAusKat = Neu<Label>(grpAusgaben, 8, 44, 280, 20);
			lblAusUntKat = Neu<Label>(grpAusgaben, 8, 68, 280, 20);
			lblAusBetrag = Neu<Label>(grpAusgaben, 8, 92, 280, 20);
			picLogoHaupt = Neu<PictureBox>(this, 600, 8, 160, 148);
			ImgListLogo = new ImageList();
			ImgListLogo.Images.Add(new Bitmap(16, 16));
			ImgListLogo.Images.Add(new Bitmap(16, 16));

			tabTabelle = Neu<TabControl>(this, 8, 164, 752, 290);
			tabTabelle.TabPages.Add(Tabellen_Seite(mdlDateiInOut.TabelleEinnahmen, out grdEin, out cmdTabEinEntf, out cmdTabEinAend, out lblEinZwiSumme, out lblTabEinZwischenSumme, out lblEinSumme));
			tabTabelle.TabPages.Add(Tabellen_Seite(mdlDateiInOut.TabelleAusgabenFix, out grdAusFix, out cmdTabAusFixEntf, out cmdTabAusFixAend, out lblAusFixZwiSumme, out lblTabAusFixZwischenSumme, out lblAusFixSumme));
			tabTabelle.TabPages.Add(Tabellen_Seite(mdlDateiInOut.TabelleAusgabenVar, out grdAusVar, out cmdTabAusVarEntf, out cmdTabAusVarAend, out lblAusVarZwiSumme, out lblTabAusVarZwischenSumme, out lblAusVarSumme));
			TabPage seitePunkte = new TabPage();
			grdPunkteKonten = Neu<DataGrid>(seitePunkte, 4, 4, 736, 220);
			Tabellen_Stil(grdPunkteKonten, "Punktekonten", "Konto", "Punkte", "Datum");
			lblPunkte = Neu<Label>(seitePunkte, 4, 234, 120, 20);
			cmdVerwalten = Neu<Button>(seitePunkte, 130, 230, 100, 24);
			tabTabelle.TabPages.Add(seitePunkte);
			tabTabelle.SelectedIndexChanged += new System.EventHandler(tabTabelle_SelectedIndexChanged);

			grpGesAus = Neu<GroupBox>(this, 8, 460, 752, 48);
			lblSummeEin = Neu<Label>(grpGesAus, 8, 20, 200, 20);
			lblSummeAus = Neu<Label>(grpGesAus, 216, 20, 200, 20);
			lblUebersch = Neu<Label>(grpGesAus, 424, 20, 300, 20);

			ClientSize = new Size(768, 516);
			Menu = mnuHaupt;
			Text = "Haushaltsbuch 4.0";
			Load += new System.EventHandler(frmHaushaltsbuch_40_Load);
		}

		// Creates a control at the given place in Eltern; frmOptionen's designer uses it too.
		internal static T Neu<T>(Control Eltern, int x, int y, int Breite, int Hoehe) where T : Control, new()
		{
			T neu = new T();
			neu.SetBounds(x, y, Breite, Hoehe);
			Eltern.Controls.Add(neu);
			return neu;
		}

		private static TabPage Tabellen_Seite(DataTable Tabelle, out DataGrid Grid, out Button Entf, out Button Aend, out Label ZwiSumme, out Label ZwischenSumme, out Label Summe)
		{
			TabPage seite = new TabPage();
			Grid = Neu<DataGrid>(seite, 4, 4, 736, 220);
			Grid.DataSource = Tabelle;
			Tabellen_Stil(Grid, Tabelle.TableName, "Kategorie", "Unterkategorie", "Datum", "Betrag", "Waehrung");
			Entf = Neu<Button>(seite, 4, 230, 100, 24);
			Aend = Neu<Button>(seite, 110, 230, 100, 24);
			ZwiSumme = Neu<Label>(seite, 230, 234, 110, 20);
			ZwischenSumme = Neu<Label>(seite, 340, 234, 80, 20);
			Summe = Neu<Label>(seite, 430, 234, 300, 20);
			return seite;
		}

		private static void Tabellen_Stil(DataGrid Grid, string MappingName, params string[] Spalten)
		{
			DataGridTableStyle stil = new DataGridTableStyle();
			stil.MappingName = MappingName;
			foreach (string spalte in Spalten)
			{
				DataGridTextBoxColumn column = new DataGridTextBoxColumn();
				column.MappingName = spalte;
				column.HeaderText = spalte;
				column.Width = 140;
				stil.GridColumnStyles.Add(column);
			}
			Grid.TableStyles.Add(stil);
		}
	}
}
