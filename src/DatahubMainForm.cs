/*
 * A Windows Forms main window that collects search criteria, fetches matching records through
 * BenchmarkAarsController and then calls BeregnTal. The criteria are industry codes, postal codes
 * or spans, a CVR number or company, and a year range. Each search handler copies the
 * industry-code list box into IndustriCodeList and stores the fetched rows in the controller's
 * static BenchmarkAarsDtoList. While it runs, it shows a hidden child wait window. The postal-code
 * handlers hand off to HeleLandetButton_Click whenever a CVR or company is given, so that handler
 * is the single path for company searches. At start-up the constructor takes the user from the
 * command line, moves the previous log aside, starts logging, fills the lists and deletes the
 * user's old .sta files.
 */
using SelleTra.DAL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Net.Http;
using Newtonsoft.Json.Converters;

namespace SelleTra
{
    public partial class DatahubMainForm : Form
    {
        /// <summary>
        /// Vars supplies UserName, OutputDirectory and Pn, from which the constructor builds every
        /// log and .sta file name.
        /// </summary>
        public Variables Vars = new Variables();
        /// <summary>
        /// Read once when the form is built, so the default end year and the .sta clean-up use this
        /// moment, not the time of a later search.
        /// </summary>
        private DateTime _localDate = DateTime.Now;
        /// <summary>
        /// Built once by FormWait; the search handlers only switch its Visible property.
        /// </summary>
        private Form _formWait = new Form();

        public DatahubMainForm()
        {
            // FormWait must come after InitializeComponent, because it hosts the wait window
            // inside PostnummerIntervalgroupBox.
            InitializeComponent();
            FormWait();

            // Element 0 is the program's own path, so the first real argument is at index 1; with
            // no argument UserName keeps whatever Variables gives it.
            string[] sCmdLine = System.Environment.GetCommandLineArgs();
            if (sCmdLine.Count() > 1)
            {
                Vars.UserName = sCmdLine[1];
            }

            try
            {
                // The log path is OutputDirectory + UserName + "_" + Pn + ".log", e.g. "u1_p.log"
                // for user u1 and Pn p. It is renamed to "u1_p._lo" before logging starts. Copy
                // overwrites an earlier ._lo, so only one earlier log is kept.
                if (File.Exists(Vars.OutputDirectory + Vars.UserName + "_" + Vars.Pn + ".log") == true)
                {
                    File.Copy(Vars.OutputDirectory + Vars.UserName + "_" + Vars.Pn + ".log", Vars.OutputDirectory + Vars.UserName + "_" + Vars.Pn + "._lo", true);
                    File.Delete(Vars.OutputDirectory + Vars.UserName + "_" + Vars.Pn + ".log");
                }
                new LogClass(this);
                LogClass.Logger("Logging started");


                FillIndustryComboboxes();
                FillPostalCodeComboboxes();
                // Proposes the year before the clock's current year as the end of the range: with
                // current year Y the box shows Y − 1.
                tilAarTextBox.Text = (_localDate.Year - 1).ToString();

                //slet statistik filer
                if (File.Exists(Vars.OutputDirectory + Vars.UserName + "_" + Vars.Pn + ".sta") == true)
                {
                    File.Delete(Vars.OutputDirectory + Vars.UserName + "_" + Vars.Pn + ".sta");
                }

                // Year-specific .sta files carry the year between user and Pn, e.g.
                // "u1_2021_p.sta". Every year from 2000 through the current year is tried, so
                // files for years outside that range stay on disk.
                int sBeginYear = 2000;
                int sEndYear = 2050;
                if (_localDate.Year != 0)
                {
                    sEndYear = _localDate.Year;
                }

                for (int i = sBeginYear; i <= sEndYear; i++)
                {
                    if (File.Exists(Vars.OutputDirectory + Vars.UserName + "_" + i + "_" + Vars.Pn + ".sta") == true)
                    {
                        File.Delete(Vars.OutputDirectory + Vars.UserName + "_" + i + "_" + Vars.Pn + ".sta");
                    }

                }
            }

            catch (Exception exception)
            {
                // Any failure in the file steps, the logger or the list fills is shown to the
                // user. The rest of the try block is skipped, but construction goes on.
                MessageBox.Show(exception.Message);
            }

            // Runs whether or not the try block failed, and only after every use of Vars'
            // file-name parts above.
            Vars.ClearVars();
        }

