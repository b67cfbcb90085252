/*
 * Lets the user edit three lists of categories, each a name with parallel arrays of subcategory
 * names and DefWert values, and picks the list with the radio buttons rdbEin, rdbAusFix and
 * rdbAusVar. Load takes copies of mdlDateiInOut's category arrays through Kopie into the Temp
 * fields, and the delete, sort and move-up handlers change only those copies. Show_Kateg and
 * Show_UnterKat rebuild both list boxes from the copy that Kateg_Art picks, so a list index is
 * also an array index, and IndexKateg keeps the category whose subcategories are shown. Selecting
 * a subcategory clears the category selection, so each button acts on the category when one is
 * selected and on the subcategory otherwise.
 */
namespace Haushaltsbuch_4._0 {
    using System;
    using Microsoft.VisualBasic;
    using System.Windows.Forms;
    using System.Drawing;

    public partial class frmOptionen : System.Windows.Forms.Form
    {
        /// <summary>
        /// Deletes the selected category, or else the selected subcategory of category IndexKateg,
        /// in the copy the radio buttons pick. Arrays are resized with CopyArray, which keeps the
        /// first elements of the old array in a new array of the given length. The three kind
        /// branches repeat the same steps, so a change to one branch belongs in all three.
        /// </summary>
        private void cmdKatEntf_Click(object sender, EventArgs e)
        {
            int kat, unt, lastKat, lastUnt, altIndex, untIndex;
            bool check, result;

            // IndexKateg equals lstKateg.SelectedIndex here, because the list's
            // SelectedIndexChanged handler stores any index above -1.
            if (lstKateg.SelectedIndex > -1) {
                check = rdbEin.Checked;
                if (check) {
                    // Case one: the last category of an array with two or more is deleted, so
                    // cutting the array to IndexKateg elements is enough. With four categories
                    // (UBound 3) and IndexKateg 3, the new array has three. The & evaluates both
                    // sides, which only read.
                    result = IndexKateg == Information.UBound(TempKategEin, 1) & Information.UBound(TempKategEin, 1) != 0;
                    if (result) TempKategEin = (mdlDateiInOut.Kateg[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategEin, new mdlDateiInOut.Kateg[IndexKateg]); else {
                        // Case two: the only category is deleted. The array becomes null rather
                        // than empty; Kateg_Art then hands null to Show_Kateg, which leaves the
                        // list empty.
                        result = Information.UBound(TempKategEin, 1) == 0;
                        if (result) TempKategEin = null; else {
                            // Case three: each slot from IndexKateg up to the second-last takes
                            // the contents of the slot above it, then the array loses its last
                            // element. With four categories and IndexKateg 1, slots 1 and 2 take
                            // those of 2 and 3, and the array is cut to three.
                            lastKat = Information.UBound(TempKategEin, 1) - 1;
                            for (kat = IndexKateg; kat <= lastKat; kat++) {
                                TempKategEin[kat].Name = TempKategEin[kat + 1].Name;
                                // The subcategory arrays of slot kat are emptied, then grown one
                                // element at a time to the length of slot kat + 1, so slot kat
                                // holds exactly its subcategories, none when it has none. Each
                                // slot ends up with fresh arrays that are not shared with its
                                // neighbour. Both UnterKateg and DefWert are resized on each
                                // pass, so the two arrays stay the same length.
                                TempKategEin[kat].UnterKateg = new string[0];
                                TempKategEin[kat].DefWert = new float[0];
                                // An empty subcategory array has UBound -1, so the copy loop does
                                // not run and the slot keeps its empty arrays.
                                lastUnt = Information.UBound(TempKategEin[kat + 1].UnterKateg, 1);
                                for (unt = 0; unt <= lastUnt; unt++) {
                                    TempKategEin[kat].UnterKateg = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategEin[kat].UnterKateg, new string[unt + 1]);
                                    TempKategEin[kat].DefWert = (float[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategEin[kat].DefWert, new float[unt + 1]);
                                    TempKategEin[kat].UnterKateg[unt] = TempKategEin[kat + 1].UnterKateg[unt];
                                    TempKategEin[kat].DefWert[unt] = TempKategEin[kat + 1].DefWert[unt];
                                }
                            }

                            // UBound is the old length minus one, so this drops the last slot,
                            // which by now repeats the one below it.
                            TempKategEin = (mdlDateiInOut.Kateg[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategEin, new mdlDateiInOut.Kateg[Information.UBound(TempKategEin, 1)]);
                        }
                    }
                } else {
                    // Same three cases as above, applied to TempKategAusFix.
                    result = rdbAusFix.Checked;
                    if (result) {
                        check = IndexKateg == Information.UBound(TempKategAusFix, 1) & Information.UBound(TempKategAusFix, 1) != 0;
                        if (check) TempKategAusFix = (mdlDateiInOut.Kateg[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategAusFix, new mdlDateiInOut.Kateg[IndexKateg]); else {
                            result = Information.UBound(TempKategAusFix, 1) == 0;
                            if (result) TempKategAusFix = null; else {
                                lastKat = Information.UBound(TempKategAusFix, 1) - 1;
                                for (kat = IndexKateg; kat <= lastKat; kat++) {
                                    TempKategAusFix[kat].Name = TempKategAusFix[kat + 1].Name;
                                    TempKategAusFix[kat].UnterKateg = new string[0];
                                    TempKategAusFix[kat].DefWert = new float[0];
                                    lastUnt = Information.UBound(TempKategAusFix[kat + 1].UnterKateg, 1);
                                    for (unt = 0; unt <= lastUnt; unt++) {
                                        TempKategAusFix[kat].UnterKateg = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategAusFix[kat].UnterKateg, new string[unt + 1]);
                                        TempKategAusFix[kat].DefWert = (float[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategAusFix[kat].DefWert, new float[unt + 1]);
                                        TempKategAusFix[kat].UnterKateg[unt] = TempKategAusFix[kat + 1].UnterKateg[unt];
                                        TempKategAusFix[kat].DefWert[unt] = TempKategAusFix[kat + 1].DefWert[unt];
                                    }
                                }

                                TempKategAusFix = (mdlDateiInOut.Kateg[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategAusFix, new mdlDateiInOut.Kateg[Information.UBound(TempKategAusFix, 1)]);
                            }
                        }
                    } else {
                        // Same three cases as above, applied to TempKategAusVar.
                        result = rdbAusVar.Checked;
                        if (result) {
                            check = IndexKateg == Information.UBound(TempKategAusVar, 1) & Information.UBound(TempKategAusVar, 1) != 0;
                            if (check) TempKategAusVar = (mdlDateiInOut.Kateg[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategAusVar, new mdlDateiInOut.Kateg[IndexKateg]); else {
                                result = Information.UBound(TempKategAusVar, 1) == 0;
                                if (result) TempKategAusVar = null; else {
                                    lastKat = Information.UBound(TempKategAusVar, 1) - 1;
                                    for (kat = IndexKateg; kat <= lastKat; kat++) {
                                        TempKategAusVar[kat].Name = TempKategAusVar[kat + 1].Name;
                                        TempKategAusVar[kat].UnterKateg = new string[0];
                                        TempKategAusVar[kat].DefWert = new float[0];
                                        lastUnt = Information.UBound(TempKategAusVar[kat + 1].UnterKateg, 1);
                                        for (unt = 0; unt <= lastUnt; unt++) {
                                            TempKategAusVar[kat].UnterKateg = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategAusVar[kat].UnterKateg, new string[unt + 1]);
                                            TempKategAusVar[kat].DefWert = (float[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategAusVar[kat].DefWert, new float[unt + 1]);
                                            TempKategAusVar[kat].UnterKateg[unt] = TempKategAusVar[kat + 1].UnterKateg[unt];
                                            TempKategAusVar[kat].DefWert[unt] = TempKategAusVar[kat + 1].DefWert[unt];
                                        }
                                    }

                                    TempKategAusVar = (mdlDateiInOut.Kateg[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategAusVar, new mdlDateiInOut.Kateg[Information.UBound(TempKategAusVar, 1)]);
                                }
                            }
                        }
                    }
                }

                // Show_Kateg clears the list. The handler ignores any -1 selection change that
                // this causes, so IndexKateg still holds the deleted position and is saved here
                // for the reselection.
                altIndex = IndexKateg;
                Show_Kateg();
                result = lstKateg.Items.Count == 0;
                // Reselects the entry now at the deleted position. When the last one was deleted,
                // altIndex equals the new count and the entry before it is chosen: deleting index
                // 3 of four leaves three and selects index 2. A non-negative assignment raises the
                // list handler, which updates IndexKateg and the subcategory list.
                if (result) lstKateg.SelectedIndex = -1; else {
                    result = altIndex == lstKateg.Items.Count;
                    if (result) lstKateg.SelectedIndex = altIndex - 1; else {
                        lstKateg.SelectedIndex = altIndex;
                    }
                }

                // Needed when the list is now empty and no handler ran. The refill also clears
                // lstUntKat's selection, so the subcategory part below does not run after a
                // category delete.
                Show_UnterKat();
            }

            // There is a selection here only when no category was selected, because selecting a
            // subcategory clears lstKateg. IndexKateg then still names the category whose
            // subcategories are shown.
            result = lstUntKat.SelectedIndex > -1;
            if (result) {
                untIndex = lstUntKat.SelectedIndex;
                result = rdbEin.Checked;
                if (result) {
                    // Shifts the entries above untIndex down by one in both parallel arrays. With
                    // three subcategories and untIndex 0, entries 1 and 2 move to 0 and 1.
                    lastUnt = Information.UBound(TempKategEin[IndexKateg].UnterKateg, 1) - 1;
                    for (unt = untIndex; unt <= lastUnt; unt++) {
                        TempKategEin[IndexKateg].UnterKateg[unt] = TempKategEin[IndexKateg].UnterKateg[unt + 1];
                        TempKategEin[IndexKateg].DefWert[unt] = TempKategEin[IndexKateg].DefWert[unt + 1];
                    }

                    // The new length is UBound, the old length minus one, which drops the repeated
                    // last entry.
                    TempKategEin[IndexKateg].UnterKateg = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategEin[IndexKateg].UnterKateg, new string[Information.UBound(TempKategEin[IndexKateg].UnterKateg, 1)]);
                    // UnterKateg is already shortened at this point, so its UBound plus one is its
                    // new length and DefWert ends with the same length. From three entries both
                    // end with two. From one entry both end as empty arrays, not null.
                    TempKategEin[IndexKateg].DefWert = (float[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategEin[IndexKateg].DefWert, new float[Information.UBound(TempKategEin[IndexKateg].UnterKateg, 1) + 1]);
                } else {
                    result = rdbAusFix.Checked;
                    if (result) {
                        lastUnt = Information.UBound(TempKategAusFix[IndexKateg].UnterKateg, 1) - 1;
                        for (unt = untIndex; unt <= lastUnt; unt++) {
                            TempKategAusFix[IndexKateg].UnterKateg[unt] = TempKategAusFix[IndexKateg].UnterKateg[unt + 1];
                            TempKategAusFix[IndexKateg].DefWert[unt] = TempKategAusFix[IndexKateg].DefWert[unt + 1];
                        }

                        TempKategAusFix[IndexKateg].UnterKateg = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategAusFix[IndexKateg].UnterKateg, new string[Information.UBound(TempKategAusFix[IndexKateg].UnterKateg, 1)]);
                        TempKategAusFix[IndexKateg].DefWert = (float[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategAusFix[IndexKateg].DefWert, new float[Information.UBound(TempKategAusFix[IndexKateg].UnterKateg, 1) + 1]);
                    } else {
                        result = rdbAusVar.Checked;
                        if (result) {
                            lastUnt = Information.UBound(TempKategAusVar[IndexKateg].UnterKateg, 1) - 1;
                            for (unt = untIndex; unt <= lastUnt; unt++) {
                                TempKategAusVar[IndexKateg].UnterKateg[unt] = TempKategAusVar[IndexKateg].UnterKateg[unt + 1];
                                TempKategAusVar[IndexKateg].DefWert[unt] = TempKategAusVar[IndexKateg].DefWert[unt + 1];
                            }

                            TempKategAusVar[IndexKateg].UnterKateg = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategAusVar[IndexKateg].UnterKateg, new string[Information.UBound(TempKategAusVar[IndexKateg].UnterKateg, 1)]);
                            TempKategAusVar[IndexKateg].DefWert = (float[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategAusVar[IndexKateg].DefWert, new float[Information.UBound(TempKategAusVar[IndexKateg].UnterKateg, 1) + 1]);
                        }
                    }
                }

                // Reselects the entry now at untIndex, or the one before it when the last was
                // deleted, in the same way as for categories.
                Show_UnterKat();
                result = lstUntKat.Items.Count == 0;
                if (result) lstUntKat.SelectedIndex = -1; else {
                    result = untIndex == lstUntKat.Items.Count;
                    if (result) lstUntKat.SelectedIndex = untIndex - 1; else {
                        lstUntKat.SelectedIndex = untIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Sorts only while a category or a subcategory is selected. The field Aufsteigend holds
        /// the current direction: each click passes the opposite direction to Sort_Kateg_Alp,
        /// swaps the button image to match and flips Aufsteigend, so clicks alternate between the
        /// two orders.
        /// </summary>
        private void cmdAlpOrdnen_Click(object sender, EventArgs e)
        {
            // The else belongs to the inner if. Aufsteigend starts false, so the first click sorts
            // ascending and shows Images[1].
            if (lstKateg.SelectedIndex > -1 | lstUntKat.SelectedIndex > -1) if (Aufsteigend) {
                    Sort_Kateg_Alp(false);
                    cmdAlpOrdnen.Image = imgOptionen.Images[0];
                    Aufsteigend = false;
                } else {
                    Sort_Kateg_Alp(true);
                    cmdAlpOrdnen.Image = imgOptionen.Images[1];
                    Aufsteigend = true;
                }
        }

        /// <summary>
        /// Moves the selected category, or else the selected subcategory, one place up by swapping
        /// it with the entry above. The top entry does not move, because index must be above 0.
        /// Categories are swapped slot by slot through temp, and each slot's arrays are rebuilt so
        /// that no two slots share them. Subcategories are swapped as single values in both
        /// parallel arrays.
        /// </summary>
        private void cmdKatAuf_Click(object sender, EventArgs e)
        {
            mdlDateiInOut.Kateg temp = default;
            int unt, index, katIndex, lastTemp, lastCur, lastPrev;
            bool check = lstKateg.SelectedIndex > -1;
            bool result;

            if (check) {
                index = lstKateg.SelectedIndex;
                // index > 0 already implies at least two items. The & evaluates both sides.
                check = lstKateg.Items.Count > 1 & index > 0;
                if (check) {
                    result = rdbEin.Checked;
                    if (result) {
                        // Step 1 of the swap: copy name, subcategories and default amounts of slot
                        // index into temp, building fresh arrays. Each step first empties the
                        // target's arrays, so a source without subcategories leaves none.
                        temp.Name = TempKategEin[index].Name;
                        temp.UnterKateg = new string[0];
                        temp.DefWert = new float[0];
                        lastTemp = Information.UBound(TempKategEin[index].UnterKateg, 1);
                        for (unt = 0; unt <= lastTemp; unt++) {
                            result = unt == 0;
                            if (result) {
                                // At unt 0 the arrays are created new instead of resized.
                                temp.UnterKateg = new string[1];
                                temp.DefWert = new float[1];
                            } else {
                                temp.UnterKateg = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(temp.UnterKateg, new string[unt + 1]);
                                temp.DefWert = (float[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(temp.DefWert, new float[unt + 1]);
                            }

                            temp.UnterKateg[unt] = TempKategEin[index].UnterKateg[unt];
                            temp.DefWert[unt] = TempKategEin[index].DefWert[unt];
                        }

                        // Step 2: slot index takes the name and rebuilt copies of the arrays of
                        // slot index - 1.
                        TempKategEin[index].Name = TempKategEin[index - 1].Name;
                        TempKategEin[index].UnterKateg = new string[0];
                        TempKategEin[index].DefWert = new float[0];
                        lastCur = Information.UBound(TempKategEin[index - 1].UnterKateg, 1);
                        for (unt = 0; unt <= lastCur; unt++) {
                            result = unt == 0;
                            if (result) {
                                TempKategEin[index].UnterKateg = new string[1];
                                TempKategEin[index].DefWert = new float[1];
                            } else {
                                TempKategEin[index].UnterKateg = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategEin[index].UnterKateg, new string[unt + 1]);
                                TempKategEin[index].DefWert = (float[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategEin[index].DefWert, new float[unt + 1]);
                            }

                            TempKategEin[index].UnterKateg[unt] = TempKategEin[index - 1].UnterKateg[unt];
                            TempKategEin[index].DefWert[unt] = TempKategEin[index - 1].DefWert[unt];
                        }

                        // Step 3: slot index - 1 takes what temp saved from slot index, which
                        // completes the swap. With categories A, B, C and B selected, the order
                        // becomes B, A, C.
                        TempKategEin[index - 1].Name = temp.Name;
                        TempKategEin[index - 1].UnterKateg = new string[0];
                        TempKategEin[index - 1].DefWert = new float[0];
                        lastPrev = Information.UBound(temp.UnterKateg, 1);
                        for (unt = 0; unt <= lastPrev; unt++) {
                            result = unt == 0;
                            if (result) {
                                TempKategEin[index - 1].UnterKateg = new string[1];
                                TempKategEin[index - 1].DefWert = new float[1];
                            } else {
                                TempKategEin[index - 1].UnterKateg = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategEin[index - 1].UnterKateg, new string[unt + 1]);
                                TempKategEin[index - 1].DefWert = (float[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategEin[index - 1].DefWert, new float[unt + 1]);
                            }

                            TempKategEin[index - 1].UnterKateg[unt] = temp.UnterKateg[unt];
                            TempKategEin[index - 1].DefWert[unt] = temp.DefWert[unt];
                        }
                    } else {
                        result = rdbAusFix.Checked;
                        if (result) {
                            // Same three-step swap as above, applied to TempKategAusFix.
                            temp.Name = TempKategAusFix[index].Name;
                            temp.UnterKateg = new string[0];
                            temp.DefWert = new float[0];
                            lastTemp = Information.UBound(TempKategAusFix[index].UnterKateg, 1);
                            for (unt = 0; unt <= lastTemp; unt++) {
                                result = unt == 0;
                                if (result) {
                                    temp.UnterKateg = new string[1];
                                    temp.DefWert = new float[1];
                                } else {
                                    temp.UnterKateg = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(temp.UnterKateg, new string[unt + 1]);
                                    temp.DefWert = (float[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(temp.DefWert, new float[unt + 1]);
                                }

                                temp.UnterKateg[unt] = TempKategAusFix[index].UnterKateg[unt];
                                temp.DefWert[unt] = TempKategAusFix[index].DefWert[unt];
                            }

                            TempKategAusFix[index].Name = TempKategAusFix[index - 1].Name;
                            TempKategAusFix[index].UnterKateg = new string[0];
                            TempKategAusFix[index].DefWert = new float[0];
                            lastCur = Information.UBound(TempKategAusFix[index - 1].UnterKateg, 1);
                            for (unt = 0; unt <= lastCur; unt++) {
                                result = unt == 0;
                                if (result) {
                                    TempKategAusFix[index].UnterKateg = new string[1];
                                    TempKategAusFix[index].DefWert = new float[1];
                                } else {
                                    TempKategAusFix[index].UnterKateg = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategAusFix[index].UnterKateg, new string[unt + 1]);
                                    TempKategAusFix[index].DefWert = (float[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategAusFix[index].DefWert, new float[unt + 1]);
                                }

                                TempKategAusFix[index].UnterKateg[unt] = TempKategAusFix[index - 1].UnterKateg[unt];
                                TempKategAusFix[index].DefWert[unt] = TempKategAusFix[index - 1].DefWert[unt];
                            }

                            TempKategAusFix[index - 1].Name = temp.Name;
                            TempKategAusFix[index - 1].UnterKateg = new string[0];
                            TempKategAusFix[index - 1].DefWert = new float[0];
                            lastPrev = Information.UBound(temp.UnterKateg, 1);
                            for (unt = 0; unt <= lastPrev; unt++) {
                                result = unt == 0;
                                if (result) {
                                    TempKategAusFix[index - 1].UnterKateg = new string[1];
                                    TempKategAusFix[index - 1].DefWert = new float[1];
                                } else {
                                    TempKategAusFix[index - 1].UnterKateg = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategAusFix[index - 1].UnterKateg, new string[unt + 1]);
                                    TempKategAusFix[index - 1].DefWert = (float[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategAusFix[index - 1].DefWert, new float[unt + 1]);
                                }

                                TempKategAusFix[index - 1].UnterKateg[unt] = temp.UnterKateg[unt];
                                TempKategAusFix[index - 1].DefWert[unt] = temp.DefWert[unt];
                            }
                        } else {
                            result = rdbAusVar.Checked;
                            if (result) {
                                // Same three-step swap as above, applied to TempKategAusVar.
                                temp.Name = TempKategAusVar[index].Name;
                                temp.UnterKateg = new string[0];
                                temp.DefWert = new float[0];
                                lastTemp = Information.UBound(TempKategAusVar[index].UnterKateg, 1);
                                for (unt = 0; unt <= lastTemp; unt++) {
                                    result = unt == 0;
                                    if (result) {
                                        temp.UnterKateg = new string[1];
                                        temp.DefWert = new float[1];
                                    } else {
                                        temp.UnterKateg = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(temp.UnterKateg, new string[unt + 1]);
                                        temp.DefWert = (float[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(temp.DefWert, new float[unt + 1]);
                                    }

                                    temp.UnterKateg[unt] = TempKategAusVar[index].UnterKateg[unt];
                                    temp.DefWert[unt] = TempKategAusVar[index].DefWert[unt];
                                }

                                TempKategAusVar[index].Name = TempKategAusVar[index - 1].Name;
                                TempKategAusVar[index].UnterKateg = new string[0];
                                TempKategAusVar[index].DefWert = new float[0];
                                lastCur = Information.UBound(TempKategAusVar[index - 1].UnterKateg, 1);
                                for (unt = 0; unt <= lastCur; unt++) {
                                    result = unt == 0;
                                    if (result) {
                                        TempKategAusVar[index].UnterKateg = new string[1];
                                        TempKategAusVar[index].DefWert = new float[1];
                                    } else {
                                        TempKategAusVar[index].UnterKateg = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategAusVar[index].UnterKateg, new string[unt + 1]);
                                        TempKategAusVar[index].DefWert = (float[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategAusVar[index].DefWert, new float[unt + 1]);
                                    }

                                    TempKategAusVar[index].UnterKateg[unt] = TempKategAusVar[index - 1].UnterKateg[unt];
                                    TempKategAusVar[index].DefWert[unt] = TempKategAusVar[index - 1].DefWert[unt];
                                }

                                TempKategAusVar[index - 1].Name = temp.Name;
                                TempKategAusVar[index - 1].UnterKateg = new string[0];
                                TempKategAusVar[index - 1].DefWert = new float[0];
                                lastPrev = Information.UBound(temp.UnterKateg, 1);
                                for (unt = 0; unt <= lastPrev; unt++) {
                                    result = unt == 0;
                                    if (result) {
                                        TempKategAusVar[index - 1].UnterKateg = new string[1];
                                        TempKategAusVar[index - 1].DefWert = new float[1];
                                    } else {
                                        TempKategAusVar[index - 1].UnterKateg = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategAusVar[index - 1].UnterKateg, new string[unt + 1]);
                                        TempKategAusVar[index - 1].DefWert = (float[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(TempKategAusVar[index - 1].DefWert, new float[unt + 1]);
                                    }

                                    TempKategAusVar[index - 1].UnterKateg[unt] = temp.UnterKateg[unt];
                                    TempKategAusVar[index - 1].DefWert[unt] = temp.DefWert[unt];
                                }
                            }
                        }
                    }

                    // Show_UnterKat runs while IndexKateg still holds index, whose slot now has
                    // the other category's contents. Selecting index - 1 next raises the handler,
                    // which sets IndexKateg and shows the moved category's subcategories. The
                    // refill also empties lstUntKat, so the subcategory part below is skipped.
                    Show_Kateg();
                    Show_UnterKat();
                    lstKateg.SelectedIndex = index - 1;
                }
            }

            result = lstUntKat.SelectedIndex > -1;
            if (result) {
                index = lstUntKat.SelectedIndex;
                result = lstUntKat.Items.Count > 1 & index > 0;
                if (result) {
                    check = rdbEin.Checked;
                    if (check) {
                        // Gets IndexKateg when it lies inside the array, else -1. With -1 nothing
                        // is swapped, but the list is still refilled and reselected.
                        katIndex = Get_Kateg_Von_UnterKateg(TempKategEin);
                        result = katIndex > -1;
                        if (result) {
                            // temp's fields act as one-element holders for the entry at index
                            // while the entry at index - 1 moves into its place. With
                            // subcategories x, y, z and y selected, the order becomes y, x, z.
                            temp.UnterKateg = new string[1];
                            temp.DefWert = new float[1];
                            temp.UnterKateg[0] = TempKategEin[katIndex].UnterKateg[index];
                            temp.DefWert[0] = TempKategEin[katIndex].DefWert[index];
                            TempKategEin[katIndex].UnterKateg[index] = TempKategEin[katIndex].UnterKateg[index - 1];
                            TempKategEin[katIndex].DefWert[index] = TempKategEin[katIndex].DefWert[index - 1];
                            TempKategEin[katIndex].UnterKateg[index - 1] = temp.UnterKateg[0];
                            TempKategEin[katIndex].DefWert[index - 1] = temp.DefWert[0];
                        }
                    } else {
                        result = rdbAusFix.Checked;
                        if (result) {
                            katIndex = Get_Kateg_Von_UnterKateg(TempKategAusFix);
                            result = katIndex > -1;
                            if (result) {
                                temp.UnterKateg = new string[1];
                                temp.DefWert = new float[1];
                                temp.UnterKateg[0] = TempKategAusFix[katIndex].UnterKateg[index];
                                temp.DefWert[0] = TempKategAusFix[katIndex].DefWert[index];
                                TempKategAusFix[katIndex].UnterKateg[index] = TempKategAusFix[katIndex].UnterKateg[index - 1];
                                TempKategAusFix[katIndex].DefWert[index] = TempKategAusFix[katIndex].DefWert[index - 1];
                                TempKategAusFix[katIndex].UnterKateg[index - 1] = temp.UnterKateg[0];
                                TempKategAusFix[katIndex].DefWert[index - 1] = temp.DefWert[0];
                            }
                        } else {
                            result = rdbAusVar.Checked;
                            if (result) {
                                katIndex = Get_Kateg_Von_UnterKateg(TempKategAusVar);
                                result = katIndex > -1;
                                if (result) {
                                    temp.UnterKateg = new string[1];
                                    temp.DefWert = new float[1];
                                    temp.UnterKateg[0] = TempKategAusVar[katIndex].UnterKateg[index];
                                    temp.DefWert[0] = TempKategAusVar[katIndex].DefWert[index];
                                    TempKategAusVar[katIndex].UnterKateg[index] = TempKategAusVar[katIndex].UnterKateg[index - 1];
                                    TempKategAusVar[katIndex].DefWert[index] = TempKategAusVar[katIndex].DefWert[index - 1];
                                    TempKategAusVar[katIndex].UnterKateg[index - 1] = temp.UnterKateg[0];
                                    TempKategAusVar[katIndex].DefWert[index - 1] = temp.DefWert[0];
                                }
                            }
                        }
                    }

                    // Refills the list from the swapped arrays and selects the moved entry again
                    // at index - 1.
                    Show_UnterKat();
                    lstUntKat.SelectedIndex = index - 1;
                }
            }
        }

        // Working copies of mdlDateiInOut's categories, made on Load; edits here do not reach them.
        internal mdlDateiInOut.Kateg[] TempKategEin, TempKategAusFix, TempKategAusVar;
        // The selected category; it stays when a subcategory is selected.
        private int IndexKateg = -1;
        // Direction of the last sort: true is ascending.
        private bool Aufsteigend;

        public frmOptionen()
        {
            InitializeComponent();
        }

        private void frmOptionen_Load(object sender, EventArgs e)
        {
            // Each kind gets its own copy from Kopie. Show_Kateg then fills the category list for
            // the checked radio button. No category is selected yet, so IndexKateg stays -1 and no
            // subcategories show.
            TempKategEin = Kopie(mdlDateiInOut.KategEin);
            TempKategAusFix = Kopie(mdlDateiInOut.KategAusFix);
            TempKategAusVar = Kopie(mdlDateiInOut.KategAusVar);
            Show_Kateg();
        }

        /// <summary>
        /// Clone copies the outer array, then each element's UnterKateg and DefWert are replaced by
        /// clones of their own. A null array, meaning a kind with no categories, returns null.
        /// Every element must hold non-null arrays, or calling Clone on them throws
        /// NullReferenceException.
        /// </summary>
        private static mdlDateiInOut.Kateg[] Kopie(mdlDateiInOut.Kateg[] kateg)
        {
            if (kateg == null) return null;
            mdlDateiInOut.Kateg[] kopie = (mdlDateiInOut.Kateg[])kateg.Clone();
            for (int kat = 0; kat < kopie.Length; kat++) {
                kopie[kat].UnterKateg = (string[])kopie[kat].UnterKateg.Clone();
                kopie[kat].DefWert = (float[])kopie[kat].DefWert.Clone();
            }

            return kopie;
        }

        private void rdbArt_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when a button loses its check, and only the newly checked
            // one refreshes the lists. IndexKateg is reset because the old index belongs to
            // another kind's array, which leaves the subcategory list empty.
            if (((RadioButton)sender).Checked) {
                IndexKateg = -1;
                Show_Kateg();
                Show_UnterKat();
            }
        }

        private void lstKateg_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 comes when this list is refilled or when a subcategory selection clears it.
            // Ignoring -1 keeps IndexKateg on the category whose subcategories are shown.
            if (lstKateg.SelectedIndex > -1) {
                IndexKateg = lstKateg.SelectedIndex;
                Show_UnterKat();
            }
        }

        /// <summary>
        /// Selecting a subcategory clears the category selection, so that delete, sort and move
        /// up act on the subcategory. IndexKateg keeps the category.
        /// </summary>
        private void lstUntKat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The -1 raises lstKateg's handler, which ignores it, so the subcategory list and its
            // selection stay as they are.
            if (lstUntKat.SelectedIndex > -1) lstKateg.SelectedIndex = -1;
        }

        /// <summary>
        /// The categories of the kind that the radio buttons choose.
        /// </summary>
        private mdlDateiInOut.Kateg[] Kateg_Art()
        {
            if (rdbEin.Checked) return TempKategEin;
            if (rdbAusFix.Checked) return TempKategAusFix;
            // Null when no button is checked or when the chosen kind has no categories.
            return rdbAusVar.Checked ? TempKategAusVar : null;
        }

        private void Show_Kateg()
        {
            mdlDateiInOut.Kateg[] kateg = Kateg_Art();
            // Clearing drops the selection. Names go in array order, so a list index is the array
            // index of its category, which the delete, move and sort handlers depend on.
            lstKateg.Items.Clear();
            if (kateg != null) foreach (mdlDateiInOut.Kateg kat in kateg) lstKateg.Items.Add(kat.Name);
        }

        private void Show_UnterKat()
        {
            mdlDateiInOut.Kateg[] kateg = Kateg_Art();
            lstUntKat.Items.Clear();
            // The range check covers IndexKateg -1 after a kind switch and an index left past the
            // end after a delete; both give an empty list. Names go in array order, so a list
            // index also indexes DefWert.
            if (kateg != null && IndexKateg > -1 && IndexKateg <= Information.UBound(kateg, 1)) lstUntKat.Items.AddRange(kateg[IndexKateg].UnterKateg);
        }

        /// <summary>
        /// Sorts the categories when one is selected, else the subcategories of category
        /// IndexKateg; true is ascending. Subcategories and default amounts move with their name,
        /// and the selected entry stays selected.
        /// </summary>
        private void Sort_Kateg_Alp(bool aufsteigend)
        {
            mdlDateiInOut.Kateg[] kateg = Kateg_Art();
            // A selected category takes precedence over the subcategories of IndexKateg.
            if (lstKateg.SelectedIndex > -1) {
                // The selected element is saved before sorting so that its new position can be
                // found afterwards.
                mdlDateiInOut.Kateg gewaehlt = kateg[lstKateg.SelectedIndex];
                // Array.Sort with a keys array reorders kateg in step with a throwaway array of
                // names. Whole elements move, so subcategories and DefWert stay with their
                // category. Descending is ascending reversed: names B, C, A give A, B, C, then C,
                // B, A.
                Array.Sort(Array.ConvertAll(kateg, kat => kat.Name), kateg);
                if (!aufsteigend) Array.Reverse(kateg);
                Show_Kateg();
                // Setting the index raises the list handler, which moves IndexKateg to the new
                // position and shows that category's subcategories.
                lstKateg.SelectedIndex = Array.IndexOf(kateg, gewaehlt);
            } else {
                // Reached only with a subcategory selected, because cmdAlpOrdnen_Click calls this
                // only while one of the two lists has a selection. IndexKateg then names the shown
                // category.
                string gewaehlt = (string)lstUntKat.SelectedItem;
                // UnterKateg serves as keys and DefWert as items, so each value moves with its
                // name. Both arrays are reversed for descending, which keeps them aligned.
                Array.Sort(kateg[IndexKateg].UnterKateg, kateg[IndexKateg].DefWert);
                if (!aufsteigend) {
                    Array.Reverse(kateg[IndexKateg].UnterKateg);
                    Array.Reverse(kateg[IndexKateg].DefWert);
                }

                Show_UnterKat();
                // The selection is found again by name, so with duplicate names the first match is
                // selected.
                lstUntKat.SelectedIndex = Array.IndexOf(kateg[IndexKateg].UnterKateg, gewaehlt);
            }
        }

        /// <summary>
        /// The index of the category whose subcategories lstUntKat shows; -1 when there is none.
        /// </summary>
        private int Get_Kateg_Von_UnterKateg(mdlDateiInOut.Kateg[] kateg)
        {
            // IndexKateg -1 passes this check and is returned as -1 too.
            if (kateg == null || IndexKateg > Information.UBound(kateg, 1)) return -1;
            return IndexKateg;
        }
    }
}
