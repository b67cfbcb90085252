/*
 * Sets up the main window of the household book. At load it writes every caption, menu text and
 * grid column header in German or English, following the stored language setting. It then enables
 * or disables the full-version features and picks the matching logo. Both steps read shared
 * settings from mdlDateiInOut.StandardEinstellungen, and the grid helper reads row counts from the
 * data tables held in mdlDateiInOut. The tab-change handler clears the selection in all three
 * booking grids, resets their subtotal labels and disables their remove and change buttons, while
 * the options menu item opens a modal options dialog owned by this window.
 */
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Microsoft.VisualBasic;

namespace Haushaltsbuch_4._0
{
	/// <summary>
	/// GUI des Haushaltsbuchs
	/// </summary>
	public partial class frmHaushaltsbuch_40 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Applies the caption texts for one language to the menus, labels, group boxes, radio
		/// buttons, tab pages, buttons and the column styles of the four grids. The language is
		/// matched with string.CompareOrdinal, which is case-sensitive, so only the exact values
		/// "Deutsch" and "English" are recognised. Anything else, such as "english" or a null value
		/// (ordinal comparison treats null as smaller rather than throwing), falls into the last
		/// branch and yields German texts.
		/// </summary>
		private void Sprache_Einstellen_Haupt()
		{
			string strSprache;
			// Sprache für das Haushaltsbuch lesen und Beschriftungen dementsprechend einstellen.
			strSprache = mdlDateiInOut.StandardEinstellungen.Sprache;
			// The first and the last branch set identical German texts, so a control that needs a
			// new caption has to be added to all three branches, or it keeps its designer text in
			// some languages.
			if (string.CompareOrdinal(strSprache, "Deutsch")==0)
			{
				// Menuitems
				mnuDatei.Text = "Datei";
				mnuDrucken.Text = "Drucken";
				mnuBeenden.Text = "Beenden";
				mnuExtras.Text = "Extras";
				mnuTaschenrechner.Text = "Taschenrechner";
				mnuWaehrRechner.Text = "Währungsrechner";
				mnuEinkListe.Text = "Einkaufsliste";
				mnuOptionen.Text = "Optionen";
				// The price is part of the fixed caption string and appears again in the English
				// and the fallback branch, so changing it means editing all three places.
				mnuKaufen.Text = "Vollversion anmelden / kaufen für 2,79 €";
				mnuRegistrierung.Text = "Registrierung (via Internet)";
				mnuAuswertung.Text = "Auswertung";
				mnuMonat.Text = "Monatsübersicht";
				mnuAusgabenMon.Text = "Monatliche Ausgabenübersicht";
				mnuJahr.Text = "Jahresübersicht";
				mnuAusgabenJahr.Text = "Jährliche Ausgabenübersicht";
				mnuEntwicklung.Text = "Jährliche Entwicklung";
				mnuInfo.Text = "Info...";
				mnuHilfe.Text = "Hilfe";
				// Hauptmenü-Labels
				lblDatum.Text = "Datum";
				grpEinnahmen.Text = "Einnahmen";
				lblEinKat.Text = "Kategorie";
				lblEinUntKat.Text = "Unterkategorie";
				lblEinBetrag.Text = "Betrag";
				grpAusgaben.Text = "Ausgaben";
				rdbAusFix.Text = "Fixe Ausgaben";
				rdbAusVar.Text = "Variable Ausgaben";
				lblAusKat.Text = "Kategorie";
				lblAusUntKat.Text = "Unterkategorie";
				lblAusBetrag.Text = "Betrag";
				// TabControl TabPages.
				tabTabelle.TabPages[0].Text = "Einnahmen";
				tabTabelle.TabPages[1].Text = "Fixe Ausgaben";
				tabTabelle.TabPages[2].Text = "Variable Ausgaben";
				tabTabelle.TabPages[3].Text = "Punktekonten";
				// Buttons.
				cmdTabEinEntf.Text = "Entfernen";
				cmdTabEinAend.Text = "Ändern";
				cmdTabAusFixEntf.Text = "Entfernen";
				cmdTabAusFixAend.Text = "Ändern";
				cmdTabAusVarEntf.Text = "Entfernen";
				cmdTabAusVarAend.Text = "Ändern";
				cmdVerwalten.Text = "Verwalten";
				// Labels in Tabelle.
				lblEinZwiSumme.Text = "Zwischensumme";
				lblEinSumme.Text = "Summe Einnahmen";
				lblAusFixZwiSumme.Text = "Zwischensumme";
				lblAusFixSumme.Text = "Summe fixe Ausgaben";
				lblAusVarZwiSumme.Text = "Zwischensumme";
				lblAusVarSumme.Text = "Summe variable Ausgaben";
				lblPunkte.Text = "Punkte";
				// grdEin.
				grdEin.TableStyles[0].GridColumnStyles[0].HeaderText = "Kategorie";
				grdEin.TableStyles[0].GridColumnStyles[0].MappingName = "Kategorie";
				grdEin.TableStyles[0].GridColumnStyles[1].HeaderText = "Unterkategorie";
				grdEin.TableStyles[0].GridColumnStyles[1].MappingName = "Unterkategorie";
				grdEin.TableStyles[0].GridColumnStyles[2].HeaderText = "Datum";
				grdEin.TableStyles[0].GridColumnStyles[2].MappingName = "Datum";
				grdEin.TableStyles[0].GridColumnStyles[3].HeaderText = "Betrag";
				grdEin.TableStyles[0].GridColumnStyles[3].MappingName = "Betrag";
				grdEin.TableStyles[0].GridColumnStyles[4].HeaderText = "Währung";
				grdEin.TableStyles[0].GridColumnStyles[4].MappingName = "Waehrung";
				// Refresh repaints the grid so the new header texts show at once instead of at the
				// next repaint.
				grdEin.Refresh();
				// grdAusFix.
				grdAusFix.TableStyles[0].GridColumnStyles[0].HeaderText = "Kategorie";
				grdAusFix.TableStyles[0].GridColumnStyles[0].MappingName = "Kategorie";
				grdAusFix.TableStyles[0].GridColumnStyles[1].HeaderText = "Unterkategorie";
				grdAusFix.TableStyles[0].GridColumnStyles[1].MappingName = "Unterkategorie";
				grdAusFix.TableStyles[0].GridColumnStyles[2].HeaderText = "Datum";
				grdAusFix.TableStyles[0].GridColumnStyles[2].MappingName = "Datum";
				grdAusFix.TableStyles[0].GridColumnStyles[3].HeaderText = "Betrag";
				grdAusFix.TableStyles[0].GridColumnStyles[3].MappingName = "Betrag";
				grdAusFix.TableStyles[0].GridColumnStyles[4].HeaderText = "Währung";
				grdAusFix.TableStyles[0].GridColumnStyles[4].MappingName = "Waehrung";
				grdAusFix.Refresh();
				// grdAusVar.
				grdAusVar.TableStyles[0].GridColumnStyles[0].HeaderText = "Kategorie";
				grdAusVar.TableStyles[0].GridColumnStyles[0].MappingName = "Kategorie";
				grdAusVar.TableStyles[0].GridColumnStyles[1].HeaderText = "Unterkategorie";
				grdAusVar.TableStyles[0].GridColumnStyles[1].MappingName = "Unterkategorie";
				grdAusVar.TableStyles[0].GridColumnStyles[2].HeaderText = "Datum";
				grdAusVar.TableStyles[0].GridColumnStyles[2].MappingName = "Datum";
				grdAusVar.TableStyles[0].GridColumnStyles[3].HeaderText = "Betrag";
				grdAusVar.TableStyles[0].GridColumnStyles[3].MappingName = "Betrag";
				grdAusVar.TableStyles[0].GridColumnStyles[4].HeaderText = "Währung";
				grdAusVar.TableStyles[0].GridColumnStyles[4].MappingName = "Waehrung";
				grdAusVar.Refresh();
				// grdPunkteKonten.
				grdPunkteKonten.TableStyles[0].GridColumnStyles[1].HeaderText = "Punkte";
				grdPunkteKonten.TableStyles[0].GridColumnStyles[1].MappingName = "Punkte";
				grdPunkteKonten.TableStyles[0].GridColumnStyles[2].HeaderText = "Datum";
				grdPunkteKonten.TableStyles[0].GridColumnStyles[2].MappingName = "Datum";
				grdPunkteKonten.Refresh();
				// Übersicht.
				grpGesAus.Text = "Gesamtübersicht";
				lblSummeEin.Text = "Summe Einnahmen";
				lblSummeAus.Text = "Summe Ausgaben";
				lblUebersch.Text = "Monatsüberschuss / -fehlbetrag";
			} // English
			else if (string.CompareOrdinal(strSprache, "English")==0)
			{
				// Menuitems
				mnuDatei.Text = "File";
				mnuDrucken.Text = "Print";
				mnuBeenden.Text = "Close";
				mnuExtras.Text = "Tools";
				mnuTaschenrechner.Text = "Calculator";
				mnuWaehrRechner.Text = "Currency calculator";
				mnuEinkListe.Text = "Shopping list";
				mnuOptionen.Text = "Options";
				mnuKaufen.Text = "Activate / buy full version for 2,79 €";
				mnuRegistrierung.Text = "Register (via internet)";
				mnuAuswertung.Text = "Evaluation";
				mnuMonat.Text = "Monthly overview";
				mnuAusgabenMon.Text = "Monthly expense overview";
				mnuJahr.Text = "Yearly overview";
				mnuAusgabenJahr.Text = "Yearly expense overview";
				mnuEntwicklung.Text = "Yearly development";
				mnuInfo.Text = "About...";
				mnuHilfe.Text = "Help";
				// Hauptmenü-Labels
				lblDatum.Text = "Date";
				grpEinnahmen.Text = "Income";
				lblEinKat.Text = "Category";
				lblEinUntKat.Text = "Sub category";
				lblEinBetrag.Text = "Amount";
				grpAusgaben.Text = "Expenses";
				rdbAusFix.Text = "Fix expenses";
				rdbAusVar.Text = "Variable expenses";
				lblAusKat.Text = "Category";
				lblAusUntKat.Text = "Sub category";
				lblAusBetrag.Text = "Amount";
				// TabControl TabPages.
				tabTabelle.TabPages[0].Text = "Income";
				tabTabelle.TabPages[1].Text = "Fix expenses";
				tabTabelle.TabPages[2].Text = "Variable expenses";
				tabTabelle.TabPages[3].Text = "Bonus accounts";
				// Buttons.
				cmdTabEinEntf.Text = "Remove";
				cmdTabEinAend.Text = "Change";
				cmdTabAusFixEntf.Text = "Remove";
				cmdTabAusFixAend.Text = "Change";
				cmdTabAusVarEntf.Text = "Remove";
				cmdTabAusVarAend.Text = "Change";
				cmdVerwalten.Text = "Manage";
				// Labels in Tabelle.
				lblEinZwiSumme.Text = "Subtotal";
				lblEinSumme.Text = "Total income";
				lblAusFixZwiSumme.Text = "Subtotal";
				lblAusFixSumme.Text = "Total fix expenses";
				lblAusVarZwiSumme.Text = "Subtotal";
				lblAusVarSumme.Text = "Total variable expenses";
				lblPunkte.Text = "Credits";
				// grdEin.
				grdEin.TableStyles[0].GridColumnStyles[0].HeaderText = "Category";
				// The MappingName values repeat the German names because they name the table's
				// columns, not the displayed header, and must match those columns exactly in every
				// language.
				grdEin.TableStyles[0].GridColumnStyles[0].MappingName = "Kategorie";
				grdEin.TableStyles[0].GridColumnStyles[1].HeaderText = "Sub category";
				grdEin.TableStyles[0].GridColumnStyles[1].MappingName = "Unterkategorie";
				grdEin.TableStyles[0].GridColumnStyles[2].HeaderText = "Date";
				grdEin.TableStyles[0].GridColumnStyles[2].MappingName = "Datum";
				grdEin.TableStyles[0].GridColumnStyles[3].HeaderText = "Amount";
				grdEin.TableStyles[0].GridColumnStyles[3].MappingName = "Betrag";
				grdEin.TableStyles[0].GridColumnStyles[4].HeaderText = "Currency";
				grdEin.Refresh();
				// grdAusFix.
				grdAusFix.TableStyles[0].GridColumnStyles[4].MappingName = "Waehrung";
				grdAusFix.TableStyles[0].GridColumnStyles[0].HeaderText = "Category";
				grdAusFix.TableStyles[0].GridColumnStyles[0].MappingName = "Kategorie";
				grdAusFix.TableStyles[0].GridColumnStyles[1].HeaderText = "Sub category";
				grdAusFix.TableStyles[0].GridColumnStyles[1].MappingName = "Unterkategorie";
				grdAusFix.TableStyles[0].GridColumnStyles[2].HeaderText = "Date";
				grdAusFix.TableStyles[0].GridColumnStyles[2].MappingName = "Datum";
				grdAusFix.TableStyles[0].GridColumnStyles[3].HeaderText = "Amount";
				grdAusFix.TableStyles[0].GridColumnStyles[3].MappingName = "Betrag";
				grdAusFix.TableStyles[0].GridColumnStyles[4].HeaderText = "Currency";
				grdAusFix.TableStyles[0].GridColumnStyles[4].MappingName = "Waehrung";
				grdAusFix.Refresh();
				// grdAusVar.
				grdAusVar.TableStyles[0].GridColumnStyles[0].HeaderText = "Category";
				grdAusVar.TableStyles[0].GridColumnStyles[0].MappingName = "Kategorie";
				grdAusVar.TableStyles[0].GridColumnStyles[1].HeaderText = "Sub category";
				grdAusVar.TableStyles[0].GridColumnStyles[1].MappingName = "Unterkategorie";
				grdAusVar.TableStyles[0].GridColumnStyles[2].HeaderText = "Date";
				grdAusVar.TableStyles[0].GridColumnStyles[2].MappingName = "Datum";
				grdAusVar.TableStyles[0].GridColumnStyles[3].HeaderText = "Amount";
				grdAusVar.TableStyles[0].GridColumnStyles[3].MappingName = "Betrag";
				grdAusVar.TableStyles[0].GridColumnStyles[4].HeaderText = "Currency";
				grdAusVar.Refresh();
				// grdPunkteKonten.
				grdPunkteKonten.TableStyles[0].GridColumnStyles[1].HeaderText = "Credits";
				grdPunkteKonten.TableStyles[0].GridColumnStyles[1].MappingName = "Punkte";
				grdPunkteKonten.TableStyles[0].GridColumnStyles[2].HeaderText = "Date";
				grdPunkteKonten.TableStyles[0].GridColumnStyles[2].MappingName = "Datum";
				grdPunkteKonten.Refresh();
				// Übersicht.
				grpGesAus.Text = "Overview";
				lblSummeEin.Text = "Total income";
				lblSummeAus.Text = "Total expenses";
				lblUebersch.Text = "Monthly profit / -loss";
			} 
			else // Deutsch
			{
				// Menuitems
				mnuDatei.Text = "Datei";
				mnuDrucken.Text = "Drucken";
				mnuBeenden.Text = "Beenden";
				mnuExtras.Text = "Extras";
				mnuTaschenrechner.Text = "Taschenrechner";
				mnuWaehrRechner.Text = "Währungsrechner";
				mnuEinkListe.Text = "Einkaufsliste";
				mnuOptionen.Text = "Optionen";
				mnuKaufen.Text = "Vollversion anmelden / kaufen für 2,79 €";
				mnuRegistrierung.Text = "Registrierung (via Internet)";
				mnuAuswertung.Text = "Auswertung";
				mnuMonat.Text = "Monatsübersicht";
				mnuAusgabenMon.Text = "Monatliche Ausgabenübersicht";
				mnuJahr.Text = "Jahresübersicht";
				mnuAusgabenJahr.Text = "Jährliche Ausgabenübersicht";
				mnuEntwicklung.Text = "Jährliche Entwicklung";
				mnuInfo.Text = "Info...";
				mnuHilfe.Text = "Hilfe";
				// Hauptmenü-Labels
				lblDatum.Text = "Datum";
				grpEinnahmen.Text = "Einnahmen";
				lblEinKat.Text = "Kategorie";
				lblEinUntKat.Text = "Unterkategorie";
				lblEinBetrag.Text = "Betrag";
				grpAusgaben.Text = "Ausgaben";
				rdbAusFix.Text = "Fixe Ausgaben";
				rdbAusVar.Text = "Variable Ausgaben";
				lblAusKat.Text = "Kategorie";
				lblAusUntKat.Text = "Unterkategorie";
				lblAusBetrag.Text = "Betrag";
				// TabControl TabPages.
				tabTabelle.TabPages[0].Text = "Einnahmen";
				tabTabelle.TabPages[1].Text = "Fixe Ausgaben";
				tabTabelle.TabPages[2].Text = "Variable Ausgaben";
				tabTabelle.TabPages[3].Text = "Punktekonten";
				// Buttons.
				cmdTabEinEntf.Text = "Entfernen";
				cmdTabEinAend.Text = "Ändern";
				cmdTabAusFixEntf.Text = "Entfernen";
				cmdTabAusFixAend.Text = "Ändern";
				cmdTabAusVarEntf.Text = "Entfernen";
				cmdTabAusVarAend.Text = "Ändern";
				cmdVerwalten.Text = "Verwalten";
				// Labels in Tabelle.
				lblEinZwiSumme.Text = "Zwischensumme";
				lblEinSumme.Text = "Summe Einnahmen";
				lblAusFixZwiSumme.Text = "Zwischensumme";
				lblAusFixSumme.Text = "Summe fixe Ausgaben";
				lblAusVarZwiSumme.Text = "Zwischensumme";
				lblAusVarSumme.Text = "Summe variable Ausgaben";
				lblPunkte.Text = "Punkte";
				// grdEin.
				grdEin.TableStyles[0].GridColumnStyles[0].HeaderText = "Kategorie";
				grdEin.TableStyles[0].GridColumnStyles[0].MappingName = "Kategorie";
				grdEin.TableStyles[0].GridColumnStyles[1].HeaderText = "Unterkategorie";
				grdEin.TableStyles[0].GridColumnStyles[1].MappingName = "Unterkategorie";
				grdEin.TableStyles[0].GridColumnStyles[2].HeaderText = "Datum";
				grdEin.TableStyles[0].GridColumnStyles[2].MappingName = "Datum";
				grdEin.TableStyles[0].GridColumnStyles[3].HeaderText = "Betrag";
				grdEin.TableStyles[0].GridColumnStyles[3].MappingName = "Betrag";
				grdEin.TableStyles[0].GridColumnStyles[4].HeaderText = "Währung";
				grdEin.TableStyles[0].GridColumnStyles[4].MappingName = "Waehrung";
				grdEin.Refresh();
				// grdAusFix.
				grdAusFix.TableStyles[0].GridColumnStyles[0].HeaderText = "Kategorie";
				grdAusFix.TableStyles[0].GridColumnStyles[0].MappingName = "Kategorie";
				grdAusFix.TableStyles[0].GridColumnStyles[1].HeaderText = "Unterkategorie";
				grdAusFix.TableStyles[0].GridColumnStyles[1].MappingName = "Unterkategorie";
				grdAusFix.TableStyles[0].GridColumnStyles[2].HeaderText = "Datum";
				grdAusFix.TableStyles[0].GridColumnStyles[2].MappingName = "Datum";
				grdAusFix.TableStyles[0].GridColumnStyles[3].HeaderText = "Betrag";
				grdAusFix.TableStyles[0].GridColumnStyles[3].MappingName = "Betrag";
				grdAusFix.TableStyles[0].GridColumnStyles[4].HeaderText = "Währung";
				grdAusFix.TableStyles[0].GridColumnStyles[4].MappingName = "Waehrung";
				grdAusFix.Refresh();
				// grdAusVar.
				grdAusVar.TableStyles[0].GridColumnStyles[0].HeaderText = "Kategorie";
				grdAusVar.TableStyles[0].GridColumnStyles[0].MappingName = "Kategorie";
				grdAusVar.TableStyles[0].GridColumnStyles[1].HeaderText = "Unterkategorie";
				grdAusVar.TableStyles[0].GridColumnStyles[1].MappingName = "Unterkategorie";
				grdAusVar.TableStyles[0].GridColumnStyles[2].HeaderText = "Datum";
				grdAusVar.TableStyles[0].GridColumnStyles[2].MappingName = "Datum";
				grdAusVar.TableStyles[0].GridColumnStyles[3].HeaderText = "Betrag";
				grdAusVar.TableStyles[0].GridColumnStyles[3].MappingName = "Betrag";
				grdAusVar.TableStyles[0].GridColumnStyles[4].HeaderText = "Währung";
				grdAusVar.TableStyles[0].GridColumnStyles[4].MappingName = "Waehrung";
				grdAusVar.Refresh();
				// grdPunkteKonten.
				grdPunkteKonten.TableStyles[0].GridColumnStyles[1].HeaderText = "Punkte";
				grdPunkteKonten.TableStyles[0].GridColumnStyles[1].MappingName = "Punkte";
				grdPunkteKonten.TableStyles[0].GridColumnStyles[2].HeaderText = "Datum";
				grdPunkteKonten.TableStyles[0].GridColumnStyles[2].MappingName = "Datum";
				grdPunkteKonten.Refresh();
				// Übersicht.
				grpGesAus.Text = "Gesamtübersicht";
				lblSummeEin.Text = "Summe Einnahmen";
				lblSummeAus.Text = "Summe Ausgaben";
				lblUebersch.Text = "Monatsüberschuss / -fehlbetrag";
			}
		} // Sprache_Einstellen_Haupt