        /// <summary>
        /// Static, so shared by every instance of the form and reachable from other classes. Each
        /// starts null, so readers must allow for null until something assigns it.
        /// </summary>
        public static List<DatahubSummaryDto> DatahubSummaryDtoAverage = null;
        public static List<DatahubSummaryDto> DatahubSummaryDtoSummed = null;
        public static List<IndustryCodesDto> IndustryCodesList = null;
        public static DatahubSummaryDto DatahubSummaryDto = null;
        public static DatahubSummaryDto DatahubSummaryDtoSum = null;

        // The company-year that the search and the .sta file are about, the reports of the
        // current search, and the codes and names that the lists and the company search hold.
        private Company Company = new Company();
        private List<Report> ReportList = new List<Report>();
        /// <summary>
        /// Rebuilt from BranchelistBox at the start of each search handler, so it mirrors the list
        /// box at the time of the click instead of collecting codes across clicks.
        /// </summary>
        private List<string> IndustriCodeList = new List<string>();
        /// <summary>
        /// Filled from postNummerListBox, and only by hentBranchePostnrButton_Click.
        /// </summary>
        private List<string> PostalCodeList = new List<string>();
        private List<string> CompanyNameList = new List<string>();

        private System.ComponentModel.IContainer components;
        private Button hentBranchePostnrButton;
        private ComboBox IndustryCodescomboBox;
        private ComboBox IndustryNamecomboBox;
        private ComboBox BynavncomboBox;
        private ComboBox PostnummercomboBox;
        /// <summary>
        /// The postal codes that hentBranchePostnrButton_Click searches on; if it is empty, that
        /// search stops with a message.
        /// </summary>
        private ListBox postNummerListBox;
        private Button fjernNummerButton;
        private Label label10;
        private Button nordjyllandButton;
        private Button fjernAlleButton;
        private Button oestJyllandButton;
        private Button midtNordVestButton;
        private Button sydOgVestButton;
        private Button FynButton;
        private Button SjaellandSydButton;
        private Button KoebenhavnButton;
        private Button GroenlandButton;
        private Button FrederiksbergCButton;
        private Button Kbh800_1200Button;
        private Button Kbh1200_1400Button;
        private Button kbh1400_1600Button;
        private Button Kbh1600_1800Button;
        private Button NordsjaellBornholmButton;
        private GroupBox postnummerGroupBox;
        private GroupBox BranchenumreGroupBox;
        private Label KoebenhavnLabel;
        private Label JyllandLabel;
        private Button PostnummerInterval;
        private GroupBox PostnummerIntervalgroupBox;
        private Label TilPostnummerLabel;
        private Label FraPostnummerLabel;
        private ComboBox TilPostnummerByComboBox;
        private ComboBox TilPostnummerNrComboBox;
        private ComboBox FraPostnummerByComboBox;
        private ComboBox FraPostnummerNrComboBox;
        /// <summary>
        /// Each year box may be empty or hold exactly four characters that parse as an integer; the
        /// handlers reject anything else before Convert.ToInt32 reads them.
        /// </summary>
        private TextBox fraAarTextBox;
        private TextBox tilAarTextBox;
        private Label label3;
        private Label fraAarLabel;
        private GroupBox valgfrieGroupBox;
        private Button midtVestButton;
        private Button oestJyllButton;
        private Button nordJyllButton;
        private Button bornholmButton;
        private Button funButton;
        private Button ovrSjButton;
        private Button nordSjButton;
        private Button oevKbhButton;
        private Button frBergButton;
        private Button kbhVButton;
        private Button kbhKButton;
        private Button gronLandButton;
        private Button sydOgSoeButton;
        private Label label2;
        private Button virksomhedButton;
        /// <summary>
        /// Its trimmed text is passed to the same GetByCvr… methods as a CVR number, so a picked
        /// company name serves as the search key.
        /// </summary>
        private ComboBox virksomhedComboBox;
        private TextBox virksomhedTextBox;
        private Label virksomhedLabel;
        /// <summary>
        /// Must be empty or exactly eight characters long; its text is sent untrimmed.
        /// </summary>
        private TextBox cvrTextBox;
        private Label cvrLabel;
        private Button HeleLandetButton;
        private Label VirksomhedVaelglabel;
        /// <summary>
        /// Source of IndustriCodeList. Every search handler stops with a message when this box is
        /// empty, CVR and company searches included.
        /// </summary>
        private ListBox BranchelistBox;
        private Button FjernAlleBrancheNrbutton;
        private Button FjernBrancheNrbutton;


