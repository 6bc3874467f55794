namespace SelleTra
{
    partial class DatahubMainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BranchenumreGroupBox = new System.Windows.Forms.GroupBox();
            this.postnummerGroupBox = new System.Windows.Forms.GroupBox();
            this.PostnummerIntervalgroupBox = new System.Windows.Forms.GroupBox();
            this.valgfrieGroupBox = new System.Windows.Forms.GroupBox();
            this.cvrLabel = new System.Windows.Forms.Label();
            this.cvrTextBox = new System.Windows.Forms.TextBox();
            this.virksomhedLabel = new System.Windows.Forms.Label();
            this.virksomhedTextBox = new System.Windows.Forms.TextBox();
            this.virksomhedButton = new System.Windows.Forms.Button();
            this.VirksomhedVaelglabel = new System.Windows.Forms.Label();
            this.virksomhedComboBox = new System.Windows.Forms.ComboBox();
            this.fraAarLabel = new System.Windows.Forms.Label();
            this.fraAarTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tilAarTextBox = new System.Windows.Forms.TextBox();
            this.HeleLandetButton = new System.Windows.Forms.Button();
            this.IndustryCodescomboBox = new System.Windows.Forms.ComboBox();
            this.IndustryNamecomboBox = new System.Windows.Forms.ComboBox();
            this.BranchelistBox = new System.Windows.Forms.ListBox();
            this.FjernBrancheNrbutton = new System.Windows.Forms.Button();
            this.FjernAlleBrancheNrbutton = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.PostnummercomboBox = new System.Windows.Forms.ComboBox();
            this.BynavncomboBox = new System.Windows.Forms.ComboBox();
            this.postNummerListBox = new System.Windows.Forms.ListBox();
            this.fjernNummerButton = new System.Windows.Forms.Button();
            this.fjernAlleButton = new System.Windows.Forms.Button();
            this.hentBranchePostnrButton = new System.Windows.Forms.Button();
            this.KoebenhavnLabel = new System.Windows.Forms.Label();
            this.Kbh800_1200Button = new System.Windows.Forms.Button();
            this.Kbh1200_1400Button = new System.Windows.Forms.Button();
            this.kbh1400_1600Button = new System.Windows.Forms.Button();
            this.Kbh1600_1800Button = new System.Windows.Forms.Button();
            this.FrederiksbergCButton = new System.Windows.Forms.Button();
            this.KoebenhavnButton = new System.Windows.Forms.Button();
            this.JyllandLabel = new System.Windows.Forms.Label();
            this.NordsjaellBornholmButton = new System.Windows.Forms.Button();
            this.GroenlandButton = new System.Windows.Forms.Button();
            this.SjaellandSydButton = new System.Windows.Forms.Button();
            this.FynButton = new System.Windows.Forms.Button();
            this.sydOgVestButton = new System.Windows.Forms.Button();
            this.midtNordVestButton = new System.Windows.Forms.Button();
            this.oestJyllandButton = new System.Windows.Forms.Button();
            this.nordjyllandButton = new System.Windows.Forms.Button();
            this.FraPostnummerLabel = new System.Windows.Forms.Label();
            this.FraPostnummerNrComboBox = new System.Windows.Forms.ComboBox();
            this.FraPostnummerByComboBox = new System.Windows.Forms.ComboBox();
            this.TilPostnummerLabel = new System.Windows.Forms.Label();
            this.TilPostnummerNrComboBox = new System.Windows.Forms.ComboBox();
            this.TilPostnummerByComboBox = new System.Windows.Forms.ComboBox();
            this.PostnummerInterval = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.kbhKButton = new System.Windows.Forms.Button();
            this.kbhVButton = new System.Windows.Forms.Button();
            this.frBergButton = new System.Windows.Forms.Button();
            this.oevKbhButton = new System.Windows.Forms.Button();
            this.nordSjButton = new System.Windows.Forms.Button();
            this.bornholmButton = new System.Windows.Forms.Button();
            this.gronLandButton = new System.Windows.Forms.Button();
            this.ovrSjButton = new System.Windows.Forms.Button();
            this.funButton = new System.Windows.Forms.Button();
            this.sydOgSoeButton = new System.Windows.Forms.Button();
            this.midtVestButton = new System.Windows.Forms.Button();
            this.oestJyllButton = new System.Windows.Forms.Button();
            this.nordJyllButton = new System.Windows.Forms.Button();
            this.BranchenumreGroupBox.SuspendLayout();
            this.postnummerGroupBox.SuspendLayout();
            this.PostnummerIntervalgroupBox.SuspendLayout();
            this.valgfrieGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // BranchenumreGroupBox
            // 
            this.BranchenumreGroupBox.Location = new System.Drawing.Point(12, 190);
            this.BranchenumreGroupBox.Name = "BranchenumreGroupBox";
            this.BranchenumreGroupBox.Size = new System.Drawing.Size(430, 300);
            this.BranchenumreGroupBox.Text = "Branchenumre";
            this.BranchenumreGroupBox.Controls.Add(this.IndustryCodescomboBox);
            this.BranchenumreGroupBox.Controls.Add(this.IndustryNamecomboBox);
            this.BranchenumreGroupBox.Controls.Add(this.BranchelistBox);
            this.BranchenumreGroupBox.Controls.Add(this.FjernBrancheNrbutton);
            this.BranchenumreGroupBox.Controls.Add(this.FjernAlleBrancheNrbutton);
            // 
            // postnummerGroupBox
            // 
            this.postnummerGroupBox.Location = new System.Drawing.Point(454, 12);
            this.postnummerGroupBox.Name = "postnummerGroupBox";
            this.postnummerGroupBox.Size = new System.Drawing.Size(640, 478);
            this.postnummerGroupBox.Text = "Postnumre";
            this.postnummerGroupBox.Controls.Add(this.label10);
            this.postnummerGroupBox.Controls.Add(this.PostnummercomboBox);
            this.postnummerGroupBox.Controls.Add(this.BynavncomboBox);
            this.postnummerGroupBox.Controls.Add(this.postNummerListBox);
            this.postnummerGroupBox.Controls.Add(this.fjernNummerButton);
            this.postnummerGroupBox.Controls.Add(this.fjernAlleButton);
            this.postnummerGroupBox.Controls.Add(this.hentBranchePostnrButton);
            this.postnummerGroupBox.Controls.Add(this.KoebenhavnLabel);
            this.postnummerGroupBox.Controls.Add(this.Kbh800_1200Button);
            this.postnummerGroupBox.Controls.Add(this.Kbh1200_1400Button);
            this.postnummerGroupBox.Controls.Add(this.kbh1400_1600Button);
            this.postnummerGroupBox.Controls.Add(this.Kbh1600_1800Button);
            this.postnummerGroupBox.Controls.Add(this.FrederiksbergCButton);
            this.postnummerGroupBox.Controls.Add(this.KoebenhavnButton);
            this.postnummerGroupBox.Controls.Add(this.JyllandLabel);
            this.postnummerGroupBox.Controls.Add(this.NordsjaellBornholmButton);
            this.postnummerGroupBox.Controls.Add(this.GroenlandButton);
            this.postnummerGroupBox.Controls.Add(this.SjaellandSydButton);
            this.postnummerGroupBox.Controls.Add(this.FynButton);
            this.postnummerGroupBox.Controls.Add(this.sydOgVestButton);
            this.postnummerGroupBox.Controls.Add(this.midtNordVestButton);
            this.postnummerGroupBox.Controls.Add(this.oestJyllandButton);
            this.postnummerGroupBox.Controls.Add(this.nordjyllandButton);
            // 
            // PostnummerIntervalgroupBox
            // 
            this.PostnummerIntervalgroupBox.Location = new System.Drawing.Point(12, 500);
            this.PostnummerIntervalgroupBox.Name = "PostnummerIntervalgroupBox";
            this.PostnummerIntervalgroupBox.Size = new System.Drawing.Size(640, 170);
            this.PostnummerIntervalgroupBox.Text = "Postnummer interval";
            this.PostnummerIntervalgroupBox.Controls.Add(this.FraPostnummerLabel);
            this.PostnummerIntervalgroupBox.Controls.Add(this.FraPostnummerNrComboBox);
            this.PostnummerIntervalgroupBox.Controls.Add(this.FraPostnummerByComboBox);
            this.PostnummerIntervalgroupBox.Controls.Add(this.TilPostnummerLabel);
            this.PostnummerIntervalgroupBox.Controls.Add(this.TilPostnummerNrComboBox);
            this.PostnummerIntervalgroupBox.Controls.Add(this.TilPostnummerByComboBox);
            this.PostnummerIntervalgroupBox.Controls.Add(this.PostnummerInterval);
            // 
            // valgfrieGroupBox
            // 
            this.valgfrieGroupBox.Location = new System.Drawing.Point(664, 500);
            this.valgfrieGroupBox.Name = "valgfrieGroupBox";
            this.valgfrieGroupBox.Size = new System.Drawing.Size(430, 270);
            this.valgfrieGroupBox.Text = "Forvalgte postnummerintervaller";
            this.valgfrieGroupBox.Controls.Add(this.label2);
            this.valgfrieGroupBox.Controls.Add(this.kbhKButton);
            this.valgfrieGroupBox.Controls.Add(this.kbhVButton);
            this.valgfrieGroupBox.Controls.Add(this.frBergButton);
            this.valgfrieGroupBox.Controls.Add(this.oevKbhButton);
            this.valgfrieGroupBox.Controls.Add(this.nordSjButton);
            this.valgfrieGroupBox.Controls.Add(this.bornholmButton);
            this.valgfrieGroupBox.Controls.Add(this.gronLandButton);
            this.valgfrieGroupBox.Controls.Add(this.ovrSjButton);
            this.valgfrieGroupBox.Controls.Add(this.funButton);
            this.valgfrieGroupBox.Controls.Add(this.sydOgSoeButton);
            this.valgfrieGroupBox.Controls.Add(this.midtVestButton);
            this.valgfrieGroupBox.Controls.Add(this.oestJyllButton);
            this.valgfrieGroupBox.Controls.Add(this.nordJyllButton);
            // 
            // cvrLabel
            // 
            this.cvrLabel.Location = new System.Drawing.Point(12, 15);
            this.cvrLabel.Name = "cvrLabel";
            this.cvrLabel.Size = new System.Drawing.Size(120, 20);
            this.cvrLabel.Text = "CVR nummer";
            // 
            // cvrTextBox
            // 
            this.cvrTextBox.Location = new System.Drawing.Point(140, 12);
            this.cvrTextBox.Name = "cvrTextBox";
            this.cvrTextBox.Size = new System.Drawing.Size(120, 22);
            // 
            // virksomhedLabel
            // 
            this.virksomhedLabel.Location = new System.Drawing.Point(12, 45);
            this.virksomhedLabel.Name = "virksomhedLabel";
            this.virksomhedLabel.Size = new System.Drawing.Size(120, 20);
            this.virksomhedLabel.Text = "Virksomhedsnavn";
            // 
            // virksomhedTextBox
            // 
            this.virksomhedTextBox.Location = new System.Drawing.Point(140, 42);
            this.virksomhedTextBox.Name = "virksomhedTextBox";
            this.virksomhedTextBox.Size = new System.Drawing.Size(200, 22);
            // 
            // virksomhedButton
            // 
            this.virksomhedButton.Location = new System.Drawing.Point(350, 40);
            this.virksomhedButton.Name = "virksomhedButton";
            this.virksomhedButton.Size = new System.Drawing.Size(92, 26);
            this.virksomhedButton.Text = "Søg";
            this.virksomhedButton.Click += new System.EventHandler(this.virksomhedButton_Click);
            // 
            // VirksomhedVaelglabel
            // 
            this.VirksomhedVaelglabel.Location = new System.Drawing.Point(12, 75);
            this.VirksomhedVaelglabel.Name = "VirksomhedVaelglabel";
            this.VirksomhedVaelglabel.Size = new System.Drawing.Size(120, 20);
            this.VirksomhedVaelglabel.Text = "Vælg virksomhed";
            // 
            // virksomhedComboBox
            // 
            this.virksomhedComboBox.Location = new System.Drawing.Point(140, 72);
            this.virksomhedComboBox.Name = "virksomhedComboBox";
            this.virksomhedComboBox.Size = new System.Drawing.Size(302, 24);
            // 
            // fraAarLabel
            // 
            this.fraAarLabel.Location = new System.Drawing.Point(12, 108);
            this.fraAarLabel.Name = "fraAarLabel";
            this.fraAarLabel.Size = new System.Drawing.Size(120, 20);
            this.fraAarLabel.Text = "Fra år";
            // 
            // fraAarTextBox
            // 
            this.fraAarTextBox.Location = new System.Drawing.Point(140, 105);
            this.fraAarTextBox.Name = "fraAarTextBox";
            this.fraAarTextBox.Size = new System.Drawing.Size(60, 22);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(220, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 20);
            this.label3.Text = "Til år";
            // 
            // tilAarTextBox
            // 
            this.tilAarTextBox.Location = new System.Drawing.Point(280, 105);
            this.tilAarTextBox.Name = "tilAarTextBox";
            this.tilAarTextBox.Size = new System.Drawing.Size(60, 22);
            // 
            // HeleLandetButton
            // 
            this.HeleLandetButton.Location = new System.Drawing.Point(140, 140);
            this.HeleLandetButton.Name = "HeleLandetButton";
            this.HeleLandetButton.Size = new System.Drawing.Size(200, 30);
            this.HeleLandetButton.Text = "Hent hele landet";
            this.HeleLandetButton.Click += new System.EventHandler(this.HeleLandetButton_Click);
            // 
            // IndustryCodescomboBox
            // 
            this.IndustryCodescomboBox.Location = new System.Drawing.Point(12, 24);
            this.IndustryCodescomboBox.Name = "IndustryCodescomboBox";
            this.IndustryCodescomboBox.Size = new System.Drawing.Size(100, 24);
            this.IndustryCodescomboBox.SelectedIndexChanged += new System.EventHandler(this.IndustryCodescomboBox_SelectedIndexChanged);
            this.IndustryCodescomboBox.DropDownClosed += new System.EventHandler(this.IndustryCodescomboBox_DropDownClosed);
            // 
            // IndustryNamecomboBox
            // 
            this.IndustryNamecomboBox.Location = new System.Drawing.Point(120, 24);
            this.IndustryNamecomboBox.Name = "IndustryNamecomboBox";
            this.IndustryNamecomboBox.Size = new System.Drawing.Size(298, 24);
            this.IndustryNamecomboBox.SelectedIndexChanged += new System.EventHandler(this.IndustryNamecomboBox_SelectedIndexChanged);
            this.IndustryNamecomboBox.DropDownClosed += new System.EventHandler(this.IndustryNamecomboBox_DropDownClosed);
            // 
            // BranchelistBox
            // 
            this.BranchelistBox.Location = new System.Drawing.Point(12, 58);
            this.BranchelistBox.Name = "BranchelistBox";
            this.BranchelistBox.Size = new System.Drawing.Size(260, 230);
            // 
            // FjernBrancheNrbutton
            // 
            this.FjernBrancheNrbutton.Location = new System.Drawing.Point(284, 58);
            this.FjernBrancheNrbutton.Name = "FjernBrancheNrbutton";
            this.FjernBrancheNrbutton.Size = new System.Drawing.Size(134, 28);
            this.FjernBrancheNrbutton.Text = "Fjern branchenr.";
            this.FjernBrancheNrbutton.Click += new System.EventHandler(this.FjernBrancheNrbutton_Click);
            // 
            // FjernAlleBrancheNrbutton
            // 
            this.FjernAlleBrancheNrbutton.Location = new System.Drawing.Point(284, 94);
            this.FjernAlleBrancheNrbutton.Name = "FjernAlleBrancheNrbutton";
            this.FjernAlleBrancheNrbutton.Size = new System.Drawing.Size(134, 28);
            this.FjernAlleBrancheNrbutton.Text = "Fjern alle";
            this.FjernAlleBrancheNrbutton.Click += new System.EventHandler(this.FjernAlleBrancheNrbutton_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(12, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(180, 20);
            this.label10.Text = "Vælg postnummer eller by";
            // 
            // PostnummercomboBox
            // 
            this.PostnummercomboBox.Location = new System.Drawing.Point(12, 46);
            this.PostnummercomboBox.Name = "PostnummercomboBox";
            this.PostnummercomboBox.Size = new System.Drawing.Size(80, 24);
            this.PostnummercomboBox.SelectedIndexChanged += new System.EventHandler(this.PostnummercomboBox_SelectedIndexChanged);
            this.PostnummercomboBox.DropDownClosed += new System.EventHandler(this.PostnummercomboBox_DropDownClosed);
            // 
            // BynavncomboBox
            // 
            this.BynavncomboBox.Location = new System.Drawing.Point(100, 46);
            this.BynavncomboBox.Name = "BynavncomboBox";
            this.BynavncomboBox.Size = new System.Drawing.Size(180, 24);
            this.BynavncomboBox.SelectedIndexChanged += new System.EventHandler(this.BynavncomboBox_SelectedIndexChanged);
            this.BynavncomboBox.DropDownClosed += new System.EventHandler(this.BynavncomboBox_DropDownClosed);
            // 
            // postNummerListBox
            // 
            this.postNummerListBox.Location = new System.Drawing.Point(12, 80);
            this.postNummerListBox.Name = "postNummerListBox";
            this.postNummerListBox.Size = new System.Drawing.Size(130, 340);
            // 
            // fjernNummerButton
            // 
            this.fjernNummerButton.Location = new System.Drawing.Point(150, 80);
            this.fjernNummerButton.Name = "fjernNummerButton";
            this.fjernNummerButton.Size = new System.Drawing.Size(130, 28);
            this.fjernNummerButton.Text = "Fjern nummer";
            this.fjernNummerButton.Click += new System.EventHandler(this.fjernNummerButton_Click);
            // 
            // fjernAlleButton
            // 
            this.fjernAlleButton.Location = new System.Drawing.Point(150, 116);
            this.fjernAlleButton.Name = "fjernAlleButton";
            this.fjernAlleButton.Size = new System.Drawing.Size(130, 28);
            this.fjernAlleButton.Text = "Fjern alle";
            this.fjernAlleButton.Click += new System.EventHandler(this.fjernAlleButton_Click);
            // 
            // hentBranchePostnrButton
            // 
            this.hentBranchePostnrButton.Location = new System.Drawing.Point(12, 430);
            this.hentBranchePostnrButton.Name = "hentBranchePostnrButton";
            this.hentBranchePostnrButton.Size = new System.Drawing.Size(268, 34);
            this.hentBranchePostnrButton.Text = "Hent branche og postnumre";
            this.hentBranchePostnrButton.Click += new System.EventHandler(this.hentBranchePostnrButton_Click);
            // 
            // KoebenhavnLabel
            // 
            this.KoebenhavnLabel.Location = new System.Drawing.Point(300, 24);
            this.KoebenhavnLabel.Name = "KoebenhavnLabel";
            this.KoebenhavnLabel.Size = new System.Drawing.Size(320, 20);
            this.KoebenhavnLabel.Text = "København";
            // 
            // Kbh800_1200Button
            // 
            this.Kbh800_1200Button.Location = new System.Drawing.Point(300, 46);
            this.Kbh800_1200Button.Name = "Kbh800_1200Button";
            this.Kbh800_1200Button.Size = new System.Drawing.Size(320, 26);
            this.Kbh800_1200Button.Text = "København K (800-1199)";
            this.Kbh800_1200Button.Click += new System.EventHandler(this.Kbh800_1200Button_Click);
            // 
            // Kbh1200_1400Button
            // 
            this.Kbh1200_1400Button.Location = new System.Drawing.Point(300, 76);
            this.Kbh1200_1400Button.Name = "Kbh1200_1400Button";
            this.Kbh1200_1400Button.Size = new System.Drawing.Size(320, 26);
            this.Kbh1200_1400Button.Text = "København K (1200-1399)";
            this.Kbh1200_1400Button.Click += new System.EventHandler(this.Kbh1200_1400Button_Click);
            // 
            // kbh1400_1600Button
            // 
            this.kbh1400_1600Button.Location = new System.Drawing.Point(300, 106);
            this.kbh1400_1600Button.Name = "kbh1400_1600Button";
            this.kbh1400_1600Button.Size = new System.Drawing.Size(320, 26);
            this.kbh1400_1600Button.Text = "København K og V (1400-1599)";
            this.kbh1400_1600Button.Click += new System.EventHandler(this.kbh1400_1600Button_Click);
            // 
            // Kbh1600_1800Button
            // 
            this.Kbh1600_1800Button.Location = new System.Drawing.Point(300, 136);
            this.Kbh1600_1800Button.Name = "Kbh1600_1800Button";
            this.Kbh1600_1800Button.Size = new System.Drawing.Size(320, 26);
            this.Kbh1600_1800Button.Text = "København V (1600-1799)";
            this.Kbh1600_1800Button.Click += new System.EventHandler(this.Kbh1600_1800Button_Click);
            // 
            // FrederiksbergCButton
            // 
            this.FrederiksbergCButton.Location = new System.Drawing.Point(300, 166);
            this.FrederiksbergCButton.Name = "FrederiksbergCButton";
            this.FrederiksbergCButton.Size = new System.Drawing.Size(320, 26);
            this.FrederiksbergCButton.Text = "Frederiksberg C (1800-1999)";
            this.FrederiksbergCButton.Click += new System.EventHandler(this.FrederiksbergCButton_Click);
            // 
            // KoebenhavnButton
            // 
            this.KoebenhavnButton.Location = new System.Drawing.Point(300, 196);
            this.KoebenhavnButton.Name = "KoebenhavnButton";
            this.KoebenhavnButton.Size = new System.Drawing.Size(320, 26);
            this.KoebenhavnButton.Text = "København (2000-2999)";
            this.KoebenhavnButton.Click += new System.EventHandler(this.KoebenhavnButton_Click);
            // 
            // JyllandLabel
            // 
            this.JyllandLabel.Location = new System.Drawing.Point(300, 232);
            this.JyllandLabel.Name = "JyllandLabel";
            this.JyllandLabel.Size = new System.Drawing.Size(320, 20);
            this.JyllandLabel.Text = "Resten af landet";
            // 
            // NordsjaellBornholmButton
            // 
            this.NordsjaellBornholmButton.Location = new System.Drawing.Point(300, 254);
            this.NordsjaellBornholmButton.Name = "NordsjaellBornholmButton";
            this.NordsjaellBornholmButton.Size = new System.Drawing.Size(320, 24);
            this.NordsjaellBornholmButton.Text = "Nordsjælland og Bornholm (3000-3899)";
            this.NordsjaellBornholmButton.Click += new System.EventHandler(this.NordsjaellBornholmButton_Click);
            // 
            // GroenlandButton
            // 
            this.GroenlandButton.Location = new System.Drawing.Point(300, 281);
            this.GroenlandButton.Name = "GroenlandButton";
            this.GroenlandButton.Size = new System.Drawing.Size(320, 24);
            this.GroenlandButton.Text = "Grønland (3900-3999)";
            this.GroenlandButton.Click += new System.EventHandler(this.GroenlandButton_Click);
            // 
            // SjaellandSydButton
            // 
            this.SjaellandSydButton.Location = new System.Drawing.Point(300, 308);
            this.SjaellandSydButton.Name = "SjaellandSydButton";
            this.SjaellandSydButton.Size = new System.Drawing.Size(320, 24);
            this.SjaellandSydButton.Text = "Sjælland og øerne (4000-4999)";
            this.SjaellandSydButton.Click += new System.EventHandler(this.SjaellandSydButton_Click);
            // 
            // FynButton
            // 
            this.FynButton.Location = new System.Drawing.Point(300, 335);
            this.FynButton.Name = "FynButton";
            this.FynButton.Size = new System.Drawing.Size(320, 24);
            this.FynButton.Text = "Fyn (5000-5999)";
            this.FynButton.Click += new System.EventHandler(this.FynButton_Click);
            // 
            // sydOgVestButton
            // 
            this.sydOgVestButton.Location = new System.Drawing.Point(300, 362);
            this.sydOgVestButton.Name = "sydOgVestButton";
            this.sydOgVestButton.Size = new System.Drawing.Size(320, 24);
            this.sydOgVestButton.Text = "Syd- og Vestjylland (6000-6999)";
            this.sydOgVestButton.Click += new System.EventHandler(this.sydOgVestButton_Click);
            // 
            // midtNordVestButton
            // 
            this.midtNordVestButton.Location = new System.Drawing.Point(300, 389);
            this.midtNordVestButton.Name = "midtNordVestButton";
            this.midtNordVestButton.Size = new System.Drawing.Size(320, 24);
            this.midtNordVestButton.Text = "Midt- og Nordvestjylland (7000-7999)";
            this.midtNordVestButton.Click += new System.EventHandler(this.midtNordVestButton_Click);
            // 
            // oestJyllandButton
            // 
            this.oestJyllandButton.Location = new System.Drawing.Point(300, 416);
            this.oestJyllandButton.Name = "oestJyllandButton";
            this.oestJyllandButton.Size = new System.Drawing.Size(320, 24);
            this.oestJyllandButton.Text = "Østjylland (8000-8999)";
            this.oestJyllandButton.Click += new System.EventHandler(this.oestJyllandButton_Click);
            // 
            // nordjyllandButton
            // 
            this.nordjyllandButton.Location = new System.Drawing.Point(300, 443);
            this.nordjyllandButton.Name = "nordjyllandButton";
            this.nordjyllandButton.Size = new System.Drawing.Size(320, 24);
            this.nordjyllandButton.Text = "Nordjylland (9000-9999)";
            this.nordjyllandButton.Click += new System.EventHandler(this.nordjyllandButton_Click);
            // 
            // FraPostnummerLabel
            // 
            this.FraPostnummerLabel.Location = new System.Drawing.Point(12, 28);
            this.FraPostnummerLabel.Name = "FraPostnummerLabel";
            this.FraPostnummerLabel.Size = new System.Drawing.Size(110, 20);
            this.FraPostnummerLabel.Text = "Fra postnummer";
            // 
            // FraPostnummerNrComboBox
            // 
            this.FraPostnummerNrComboBox.Location = new System.Drawing.Point(12, 50);
            this.FraPostnummerNrComboBox.Name = "FraPostnummerNrComboBox";
            this.FraPostnummerNrComboBox.Size = new System.Drawing.Size(80, 24);
            this.FraPostnummerNrComboBox.SelectedIndexChanged += new System.EventHandler(this.FraPostnummerNrComboBox_SelectedIndexChanged);
            // 
            // FraPostnummerByComboBox
            // 
            this.FraPostnummerByComboBox.Location = new System.Drawing.Point(100, 50);
            this.FraPostnummerByComboBox.Name = "FraPostnummerByComboBox";
            this.FraPostnummerByComboBox.Size = new System.Drawing.Size(180, 24);
            this.FraPostnummerByComboBox.SelectedIndexChanged += new System.EventHandler(this.FraPostnummerByComboBox_SelectedIndexChanged_1);
            // 
            // TilPostnummerLabel
            // 
            this.TilPostnummerLabel.Location = new System.Drawing.Point(12, 84);
            this.TilPostnummerLabel.Name = "TilPostnummerLabel";
            this.TilPostnummerLabel.Size = new System.Drawing.Size(110, 20);
            this.TilPostnummerLabel.Text = "Til postnummer";
            // 
            // TilPostnummerNrComboBox
            // 
            this.TilPostnummerNrComboBox.Location = new System.Drawing.Point(12, 106);
            this.TilPostnummerNrComboBox.Name = "TilPostnummerNrComboBox";
            this.TilPostnummerNrComboBox.Size = new System.Drawing.Size(80, 24);
            this.TilPostnummerNrComboBox.SelectedIndexChanged += new System.EventHandler(this.TilPostnummerNrComboBox_SelectedIndexChanged);
            // 
            // TilPostnummerByComboBox
            // 
            this.TilPostnummerByComboBox.Location = new System.Drawing.Point(100, 106);
            this.TilPostnummerByComboBox.Name = "TilPostnummerByComboBox";
            this.TilPostnummerByComboBox.Size = new System.Drawing.Size(180, 24);
            this.TilPostnummerByComboBox.SelectedIndexChanged += new System.EventHandler(this.TilPostnummerByComboBox_SelectedIndexChanged);
            // 
            // PostnummerInterval
            // 
            this.PostnummerInterval.Location = new System.Drawing.Point(300, 50);
            this.PostnummerInterval.Name = "PostnummerInterval";
            this.PostnummerInterval.Size = new System.Drawing.Size(220, 34);
            this.PostnummerInterval.Text = "Hent postnummer interval";
            this.PostnummerInterval.Click += new System.EventHandler(this.PostnummerInterval_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(400, 20);
            this.label2.Text = "Hent et forvalgt interval:";
            // 
            // kbhKButton
            // 
            this.kbhKButton.Location = new System.Drawing.Point(12, 48);
            this.kbhKButton.Name = "kbhKButton";
            this.kbhKButton.Size = new System.Drawing.Size(198, 26);
            this.kbhKButton.Text = "København K";
            this.kbhKButton.Click += new System.EventHandler(this.kbhKButton_Click);
            // 
            // kbhVButton
            // 
            this.kbhVButton.Location = new System.Drawing.Point(218, 48);
            this.kbhVButton.Name = "kbhVButton";
            this.kbhVButton.Size = new System.Drawing.Size(198, 26);
            this.kbhVButton.Text = "København V";
            this.kbhVButton.Click += new System.EventHandler(this.kbhVButton_Click_1);
            // 
            // frBergButton
            // 
            this.frBergButton.Location = new System.Drawing.Point(12, 78);
            this.frBergButton.Name = "frBergButton";
            this.frBergButton.Size = new System.Drawing.Size(198, 26);
            this.frBergButton.Text = "Frederiksberg";
            this.frBergButton.Click += new System.EventHandler(this.frBergButton_Click);
            // 
            // oevKbhButton
            // 
            this.oevKbhButton.Location = new System.Drawing.Point(218, 78);
            this.oevKbhButton.Name = "oevKbhButton";
            this.oevKbhButton.Size = new System.Drawing.Size(198, 26);
            this.oevKbhButton.Text = "Øvrige København";
            this.oevKbhButton.Click += new System.EventHandler(this.oevKbhButton_Click);
            // 
            // nordSjButton
            // 
            this.nordSjButton.Location = new System.Drawing.Point(12, 108);
            this.nordSjButton.Name = "nordSjButton";
            this.nordSjButton.Size = new System.Drawing.Size(198, 26);
            this.nordSjButton.Text = "Nordsjælland";
            this.nordSjButton.Click += new System.EventHandler(this.nordSjButton_Click);
            // 
            // bornholmButton
            // 
            this.bornholmButton.Location = new System.Drawing.Point(218, 108);
            this.bornholmButton.Name = "bornholmButton";
            this.bornholmButton.Size = new System.Drawing.Size(198, 26);
            this.bornholmButton.Text = "Bornholm";
            this.bornholmButton.Click += new System.EventHandler(this.bornholmButton_Click);
            // 
            // gronLandButton
            // 
            this.gronLandButton.Location = new System.Drawing.Point(12, 138);
            this.gronLandButton.Name = "gronLandButton";
            this.gronLandButton.Size = new System.Drawing.Size(198, 26);
            this.gronLandButton.Text = "Grønland";
            this.gronLandButton.Click += new System.EventHandler(this.gronLandButton_Click);
            // 
            // ovrSjButton
            // 
            this.ovrSjButton.Location = new System.Drawing.Point(218, 138);
            this.ovrSjButton.Name = "ovrSjButton";
            this.ovrSjButton.Size = new System.Drawing.Size(198, 26);
            this.ovrSjButton.Text = "Øvrige Sjælland";
            this.ovrSjButton.Click += new System.EventHandler(this.ovrSjButton_Click);
            // 
            // funButton
            // 
            this.funButton.Location = new System.Drawing.Point(12, 168);
            this.funButton.Name = "funButton";
            this.funButton.Size = new System.Drawing.Size(198, 26);
            this.funButton.Text = "Fyn";
            this.funButton.Click += new System.EventHandler(this.funButton_Click);
            // 
            // sydOgSoeButton
            // 
            this.sydOgSoeButton.Location = new System.Drawing.Point(218, 168);
            this.sydOgSoeButton.Name = "sydOgSoeButton";
            this.sydOgSoeButton.Size = new System.Drawing.Size(198, 26);
            this.sydOgSoeButton.Text = "Syd- og Sønderjylland";
            this.sydOgSoeButton.Click += new System.EventHandler(this.sydOgSoeButton_Click);
            // 
            // midtVestButton
            // 
            this.midtVestButton.Location = new System.Drawing.Point(12, 198);
            this.midtVestButton.Name = "midtVestButton";
            this.midtVestButton.Size = new System.Drawing.Size(198, 26);
            this.midtVestButton.Text = "Midt- og Vestjylland";
            this.midtVestButton.Click += new System.EventHandler(this.midtVestButton_Click);
            // 
            // oestJyllButton
            // 
            this.oestJyllButton.Location = new System.Drawing.Point(218, 198);
            this.oestJyllButton.Name = "oestJyllButton";
            this.oestJyllButton.Size = new System.Drawing.Size(198, 26);
            this.oestJyllButton.Text = "Østjylland";
            this.oestJyllButton.Click += new System.EventHandler(this.oestJyllButton_Click);
            // 
            // nordJyllButton
            // 
            this.nordJyllButton.Location = new System.Drawing.Point(12, 228);
            this.nordJyllButton.Name = "nordJyllButton";
            this.nordJyllButton.Size = new System.Drawing.Size(198, 26);
            this.nordJyllButton.Text = "Nordjylland";
            this.nordJyllButton.Click += new System.EventHandler(this.nordJyllButton_Click);
            // 
            // DatahubMainForm
            // 
            this.ClientSize = new System.Drawing.Size(1106, 782);
            this.Controls.Add(this.cvrLabel);
            this.Controls.Add(this.cvrTextBox);
            this.Controls.Add(this.virksomhedLabel);
            this.Controls.Add(this.virksomhedTextBox);
            this.Controls.Add(this.virksomhedButton);
            this.Controls.Add(this.VirksomhedVaelglabel);
            this.Controls.Add(this.virksomhedComboBox);
            this.Controls.Add(this.fraAarLabel);
            this.Controls.Add(this.fraAarTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tilAarTextBox);
            this.Controls.Add(this.HeleLandetButton);
            this.Controls.Add(this.BranchenumreGroupBox);
            this.Controls.Add(this.postnummerGroupBox);
            this.Controls.Add(this.PostnummerIntervalgroupBox);
            this.Controls.Add(this.valgfrieGroupBox);
            this.Name = "DatahubMainForm";
            this.Text = "Nøgletal for branche og område";
            this.BranchenumreGroupBox.ResumeLayout(false);
            this.postnummerGroupBox.ResumeLayout(false);
            this.PostnummerIntervalgroupBox.ResumeLayout(false);
            this.valgfrieGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