		/// <summary>
		/// Clears the row selection of one of the three booking grids and resets its subtotal and
		/// buttons. "Einnahmen" picks the income grid and "AusgabenFix" the fixed-expenses grid;
		/// any other string, not only "AusgabenVar", goes to the variable-expenses grid.
		/// </summary>
		private void Deselektiere_Grid(string TabellenName)
		{
			int i, intLos;

			if (string.CompareOrdinal(TabellenName, "Einnahmen")==0) // Tabelle_Einnahmen.
			{
				// The row count comes from the data table in mdlDateiInOut rather than from the
				// grid itself, and those row numbers are passed to grdEin.UnSelect; with an empty
				// table the loop is skipped entirely.
				if (mdlDateiInOut.TabelleEinnahmen.Rows.Count > 0)
				{
					// intLos is the last valid row index: for a table with three rows it is 2, and
					// UnSelect is then called for rows 0, 1 and 2.
					intLos = mdlDateiInOut.TabelleEinnahmen.Rows.Count-1;
					for (i = 0; i <= intLos; i++)
					{
						grdEin.UnSelect(i);
					} // i
				}
				// The subtotal is written as the fixed text "0.00" rather than computed, because
				// after deselecting every row there is nothing left to add up.
				lblTabEinZwischenSumme.Text = "0.00";
				// With no row selected, remove and change have no target row, so both buttons are
				// switched off together with the cleared selection.
				cmdTabEinEntf.Enabled = false;
				cmdTabEinAend.Enabled = false;
			} // Einnahmen.
			else if (string.CompareOrdinal(TabellenName, "AusgabenFix")==0) // Tabelle_Ausgaben_Fix.
			{
				if (mdlDateiInOut.TabelleAusgabenFix.Rows.Count > 0)
				{
					// Same pattern as for the income table: last index is the row count minus one,
					// and an empty table skips the loop.
					intLos = mdlDateiInOut.TabelleAusgabenFix.Rows.Count-1;
					for (i = 0; i <= intLos; i++)
					{
						grdAusFix.UnSelect(i);
					} // i
				}
				lblTabAusFixZwischenSumme.Text = "0.00";
				cmdTabAusFixEntf.Enabled = false;
				cmdTabAusFixAend.Enabled = false;
			} // Ausgaben_Fix.
			else // Tabelle_Ausgaben_Var.
			{
				if (mdlDateiInOut.TabelleAusgabenVar.Rows.Count > 0)
				{
					// Same pattern again for the variable-expenses table, which this final branch
					// handles for every name not matched above.
					intLos = mdlDateiInOut.TabelleAusgabenVar.Rows.Count-1;
					for (i = 0; i <= intLos; i++)
					{
						grdAusVar.UnSelect(i);
					} // i
				}
				lblTabAusVarZwischenSumme.Text = "0.00";
				cmdTabAusVarEntf.Enabled = false;
				cmdTabAusVarAend.Enabled = false;
			} // Ausgaben_Var.
		} // Deselektiere_Grid.