        private void virksomhedButton_Click(object sender, EventArgs e)
        {
            BenchmarkAarsController benchmarkAarsController = new BenchmarkAarsController(this);
            // With an empty search box nothing changes, and the earlier names stay in the combo
            // box.
            if (virksomhedTextBox.Text != "")
            {
                // The result replaces CompanyNameList, and the combo box is refilled from it. A
                // failed search that the user does not go on with gives null, and so no names.
                CompanyNameList.Clear();
                CompanyNameList = benchmarkAarsController.GetCompanyNames(virksomhedTextBox.Text) ?? new List<string>();
                virksomhedComboBox.Items.Clear();
                foreach (var company in CompanyNameList)
                {
                    virksomhedComboBox.Items.Add(company);
                }
                // Selecting the first name puts it into virksomhedComboBox.Text, which makes the
                // next search run as a company search.
                if (virksomhedComboBox.Items.Count > 0)
                {
                    virksomhedComboBox.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Chooses the query from which of CVR, company and the two year boxes are filled. The if
        /// blocks are independent, not else-if. With both a CVR and a company set, both queries
        /// run, and the later company result is the list that remains. If both years are also set,
        /// both per-year loops run and BeregnTal is called twice for each year.
        /// </summary>
        private void HeleLandetButton_Click(object sender, EventArgs e)
        {
            // Set before validation, so the wait cursor is set even when the click ends in a
            // message.
            Cursor.Current = Cursors.WaitCursor;
            LogClass.Logger("Hele landet valgt");
            // A CVR must be 8 characters and a year 4 characters that read as a number, so the
            // Convert.ToInt32 calls below do not throw; an empty field is allowed.
            if ((cvrTextBox.Text != "" && cvrTextBox.Text.Length != 8) || (fraAarTextBox.Text != "" && (fraAarTextBox.Text.Length != 4 || !int.TryParse(fraAarTextBox.Text, out _)))
                || (tilAarTextBox.Text != "" && (tilAarTextBox.Text.Length != 4 || !int.TryParse(tilAarTextBox.Text, out _))))
            {
                MessageBox.Show("CVR nummer eller årstal ugyldig.");
                return;
            }

            BenchmarkAarsController benchmarkAarsController = new BenchmarkAarsController(this);

            IndustriCodeList.Clear();
            foreach (var industryCode in BranchelistBox.Items)
            {
                IndustriCodeList.Add(industryCode.ToString());
            }

            // Checked before the wait window is shown, so returning here leaves it hidden.
            if (IndustriCodeList.Count == 0)
            {
                MessageBox.Show("Der er ingen branchekode valgt.");
                return;
            }

            _formWait.Visible = true;
            // Each year is fetched on its own as a one-year span, and BeregnTal gets that year.
            // From 2019 to 2021 gives three fetches, with calls for 2019, 2020 and 2021. If the
            // from year is the larger one, the loop does not run and nothing is fetched.
            if ((cvrTextBox.Text != "" && fraAarTextBox.Text != "" && tilAarTextBox.Text != ""))
            {
                for (int yearFrom = Convert.ToInt32(fraAarTextBox.Text), yearTo = Convert.ToInt32(tilAarTextBox.Text); yearFrom <= yearTo; yearFrom++)
                {
                    // The static list is replaced on each pass, so BeregnTal for a year runs
                    // against that year's rows only.
                    BenchmarkAarsController.BenchmarkAarsDtoList = benchmarkAarsController.GetByCvrAndYearFromAndYearTo(cvrTextBox.Text, yearFrom.ToString(), yearFrom.ToString());
                    LogClass.Logger(BenchmarkAarsController.BenchmarkAarsDtoList.Count + " virksomheder hentet");
                    BeregnTal(yearFrom);
                }
            }
            // With one year box empty, the filled one is used as a single year.
            if ((cvrTextBox.Text != "" && fraAarTextBox.Text != "" && tilAarTextBox.Text == ""))
            {
                BenchmarkAarsController.BenchmarkAarsDtoList = benchmarkAarsController.GetByCvrAndYear(cvrTextBox.Text, fraAarTextBox.Text);
            }
            if ((cvrTextBox.Text != "" && fraAarTextBox.Text == "" && tilAarTextBox.Text != ""))
            {
                BenchmarkAarsController.BenchmarkAarsDtoList = benchmarkAarsController.GetByCvrAndYear(cvrTextBox.Text, tilAarTextBox.Text);
            }
            // With no years given, all years for this CVR come back in one query.
            if ((cvrTextBox.Text != "" && fraAarTextBox.Text == "" && tilAarTextBox.Text == ""))
            {
                BenchmarkAarsController.BenchmarkAarsDtoList = benchmarkAarsController.GetByCvr(cvrTextBox.Text);
            }
            if (virksomhedComboBox.Text != "" && fraAarTextBox.Text != "" && tilAarTextBox.Text != "")
            {
                for (int yearFrom = Convert.ToInt32(fraAarTextBox.Text), yearTo = Convert.ToInt32(tilAarTextBox.Text); yearFrom <= yearTo; yearFrom++)
                {
                    BenchmarkAarsController.BenchmarkAarsDtoList = benchmarkAarsController.GetByCvrAndYearFromAndYearTo(virksomhedComboBox.Text.Trim(), yearFrom.ToString(), yearFrom.ToString());
                    LogClass.Logger(BenchmarkAarsController.BenchmarkAarsDtoList.Count + " virksomheder hentet");
                    BeregnTal(yearFrom);
                }

            }
            if ((virksomhedComboBox.Text != "" && fraAarTextBox.Text != "" && tilAarTextBox.Text == ""))
            {
                BenchmarkAarsController.BenchmarkAarsDtoList = benchmarkAarsController.GetByCvrAndYear(virksomhedComboBox.Text.Trim(), fraAarTextBox.Text);
            }
            if ((virksomhedComboBox.Text != "" && fraAarTextBox.Text == "" && tilAarTextBox.Text != ""))
            {
                BenchmarkAarsController.BenchmarkAarsDtoList = benchmarkAarsController.GetByCvrAndYear(virksomhedComboBox.Text.Trim(), tilAarTextBox.Text);
            }
            if (virksomhedComboBox.Text != "" && fraAarTextBox.Text == "" && tilAarTextBox.Text == "")
            {
                BenchmarkAarsController.BenchmarkAarsDtoList = benchmarkAarsController.GetByCvr(virksomhedComboBox.Text.Trim());
            }

            // Only when neither CVR nor company is set does IndustriCodeList take part in the
            // query; this loop fetches year by year like the CVR loop.
            if (cvrTextBox.Text == "" && virksomhedComboBox.Text == "" && fraAarTextBox.Text != "" && tilAarTextBox.Text != "")
            {
                for (int yearFrom = Convert.ToInt32(fraAarTextBox.Text), yearTo = Convert.ToInt32(tilAarTextBox.Text); yearFrom <= yearTo; yearFrom++)
                {
                    BenchmarkAarsController.BenchmarkAarsDtoList = benchmarkAarsController.GetByYearFromAndYearToAndIndustryCode(yearFrom.ToString(), yearFrom.ToString(), IndustriCodeList);
                    LogClass.Logger(BenchmarkAarsController.BenchmarkAarsDtoList.Count + " virksomheder hentet");
                    BeregnTal(yearFrom);
                }

            }
            if (cvrTextBox.Text == "" && virksomhedComboBox.Text == "" && fraAarTextBox.Text != "" && tilAarTextBox.Text == "")
            {
                BenchmarkAarsController.BenchmarkAarsDtoList = benchmarkAarsController.GetByYearAndIndustryCode(fraAarTextBox.Text, IndustriCodeList);
            }
            if (cvrTextBox.Text == "" && virksomhedComboBox.Text == "" && fraAarTextBox.Text == "" && tilAarTextBox.Text != "")
            {
                BenchmarkAarsController.BenchmarkAarsDtoList = benchmarkAarsController.GetByYearAndIndustryCode(tilAarTextBox.Text, IndustriCodeList);
            }
            if (cvrTextBox.Text == "" && virksomhedComboBox.Text == "" && fraAarTextBox.Text == "" && tilAarTextBox.Text == "")
            {
                // With no key and no year, every row for the chosen codes is requested.
                BenchmarkAarsController.BenchmarkAarsDtoList = benchmarkAarsController.GetByIndustryCodes(IndustriCodeList);
            }
            // Covers the single-query cases above. The loops already called BeregnTal themselves,
            // so this runs only when at least one year box is empty. 0 is passed in place of a
            // year because one list covers the whole search, and a null or empty list gives the
            // no-data message instead.
            if (fraAarTextBox.Text == "" || tilAarTextBox.Text == "")
            {
                if (BenchmarkAarsController.BenchmarkAarsDtoList != null && BenchmarkAarsController.BenchmarkAarsDtoList.Count != 0)
                {
                    LogClass.Logger(BenchmarkAarsController.BenchmarkAarsDtoList.Count + " virksomheder hentet");
                    BeregnTal(0);
                    LogClass.Logger("Beregning slut");
                }
                else
                {
                    MessageBox.Show("Der er ingen data for de valgte parametre.");
                }

            }
            // Reached on every path that returns normally after the wait window was shown, so it
            // is hidden again after each search.
            _formWait.Visible = false;
        }

        /// <summary>
        /// Searches the span in the from and to postal boxes for the chosen industry codes.
        /// </summary>
        private void PostnummerInterval_Click(object sender, EventArgs e)
        {
            LogClass.Logger("Postnummer interval valgt");
            // A CVR or company takes precedence: the whole-country handler runs instead with the
            // same sender, and the postal span is not used.
            if (cvrTextBox.Text != "" || virksomhedComboBox.Text != "")
            {
                LogClass.Logger("Kalder hele landet");
                HeleLandetButton_Click(sender, e);
                return;
            }

            // The CVR is empty by this point, so only the years are really checked. They are
            // validated but not passed on to the span query.
            if ((cvrTextBox.Text != "" && cvrTextBox.Text.Length != 8) || (fraAarTextBox.Text != "" && (fraAarTextBox.Text.Length != 4 || !int.TryParse(fraAarTextBox.Text, out _)))
                || (tilAarTextBox.Text != "" && (tilAarTextBox.Text.Length != 4 || !int.TryParse(tilAarTextBox.Text, out _))))
            {
                MessageBox.Show("CVR nummer eller årstal ugyldig.");
                return;
            }

            BenchmarkAarsController benchmarkAarsController = new BenchmarkAarsController(this);

            IndustriCodeList.Clear();
            foreach (var industryCode in BranchelistBox.Items)
            {
                IndustriCodeList.Add(industryCode.ToString());
            }

            if (IndustriCodeList.Count == 0)
            {
                MessageBox.Show("Der er ingen branchekode valgt.");
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            _formWait.Visible = true;
            // The boxes' text is read, so a postal code typed rather than picked is used as well.
            string postnummerFra = FraPostnummerNrComboBox.Text;
            string postnummerTil = TilPostnummerNrComboBox.Text;

            // The postal span is passed as the boxes' text. The range bounds are whatever
            // GetByPostalCodeSpan makes of these two strings.
            BenchmarkAarsController.BenchmarkAarsDtoList = benchmarkAarsController.GetByPostalCodeSpan(IndustriCodeList, postnummerFra, postnummerTil);
            // Null and an empty list are treated alike: both skip BeregnTal and show the no-data
            // message.
            if (BenchmarkAarsController.BenchmarkAarsDtoList != null && BenchmarkAarsController.BenchmarkAarsDtoList.Count != 0)
            {
                LogClass.Logger(BenchmarkAarsController.BenchmarkAarsDtoList.Count + " virksomheder hentet");
                BeregnTal(0);
                LogClass.Logger("Beregning slut");
            }
            else
            {
                MessageBox.Show("Der er ingen data for de valgte parametre.");
            }

            _formWait.Visible = false;
        }

        /// <summary>
        /// The preset buttons pass fixed spans as strings to ForvalgtPostnummerInterval. Each span
        /// starts one above the previous button's end, except that no preset covers 3800 to 3899.
        /// </summary>
        private void kbhKButton_Click(object sender, EventArgs e)
        {
            ForvalgtPostnummerInterval("800", "1499", sender, e);
        }

        private void kbhVButton_Click_1(object sender, EventArgs e)
        {
            ForvalgtPostnummerInterval("1500", "1799", sender, e);
        }

        private void frBergButton_Click(object sender, EventArgs e)
        {
            ForvalgtPostnummerInterval("1800", "2099", sender, e);
        }

        private void oevKbhButton_Click(object sender, EventArgs e)
        {
            ForvalgtPostnummerInterval("2100", "2999", sender, e);
        }

        private void nordSjButton_Click(object sender, EventArgs e)
        {
            ForvalgtPostnummerInterval("3000", "3699", sender, e);
        }

        private void bornholmButton_Click(object sender, EventArgs e)
        {
            ForvalgtPostnummerInterval("3700", "3799", sender, e);
        }

        private void gronLandButton_Click(object sender, EventArgs e)
        {
            ForvalgtPostnummerInterval("3900", "3999", sender, e);
        }

        private void ovrSjButton_Click(object sender, EventArgs e)
        {
            ForvalgtPostnummerInterval("4000", "4999", sender, e);
        }

        private void funButton_Click(object sender, EventArgs e)
        {
            ForvalgtPostnummerInterval("5000", "5999", sender, e);
        }

        private void sydOgSoeButton_Click(object sender, EventArgs e)
        {
            ForvalgtPostnummerInterval("6000", "6999", sender, e);
        }

        private void midtVestButton_Click(object sender, EventArgs e)
        {
            ForvalgtPostnummerInterval("7000", "7999", sender, e);
        }

        private void oestJyllButton_Click(object sender, EventArgs e)
        {
            ForvalgtPostnummerInterval("8000", "8999", sender, e);
        }

        private void nordJyllButton_Click(object sender, EventArgs e)
        {
            ForvalgtPostnummerInterval("9000", "9999", sender, e);
        }

        /// <summary>
        /// Same steps as PostnummerInterval_Click, but the span comes from the calling preset
        /// button instead of the combo boxes. sender and e are used only when handing off to
        /// HeleLandetButton_Click.
        /// </summary>
        private void ForvalgtPostnummerInterval(string postnummerFra, string postnummerTil, object sender, EventArgs e)
        {
            LogClass.Logger("Forvalgt postnummer interval");
            if (cvrTextBox.Text != "" || virksomhedComboBox.Text != "")
            {
                LogClass.Logger("Kalder hele landet");
                HeleLandetButton_Click(sender, e);
                return;
            }
            if ((cvrTextBox.Text != "" && cvrTextBox.Text.Length != 8) || (fraAarTextBox.Text != "" && (fraAarTextBox.Text.Length != 4 || !int.TryParse(fraAarTextBox.Text, out _)))
                || (tilAarTextBox.Text != "" && (tilAarTextBox.Text.Length != 4 || !int.TryParse(tilAarTextBox.Text, out _))))
            {
                MessageBox.Show("CVR nummer eller årstal ugyldig.");
                return;
            }

            BenchmarkAarsController benchmarkAarsController = new BenchmarkAarsController(this);

            IndustriCodeList.Clear();
            foreach (var industryCode in BranchelistBox.Items)
            {
                IndustriCodeList.Add(industryCode.ToString());
            }

            if (IndustriCodeList.Count == 0)
            {
                MessageBox.Show("Der er ingen branchekode valgt.");
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            _formWait.Visible = true;
            // As in PostnummerInterval_Click, the year boxes were validated but are not sent with
            // the span.
            BenchmarkAarsController.BenchmarkAarsDtoList = benchmarkAarsController.GetByPostalCodeSpan(IndustriCodeList, postnummerFra, postnummerTil);
            if (BenchmarkAarsController.BenchmarkAarsDtoList != null && BenchmarkAarsController.BenchmarkAarsDtoList.Count != 0)
            {
                LogClass.Logger(BenchmarkAarsController.BenchmarkAarsDtoList.Count + " virksomheder hentet");
                BeregnTal(0);
                LogClass.Logger("Beregning slut");
            }
            else
            {
                MessageBox.Show("Der er ingen data for de valgte parametre.");
            }
            _formWait.Visible = false;
        }

        /// <summary>
        /// Searches an explicit list of postal codes together with the chosen industry codes.
        /// </summary>
        private void hentBranchePostnrButton_Click(object sender, EventArgs e)
        {
            LogClass.Logger("Branche og postnummer valgt");
            if (cvrTextBox.Text != "" || virksomhedComboBox.Text != "")
            {
                LogClass.Logger("Kalder hele landet");
                HeleLandetButton_Click(sender, e);
                return;
            }

            if ((cvrTextBox.Text != "" && cvrTextBox.Text.Length != 8) || (fraAarTextBox.Text != "" && (fraAarTextBox.Text.Length != 4 || !int.TryParse(fraAarTextBox.Text, out _)))
                || (tilAarTextBox.Text != "" && (tilAarTextBox.Text.Length != 4 || !int.TryParse(tilAarTextBox.Text, out _))))
            {
                MessageBox.Show("CVR nummer eller årstal ugyldig.");
                return;
            }

            BenchmarkAarsController benchmarkAarsController = new BenchmarkAarsController(this);

            IndustriCodeList.Clear();
            foreach (var industryCode in BranchelistBox.Items)
            {
                IndustriCodeList.Add(industryCode.ToString());
            }

            if (IndustriCodeList.Count == 0)
            {
                MessageBox.Show("Der er ingen branchekode valgt.");
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            _formWait.Visible = true;
            // Built after the wait window is shown, so the no-postal-codes message also falls
            // through to the hide at the end.
            PostalCodeList.Clear();
            foreach (var postalCode in postNummerListBox.Items)
            {
                PostalCodeList.Add(postalCode.ToString());
            }

            if (PostalCodeList.Count > 0)
            {
                // The year boxes are only validated here and are not sent with the query.
                BenchmarkAarsController.BenchmarkAarsDtoList = benchmarkAarsController.GetByIndustryAndZipCodes(IndustriCodeList, PostalCodeList);
                if (BenchmarkAarsController.BenchmarkAarsDtoList != null && BenchmarkAarsController.BenchmarkAarsDtoList.Count != 0)
                {
                    LogClass.Logger(BenchmarkAarsController.BenchmarkAarsDtoList.Count + " virksomheder hentet");
                    BeregnTal(0);
                    LogClass.Logger("Beregning slut");
                }
                else
                {
                    MessageBox.Show("Der er ingen data de valgte parametre.");
                }
            }
            else
            {
                MessageBox.Show("Der er ingen postnumre valgt.");
            }

            _formWait.Visible = false;
        }

        /// <summary>
        /// Builds the wait window once as a child control. TopLevel false lets it sit inside
        /// PostnummerIntervalgroupBox at (130, 30) within that box. With no control box and no
        /// minimize or maximize buttons, the user has nothing to close it with.
        /// </summary>
        private void FormWait()
        {
            IsMdiContainer = true;
            _formWait.TopLevel = false;
            _formWait.Parent = PostnummerIntervalgroupBox;
            _formWait.Size = new Size(360, 120);
            _formWait.FormBorderStyle = FormBorderStyle.FixedDialog;
            _formWait.StartPosition = FormStartPosition.CenterParent;
            _formWait.Location = new Point(130, 30);
            _formWait.Text = "Data hentes";
            var label = new Label();
            label.Text = "Dette kan tage op til 1 minut";
            label.Location = new Point(35, 20);
            label.Size = new Size(355, 30);
            label.Font = new Font(FontFamily.GenericSerif, 16);
            _formWait.MinimizeBox = false;
            _formWait.MaximizeBox = false;
            _formWait.ControlBox = false;
            _formWait.Controls.Add(label);
            // Show creates the window, and BringToFront places it above the group box's other
            // controls. It then stays hidden until a search sets Visible to true.
            _formWait.Show();
            _formWait.BringToFront();
            _formWait.Visible = false;
        }
    }
}
