/*
 * Runs whole searches through the main window: it shows the form, fills text boxes, picks
 * drop-down items, clicks buttons, and then reads the .sta file that the search wrote for each
 * year. The helpers find controls by name anywhere in the form. Pick invokes the drop-down close
 * handler, because the form acts when the list closes and not when an item is set. Each .sta check
 * looks at the company count, the industry codes, the year and the key-figure lines, and compares
 * their minimum, mean and maximum with figures worked out by hand from the stub data.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelleTra;
using Xunit;

namespace Datahub.Tests
{
    /// <summary>
    /// Drives the real window against the stand-in service as a user would: boxes filled, items
    /// picked, buttons clicked; then reads the .sta file that the search wrote.
    /// </summary>
    [Collection("Stub")]
    public class DatahubMainFormTests
    {
        /// <summary>
        /// Showing the form runs its start-up loading, which fills the combo boxes from the service
        /// and from the postal file.
        /// </summary>
        private static DatahubMainForm Open()
        {
            var form = new DatahubMainForm();
            form.Show();
            return form;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too; Single throws if the name matches no control, or more
            // than one.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static void Click(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        // Picking an item in a drop-down closes it, and the list takes the picked code.
        private static void Pick(Form form, string comboBox, string item)
        {
            var box = Find<ComboBox>(form, comboBox);
            box.SelectedItem = item;
            // OnDropDownClosed is protected, so reflection calls it. Setting SelectedItem alone
            // would not make the form add the picked code to its list.
            typeof(ComboBox).GetMethod("OnDropDownClosed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
        }

        private static void Years(Form form, string from, string to)
        {
            Find<TextBox>(form, "fraAarTextBox").Text = from;
            Find<TextBox>(form, "tilAarTextBox").Text = to;
        }

        private static string[] Sta(DatahubMainForm form, int year)
        {
            // The file name is the output directory, the user name, the year and Pn joined by
            // underscores. One search year maps to exactly one file.
            return File.ReadAllLines(form.Vars.OutputDirectory + form.Vars.UserName + "_" + year + "_" + form.Vars.Pn + ".sta");
        }

        private static string Key(string[] sta, string key)
        {
            // The trailing space in the prefix stops a key such as "G1.1" from also matching a
            // longer key that starts the same way.
            return sta.Single(line => line.StartsWith("#SCBNYCK " + key + " "));
        }

        [Fact]
        public void Start_FillsIndustryBoxesFromTheServicePostalBoxesFromTheFileAndLastYear()
        {
            using (var form = Open())
            {
                // The codes come from the service, in the same order that the controller tests
                // expect.
                Assert.Equal(new object[] { "412000", "561010", "620100" }, Find<ComboBox>(form, "IndustryCodescomboBox").Items.Cast<object>());
                Assert.Equal("Restauranter", Find<ComboBox>(form, "IndustryNamecomboBox").Items[1]);
                var postalCodes = Find<ComboBox>(form, "PostnummercomboBox");
                // Forty-six postal codes. The first, 0800, also sets the town box to its name, and
                // the last, 9900, sits at index 45 of the to-bound list.
                Assert.Equal(46, postalCodes.Items.Count);
                Assert.Equal("0800", postalCodes.Text);
                Assert.Equal("Høje Taastrup", Find<ComboBox>(form, "BynavncomboBox").Text);
                Assert.Equal("9900", Find<ComboBox>(form, "TilPostnummerNrComboBox").Items[45]);
                // The to-year box starts at last year, taken from the clock.
                Assert.Equal((DateTime.Now.Year - 1).ToString(), Find<TextBox>(form, "tilAarTextBox").Text);
            }
        }

        [Fact]
        public void IndustryList_PickedCodeOrNameAddsTheCodeAndRemoveButtons()
        {
            using (var form = Open())
            {
                var list = Find<ListBox>(form, "BranchelistBox");
                Pick(form, "IndustryNamecomboBox", "Computerprogrammering");
                Pick(form, "IndustryCodescomboBox", "412000");
                // Picking a name adds its code, and picking a code adds that code. Items keep the
                // order in which they were picked.
                Assert.Equal(new object[] { "620100", "412000" }, list.Items.Cast<object>());

                list.SelectedIndex = 0;
                Click(form, "FjernBrancheNrbutton");
                // The remove button takes away only the selected item; the button after it clears
                // the whole list.
                Assert.Equal(new object[] { "412000" }, list.Items.Cast<object>());

                Click(form, "FjernAlleBrancheNrbutton");
                Assert.Empty(list.Items);
            }
        }

        [Fact]
        public void PostalList_TownAndRegionButtonsAddTheirCodesOnlyAndRemoveButtons()
        {
            using (var form = Open())
            {
                var list = Find<ListBox>(form, "postNummerListBox");
                Pick(form, "BynavncomboBox", "Nuuk");
                Click(form, "FynButton");
                list.SelectedIndex = 0;
                Click(form, "fjernNummerButton");
                Click(form, "nordjyllandButton");

                // After the town, the Fyn region, the removal of whatever sat at index 0 and the
                // region after it, only these six codes remain, in ascending order.
                Assert.Equal(new object[] { "5000", "5500", "5700", "9000", "9800", "9900" }, list.Items.Cast<object>());

                Click(form, "fjernAlleButton");
                Assert.Empty(list.Items);
            }
        }

        [Fact]
        public void HeleLandet_ByCvrNumberAndOneYear()
        {
            using (var form = Open())
            {
                Pick(form, "IndustryCodescomboBox", "412000");
                Find<TextBox>(form, "cvrTextBox").Text = "30223344";
                Years(form, "", "2024");

                // With no from-year, only the to-year is searched, so one file is written, for
                // 2024.
                Click(form, "HeleLandetButton");

                var sta = Sta(form, 2024);
                Assert.Contains("#ANTFTG 1 virksomheder", sta);
                Assert.Contains("#BKOD 412000 ", sta);
                Assert.Contains("#SAR 2024", sta);
                // Østjysk Byggeri A/S: 7920 / 52800 gross profit; 15792 / 39600 equity.
                Assert.Equal("#SCBNYCK G1.1 15.00 15.00 15.00 \"%\" \"Indtjeningsgrad (EBITDA-margin)\"", Key(sta, "G1.1"));
                // With one company, the minimum, mean and maximum are equal: 7920 / 52800 = 15.00
                // % and 15792 / 39600 = 39.88 %.
                Assert.Equal("#SCBNYCK G4.2 39.88 39.88 39.88 \"%\" \"Soliditetsgrad\"", Key(sta, "G4.2"));
            }
        }

        [Fact]
        public void HeleLandet_ByCompanyAndASpanOfYears_OneFileAYear()
        {
            using (var form = Open())
            {
                Pick(form, "IndustryCodescomboBox", "412000");
                Find<TextBox>(form, "virksomhedTextBox").Text = "fynske";
                Click(form, "virksomhedButton");
                Assert.Equal("Fynske Murere ApS", Find<ComboBox>(form, "virksomhedComboBox").Text);
                Years(form, "2024", "2025");

                // Two years give two files, and each one counts only that year's company.
                Click(form, "HeleLandetButton");

                foreach (var year in new[] { 2024, 2025 })
                {
                    var sta = Sta(form, year);
                    Assert.Contains("#ANTFTG 1 virksomheder", sta);
                    Assert.Contains("#SAR " + year, sta);
                    // 1040 / 10400 and 1160 / 11600; no assets total, so no solidity.
                    Assert.Equal("#SCBNYCK G1.1 10.0 10.0 10.0 \"%\" \"Indtjeningsgrad (EBITDA-margin)\"", Key(sta, "G1.1"));
                    // A missing assets total gives 0.0 in all three places rather than leaving the
                    // key out.
                    Assert.Equal("#SCBNYCK G4.2 0.0 0.0 0.0 \"%\" \"Soliditetsgrad\"", Key(sta, "G4.2"));
                }
                Assert.Equal("#SCBNYCK G5.1 15 15 15 \"\" \"Gns. antal fuldtidsmedarbejdere\"", Key(Sta(form, 2025), "G5.1"));
            }
        }

        [Fact]
        public void HeleLandet_ByIndustryCodeWithoutYears_EveryCompanyYear()
        {
            using (var form = Open())
            {
                Pick(form, "IndustryNamecomboBox", "Restauranter");
                Years(form, "", "");

                // Empty year boxes search every year. The records run newest first, so the file is
                // named after 2022, the last one.
                Click(form, "HeleLandetButton");

                // Three restaurants, four years each; the file takes the year of the last record.
                var sta = Sta(form, 2022);
                Assert.Contains("#ANTFTG 12 virksomheder", sta);
                Assert.Contains("#BKOD 561010 ", sta);
                Assert.Contains("#SAR 2022", sta);
                // Eight company-years at 10 % and Kro og Køkken's four at 2 %: 88 / 12.
                Assert.Equal("#SCBNYCK G1.1 2.00 7.33 10.0 \"%\" \"Indtjeningsgrad (EBITDA-margin)\"", Key(sta, "G1.1"));
            }
        }

        [Fact]
        public void PostnummerInterval_CompaniesWithinTheChosenOrTypedCodes()
        {
            using (var form = Open())
            {
                Pick(form, "IndustryCodescomboBox", "412000");
                Find<ComboBox>(form, "FraPostnummerNrComboBox").SelectedItem = "4000";
                // A bound typed that is not in the list.
                Find<ComboBox>(form, "TilPostnummerNrComboBox").Text = "5750";
                Years(form, "", "2025");

                Click(form, "PostnummerInterval");

                var sta = Sta(form, 2025);
                Assert.Contains("#ANTFTG 2 virksomheder", sta);
                Assert.Contains("#SAR 2025", sta);
                // Sjællands Tømrer ApS 15 % and Fynske Murere ApS 10 %; only the first has assets:
                // 5044 / 10920.
                Assert.Equal("#SCBNYCK G1.1 10.0 12.50 15.00 \"%\" \"Indtjeningsgrad (EBITDA-margin)\"", Key(sta, "G1.1"));
                // Only one of the two companies has assets, so the solidity line is made from that
                // company alone: 5044 / 10920 = 46.19 %.
                Assert.Equal("#SCBNYCK G4.2 46.19 46.19 46.19 \"%\" \"Soliditetsgrad\"", Key(sta, "G4.2"));
            }
        }

        [Fact]
        public void ForvalgtPostnummerInterval_PresetEastJutlandEachYearOnItsOwn()
        {
            using (var form = Open())
            {
                Pick(form, "IndustryCodescomboBox", "412000");
                Pick(form, "IndustryCodescomboBox", "561010");
                Years(form, "2024", "2025");

                // The preset button brings its own postal codes, so only the industry list and the
                // years come from the form.
                Click(form, "oestJyllButton");

                Assert.Contains("#ANTFTG 2 virksomheder", Sta(form, 2024));
                var sta = Sta(form, 2025);
                Assert.Contains("#ANTFTG 2 virksomheder", sta);
                Assert.Contains("#BKOD 412000 561010 ", sta);
                // Østjysk Byggeri A/S 18052 / 41400 and Restaurant Åen ApS 2318 / 6786.
                Assert.Equal("#SCBNYCK G4.2 34.16 38.88 43.60 \"%\" \"Soliditetsgrad\"", Key(sta, "G4.2"));
            }
        }

        [Fact]
        public void HentBranchePostnr_IndustryCodesWithinThePostalList()
        {
            using (var form = Open())
            {
                Pick(form, "IndustryCodescomboBox", "412000");
                Pick(form, "IndustryCodescomboBox", "620100");
                Click(form, "nordjyllandButton");
                Years(form, "", "2025");

                // This button takes the postal codes that the region button put into the list,
                // together with the picked industry codes.
                Click(form, "hentBranchePostnrButton");

                var sta = Sta(form, 2025);
                Assert.Contains("#ANTFTG 2 virksomheder", sta);
                Assert.Contains("#BKOD 412000 620100 ", sta);
                // Nordbyg ApS 10486 / 18200 and Nordsoft ApS 2132 / 3596.
                Assert.Equal("#SCBNYCK G4.2 57.62 58.45 59.29 \"%\" \"Soliditetsgrad\"", Key(sta, "G4.2"));
            }
        }
    }
}
