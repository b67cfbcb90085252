[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Haushaltsbuch_4._0
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;
	using Xunit;

	/// <summary>
	/// These tests open real forms and share the static state of mdlDateiInOut, which is why the
	/// assembly attribute runs them one at a time.
	/// </summary>
	public class HauptfensterTests
	{
		/// <summary>
		/// The data file beside the test binaries; the expected rows, captions and categories below
		/// come from its contents.
		/// </summary>
		internal static readonly string Datei = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Haushaltsbuch.xml");

		/// <summary>
		/// Reads the file again first, so changes an earlier test made to the module state do not
		/// carry over.
		/// </summary>
		private static frmHaushaltsbuch_40 Zeige()
		{
			mdlDateiInOut.Datei_Lesen(Datei);
			frmHaushaltsbuch_40 f = new frmHaushaltsbuch_40();
			f.Show();
			return f;
		}

		[Fact]
		public void Start_ShowsTheRowsOfTheThreeTables()
		{
			frmHaushaltsbuch_40 haupt = null;
			int[] zeilen = null;
			// Program.Main blocks in its message loop until the main form closes. The timer fires
			// inside that loop, reads the grids and closes the form so Main can return; it stops
			// itself first so it fires only once.
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += (s, e) =>
			{
				timer.Stop();
				haupt = Application.OpenForms.OfType<frmHaushaltsbuch_40>().Single();
				zeilen = new[] { haupt.grdEin, haupt.grdAusFix, haupt.grdAusVar }.Select(g => haupt.BindingContext[g.DataSource].Count).ToArray();
				haupt.Close();
			};
			timer.Start();
			Program.Main(new string[0]);
			Assert.Equal(new[] { 3, 3, 4 }, zeilen);
			Assert.Equal("Gehalt", haupt.grdEin[0, 0]);
			Assert.Equal("Haftpflicht", haupt.grdAusFix[2, 1]);
			// The amount only equals a decimal, so the cell holds a decimal and not a float or a
			// string.
			Assert.Equal(71.15m, haupt.grdAusVar[3, 3]);
		}

		/// <summary>
		/// Only the exact "English" switches the captions. Null and the lower-case spelling both
		/// fall back to German.
		/// </summary>
		[Theory]
		[InlineData("English", "File", "Category", "Bonus accounts", "Currency", "Credits")]
		[InlineData("Deutsch", "Datei", "Kategorie", "Punktekonten", "Währung", "Punkte")]
		[InlineData(null, "Datei", "Kategorie", "Punktekonten", "Währung", "Punkte")]
		[InlineData("english", "Datei", "Kategorie", "Punktekonten", "Währung", "Punkte")]
		public void Language_SetsTheCaptions(string sprache, string datei, string kategorie, string punktekonten, string waehrung, string punkte)
		{
			mdlDateiInOut.Datei_Lesen(Datei);
			mdlDateiInOut.StandardEinstellungen.Sprache = sprache;
			using (frmHaushaltsbuch_40 f = new frmHaushaltsbuch_40())
			{
				f.Show();
				Assert.Equal(datei, f.mnuDatei.Text);
				Assert.Equal(kategorie, f.lblEinKat.Text);
				Assert.Equal(punktekonten, f.tabTabelle.TabPages[3].Text);
				Assert.Equal(new[] { waehrung, waehrung, waehrung }, new[] { f.grdEin, f.grdAusFix, f.grdAusVar }.Select(g => g.TableStyles[0].GridColumnStyles[4].HeaderText));
				Assert.Equal(punkte, f.grdPunkteKonten.TableStyles[0].GridColumnStyles[1].HeaderText);
				// Only the captions change with the language; the column mapping names stay
				// German.
				Assert.Equal(new[] { "Kategorie", "Waehrung" }, new[] { 0, 4 }.Select(i => f.grdAusVar.TableStyles[0].GridColumnStyles[i].MappingName));
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void Version_SetsLogoMenusAndBonusPage(bool vollversion)
		{
			mdlDateiInOut.Datei_Lesen(Datei);
			mdlDateiInOut.StandardEinstellungen.Vollversion = vollversion;
			try
			{
				using (frmHaushaltsbuch_40 f = new frmHaushaltsbuch_40())
				{
					// Solid red and blue logos make the centre pixel show which image was used:
					// index 0 without the full version, index 1 with it.
					f.ImgListLogo.Images.Clear();
					foreach (Color farbe in new[] { Color.Red, Color.Blue })
					{
						Bitmap bild = new Bitmap(16, 16);
						using (Graphics g = Graphics.FromImage(bild)) g.Clear(farbe);
						f.ImgListLogo.Images.Add(bild);
					}
					f.Show();
					Assert.Equal((vollversion ? Color.Blue : Color.Red).ToArgb(), ((Bitmap)f.picLogoHaupt.Image).GetPixel(8, 8).ToArgb());
					Assert.All(new[] { f.mnuEinkListe, f.mnuAusgabenMon, f.mnuAusgabenJahr, f.mnuEntwicklung }, m => Assert.Equal(vollversion, m.Enabled));
					Assert.Equal(vollversion, f.tabTabelle.TabPages[3].Enabled);
				}
			}
			finally
			{
				// Reset even when an assertion fails, so the next tests start without the full
				// version.
				mdlDateiInOut.StandardEinstellungen.Vollversion = false;
			}
		}

		[Fact]
		public void PageChange_ClearsTheSelectionOfEachTable()
		{
			using (frmHaushaltsbuch_40 f = Zeige())
			{
				DataGrid[] grids = { f.grdEin, f.grdAusFix, f.grdAusVar };
				Label[] summen = { f.lblTabEinZwischenSumme, f.lblTabAusFixZwischenSumme, f.lblTabAusVarZwischenSumme };
				Button[] knoepfe = { f.cmdTabEinEntf, f.cmdTabEinAend, f.cmdTabAusFixEntf, f.cmdTabAusFixAend, f.cmdTabAusVarEntf, f.cmdTabAusVarAend };
				// Selects every row, including the fourth row that only grdAusVar has, and fills
				// the sums so the page change visibly resets them.
				foreach (DataGrid g in grids) for (int i = 0; i < 3; i++) g.Select(i);
				grids[2].Select(3);
				foreach (Label l in summen) l.Text = "12.34";
				f.tabTabelle.SelectedIndex = 1;
				Assert.DoesNotContain(grids, g => Enumerable.Range(0, 4).Any(g.IsSelected));
				Assert.All(summen, l => Assert.Equal("0.00", l.Text));
				Assert.All(knoepfe, k => Assert.False(k.Enabled));
			}
		}

		[Fact]
		public void Optionen_OpensTheDialogWithTheCategories()
		{
			string[] kateg = null, untKat = null, ausFix = null;
			using (frmHaushaltsbuch_40 f = Zeige())
			{
				// The click returns only after the dialog closes, so the timer inspects the dialog
				// and closes it.
				Timer timer = new Timer { Interval = 200 };
				timer.Tick += (s, e) =>
				{
					timer.Stop();
					frmOptionen o = Application.OpenForms.OfType<frmOptionen>().Single();
					kateg = OptionenTests.Eintraege(o.lstKateg);
					o.lstKateg.SelectedIndex = 1;
					untKat = OptionenTests.Eintraege(o.lstUntKat);
					o.rdbAusFix.Checked = true;
					ausFix = OptionenTests.Eintraege(o.lstKateg).Concat(OptionenTests.Eintraege(o.lstUntKat)).ToArray();
					o.Close();
				};
				timer.Start();
				f.mnuOptionen.PerformClick();
			}
			Assert.Equal(new[] { "Gehalt", "Kapitalerträge", "Sonstiges" }, kateg);
			Assert.Equal(new[] { "Zinsen", "Dividende" }, untKat);
			Assert.Equal(new[] { "Wohnung", "Versicherung" }, ausFix);
		}
	}
}
