namespace Haushaltsbuch_4._0
{
	using System;
	using System.Linq;
	using System.Windows.Forms;
	using Xunit;

	public class OptionenTests
	{
		internal static string[] Eintraege(ListBox liste)
		{
			return liste.Items.Cast<string>().ToArray();
		}

		// A category whose subcategories are named by a letter and a number; the number is the
		// subcategory's default amount, so Pruefe_DefWert can tell that the two moved together.
		private static mdlDateiInOut.Kateg K(string name, params string[] unterKateg)
		{
			// For example, K("C", "c4", "c5") gets the default amounts {4, 5}.
			return new mdlDateiInOut.Kateg { Name = name, UnterKateg = unterKateg, DefWert = Array.ConvertAll(unterKateg, u => float.Parse(u.Substring(1))) };
		}

		private static void Pruefe_DefWert(mdlDateiInOut.Kateg[] kateg)
		{
			Assert.All(kateg, k => Assert.Equal(Array.ConvertAll(k.UnterKateg, u => float.Parse(u.Substring(1))), k.DefWert));
		}

		// Opens the dialog with these categories in the kind art (0 income, 1 fixed, 2 variable
		// expenses) and none in the others, and chooses that kind.
		private static frmOptionen Dialog(int art, params mdlDateiInOut.Kateg[] kateg)
		{
			// The other kinds get empty arrays, not null.
			mdlDateiInOut.Kateg[][] arten = { new mdlDateiInOut.Kateg[0], new mdlDateiInOut.Kateg[0], new mdlDateiInOut.Kateg[0] };
			arten[art] = kateg;
			mdlDateiInOut.KategEin = arten[0];
			mdlDateiInOut.KategAusFix = arten[1];
			mdlDateiInOut.KategAusVar = arten[2];
			frmOptionen f = new frmOptionen();
			f.Show();
			// Chosen after Show so the lists load this kind.
			new[] { f.rdbEin, f.rdbAusFix, f.rdbAusVar }[art].Checked = true;
			return f;
		}

		private static mdlDateiInOut.Kateg[] Temp(frmOptionen f, int art)
		{
			// The dialog's working copies. The module arrays stay as they were unless the dialog
			// saves them.
			return new[] { f.TempKategEin, f.TempKategAusFix, f.TempKategAusVar }[art];
		}

		/// <summary>
		/// An index of -1 means no category is selected; no unterKateg means an empty subcategory
		/// list.
		/// </summary>
		private static void Pruefe(frmOptionen f, string[] kateg, int auswahl, params string[] unterKateg)
		{
			Assert.Equal(kateg, Eintraege(f.lstKateg));
			Assert.Equal(auswahl, f.lstKateg.SelectedIndex);
			Assert.Equal(unterKateg, Eintraege(f.lstUntKat));
		}

		[Theory]
		[InlineData(0)]
		[InlineData(1)]
		[InlineData(2)]
		public void Delete_SubcategoryAndCategoryInEachPlace(int art)
		{
			using (frmOptionen f = Dialog(art, K("A", "a1", "a2"), K("B", "b3"), K("C", "c4", "c5", "c6"), K("D", "d7")))
			{
				f.lstKateg.SelectedIndex = 2;
				f.lstUntKat.SelectedIndex = 1;
				// Selecting a subcategory clears the category selection, so delete and move act on
				// the subcategory.
				Assert.Equal(-1, f.lstKateg.SelectedIndex);
				f.cmdKatEntf.PerformClick();
				Assert.Equal(new[] { "c4", "c6" }, Eintraege(f.lstUntKat));
				Assert.Equal(1, f.lstUntKat.SelectedIndex);
				// Deleting the last entry moves the selection back to the previous one.
				f.cmdKatEntf.PerformClick();
				Assert.Equal(new[] { "c4" }, Eintraege(f.lstUntKat));
				Assert.Equal(0, f.lstUntKat.SelectedIndex);

				f.lstKateg.SelectedIndex = 1;
				f.cmdKatEntf.PerformClick();
				Pruefe(f, new[] { "A", "C", "D" }, 1, "c4");
				f.lstKateg.SelectedIndex = 2;
				f.cmdKatEntf.PerformClick();
				Pruefe(f, new[] { "A", "C" }, 1, "c4");
				f.lstKateg.SelectedIndex = 0;
				f.cmdKatEntf.PerformClick();
				Pruefe(f, new[] { "C" }, 0, "c4");
				Pruefe_DefWert(Temp(f, art));
				// Deleting the only category leaves null, not an empty array.
				f.cmdKatEntf.PerformClick();
				Pruefe(f, new string[0], -1);
				Assert.Null(Temp(f, art));
			}
			// The dialog was closed without saving, so the module still holds all four categories.
			mdlDateiInOut.Kateg[] modul = new[] { mdlDateiInOut.KategEin, mdlDateiInOut.KategAusFix, mdlDateiInOut.KategAusVar }[art];
			Assert.Equal(new[] { "A", "B", "C", "D" }, modul.Select(k => k.Name));
			Assert.Equal(new[] { "c4", "c5", "c6" }, modul[2].UnterKateg);
		}

