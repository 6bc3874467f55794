/*
 * Loads industry codes and postal codes into pairs of combo boxes whose selections are kept in
 * step by index, and lets the user build two selection lists from them: one of industry codes and
 * one of postal codes. Industry data comes from a BenchmarkAarsController and postal data from an
 * XML file in the output directory. The two fill methods must run before the sync handlers are
 * used, because each pair handler assumes both boxes hold parallel lists of equal length. The
 * region buttons scan the loaded postal codes and append each numeric code inside a fixed range to
 * the postal list, which is capped at 141 entries. Taken together, the button ranges cover 800 to
 * 9999 with no gaps or overlaps.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Xml;

namespace SelleTra
{
    public partial class DatahubMainForm : Form
    {
        /// <summary>
        /// Stores the fetched list in IndustryCodesList and fills both industry boxes in one pass.
        /// Because code and name are added together, index i in one box always belongs to index i
        /// in the other.
        /// </summary>
        private void FillIndustryComboboxes()
        {
            var benchmarkAarsController = new BenchmarkAarsController(this);
            IndustryCodesList = benchmarkAarsController.GetIndustryCodes();
            // Both boxes are cleared before filling, so a repeated call replaces the entries
            // instead of appending them.
            IndustryCodescomboBox.Items.Clear();
            IndustryNamecomboBox.Items.Clear();
            foreach (var code in IndustryCodesList)
            {
                IndustryCodescomboBox.Items.Add(code.Code);
                IndustryNamecomboBox.Items.Add(code.Name);
            }
            // Preselects the first entry. With an empty code list this assignment throws
            // ArgumentOutOfRangeException, and nothing in this method catches it.
            IndustryCodescomboBox.SelectedIndex = 0;
            IndustryNamecomboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Setting the partner's index raises the partner's own handler, which writes the same
        /// index back. This keeps code and name on the same entry whichever box the user changes.
        /// </summary>
        private void IndustryCodescomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            IndustryNamecomboBox.SelectedIndex = IndustryCodescomboBox.SelectedIndex;
        }
        private void IndustryNamecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            IndustryCodescomboBox.SelectedIndex = IndustryNamecomboBox.SelectedIndex;
        }
        /// <summary>
        /// Reads each Postnummer element under the document root. Its postnr attribute goes into
        /// the three number boxes, and the trimmed text of each ByNavn child goes into the three
        /// town boxes. Number and town stay aligned by index only when every element has exactly
        /// one postnr and one ByNavn. None of the boxes is cleared first, so a second call appends
        /// every code again.
        /// </summary>
        private void FillPostalCodeComboboxes()
        {
            var xmlDocument = new XmlDocument();
            // With no resolver set, the load does not fetch external resources such as DTDs or
            // entities that the file refers to.
            xmlDocument.XmlResolver = null;
            try
            {
                // The file name is appended with no separator, so Vars.OutputDirectory must end
                // with one. The stream is closed as soon as Load returns.
                using (var fileStream = new System.IO.FileStream(Vars.OutputDirectory + @"pbk2007.xml", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    xmlDocument.Load(fileStream);
                if (xmlDocument.DocumentElement != null)
                    foreach (XmlNode node in xmlDocument.DocumentElement)
                    {
                        if (node.Name == "Postnummer")
                        {
                            if (node.Attributes != null)
                            {
                                // A Postnummer element without a postnr attribute makes the
                                // indexer return null, so reading Value throws. The catch below
                                // then reports it, and the remaining elements are not read.
                                PostnummercomboBox.Items.Add(node.Attributes["postnr"].Value);
                                FraPostnummerNrComboBox.Items.Add(node.Attributes["postnr"].Value);
                                TilPostnummerNrComboBox.Items.Add(node.Attributes["postnr"].Value);
                            }
                            foreach (XmlNode innerNode in node)
                                if (innerNode.Name == "ByNavn")
                                {
                                    BynavncomboBox.Items.Add(innerNode.InnerText.Trim());
                                    FraPostnummerByComboBox.Items.Add(innerNode.InnerText.Trim());
                                    TilPostnummerByComboBox.Items.Add(innerNode.InnerText.Trim());
                                }
                        }
                    }
                
                // If no Postnummer elements were found, these assignments throw on empty boxes.
                // That error is reported through the catch below, just like a missing or malformed
                // file.
                PostnummercomboBox.SelectedIndex = 0;
                BynavncomboBox.SelectedIndex = 0;

                FraPostnummerNrComboBox.SelectedIndex = 0;
                FraPostnummerByComboBox.SelectedIndex = 0;

                TilPostnummerNrComboBox.SelectedIndex = 0;
                TilPostnummerByComboBox.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Any failure in opening, parsing or selecting ends up here, and the message
                // includes the exception text. Boxes that were already partly filled keep their
                // entries.
                MessageBox.Show(@"Postnumre blev ikke fundet: " + ex.Message);
            }
        }
        private void PostnummercomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            BynavncomboBox.SelectedIndex = PostnummercomboBox.SelectedIndex;
        }

        private void BynavncomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PostnummercomboBox.SelectedIndex = BynavncomboBox.SelectedIndex;
        }

        /// <summary>
        /// This fires on every close of the drop-down, even when the selection did not change.
        /// Closing it twice therefore adds the same code twice, because the list box has no
        /// duplicate check.
        /// </summary>
        private void PostnummercomboBox_DropDownClosed(object sender, EventArgs e)
        {
            postNummerListBox.Items.Add(PostnummercomboBox.Text.Trim());
        }

        private void BynavncomboBox_DropDownClosed(object sender, EventArgs e)
        {
            // The number box is synced first so that its Text holds the code matching the chosen
            // town before that code is added.
            PostnummercomboBox.SelectedIndex = BynavncomboBox.SelectedIndex;
            postNummerListBox.Items.Add(PostnummercomboBox.Text.Trim());
        }

        private void fjernNummerButton_Click(object sender, EventArgs e)
        {
            // RemoveAt needs a valid index. A value of -1 means nothing is selected, and the click
            // then does nothing.
            if (postNummerListBox.SelectedIndex != -1)
                postNummerListBox.Items.RemoveAt(postNummerListBox.SelectedIndex);
        }

        /// <summary>
        /// Empties only the postal selection list; the combo boxes keep all loaded codes.
        /// </summary>
        private void fjernAlleButton_Click(object sender, EventArgs e)
        {
            postNummerListBox.Items.Clear();
        }

        /// <summary>
        /// Adds every loaded postal code from 9000 to 9999 to the selection list. The two CompareTo
        /// tests mean check &lt; 10000 and check &gt; 8999, so 9000 is taken but 8999 and 10000 are
        /// not. Entries that are not whole numbers after trimming are skipped.
        /// </summary>
        private void nordjyllandButton_Click(object sender, EventArgs e)
        {
            foreach(var postNummer in PostnummercomboBox.Items)
            {
                int check;
                if (int.TryParse(postNummer.ToString().Trim(), out check))
                {
                    if (0 > check.CompareTo(10000) && 0 < check.CompareTo(8999))
                    {
                        // The cap counts every entry already in the list, whatever added it. With
                        // 141 entries present, the next match shows the warning and ends the loop,
                        // so the list never grows past 141. Matches added before that point stay
                        // in the list.
                        if (postNummerListBox.Items.Count < 141)
                        {
                            // Codes already in the list are added again, so pressing the same
                            // button twice doubles its codes and uses up the cap sooner.
                            postNummerListBox.Items.Add(postNummer.ToString().Trim());
                        }
                        else
                        {
                            MessageBox.Show(@"Der er valgt for mange postnumre. Ikke alle er tilføjet listen.");
                            break;
                        }
                    }
                }
            }
        }

        // Øst Jylland
        private void oestJyllandButton_Click(object sender, EventArgs e)
        {
            foreach (var postNummer in PostnummercomboBox.Items)
            {
                int check;
                if (int.TryParse(postNummer.ToString().Trim(), out check))
                {
                    // Same scan and cap as the button above; these bounds take 8000 to 8999
                    // inclusive.
                    if (0 > check.CompareTo(9000) && 0 < check.CompareTo(7999))
                    {
                        if (postNummerListBox.Items.Count < 141)
                        {
                            postNummerListBox.Items.Add(postNummer.ToString().Trim());
                        }
                        else
                        {
                            MessageBox.Show(@"Der er valgt for mange postnumre. Ikke alle er tilføjet listen.");
                            break;
                        }
                    }
                }
            }
        }

        // Midt og Nord for Århus MidtjyllandNordJylland
        private void midtNordVestButton_Click(object sender, EventArgs e)
        {
            foreach (var postNummer in PostnummercomboBox.Items)
            {
                int check;
                if (int.TryParse(postNummer.ToString().Trim(), out check))
                {
                    // The exclusive bounds 6999 and 8000 give 7000 to 7999.
                    if (0 > check.CompareTo(8000) && 0 < check.CompareTo(6999))
                    {
                        if (postNummerListBox.Items.Count < 141)
                        {
                            postNummerListBox.Items.Add(postNummer.ToString().Trim());
                        }
                        else
                        {
                            MessageBox.Show(@"Der er valgt for mange postnumre. Ikke alle er tilføjet listen.");
                            break;
                        }
                    }
                }
            }
        }

        // Syd og Vestjylland
        private void sydOgVestButton_Click(object sender, EventArgs e)
        {
            foreach (var postNummer in PostnummercomboBox.Items)
            {
                int check;
                if (int.TryParse(postNummer.ToString().Trim(), out check))
                {
                    // Takes 6000 to 6999 inclusive.
                    if (0 > check.CompareTo(7000) && 0 < check.CompareTo(5999))
                    {
                        if (postNummerListBox.Items.Count < 141)
                        {
                            postNummerListBox.Items.Add(postNummer.ToString().Trim());
                        }
                        else
                        {
                            MessageBox.Show(@"Der er valgt for mange postnumre. Ikke alle er tilføjet listen.");
                            break;
                        }
                    }
                }
            }
        }

        // Fyn
        private void FynButton_Click(object sender, EventArgs e)
        {
            foreach (var postNummer in PostnummercomboBox.Items)
            {
                int check;
                if (int.TryParse(postNummer.ToString().Trim(), out check))
                {
                    // Takes 5000 to 5999 inclusive.
                    if (0 > check.CompareTo(6000) && 0 < check.CompareTo(4999))
                    {
                        if (postNummerListBox.Items.Count < 141)
                        {
                            postNummerListBox.Items.Add(postNummer.ToString().Trim());
                        }
                        else
                        {
                            MessageBox.Show(@"Der er valgt for mange postnumre. Ikke alle er tilføjet listen.");
                            break;
                        }
                    }
                }
            }
        }

        // Sjælland(Syd)
        private void SjaellandSydButton_Click(object sender, EventArgs e)
        {
            foreach (var postNummer in PostnummercomboBox.Items)
            {
                int check;
                if (int.TryParse(postNummer.ToString().Trim(), out check))
                {
                    // Takes 4000 to 4999 inclusive.
                    if (0 > check.CompareTo(5000) && 0 < check.CompareTo(3999))
                    {
                        if (postNummerListBox.Items.Count < 141)
                        {
                            postNummerListBox.Items.Add(postNummer.ToString().Trim());
                        }
                        else
                        {
                            MessageBox.Show(@"Der er valgt for mange postnumre. Ikke alle er tilføjet listen.");
                            break;
                        }
                    }
                }
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {

        }

        //Alle postnr i København
        private void KoebenhavnButton_Click(object sender, EventArgs e)
        {
            foreach (var postNummer in PostnummercomboBox.Items)
            {
                int check;
                if (int.TryParse(postNummer.ToString().Trim(), out check))
                {
                    // Takes 2000 to 2999 inclusive.
                    if (0 > check.CompareTo(3000) && 0 < check.CompareTo(1999))
                    {
                        if (postNummerListBox.Items.Count < 141)
                        {
                            postNummerListBox.Items.Add(postNummer.ToString().Trim());
                        }
                        else
                        {
                            MessageBox.Show(@"Der er valgt for mange postnumre. Ikke alle er tilføjet listen.");
                            break;
                        }
                    }
                }
            }
        }

        // Grønland
        private void GroenlandButton_Click(object sender, EventArgs e)
        {
            foreach (var postNummer in PostnummercomboBox.Items)
            {
                int check;
                if (int.TryParse(postNummer.ToString().Trim(), out check))
                {
                    // Takes 3900 to 3999. The Nordsjælland button stops at 3899, so these two
                    // buttons never add the same code.
                    if (0 > check.CompareTo(4000) && 0 < check.CompareTo(3899))
                    {
                        if (postNummerListBox.Items.Count < 141)
                        {
                            postNummerListBox.Items.Add(postNummer.ToString().Trim());
                        }
                        else
                        {
                            MessageBox.Show(@"Der er valgt for mange postnumre. Ikke alle er tilføjet listen.");
                            break;
                        }
                    }
                }
            }
        }

        // frederiksberg C
        private void FrederiksbergCButton_Click(object sender, EventArgs e)
        {
            foreach (var postNummer in PostnummercomboBox.Items)
            {
                int check;
                if (int.TryParse(postNummer.ToString().Trim(), out check))
                {
                    // Takes 1800 to 1999, the band just above the last Kbh button.
                    if (0 > check.CompareTo(2000) && 0 < check.CompareTo(1799))
                    {
                        if (postNummerListBox.Items.Count < 141)
                        {
                            postNummerListBox.Items.Add(postNummer.ToString().Trim());
                        }
                        else
                        {
                            MessageBox.Show(@"Der er valgt for mange postnumre. Ikke alle er tilføjet listen.");
                            break;
                        }
                    }
                }
            }
        }

        private void KbhVButton_Click(object sender, EventArgs e)
        {

        }

        //inden for Kbh
        private void Kbh800_1200Button_Click(object sender, EventArgs e)
        {
            foreach (var postNummer in PostnummercomboBox.Items)
            {
                int check;
                if (int.TryParse(postNummer.ToString().Trim(), out check))
                {
                    // The exclusive bounds 799 and 1200 give 800 to 1199, so 1200 itself belongs
                    // to the next button. Codes below 800 are reached by none of the region
                    // buttons.
                    if (0 > check.CompareTo(1200) && 0 < check.CompareTo(799))
                    {
                        if (postNummerListBox.Items.Count < 141)
                        {
                            postNummerListBox.Items.Add(postNummer.ToString().Trim());
                        }
                        else
                        {
                            MessageBox.Show(@"Der er valgt for mange postnumre. Ikke alle er tilføjet listen.");
                            break;
                        }
                    }
                }
            }
        }

        //inden for Kbh
        private void Kbh1200_1400Button_Click(object sender, EventArgs e)
        {
            foreach (var postNummer in PostnummercomboBox.Items)
            {
                int check;
                if (int.TryParse(postNummer.ToString().Trim(), out check))
                {
                    // Takes 1200 to 1399 inclusive.
                    if (0 > check.CompareTo(1400) && 0 < check.CompareTo(1199))
                    {
                        if (postNummerListBox.Items.Count < 141)
                        {
                            postNummerListBox.Items.Add(postNummer.ToString().Trim());
                        }
                        else
                        {
                            MessageBox.Show(@"Der er valgt for mange postnumre. Ikke alle er tilføjet listen.");
                            break;
                        }
                    }
                }
            }
        }

        //inden for Kbh
        private void kbh1400_1600Button_Click(object sender, EventArgs e)
        {
            foreach (var postNummer in PostnummercomboBox.Items)
            {
                int check;
                if (int.TryParse(postNummer.ToString().Trim(), out check))
                {
                    // Takes 1400 to 1599 inclusive.
                    if (0 > check.CompareTo(1600) && 0 < check.CompareTo(1399))
                    {
                        if (postNummerListBox.Items.Count < 141)
                        {
                            postNummerListBox.Items.Add(postNummer.ToString().Trim());
                        }
                        else
                        {
                            MessageBox.Show(@"Der er valgt for mange postnumre. Ikke alle er tilføjet listen.");
                            break;
                        }
                    }
                }
            }
        }

        // inden for Kbh
        private void Kbh1600_1800Button_Click(object sender, EventArgs e)
        {
            foreach (var postNummer in PostnummercomboBox.Items)
            {
                int check;
                if (int.TryParse(postNummer.ToString().Trim(), out check))
                {
                    // Takes 1600 to 1799, leaving 1800 to the Frederiksberg button.
                    if (0 > check.CompareTo(1800) && 0 < check.CompareTo(1599))
                    {
                        if (postNummerListBox.Items.Count < 141)
                        {
                            postNummerListBox.Items.Add(postNummer.ToString().Trim());
                        }
                        else
                        {
                            MessageBox.Show(@"Der er valgt for mange postnumre. Ikke alle er tilføjet listen.");
                            break;
                        }
                    }
                }
            }
        }

        // Nordsjælland, HovedstadenLolland, Bornholm
        private void NordsjaellBornholmButton_Click(object sender, EventArgs e)
        {
            foreach (var postNummer in PostnummercomboBox.Items)
            {
                int check;
                if (int.TryParse(postNummer.ToString().Trim(), out check))
                {
                    // Takes 3000 to 3899, leaving 3900 and above to the Grønland button.
                    if (0 > check.CompareTo(3900) && 0 < check.CompareTo(2999))
                    {
                        if (postNummerListBox.Items.Count < 141)
                        {
                            postNummerListBox.Items.Add(postNummer.ToString().Trim());
                        }
                        else
                        {
                            MessageBox.Show(@"Der er valgt for mange postnumre. Ikke alle er tilføjet listen.");
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The Fra and Til pairs are kept in step the same way as the main number and town pair.
        /// Each pair is independent of the others and of the selection list.
        /// </summary>
        private void FraPostnummerNrComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            FraPostnummerByComboBox.SelectedIndex = FraPostnummerNrComboBox.SelectedIndex;
        }

        private void FraPostnummerByComboBox_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            FraPostnummerNrComboBox.SelectedIndex = FraPostnummerByComboBox.SelectedIndex;
        }

        private void TilPostnummerNrComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            TilPostnummerByComboBox.SelectedIndex = TilPostnummerNrComboBox.SelectedIndex;
        }

        private void TilPostnummerByComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            TilPostnummerNrComboBox.SelectedIndex = TilPostnummerByComboBox.SelectedIndex;
        }

        /// <summary>
        /// Adds the industry code, not the name, to BranchelistBox. As with the postal list, there
        /// is no duplicate check and no cap.
        /// </summary>
        private void IndustryCodescomboBox_DropDownClosed(object sender, EventArgs e)
        {
            BranchelistBox.Items.Add(IndustryCodescomboBox.Text.Trim());
        }

        private void IndustryNamecomboBox_DropDownClosed(object sender, EventArgs e)
        {
            // The name box's index is copied to the code box first so that the code of the chosen
            // name is what Text returns.
            IndustryCodescomboBox.SelectedIndex = IndustryNamecomboBox.SelectedIndex;
            BranchelistBox.Items.Add(IndustryCodescomboBox.Text.Trim());
        }

        private void FjernBrancheNrbutton_Click(object sender, EventArgs e)
        {
            // A value of -1 means no selection, and in that case nothing is removed.
            if (BranchelistBox.SelectedIndex != -1)
                BranchelistBox.Items.RemoveAt(BranchelistBox.SelectedIndex);
        }

        /// <summary>
        /// Clears only the chosen industry codes; both industry combo boxes keep their entries.
        /// </summary>
        private void FjernAlleBrancheNrbutton_Click(object sender, EventArgs e)
        {
            BranchelistBox.Items.Clear();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is false when this is called from a finalizer, so components are disposed
            // only on the explicit path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form cleanup runs in both cases, after the components have been released.
            base.Dispose(disposing);
        }

    }
}