		/// <summary>
		/// Both branches set the logo and the same five controls, one branch switching them off and
		/// the other on, so the window ends up in a consistent state whichever way the Vollversion
		/// flag points. Calling the method again after that flag changes brings the window back in
		/// line with it.
		/// </summary>
		private void Einstellen_Version_Haupt()
		{
			// Menüpunkt "Einkaufsliste" und die Register "Monatliche Ausgabenübersicht", "Jährliche Ausgabenübersicht" und "Jahresentwicklung" sowie das Register "Punktekonten" des TabControls nur
			// freigeben, falls die Vollversion vorliegt.
			if (!mdlDateiInOut.StandardEinstellungen.Vollversion)
			{
				// ImgListLogo has to hold at least two images, because index 0 is used here and
				// index 1 in the full-version branch; fewer images would make this indexer throw.
				picLogoHaupt.Image = ImgListLogo.Images[0];
				mnuEinkListe.Enabled = false;
				mnuAusgabenMon.Enabled = false;
				mnuAusgabenJahr.Enabled = false;
				mnuEntwicklung.Enabled = false;
				// Index 3 is the points-accounts page, the same index that receives the
				// "Punktekonten" / "Bonus accounts" caption in Sprache_Einstellen_Haupt.
				tabTabelle.TabPages[3].Enabled = false;
			}
			else
			{
				picLogoHaupt.Image = ImgListLogo.Images[1];
				mnuEinkListe.Enabled = true;
				mnuAusgabenMon.Enabled = true;
				mnuAusgabenJahr.Enabled = true;
				mnuEntwicklung.Enabled = true;
				tabTabelle.TabPages[3].Enabled = true;
			}
		} // Einstellen_Version.