		[Fact]
		public void Sort_AlternatesTheDirection()
		{
			using (frmOptionen f = Dialog(2, K("B", "b2", "b1"), K("A", "a3"), K("C", "c4")))
			{
				f.lstKateg.SelectedIndex = 0;
				// The first click sorts ascending and the next one descending. The selection
				// follows the item, so B stays selected.
				f.cmdAlpOrdnen.PerformClick();
				Pruefe(f, new[] { "A", "B", "C" }, 1, "b2", "b1");
				f.cmdAlpOrdnen.PerformClick();
				Pruefe(f, new[] { "C", "B", "A" }, 1, "b2", "b1");
				Pruefe_DefWert(Temp(f, 2));

				f.lstUntKat.SelectedIndex = 0;
				f.cmdAlpOrdnen.PerformClick();
				Assert.Equal(new[] { "b1", "b2" }, Eintraege(f.lstUntKat));
				Assert.Equal(1, f.lstUntKat.SelectedIndex);
				f.cmdAlpOrdnen.PerformClick();
				Assert.Equal(new[] { "b2", "b1" }, Eintraege(f.lstUntKat));
				Assert.Equal(0, f.lstUntKat.SelectedIndex);
				Pruefe_DefWert(Temp(f, 2));
			}
		}

		[Theory]
		[InlineData(0)]
		[InlineData(1)]
		[InlineData(2)]
		public void MoveUp_CategoryAndSubcategory(int art)
		{
			using (frmOptionen f = Dialog(art, K("A", "a1", "a2"), K("B", "b3")))
			{
				f.lstKateg.SelectedIndex = 1;
				f.cmdKatAuf.PerformClick();
				Pruefe(f, new[] { "B", "A" }, 0, "b3");
				// At the top the click changes nothing.
				f.cmdKatAuf.PerformClick();
				Pruefe(f, new[] { "B", "A" }, 0, "b3");

				f.lstKateg.SelectedIndex = 1;
				f.lstUntKat.SelectedIndex = 1;
				f.cmdKatAuf.PerformClick();
				Assert.Equal(new[] { "a2", "a1" }, Eintraege(f.lstUntKat));
				Assert.Equal(0, f.lstUntKat.SelectedIndex);
				f.cmdKatAuf.PerformClick();
				Assert.Equal(new[] { "a2", "a1" }, Eintraege(f.lstUntKat));
				Pruefe_DefWert(Temp(f, art));
			}
		}

		[Theory]
		[InlineData(0)]
		[InlineData(1)]
		[InlineData(2)]
		public void CategoryWithoutSubcategories_MovesUpAndShiftsDown(int art)
		{
			using (frmOptionen f = Dialog(art, K("A", "a1"), K("B", "b2"), K("C", "c3")))
			{
				f.lstKateg.SelectedIndex = 2;
				f.lstUntKat.SelectedIndex = 0;
				f.cmdKatEntf.PerformClick();
				// Deleting c3 cleared the category selection, so C is selected again before it is
				// moved.
				f.lstKateg.SelectedIndex = 2;
				f.cmdKatAuf.PerformClick();
				Pruefe(f, new[] { "A", "C", "B" }, 1);
				f.lstKateg.SelectedIndex = 0;
				f.cmdKatEntf.PerformClick();
				Pruefe(f, new[] { "C", "B" }, 0);
				f.lstKateg.SelectedIndex = 1;
				Pruefe(f, new[] { "C", "B" }, 1, "b2");
				f.cmdKatAuf.PerformClick();
				// Selecting C again shows that it kept an empty subcategory list after the swap.
				f.lstKateg.SelectedIndex = 1;
				Pruefe(f, new[] { "B", "C" }, 1);
				Pruefe_DefWert(Temp(f, art));
			}
		}
	}
}