		/// <summary>
		/// InitializeComponent creates and lays out all controls that the other methods write to,
		/// so it has to run before any of them.
		/// </summary>
		public frmHaushaltsbuch_40()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs when the form loads: captions first, then the version-dependent enabling and logo.
		/// Both read mdlDateiInOut.StandardEinstellungen as it is at that moment, so those settings
		/// have to be filled in before the window is shown.
		/// </summary>
		private void frmHaushaltsbuch_40_Load(object sender, System.EventArgs e)
		{
			Sprache_Einstellen_Haupt();
			Einstellen_Version_Haupt();
		}

		/// <summary>
		/// Clears the selection in all three booking grids, not only in the one on the page just
		/// left, so no stale subtotal or enabled remove/change button survives on any page;
		/// grdPunkteKonten is not touched.
		/// </summary>
		private void tabTabelle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each name matches one branch of Deselektiere_Grid; "AusgabenVar" is handled by its
			// final else branch.
			Deselektiere_Grid("Einnahmen");
			Deselektiere_Grid("AusgabenFix");
			Deselektiere_Grid("AusgabenVar");
		}

		/// <summary>
		/// Shows the options window modally with this form as owner. The using block disposes the
		/// dialog once ShowDialog returns, since a form shown with ShowDialog is only hidden, not
		/// disposed, when it closes.
		/// </summary>
		private void mnuOptionen_Click(object sender, System.EventArgs e)
		{
			using (frmOptionen optionen = new frmOptionen())
			{
				optionen.ShowDialog(this);
			}
		}
	}
}
