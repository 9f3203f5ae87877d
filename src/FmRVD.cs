/*
 * Builds a list of recording reservations gathered from up to 25 tuners, works out how long each
 * reservation overlaps others on the same tuner, and shows only the overlapping ones in a grid
 * that can be exported as comma-separated text or printed as a screen capture. Its inputs are
 * files in the program folder: Files_Setting.txt (tuner paths, which tuners to include and each
 * tuner's service type), Ch_Name_and_ID.txt (service names), Story.txt (series episode data) and,
 * per tuner, a _Reserves.txt plus a .ini holding default margins. A timer polls the write times of
 * these files and, while AutoView is checked, rebuilds the list by clicking the hidden cmdListView
 * button. That button's handler re-reads the files, computes recording times, sums overlaps, sorts
 * and fills the grid. Counters such as iR, jR and the parse buffer InsR are fields reused as loop
 * variables across the steps of that rebuild, so their values carry from one step to the next.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace TTRec録画予約表作成ソフト
{
    /// <summary>
    /// Form holding the reservation table; its data arrays are 1-based with index 0 left unused, so
    /// loops run from 1 to a count such as ReserveGN or S, while grid rows and columns are 0-based
    /// and reached with index − 1.
    /// </summary>
    public class FmRVD
        : Form
    {
        /// <summary>
        /// Only builds the designer controls; settings and files are first read in FmRVD_Load and
        /// the first timer tick.
        /// </summary>
        public FmRVD()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Recording start per reservation row (1-based): broadcast start plus start delay minus
        /// start margin. It is replaced by an array of ReserveGN + 1 entries on each rebuild and
        /// sorted together with the rows of TSr.
        /// </summary>
        private DateTime[] StartRec = new DateTime[0];

        private Label[,] TSp;
        /// <summary>
        /// Reservation fields indexed [field, row]. Fields 1 to 15 come from the tab-separated
        /// _Reserves.txt line; 16 and 17 are then set to the effective start and end margins in
        /// seconds, 18 to the two-digit tuner number and 19 to the overlap text. Row ReserveGN + 1
        /// is scratch space for swaps while sorting.
        /// </summary>
        private string[,] TSr;
        /// <summary>
        /// Overlap total per row in the pre-sort order, summed over the other enabled reservations
        /// of the same tuner; it starts at zero each rebuild because the array is reallocated.
        /// </summary>
        private TimeSpan[] DuplicateTime;
        /// <summary>
        /// Characters of the field being collected while a line is split on commas or tabs.
        /// </summary>
        private string InsR = "";
        /// <summary>
        /// Field counter while splitting a line, later reused as a row or column loop index.
        /// </summary>
        private int iR = 0;
        /// <summary>
        /// Row counter: the last filled row of RvsId or TSr while parsing, then a loop index for
        /// sorting and filling the grid.
        /// </summary>
        private int jR = 0;
        /// <summary>
        /// Number of lines read from the current tuner's .ini.
        /// </summary>
        private int jINI = 0;
        /// <summary>
        /// Value of jR before the current tuner's reservations were read, so rows jRstart + 1 to jR
        /// belong to that tuner and the overlap loops stay within it.
        /// </summary>
        private int jRstart = 0;
        /// <summary>
        /// Number of reservation lines read from the current tuner's _Reserves.txt.
        /// </summary>
        private int jTS = 0;

        /// <summary>
        /// Total reservation rows of the current rebuild; it sizes the grid rows and the TSr,
        /// StartRec, EndRec and DuplicateTime arrays.
        /// </summary>
        private int ReserveGN = 0;
        /// <summary>
        /// Count of tuner path labels placed so far; its half picks the label row and its parity
        /// the column.
        /// </summary>
        private int TunerViewN = 0;
        /// <summary>
        /// Top of the lowest visible tuner path label; the grid is placed below it and the form
        /// height grows with it.
        /// </summary>
        private int LineDown = 0;

        /// <summary>
        /// Form height chosen from the row count, capped at 988, which is also the height in the
        /// form's MaximumSize.
        /// </summary>
        private int FormTateSize = 988;


        private string[,] Story;
        /// <summary>
        /// First day per Story line, set only for lines whose year, month and day pass the
        /// month-length check.
        /// </summary>
        private DateTime[] FirstDay;
        /// <summary>
        /// FirstDay plus the days taken by all episodes and breaks, or the sentinel DateTime(1, 1,
        /// 1, 1, 1, 1) when the total or the break count is empty; the grid shows that sentinel as
        /// a blank cell.
        /// </summary>
        private DateTime[] LastDay;
        /// <summary>
        /// Set to 1 when a Story line's year, month and day form a real date; reset to 0 before
        /// each line is checked.
        /// </summary>
        private int DayOK = 0;
        /// <summary>
        /// Start margin text from the most recent .ini that has the key; a reservation with -1 in
        /// field 8 takes this value, and a later .ini without the key leaves the previous tuner's
        /// value in place.
        /// </summary>
        private string StartMargin;
        /// <summary>
        /// End margin text from the most recent .ini that has the key; used for reservations with
        /// -1 in field 9 and kept across tuners in the same way as StartMargin.
        /// </summary>
        private string EndMargin;
        private int[] TAB;

        /// <summary>
        /// One label per tuner (0 to 24) holding that tuner's _Reserves.txt path; the rebuild reads
        /// files through this Text, so the labels carry data as well as display it.
        /// </summary>
        private Label[] LblTTRecPath;
        /// <summary>
        /// Checkboxes that are not added to the form; they only store, per tuner, whether it is
        /// included, as read from Files_Setting.txt or as forced by single-tuner mode.
        /// </summary>
        private CheckBox[] cbxTotalView;
        /// <summary>
        /// Service type per tuner from the last 25 lines of Files_Setting.txt; "DTT", "BS/CS110"
        /// and "Multi" choose the title, the colours and the T, S or M suffix in the Tuner column.
        /// </summary>
        private string[] TvService;

        // -- Files_Setting.txt の内容を格納する
        private string[] strTTRecPath;
        /// <summary>
        /// Per-tuner include flags read on each tick; only tuners flagged true have their
        /// reservation files watched.
        /// </summary>
        private bool[] bolTotalView;

        /// <summary>
        /// Last seen write time of Files_Setting.txt; being static, it is shared by every FmRVD
        /// instance.
        /// </summary>
        private static DateTime Files_SettingUpdateTime;
        /// <summary>
        /// Last seen write time of Story.txt, shared by every instance like the one above.
        /// </summary>
        private static DateTime StoryDataUpdateTime;

        /// <summary>
        /// Last seen write time of each tuner's _Reserves.txt, indexed by tuner number.
        /// </summary>
        private static DateTime[] ReserveDataUpdateTime;

        /// <summary>
        /// Moment of the last rebuild, shown in the window title and on the first line of an
        /// export.
        /// </summary>
        private static DateTime TableMakedTime;

        /// <summary>
        /// Screen capture made by PrintForm and drawn by PrintDocument1_PrintPage; it exists only
        /// for the duration of one PrintForm call.
        /// </summary>
        private Bitmap memoryImage;
        /// <summary>
        /// GDI raster operation passed to BitBlt for a plain source copy.
        /// </summary>
        private const int SRCCOPY = 0xCC0020; // SRCCOPY定数

        internal Label label16;
        private DataGridViewTextBoxColumn StoryNumberThisPerAll;
        private DataGridViewTextBoxColumn StoryNumberPer1week;
        private DataGridViewTextBoxColumn 休み数;
        private DataGridViewTextBoxColumn First;
        private DataGridViewTextBoxColumn Last;
        private DataGridViewTextBoxColumn 開始Margin;
        private DataGridViewTextBoxColumn EventName;
        private DataGridViewTextBoxColumn 終了Margin;
        private DataGridViewTextBoxColumn EndHaste;
        private DataGridViewTextBoxColumn Tuner;
        private DataGridViewTextBoxColumn duplication;
        private Label label50;
        /// <summary>
        /// Hidden button whose Click handler performs the rebuild; the timer triggers it with
        /// PerformClick.
        /// </summary>
        private Button cmdListView;
        /// <summary>
        /// When checked, file changes found by the timer trigger a rebuild; single-tuner mode
        /// unchecks and hides it.
        /// </summary>
        private CheckBox chkAutoView;
        private DataGridViewTextBoxColumn 開始遅れ;
        /// <summary>
        /// Polling timer; FmRVD_Load replaces the designer instance with one wired to
        /// tmrClock_Tick.
        /// </summary>
        private Timer tmrClock;
        private IContainer components = null;
        private DataGridViewTextBoxColumn Service;
        private Label lblStartMargin;
        /// <summary>
        /// Holds the program folder; the rebuild and the export build their file paths from its
        /// Text.
        /// </summary>
        private Label lblStartupPath;
        private Label lblReserveGN;
        private DataGridViewTextBoxColumn Length;
        /// <summary>
        /// Result grid with 18 columns; column 17 holds the overlap, and rows whose overlap is zero
        /// are hidden.
        /// </summary>
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn No;
        private DataGridViewTextBoxColumn Day;
        private DataGridViewTextBoxColumn Start;
        private DataGridViewTextBoxColumn End;
        internal Label label18;
        internal Button ButtonPrint;
        private Label lblEndMargin;
        internal Button Button2;
        internal Label Label31;
        private TextBox TextBoxExport;
        internal Button cmdClose;
        /// <summary>
        /// Contents of Reserves_TunerNo.txt; when this equals a tuner number from 0 to 24, with or
        /// without one leading 0, the list is limited to that tuner.
        /// </summary>
        internal Label LabelTunerNo;

        /// <summary>
        /// Lays out the toolbar controls, resets the change-tracking times and starts a timer whose
        /// first tick follows almost at once and, with AutoView checked, triggers the first build.
        /// </summary>
        private void FmRVD_Load(object sender, EventArgs e)
        {
            TableMakedTime = DateTime.Now;

            this.DesktopLocation = new System.Drawing.Point(0, 0);
            // The rebuild button stays hidden; it is made visible only for the moment the timer
            // clicks it.
            this.cmdListView.Visible = false;

            this.LabelTunerNo.Visible = false;

            this.lblStartupPath.Visible = true;
            this.lblReserveGN.Visible = false;
            this.lblStartMargin.Visible = false;
            this.lblEndMargin.Visible = false;

            this.chkAutoView.Location = new System.Drawing.Point(706, 2);
            this.chkAutoView.Size = new System.Drawing.Size(79, 16);
            this.chkAutoView.Visible = true;

            this.Label31.Location = new System.Drawing.Point(788, 5);
            this.Label31.Size = new System.Drawing.Size(66, 14);
            this.TextBoxExport.Location = new System.Drawing.Point(858, 0);
            this.TextBoxExport.Size = new System.Drawing.Size(140, 19);
            this.label18.Location = new System.Drawing.Point(1002, 5);
            this.label18.Size = new System.Drawing.Size(24, 11);
            this.Button2.Location = new System.Drawing.Point(1030, 0);
            this.Button2.Size = new System.Drawing.Size(52, 19);
            this.ButtonPrint.Location = new System.Drawing.Point(1086, 0);
            this.ButtonPrint.Size = new System.Drawing.Size(48, 19);
            this.cmdClose.Location = new System.Drawing.Point(1138, 0);
            this.cmdClose.Size = new System.Drawing.Size(48, 19);

            // Arrays cover tuners 0 to 24, matching the three 25-line blocks of Files_Setting.txt.
            strTTRecPath = new string[25];
            bolTotalView = new bool[25];
            ReserveDataUpdateTime = new DateTime[25];
            TvService = new string[25];
            // A time older than real file write times, so the first tick sees the existing files
            // as changed and builds the list.
            Files_SettingUpdateTime = DateTime.Parse("1601/01/01 0:00:00");
            StoryDataUpdateTime = DateTime.Parse("1601/01/01 0:00:00");
            for (int i = 0; i <= 24; i++)
                ReserveDataUpdateTime[i] = DateTime.Parse("1601/01/01 0:00:00");

            this.lblStartupPath.Text = Application.StartupPath;

            var TunerNoPath = this.lblStartupPath.Text + @"/Reserves_TunerNo.txt";
            // Read whole and untrimmed, so single-tuner mode starts only when the file text equals
            // a tuner number exactly; a missing file makes ReadAllText throw before the timer is
            // set up.
            this.LabelTunerNo.Text = File.ReadAllText(TunerNoPath, Encoding.GetEncoding("shift_jis"));

            // Created inside components, so disposing the form also disposes this timer.
            this.tmrClock = new Timer(this.components);
            // After the first rebuild, cmdListView_Click changes this to 60000 ms, so later checks
            // run once a minute.
            this.tmrClock.Interval = 1; // Files_Setting.txtの更新チェックのため１をセット
            this.tmrClock.Enabled = true;
            this.tmrClock.Tick += this.tmrClock_Tick;
        }


        /// <summary>
        /// Re-reads Files_Setting.txt on every tick and compares the write times of the settings
        /// file, Story.txt and each included tuner's _Reserves.txt with the times seen last; any
        /// difference triggers a rebuild while AutoView is checked. The stored times are updated
        /// even while AutoView is off, so a change made then does not cause a rebuild later, except
        /// that turning AutoView on resets the settings time.
        /// </summary>
        private void tmrClock_Tick(object sender, EventArgs e)
        {
            this.lblStartupPath.Text = Application.StartupPath;
            // Fresh arrays each tick, so tuners missing from a shorter settings file read as a
            // null path and false.
            strTTRecPath = new string[25];
            bolTotalView = new bool[25];

            // -- Files_Setting.txt の更新確認をする
            var blnFSU = false;
            var blnSDU = false;
            var blnUp = false;
            // GetLastWriteTime does not throw for a missing file, so a missing settings or story
            // file still yields a time to compare.
            if (File.GetLastWriteTime(Application.StartupPath + @"/Files_Setting.txt") !=
                Files_SettingUpdateTime)
            {
                blnFSU = true;
                Files_SettingUpdateTime = File.GetLastWriteTime(
                    Application.StartupPath + @"/Files_Setting.txt");
            }

            // Story.txt changes also trigger a rebuild, because episode numbers and first and last
            // days come from it.
            if (File.GetLastWriteTime(Application.StartupPath + @"/Story.txt") !=
                StoryDataUpdateTime)
            {
                blnSDU = true;
                StoryDataUpdateTime = File.GetLastWriteTime(
                    Application.StartupPath + @"/Story.txt");
            }


            // -- Files_Setting.txt の読み込みをする
            string MyPathS = Application.StartupPath + @"/Files_Setting.txt";
            // Same layout as in cmdListView_Click: the first 25 lines are tuner paths with .tvtp
            // turned into _Reserves.txt, the next 25 are flags for bool.Parse, which throws on
            // text other than True or False, and the last 25 are service types; anything after 75
            // lines is ignored.
            if (File.Exists(MyPathS))
            {
                //ストリーム
                var CheckSr =
                    new StreamReader(MyPathS, Encoding.GetEncoding("shift_jis"));

                //ファイル最終までループで繰り返して取込む
                int sCNT = 0;
                while (CheckSr.Peek() >= 0 & sCNT <= 74)
                {
                    if (sCNT <= 24)
                        strTTRecPath[sCNT] =
                            CheckSr.ReadLine().Replace(".tvtp", "_Reserves.txt");
                    if (25 <= sCNT & sCNT <= 49)
                        bolTotalView[sCNT - 25] = bool.Parse(CheckSr.ReadLine());
                    if (50 <= sCNT & sCNT <= 74)
                        TvService[sCNT - 50] = CheckSr.ReadLine();
                    ++sCNT;
                }

                //閉じる
                CheckSr.Close();
            }

            // Only tuners that are both included and have an existing reservation file are
            // checked, and their stored time changes only here.
            for (int i = 0; i <= 24; i++)
            {
                if (File.Exists(strTTRecPath[i]) & bolTotalView[i])
                {
                    if (File.GetLastWriteTime(strTTRecPath[i]) !=
                        ReserveDataUpdateTime[i])
                    {
                        ReserveDataUpdateTime[i] =
                            File.GetLastWriteTime(strTTRecPath[i]);
                        if (bolTotalView[i])
                        {
                            blnUp = true;
                        }
                    }
                }
            }

            // PerformClick raises Click only for a button that can be selected, so the hidden
            // button is shown for the call and hidden again afterwards.
            if ((blnFSU | blnSDU | blnUp) & this.chkAutoView.Checked)
            {
                this.cmdListView.Visible = true;
                this.cmdListView.PerformClick();
                this.cmdListView.Visible = false;
            }
        }
        /// <summary>
        /// Stops, unhooks and disposes the timer before closing, so no tick runs against a closing
        /// form.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.tmrClock.Enabled = false;
            this.tmrClock.Tick -= this.tmrClock_Tick;
            this.tmrClock.Dispose();
            this.Close();
        }

        /// <summary>
        /// Rebuilds the whole list: reads the settings, channel and story files, parses each
        /// included tuner's .ini and _Reserves.txt into TSr, computes recording start and end, sums
        /// overlaps per tuner, sorts by start, fills and colours the grid and hides rows without
        /// overlap. Each step reuses the shared fields iR, jR and InsR, so the steps must keep this
        /// order. A missing settings, channel or story file, or a malformed number or time, makes a
        /// StreamReader, Parse or ParseExact call throw and ends the rebuild.
        /// </summary>
        private void cmdListView_Click(object sender, EventArgs e)
        {
            TableMakedTime = DateTime.Now;
            this.Size = new System.Drawing.Size(1216, 988); // データグリッドが大きくならないように最小のサイズにしてから、表示を開始することにする
            this.AutoScroll = false;

            this.lblStartupPath.Text = Application.StartupPath;

            // From here on the timer polls once a minute instead of its 1 ms start.
            this.tmrClock.Enabled = true;
            this.tmrClock.Interval = 60000;


            // A new set of 25 labels is added to Controls on every rebuild, in place of the
            // earlier set.
            if (LblTTRecPath != null) foreach (Label old in LblTTRecPath) old.Dispose();
            // Labels are shown or hidden per rebuild; the checkboxes are plain state holders.
            LblTTRecPath = new Label[25];
            cbxTotalView = new CheckBox[25];
            // TvService is refilled below from the settings file.
            TvService = new string[25];

            for (int i = 0; i <= 24; i++)
            {
                // 各チューナーの_Reserves.txtのパスを表示するLabel
                LblTTRecPath[i] = new Label();
                LblTTRecPath[i].Visible = false;
                LblTTRecPath[i].BackColor = Color.LavenderBlush;
                LblTTRecPath[i].AutoSize = false;
                LblTTRecPath[i].Font = new Font("MS UI Gothic", 8.0f);
                LblTTRecPath[i].Size = new Size(606, 12);
                LblTTRecPath[i].TabStop = false;

                cbxTotalView[i] = new CheckBox();
                LblTTRecPath[i].Name = @"LblTTRecPath " + i;
                this.Controls.Add(LblTTRecPath[i]);
            }


            // "Files_Setting.txt"の内容から読み込む
            var FilePath = lblStartupPath.Text + @"/Files_Setting.txt";
            // A missing Files_Setting.txt makes this StreamReader throw and ends the rebuild.
            StreamReader Sr1 =
                    new StreamReader(FilePath, Encoding.GetEncoding("shift_jis"));
            int CNT = 0;
            // The first 25 lines give paths, the next 25 include flags and the last 25 service
            // types; the loop stops after 75 lines or at the end of the file.
            while (Sr1.Peek() >= 0 & CNT <= 74)
            {
                if (CNT <= 24)
                {
                    LblTTRecPath[CNT].Text = Sr1.ReadLine();

                    // *.tvtpのパスを_Reserves.txtのパスに変更する
                    LblTTRecPath[CNT].Text =
                        LblTTRecPath[CNT].Text.Replace(".tvtp", "_Reserves.txt");
                }

                if (25 <= CNT & CNT <= 49)
                    cbxTotalView[CNT - 25].Checked = bool.Parse(Sr1.ReadLine());
                if (50 <= CNT & CNT <= 74)
                    TvService[CNT - 50] = Sr1.ReadLine();
                ++CNT;
            }

            //閉じる
            Sr1.Close();

            // Ch_Name_and_ID.txt を取得する
            string Chfilename =
                    lblStartupPath.Text + @"/Ch_Name_and_ID.txt";
            //ストリーム
            var Srch =
                new StreamReader(Chfilename, Encoding.GetEncoding("shift_jis"));
            string StrCh = "";

            // ファイルの行数を取得する
            int ChCNT = 0;
            // The first pass only counts lines so RvsId can be sized; the file is then opened
            // again for the real parse.
            while (Srch.Peek() >= 0)
            {
                StrCh = Srch.ReadLine();
                ++ChCNT;
            }

            //閉じる
            Srch.Close();

            string[,] RvsId = new string[8, ChCNT + 1];

            // もう一度開き直す
            jR = 0;
            var SrCh =
                new StreamReader(Chfilename, Encoding.GetEncoding("shift_jis"));
            string StrC = "";
            while (SrCh.Peek() >= 0)
            {
                StrC = SrCh.ReadLine();

                jR = jR + 1;
                iR = 0;
                InsR = "";

                // Splits on commas without quoting: a comma ends the current field and so does the
                // last character, so "a,b" gives field 1 = a and field 2 = b, while a trailing
                // comma adds no empty field and an empty line leaves its row null.
                for (int kx = 0; kx <= StrC.Length - 1; ++kx)
                {
                    // カンマ区切りで項目を取得する
                    if (Convert.ToChar(StrC.Substring(kx, 1)) == ',')
                    {
                        iR = iR + 1;
                        RvsId[iR, jR] = InsR.ToString();
                        InsR = "";
                    }
                    else
                    {
                        InsR = InsR + StrC.Substring(kx, 1);

                        if (kx == StrC.Length - 1)
                        {
                            iR = iR + 1;
                            RvsId[iR, jR] = InsR.ToString();
                            InsR = "";
                        }
                    }
                }
            }

            //閉じる
            SrCh.Close();


            // Titles carry the rebuild time; single-tuner mode below may replace them.
            if (this.chkAutoView.Checked == true)
                this.Text = "D Autolist of TTRec's Recording reservation Duplicate" +
                            TableMakedTime.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");

            if (this.chkAutoView.Checked == false)
                this.Text = "D List of TTRec's Recording reservation Duplicate" +
                            TableMakedTime.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");

            // Default text colour for the list of all included tuners.
            this.ForeColor = Color.Black;

            for (int i = 0; i <= 24; i++)
            {
                // Single-tuner mode: the text from Reserves_TunerNo.txt must equal i or i with a
                // leading 0, for example "3" or "03" for tuner 3.
                if (this.LabelTunerNo.Text == "0" + i.ToString() |
                    this.LabelTunerNo.Text == i.ToString())
                {
                    // Setting Checked to false raises chkAutoView_CheckedChanged when it was true,
                    // and AutoView stays off because the checkbox is hidden.
                    this.chkAutoView.Checked = false;
                    this.chkAutoView.Visible = false;
                    if (TvService[i] == "DTT")
                        this.Text = "[Tuner" + this.LabelTunerNo.Text +
                                    " digital terrestrial television List of TTRec's Recording reservation 1" +
                                    DateTime.Now.ToString(
                                        "  yyyy年MM月dd日(dddd)tthh時mm分作成");
                    if (TvService[i] == "BS/CS110")
                        this.Text = "[Tuner" + this.LabelTunerNo.Text + " " + TvService[i] +
                                    " List of TTRec's Recording reservation 1" +
                                    DateTime.Now.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");
                    // Include only this tuner, overriding the flags read from Files_Setting.txt.
                    for (int j = 0; j <= 24; j++)
                        this.cbxTotalView[j].Checked = false;
                    this.cbxTotalView[i].Checked = true;
                    // Form text colour by service type; other types keep the black set above.
                    switch (TvService[i])
                    {
                        case "DTT":
                        {
                            this.ForeColor = Color.DarkRed;
                            break;
                        }

                        case "BS/CS110":
                        {
                            this.ForeColor = Color.Navy;
                            break;
                        }

                        case "Multi":
                        {
                            this.ForeColor = Color.DarkGreen;
                            break;
                        }
                    }
                }
            }

            TunerViewN = 0;
            LineDown = 0;
            // Shown labels fill two columns 606 px wide and rows 11 px apart from top 25; the
            // fifth included tuner (TunerViewN 4) lands at top 47, left 1.
            for (int i = 0; i <= 24; i++)
            {
                // チェックされているチューナーのパスを表示させる
                if (cbxTotalView[i].Checked == true)
                {
                    LblTTRecPath[i].Visible = true;
                    LblTTRecPath[i].Top = 25 + (11 * (TunerViewN / 2));
                    if (LblTTRecPath[i].Top > LineDown)
                        LineDown = LblTTRecPath[i].Top;
                    LblTTRecPath[i].Left = (606 * (TunerViewN % 2)) + 1; // 606 = Label1.Width
                    ++TunerViewN;
                }
                else
                {
                    LblTTRecPath[i].Visible = false;
                }
            }


            // Story has room for 150 lines; lines beyond 150 are read but not stored.
            Story = new string[21, 151];
            FirstDay = new DateTime[151];
            LastDay = new DateTime[151];
            int S = 0;
            var storyFileP = lblStartupPath.Text + @"/Story.txt";
            var storyDecode = Encoding.GetEncoding("shift_jis");
            var storySr = new StreamReader(storyFileP, storyDecode);
            string StrSt = "";
            int StoryCNT = 0;
            int FieldCNT = 0;
            string insST = "";
            while (storySr.Peek() >= 0)
            {
                StrSt = storySr.ReadLine();
                ++StoryCNT;


                // -- 150行だけをStory配列に取込む
                if (StoryCNT <= 150)
                {
                    insST = "";
                    FieldCNT = 0;
                    // Splits the line on commas into Story[1..]; a field ends at a comma or at the
                    // last character. A line that stops after field 12 to 18 gets defaults for the
                    // missing fields: 13 to 15 empty, 16 to 18 "False" and 19 "1".
                    for (int lx = 0; lx <= StrSt.Length - 1; ++lx)
                    {
                        // 行末がカンマの場合
                        if (StrSt.Substring(lx, 1) == "," & lx == StrSt.Length - 1)
                        {
                            // A trailing comma stores the field before it and sets the field after
                            // it to empty, so "x,y," gives 1 = x, 2 = y and 3 = "".
                            FieldCNT = FieldCNT + 1;

                            // -- 19列目が空欄なら1に置き換える
                            if (FieldCNT == 19 & string.IsNullOrEmpty(insST.ToString()))
                                //2017/7/27２回目以降に放送される場合があるのでInterに1を代入するように修正
                                insST = "1";

                            Story[FieldCNT, StoryCNT] = insST;
                            insST = "";

                            Story[FieldCNT + 1, StoryCNT] = "";
                            if (FieldCNT == 18)
                                insST = "1"; //2017/7/27２回目以降に放送される場合があるのでInterに1を代入するように修正


                            // -- 12列目以降が無い場合は既定値で埋める
                            if (FieldCNT == 12)
                            {
                                Story[13, StoryCNT] = "";
                                Story[14, StoryCNT] = "";
                                Story[15, StoryCNT] = "";
                                Story[16, StoryCNT] = "False";
                                Story[17, StoryCNT] = "False";
                                Story[18, StoryCNT] = "False";
                                Story[19, StoryCNT] = "1"; //2017/7/27２回目以降に放送される場合があるのでInterに1を代入するように修正
                            }

                            if (FieldCNT == 13)
                            {
                                Story[14, StoryCNT] = "";
                                Story[15, StoryCNT] = "";
                                Story[16, StoryCNT] = "False";
                                Story[17, StoryCNT] = "False";
                                Story[18, StoryCNT] = "False";
                                Story[19, StoryCNT] = "1"; //2017/7/27２回目以降に放送される場合があるのでInterに1を代入するように修正
                            }

                            if (FieldCNT == 14)
                            {
                                Story[15, StoryCNT] = "";
                                Story[16, StoryCNT] = "False";
                                Story[17, StoryCNT] = "False";
                                Story[18, StoryCNT] = "False";
                                Story[19, StoryCNT] = "1"; //2017/7/27２回目以降に放送される場合があるのでInterに1を代入するように修正
                            }

                            if (FieldCNT == 15)
                            {
                                Story[16, StoryCNT] = "False";
                                Story[17, StoryCNT] = "False";
                                Story[18, StoryCNT] = "False";
                                Story[19, StoryCNT] = "1"; //2017/7/27２回目以降に放送される場合があるのでInterに1を代入するように修正
                            }

                            if (FieldCNT == 16)
                            {
                                Story[17, StoryCNT] = "False";
                                Story[18, StoryCNT] = "False";
                                Story[19, StoryCNT] = "1"; //2017/7/27２回目以降に放送される場合があるのでInterに1を代入するように修正
                            }

                            if (FieldCNT == 17)
                            {
                                Story[18, StoryCNT] = "False";
                                Story[19, StoryCNT] = "1"; //2017/7/27２回目以降に放送される場合があるのでInterに1を代入するように修正
                            }

                            if (FieldCNT == 18)
                                Story[19, StoryCNT] =
                                    "1"; //2017/7/27２回目以降に放送される場合があるのでInterに1を代入するように修正
                        }
                        else if (StrSt.Substring(lx, 1) == ",")
                        {
                            FieldCNT = FieldCNT + 1;

                            // 19列目が空欄なら1に置き換える
                            if (FieldCNT == 19 & string.IsNullOrEmpty(insST.ToString()))
                                //2017/7/27２回目以降に放送される場合があるのでInterに1を代入するように修正
                                insST = "1";

                            Story[FieldCNT, StoryCNT] = insST;
                            insST = "";
                        }
                        else if (lx == StrSt.Length - 1)
                        {
                            // The last character belongs to the field, so it is appended before
                            // the field is stored; the defaults that follow match the
                            // trailing-comma branch.
                            insST = insST + StrSt.Substring(lx, 1);

                            FieldCNT = FieldCNT + 1;

                            // -- 19列目が空欄なら1に置き換える
                            if (FieldCNT == 19 & string.IsNullOrEmpty(insST.ToString()))
                                //2017/7/27２回目以降に放送される場合があるのでInterに1を代入するように修正
                                insST = "1";

                            Story[FieldCNT, StoryCNT] = insST;
                            insST = "";

                            // 12列目以降が無い場合は既定値で埋める
                            if (FieldCNT == 12)
                            {
                                Story[13, StoryCNT] = "";
                                Story[14, StoryCNT] = "";
                                Story[15, StoryCNT] = "";
                                Story[16, StoryCNT] = "False";
                                Story[17, StoryCNT] = "False";
                                Story[18, StoryCNT] = "False";
                                Story[19, StoryCNT] = "1"; //2017/7/27２回目以降に放送される場合があるのでInterに1を代入するように修正
                            }

                            if (FieldCNT == 13)
                            {
                                Story[14, StoryCNT] = "";
                                Story[15, StoryCNT] = "";
                                Story[16, StoryCNT] = "False";
                                Story[17, StoryCNT] = "False";
                                Story[18, StoryCNT] = "False";
                                Story[19, StoryCNT] = "1"; //2017/7/27２回目以降に放送される場合があるのでInterに1を代入するように修正
                            }

                            if (FieldCNT == 14)
                            {
                                Story[15, StoryCNT] = "";
                                Story[16, StoryCNT] = "False";
                                Story[17, StoryCNT] = "False";
                                Story[18, StoryCNT] = "False";
                                Story[19, StoryCNT] = "1"; //2017/7/27２回目以降に放送される場合があるのでInterに1を代入するように修正
                            }

                            if (FieldCNT == 15)
                            {
                                Story[16, StoryCNT] = "False";
                                Story[17, StoryCNT] = "False";
                                Story[18, StoryCNT] = "False";
                                Story[19, StoryCNT] = "1"; //2017/7/27２回目以降に放送される場合があるのでInterに1を代入するように修正
                            }

                            if (FieldCNT == 16)
                            {
                                Story[17, StoryCNT] = "False";
                                Story[18, StoryCNT] = "False";
                                Story[19, StoryCNT] = "1"; //2017/7/27２回目以降に放送される場合があるのでInterに1を代入するように修正
                            }

                            if (FieldCNT == 17)
                            {
                                Story[18, StoryCNT] = "False";
                                Story[19, StoryCNT] = "1"; //2017/7/27２回目以降に放送される場合があるのでInterに1を代入するように修正
                            }

                            if (FieldCNT == 18)
                                Story[19, StoryCNT] =
                                    "1"; //2017/7/27２回目以降に放送される場合があるのでInterに1を代入するように修正
                        }
                        else
                        {
                            // カンマとカンマに挟まれた文字を回収する
                            insST = insST + StrSt.Substring(lx, 1);
                        }
                    }
                }
            }

            //閉じる
            storySr.Close();
            
            
            // Finds S, the last stored line with a non-empty title; setting Ri to 1 ends the loop
            // at the first hit from the bottom, and S stays 0 when every title is empty, which
            // skips every later Story loop.
            for (int Ri = 150; Ri >= 1; Ri -= 1)
            {
                if (!string.IsNullOrEmpty(Story[1, Ri]))
                {
                    S = (Ri);
                    Ri = 1;
                }
            }

            for (int Ri = 1; Ri <= S; Ri += 1)
            {
                // Only an empty field 19 becomes "1"; a line shorter than 12 fields got no
                // defaults and keeps null there.
                if (Story[19, Ri] == "")
                {
                    Story[19, Ri] = "1";
                }
            }

            // 全角英数字を半角にし、数値項目からは数字と"-"以外の文字を取り除く
            for (int Ri = 1; Ri <= 19; Ri += 1)
            {
                for (int tx = 1; tx <= S; tx += 1)
                {
                    if (Story[Ri, tx] != "")
                    {
                        if (Story[Ri, tx] != null)
                        {
                            Story[Ri, tx] = abc123ToHankaku((Story[Ri, tx]));
                            // Numeric fields are 2 to 8 and 19. Each of the four passes finds the
                            // first character that is not a digit or "-", removes every occurrence
                            // of it with Replace and ends that pass, so up to four distinct
                            // characters go: "第3話" loses "第" in the first pass and "話" in the
                            // second, leaving "3".
                            if (Ri == 2 | Ri == 3 | Ri == 4 | Ri == 5 | Ri == 6 | Ri == 7 | Ri == 8 | Ri == 19)
                            {
                                if (Story[Ri, tx] != "")
                                    for (int kx = 0; kx <= Story[Ri, tx].Length - 1; kx += 1)
                                        if (Story[Ri, tx].Substring(kx, 1) != "0")
                                        {
                                            if (Story[Ri, tx].Substring(kx, 1) != "1" &
                                                Story[Ri, tx].Substring(kx, 1) != "2" &
                                                Story[Ri, tx].Substring(kx, 1) != "3" &
                                                Story[Ri, tx].Substring(kx, 1) != "4" &
                                                Story[Ri, tx].Substring(kx, 1) != "5" &
                                                Story[Ri, tx].Substring(kx, 1) != "6" &
                                                Story[Ri, tx].Substring(kx, 1) != "7" &
                                                Story[Ri, tx].Substring(kx, 1) != "8" &
                                                Story[Ri, tx].Substring(kx, 1) != "9" &
                                                Story[Ri, tx].Substring(kx, 1) != "-")
                                            {
                                                Story[Ri, tx] = Story[Ri, tx].Replace(
                                                    Story[Ri, tx].Substring(kx, 1), "");
                                                kx = Story[Ri, tx].Length - 1;
                                            }
                                        }

                                if (Story[Ri, tx] != "")
                                    for (int kx = 0; kx <= Story[Ri, tx].Length - 1; kx += 1)
                                        if (Story[Ri, tx].Substring(kx, 1) != "0")
                                        {
                                            if (Story[Ri, tx].Substring(kx, 1) != "1" &
                                                Story[Ri, tx].Substring(kx, 1) != "2" &
                                                Story[Ri, tx].Substring(kx, 1) != "3" &
                                                Story[Ri, tx].Substring(kx, 1) != "4" &
                                                Story[Ri, tx].Substring(kx, 1) != "5" &
                                                Story[Ri, tx].Substring(kx, 1) != "6" &
                                                Story[Ri, tx].Substring(kx, 1) != "7" &
                                                Story[Ri, tx].Substring(kx, 1) != "8" &
                                                Story[Ri, tx].Substring(kx, 1) != "9" &
                                                Story[Ri, tx].Substring(kx, 1) != "-")
                                            {
                                                Story[Ri, tx] = Story[Ri, tx].Replace(
                                                    Story[Ri, tx].Substring(kx, 1), "");
                                                kx = Story[Ri, tx].Length - 1;
                                            }
                                        }

                                if (Story[Ri, tx] != "")
                                    for (int kx = 0; kx <= Story[Ri, tx].Length - 1; kx += 1)
                                        if (Story[Ri, tx].Substring(kx, 1) != "0")
                                        {
                                            if (Story[Ri, tx].Substring(kx, 1) != "1" &
                                                Story[Ri, tx].Substring(kx, 1) != "2" &
                                                Story[Ri, tx].Substring(kx, 1) != "3" &
                                                Story[Ri, tx].Substring(kx, 1) != "4" &
                                                Story[Ri, tx].Substring(kx, 1) != "5" &
                                                Story[Ri, tx].Substring(kx, 1) != "6" &
                                                Story[Ri, tx].Substring(kx, 1) != "7" &
                                                Story[Ri, tx].Substring(kx, 1) != "8" &
                                                Story[Ri, tx].Substring(kx, 1) != "9" &
                                                Story[Ri, tx].Substring(kx, 1) != "-")
                                            {
                                                Story[Ri, tx] = Story[Ri, tx].Replace(
                                                    Story[Ri, tx].Substring(kx, 1), "");
                                                kx = Story[Ri, tx].Length - 1;
                                            }
                                        }

                                if (Story[Ri, tx] != "")
                                    for (int kx = 0; kx <= Story[Ri, tx].Length - 1; kx += 1)
                                        if (Story[Ri, tx].Substring(kx, 1) != "0")
                                        {
                                            if (Story[Ri, tx].Substring(kx, 1) != "1" &
                                                Story[Ri, tx].Substring(kx, 1) != "2" &
                                                Story[Ri, tx].Substring(kx, 1) != "3" &
                                                Story[Ri, tx].Substring(kx, 1) != "4" &
                                                Story[Ri, tx].Substring(kx, 1) != "5" &
                                                Story[Ri, tx].Substring(kx, 1) != "6" &
                                                Story[Ri, tx].Substring(kx, 1) != "7" &
                                                Story[Ri, tx].Substring(kx, 1) != "8" &
                                                Story[Ri, tx].Substring(kx, 1) != "9" &
                                                Story[Ri, tx].Substring(kx, 1) != "-")
                                            {
                                                Story[Ri, tx] = Story[Ri, tx].Replace(
                                                    Story[Ri, tx].Substring(kx, 1), "");
                                                kx = Story[Ri, tx].Length - 1;
                                            }
                                        }
                            }
                        }
                    }
                }
            }


            // Checks each stored line's date and sets FirstDay and LastDay only when it is valid;
            // fields 4 to 6 and 8 must be non-empty and field 7 non-null before anything is
            // parsed.
            for (int Ri = 1; Ri <= S; Ri = Ri + 1)
            {
                DayOK = 0;

                if (Story[4, Ri] != null & Story[4, Ri] != "")
                    if (Story[5, Ri] != null & Story[5, Ri] != "")
                        if (Story[6, Ri] != null & Story[6, Ri] != "")
                            if (Story[7, Ri] != null)
                                    if (Story[8, Ri] != null & Story[8, Ri] != "")
                                    {
                                        // Tests day 28, 29, 30 and 31 in turn and stops at the
                                        // first whose next day falls in another month, which gives
                                        // the month's length; each tested day exists because the
                                        // test before found that the month runs past it. For
                                        // February of a non-leap year the test stops at 28, so day
                                        // 29 is rejected.
                                        if (int.Parse(Story[4, Ri]) >= 1 &
                                            int.Parse(Story[4, Ri]) <= 9999 &
                                            int.Parse(Story[5, Ri]) >= 1 &
                                            int.Parse(Story[5, Ri]) <= 12)
                                        {
                                            //28日までの月
                                            if (new DateTime(int.Parse(Story[4, Ri]),
                                                    int.Parse(Story[5, Ri]), 28, 0, 0,
                                                    0).Month !=
                                                new DateTime(int.Parse(Story[4, Ri]),
                                                    int.Parse(Story[5, Ri]), 28, 0, 0,
                                                    0).AddDays(1).Month)
                                            {
                                                if (int.Parse(Story[6, Ri]) >= 1 &
                                                    int.Parse(Story[6, Ri]) <= 28)
                                                    DayOK = 1;
                                            }
                                            //29日までの月
                                            else if (new DateTime(int.Parse(Story[4,
                                                        Ri]), int.Parse(Story[5, Ri]),
                                                        29, 0, 0, 0).Month !=
                                                new DateTime(int.Parse(Story[4, Ri]),
                                                    int.Parse(Story[5, Ri]), 29, 0, 0,
                                                    0).AddDays(1).Month)
                                            {
                                                if (int.Parse(Story[6, Ri]) >= 1 &
                                                    int.Parse(Story[6, Ri]) <= 29)
                                                    DayOK = 1;
                                            }
                                            //30日までの月
                                            else if (new DateTime(int.Parse(Story[4,
                                                        Ri]), int.Parse(Story[5, Ri]),
                                                        30, 0, 0, 0).Month !=
                                                new DateTime(int.Parse(Story[4, Ri]),
                                                    int.Parse(Story[5, Ri]), 30, 0, 0,
                                                    0).AddDays(1).Month)
                                            {
                                                if (int.Parse(Story[6, Ri]) >= 1 &
                                                    int.Parse(Story[6, Ri]) <= 30)
                                                    DayOK = 1;
                                            }
                                            //31日まで存在する月
                                            else if (new DateTime(int.Parse(Story[4,
                                                        Ri]), int.Parse(Story[5, Ri]),
                                                        31, 0, 0, 0).Month !=
                                                new DateTime(int.Parse(Story[4, Ri]),
                                                    int.Parse(Story[5, Ri]), 31, 0, 0,
                                                    0).AddDays(1).Month)
                                            {
                                                if (int.Parse(Story[6, Ri]) >= 1 &
                                                    int.Parse(Story[6, Ri]) <= 31)
                                                    DayOK = 1;
                                            }
                                        }
                                    }

                if (DayOK == 1)
                {
                    FirstDay[Ri] = new DateTime(int.Parse(Story[4, Ri]),
                        int.Parse(Story[5, Ri]), int.Parse(Story[6, Ri]));
                    // LastDay = FirstDay + (7 / episodes per week) × (total − 1 + breaks) days: 12
                    // episodes and 1 break once a week give 7 × 12 = 84 days after the first day,
                    // and twice a week 42.
                    if (Story[2, Ri] != "" & Story[2, Ri] != null & Story[3, Ri] != "" &
                        Story[3, Ri] != null)
                        LastDay[Ri] = FirstDay[Ri].AddDays(7.0 / int.Parse(Story[19, Ri]) *
                                                           (int.Parse(Story[2, Ri]) - 1 +
                                                            int.Parse(Story[3, Ri])));
                    else
                        LastDay[Ri] = new DateTime(1, 1, 1, 1, 1, 1);
                }
            }


            ReserveGN = 0;
            for (int i = 0; i <= 24; i++)
            {
                // The .ini path is the reservation path with its last 13 characters, the length of
                // "_Reserves.txt", replaced by ".ini", so a tuner listed as X.tvtp reads
                // X_Reserves.txt and X.ini.
                if (cbxTotalView[i].Checked == true &&
                    File.Exists(LblTTRecPath[i].Text) &&
                    File.Exists(LblTTRecPath[i].Text.Substring(0,
                        LblTTRecPath[i].Text.Length - 13) + ".ini"))
                {
                    var Str =
                        File.ReadAllLines(LblTTRecPath[i].Text,
                            Encoding.GetEncoding("shift_jis"));
                    // The row count is the number of lines across all checked tuners' files that
                    // are read below, where a tuner with no .ini is not read.
                    ReserveGN = ReserveGN + Str.Length; //行数を数える
                }
            }

            // lblReserveGN is hidden; it only records the count.
            this.lblReserveGN.Text = ReserveGN.ToString();
            // The grid is rebuilt with one blank row per reservation, including rows that are
            // hidden later.
            this.dataGridView1.ColumnCount = 18;
            this.dataGridView1.RowTemplate.Height = 18;
            this.dataGridView1.Rows.Clear(); //前回の行を消す
            for (int lx = 1; lx <= ReserveGN; lx = lx + 1)
                dataGridView1.Rows.Add(new object[]
                {
                    "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
                    ""
                });
            // Sized ReserveGN + 2 so that row ReserveGN + 1 can serve as the swap buffer while
            // sorting.
            TSr = new string[20, ReserveGN + 2];
            DuplicateTime = new TimeSpan[ReserveGN + 2];
            StartRec = new DateTime[ReserveGN + 1];
            var EndRec = new DateTime[ReserveGN + 1];
            DateTime YobiP;
            TAB = new int[16];
            InsR = "";
            jR = 0;
            jINI = 0;
            // Per included tuner with a .ini: read its margins, append its reservations to TSr
            // from row jR + 1, then sum overlaps among just those rows.
            for (int i = 0; i <= 24; i++)
            {
                //.iniからマージンを抜きだす
                if (cbxTotalView[i].Checked == true &&
                    File.Exists(LblTTRecPath[i].Text.Substring(0,
                        LblTTRecPath[i].Text.Length - 13) + ".ini"))
                {
                    var iniSr = new StreamReader(
                        LblTTRecPath[i].Text.Substring(0, LblTTRecPath[i].Text.Length - 13) +
                        ".ini", Encoding.GetEncoding("shift_jis"));
                    string iniRee = "";
                    jINI = 0;
                    jRstart = jR;
                    //ファイルの最終行まで、ファイルを1行ずつ読み込む
                    while (iniSr.Peek() >= 0)
                    {
                        iniRee = iniSr.ReadLine();
                        ++jINI;
                        // Keys match only at the start of a line; "StartMargin=30" gives "30", the
                        // text after the key and one separator character.
                        if (iniRee.Length >= 12)
                            if (iniRee.Substring(0, 11) == "StartMargin")
                            {
                                StartMargin = iniRee.Substring(11 + 1, iniRee.Length - (11 + 1));
                                this.lblStartMargin.Text = this.StartMargin;
                            }

                        if (iniRee.Length >= 10)
                            if (iniRee.Substring(0, 9) == "EndMargin")
                            {
                                EndMargin = iniRee.Substring(9 + 1, iniRee.Length - (9 + 1));
                                this.lblEndMargin.Text = this.EndMargin;
                            }
                    }

                    //閉じる
                    iniSr.Close();

                    //_Reserves.txtから予約を抜きだす
                    jTS = 0;
                    if (File.Exists(LblTTRecPath[i].Text))
                    {
                        //ストリーム
                        using var TSSr = new StreamReader(LblTTRecPath[i].Text,
                            Encoding.GetEncoding("shift_jis"));
                        string TSr1 = "";

                        //ファイルの最終行まで、ファイルを1行ずつ読み込む
                        while (TSSr.Peek() >= 0)
                        {
                            TSr1 = TSSr.ReadLine();
                            // jR keeps counting across tuners, so before sorting each tuner's rows
                            // follow the previous tuner's rows in TSr.
                            ++jR;

                            ++jTS;

                            // -- タブ区切りで項目を取得する
                            InsR = "";
                            iR = 0;
                            // Tab-separated split with the same rules as the channel table; the
                            // fields go to TSr[1..] for row jR.
                            for (int kx = 0; kx <= TSr1.Length - 1; ++kx)
                            {
                                if (Convert.ToChar(TSr1.Substring(kx, 1)) == '\t')
                                {
                                    ++iR;
                                    TSr[iR, jR] = InsR.ToString();
                                    InsR = "";
                                }
                                else
                                {
                                    InsR += TSr1.Substring(kx, 1);

                                    if (kx == TSr1.Length - 1)
                                    {
                                        ++iR;
                                        TSr[iR, jR] = InsR.ToString();
                                        InsR = "";
                                    }
                                }
                            }

                            // 開始マージン ("-1"は.iniの既定値)
                            if (TSr[8, jR] == "-1")
                                TSr[16, jR] = StartMargin;
                            else
                                TSr[16, jR] = TSr[8, jR];
                            // 終了マージン ("-1"は.iniの既定値)
                            if (TSr[9, jR] == "-1")
                                TSr[17, jR] = EndMargin;
                            else
                                TSr[17, jR] = TSr[9, jR];

                            // Start field 5 is read as yyyy-MM-ddTHH:mm:ss after - becomes / and T
                            // a space; recording start = broadcast start + delay (field 14) −
                            // start margin (field 16). With start 21:00:00, delay 0 and margin 60
                            // it is 20:59:00.
                            StartRec[jR] = DateTime.ParseExact(
                                    (TSr[5, jR].Replace(@"-", @"/")).Replace(@"T", @" "),
                                    "yyyy/MM/dd HH:mm:ss", null)
                                .AddSeconds(int.Parse(TSr[14, jR].ToString()))
                                .AddSeconds(-1 * int.Parse(TSr[16, jR].ToString()));

                            // Field 6 is the duration, with an optional suffix "!", "#" or "!#"
                            // stripped before TimeSpan.Parse; recording end = broadcast start −
                            // haste (field 15) + end margin (field 17) + duration. With 21:00:00,
                            // "00:54:00!", haste 0 and margin 30 it is 21:54:30.
                            if (TSr[6, jR].Substring(TSr[6, jR].Length - 2, 2) == "!#")
                                EndRec[jR] = DateTime.ParseExact(
                                        (TSr[5, jR].Replace(@"-", @"/")).Replace(@"T", @" "),
                                        "yyyy/MM/dd HH:mm:ss", null)
                                    .AddSeconds(-1 * int.Parse(TSr[15, jR].ToString()))
                                    .AddSeconds(int.Parse(TSr[17, jR].ToString()))
                                    .Add(TimeSpan.Parse(TSr[6, jR].Substring(0,
                                        TSr[6, jR].Length - 2)));
                            else if (TSr[6, jR].Substring(TSr[6, jR].Length - 1,
                                         1) ==
                                     "!" | TSr[6, jR].Substring(TSr[6, jR].Length - 1, 1) ==
                                     "#")
                                EndRec[jR] = DateTime.ParseExact(
                                        (TSr[5, jR].Replace(@"-", @"/")).Replace(@"T", @" "),
                                        "yyyy/MM/dd HH:mm:ss", null)
                                    .AddSeconds(-1 * int.Parse(TSr[15, jR].ToString()))
                                    .AddSeconds(int.Parse(TSr[17, jR].ToString()))
                                    .Add(TimeSpan.Parse(TSr[6, jR].Substring(0,
                                        TSr[6, jR].Length - 1)));
                            else
                                EndRec[jR] = DateTime.ParseExact(
                                        (TSr[5, jR].Replace(@"-", @"/")).Replace(@"T", @" "),
                                        "yyyy/MM/dd HH:mm:ss", null)
                                    .AddSeconds(-1 * int.Parse(TSr[15, jR].ToString()))
                                    .AddSeconds(int.Parse(TSr[17, jR].ToString()))
                                    .Add(TimeSpan.Parse(TSr[6, jR]));

                            //チューナー番号は二桁表示に
                            if (i <= 9)
                                TSr[18, jR] = "0" + i.ToString();
                            if (10 <= i)
                                TSr[18, jR] = i.ToString();
                        }

                        //閉じる
                        TSSr.Close();
                    }

                    // 同じチューナーの予約同士の重複時間を求める
                    int X = 0;
                    // Compares every ordered pair X, V of this tuner's rows; a pair where either
                    // duration ends in "#" (which covers "!#" too) is skipped, so a disabled
                    // reservation neither gets nor gives overlap.
                    for (X = (jRstart + 1); X <= jR; X++)
                    {
                        for (var V = (jRstart + 1); V <= jR; V++)
                        {
                            if (V != X)
                            {
                                if (TSr[6, X].Substring(TSr[6, X].Length - 2, 2) ==
                                    "!#" |
                                    TSr[6, V].Substring(TSr[6, V].Length - 2, 2) ==
                                    "!#" |
                                    TSr[6, X].Substring(TSr[6, X].Length - 1, 1) ==
                                    "#" |
                                    TSr[6, V].Substring(TSr[6, V].Length - 1,
                                        1) == "#")
                                {
                                }
                                else
                                {
                                    // Four cases of V against X: V starts before X and ends inside
                                    // it adds EndV − StartX; V covers X adds all of X; V lies
                                    // inside X adds all of V; V starts inside X and runs past its
                                    // end adds EndX − StartV. With X 21:00–22:00 and V 21:30–22:30
                                    // the last case adds 30 minutes; touching ends add zero.
                                    if (StartRec[V] < StartRec[X] &
                                        EndRec[V] >= StartRec[X] &
                                        EndRec[V] < EndRec[X])
                                    {
                                        DuplicateTime[X] = DuplicateTime[X].Add(
                                            EndRec[V] - StartRec[X]);
                                    }

                                    if (StartRec[V] < StartRec[X] &
                                        EndRec[V] >= EndRec[X])
                                        DuplicateTime[X] = DuplicateTime[X].Add(
                                            EndRec[X] - StartRec[X]);

                                    if (StartRec[V] >= StartRec[X] &
                                        EndRec[V] < EndRec[X])
                                        DuplicateTime[X] = DuplicateTime[X].Add(
                                            EndRec[V] - StartRec[V]);

                                    if (StartRec[V] >= StartRec[X] &
                                        StartRec[V] <= EndRec[X] &
                                        EndRec[V] >= EndRec[X])
                                        DuplicateTime[X] = DuplicateTime[X].Add(
                                            EndRec[X] - StartRec[V]);
                                }
                            }
                        }

                        // Overlaps with several other rows add up and can exceed the row's own
                        // length; the text goes into TSr[19], which moves with the row when
                        // sorting.
                        if (DuplicateTime[X] == new TimeSpan(0, 0, 0))
                            TSr[19, X] = "00:00:00";
                        else
                            TSr[19, X] = DuplicateTime[X].ToString();
                    }
                }
            }

            //開始日時順に並び替え
            for (jR = 1; jR <= ReserveGN; jR = jR + 1)
            for (iR = jR + 1; iR <= ReserveGN; iR = iR + 1)
                if (StartRec[jR] > StartRec[iR])
                {
                    // Exchange sort by StartRec: StartRec, EndRec and TSr fields 1 to 19 swap
                    // together through the scratch row ReserveGN + 1. DuplicateTime is not
                    // swapped; the grid reads overlap from TSr[19] instead.
                    YobiP = StartRec[jR];
                    StartRec[jR] = StartRec[iR];
                    StartRec[iR] = YobiP;
                    YobiP = EndRec[jR];
                    EndRec[jR] = EndRec[iR];
                    EndRec[iR] = YobiP;
                    int k = 1;
                    while (k <= 19)
                    {
                        TSr[k, ReserveGN + 1] = TSr[k, jR];
                        TSr[k, jR] = TSr[k, iR];
                        TSr[k, iR] = TSr[k, ReserveGN + 1];
                        ++k;
                    }
                }

            //dataGridView1 の行数に合わせて表の大きさを変更する
            FormTateSize = LineDown + 42 + 62 + (18 * (ReserveGN + 1));
            // Height = LineDown + 104 + 18 px per row plus one for the header: with LineDown 25
            // and 10 rows, 25 + 104 + 198 = 327, below the 988 cap.
            if (FormTateSize > 988)
                FormTateSize = 988;
            // Setting Size raises SizeChanged, whose handler applies the same grid height formula.
            this.Size = new System.Drawing.Size(
                1216, FormTateSize);

            // Grid height = form height − LineDown − 58; for the example above, 327 − 25 − 58 =
            // 244.
            this.dataGridView1.Size = new System.Drawing.Size(
                Size.Width - 18, FormTateSize - LineDown - 55 - 3);

            TSp = new Label[16, ReserveGN + 1];

            TAB[1] = 33;
            TAB[2] = 86;
            TAB[3] = 57;
            TAB[4] = 57;
            TAB[5] = 57;
            TAB[6] = 95;
            TAB[7] = 320;
            TAB[8] = 57;
            TAB[9] = 71;
            TAB[10] = 30;
            TAB[11] = 30;
            TAB[12] = 37;
            TAB[13] = 37;
            TAB[14] = 33;
            TAB[15] = 57;


            for (jR = 1; jR <= ReserveGN; jR = jR + 1)
            {
                for (iR = 1;
                    iR <=
                    16;
                    iR = iR + 1)
                {
                    // Only iR 2 writes: column 1 gets the date and weekday of StartRec + 30 s, so
                    // a recording whose margin starts it within 30 s before midnight is dated the
                    // next day. The weekday letter is picked from the seven-letter string by
                    // DayOfWeek's number, Sunday being 0.
                    if (iR == 2)
                    {
                        // 日付と曜日
                        dataGridView1[iR - 1, jR - 1].Value = StartRec[jR].AddSeconds(30).ToString("yyyy/MM/dd") + ' ' +
                                                              "日月火水木金土".Substring(
                                                                  int.Parse((StartRec[jR].AddSeconds(30)
                                                                      .DayOfWeek).ToString("d")),
                                                                  1);
                    }
                }
            }


            // Fills the remaining columns row by row in sorted order.
            for (jR = 1; jR <= ReserveGN; jR = jR + 1)
            {
                // Column 0 marks the row's state: a duration suffix "!#", "#" or "!", or field 10
                // other than "0", each gets its own label; otherwise the three-digit row number
                // such as 007.
                if (TSr[6, jR].Substring(TSr[6, jR].Length - 2, 2) == "!#")
                    dataGridView1[0, jR - 1].Value = "無効EIT[p/f]";
                else if (TSr[6, jR].Substring(TSr[6, jR].Length - 1, 1) == "#")
                    dataGridView1[0, jR - 1].Value = "無効";
                else if (TSr[6, jR].Substring(TSr[6, jR].Length - 1, 1) == "!")
                    dataGridView1[0, jR - 1].Value = "EIT[p/f]";
                else if (TSr[10, jR] != "0")
                    dataGridView1[0, jR - 1].Value = "只見";
                else
                    dataGridView1[0, jR - 1].Value = jR.ToString("000");
                dataGridView1[2, jR - 1].Value = StartRec[jR].ToLongTimeString();
                dataGridView1[3, jR - 1].Value = EndRec[jR].ToLongTimeString();
                dataGridView1[13, jR - 1].Value = TSr[17, jR].ToString();
                dataGridView1[12, jR - 1].Value = TSr[16, jR].ToString();
                // Column 17 shows the overlap text from TSr[19]. Column 4 below equals End −
                // Start: duration 00:54:00 with margins 60 and 30 and no delay or haste gives
                // 00:55:30.
                dataGridView1[17, jR - 1].Value = TSr[19, jR];

                // 録画の長さ = 番組の長さ + マージン - 開始遅れ - 終了早め
                if (TSr[6, jR].Substring(TSr[6, jR].Length - 2, 2) == "!#")
                    dataGridView1[4, jR - 1].Value = (TimeSpan.Parse(TSr[6, jR].Substring(0, TSr[6, jR].Length - 2)) +
                                                      new TimeSpan(0, 0, int.Parse(TSr[16, jR])) +
                                                      new TimeSpan(0, 0, int.Parse(TSr[17, jR])) -
                                                      new TimeSpan(0, 0, int.Parse(TSr[14, jR])) -
                                                      new TimeSpan(0, 0, int.Parse(TSr[15, jR]))).ToString();
                else if (TSr[6, jR].Substring(TSr[6, jR].Length - 1, 1) == "#" |
                         TSr[6, jR].Substring(TSr[6, jR].Length - 1, 1) == "!")
                    dataGridView1[4, jR - 1].Value = (TimeSpan.Parse(TSr[6, jR].Substring(0, TSr[6, jR].Length - 1)) +
                                                      new TimeSpan(0, 0, int.Parse(TSr[16, jR])) +
                                                      new TimeSpan(0, 0, int.Parse(TSr[17, jR])) -
                                                      new TimeSpan(0, 0, int.Parse(TSr[14, jR])) -
                                                      new TimeSpan(0, 0, int.Parse(TSr[15, jR]))).ToString();
                else
                    dataGridView1[4, jR - 1].Value = (TimeSpan.Parse(TSr[6, jR]) +
                                                      new TimeSpan(0, 0, int.Parse(TSr[16, jR])) +
                                                      new TimeSpan(0, 0, int.Parse(TSr[17, jR])) -
                                                      new TimeSpan(0, 0, int.Parse(TSr[14, jR])) -
                                                      new TimeSpan(0, 0, int.Parse(TSr[15, jR]))).ToString();

                // Ch_Name_and_ID.txt からサービス名を取得する
                for (int i = 0; i <= ChCNT; i++)
                    if (TSr[2, jR] == RvsId[1, i] & TSr[3, jR] == RvsId[2, i])
                    {
                        // Service name from the first channel line whose fields 1 and 2 equal
                        // reservation fields 2 and 3; setting i to ChCNT ends the search, and no
                        // match leaves the cell blank.
                        dataGridView1[5, jR - 1].Value = RvsId[3, i].ToString();
                        i = ChCNT;
                    }

                // The event name is normalized to half-width like the Story titles, so the two can
                // match.
                TSr[7, jR] = abc123ToHankaku(TSr[7, jR]);
                if (1 <= TSr[7, jR].Length)
                {
                    // A leading U+0011 control character is dropped from the shown name but kept
                    // in TSr[7] for matching.
                    if (TSr[7, jR].Substring(0, 1) == "\u0011")
                    {
                        dataGridView1[6, jR - 1].Value = TSr[7, jR].Substring(1, TSr[7, jR].Length - 1);
                    }
                    else
                    {
                        dataGridView1[6, jR - 1].Value = TSr[7, jR].ToString();
                    }
                }
                else
                {
                    dataGridView1[6, jR - 1].Value = TSr[7, jR].ToString();
                }

                // 番組名がStory.txtの番組名を含む場合、話数等を表示する
                for (int tx = 1; tx <= S; tx = tx + 1)
                {
                    // Every Story line is tried, and a later matching line overwrites an earlier
                    // one's cells; the date check repeats the one done above.
                    DayOK = 0;
                    if (Story[1, tx] == null |
                        Story[1, tx] == "")
                        continue;

                    if (Story[4, tx] == null |
                        Story[4, tx] == "" |
                        Story[5, tx] == null |
                        Story[5, tx] == "" |
                        Story[6, tx] == null |
                        Story[6, tx] == "" |
                        Story[7, tx] == null |
                        Story[7, tx] == "" |
                        Story[7, tx] == null |
                        Story[7, tx] == "" |
                        Story[8, tx] == null |
                        Story[8, tx] == "")
                        continue;

                    if (int.Parse(Story[4, tx]) >= 1 &
                        int.Parse(Story[4, tx]) <= 9999 &
                        int.Parse(Story[5, tx]) >= 1 &
                        int.Parse(Story[5, tx]) <= 12)
                    {
                        //28日までの月
                        if (new DateTime(int.Parse(Story[4, tx]),
                                int.Parse(Story[5, tx]), 28, 0, 0, 0).Month !=
                            new DateTime(int.Parse(Story[4, tx]),
                                int.Parse(Story[5, tx]), 28, 0, 0, 0).AddDays(1)
                                .Month)
                        {
                            if (int.Parse(Story[6, tx]) >= 1 &
                                int.Parse(Story[6, tx]) <= 28)
                                DayOK = 1;
                        }
                        //29日までの月
                        else if (new DateTime(int.Parse(Story[4, tx]),
                                     int.Parse(Story[5, tx]), 29, 0, 0,
                                     0).Month !=
                                 new DateTime(int.Parse(Story[4, tx]),
                                     int.Parse(Story[5, tx]), 29, 0, 0,
                                     0).AddDays(1).Month)
                        {
                            if (int.Parse(Story[6, tx]) >= 1 &
                                int.Parse(Story[6, tx]) <= 29)
                                DayOK = 1;
                        }
                        //30日までの月
                        else if (new DateTime(int.Parse(Story[4, tx]),
                                     int.Parse(Story[5, tx]), 30, 0, 0,
                                     0).Month !=
                                 new DateTime(int.Parse(Story[4, tx]),
                                     int.Parse(Story[5, tx]), 30, 0, 0,
                                     0).AddDays(1).Month)
                        {
                            if (int.Parse(Story[6, tx]) >= 1 &
                                int.Parse(Story[6, tx]) <= 30)
                                DayOK = 1;
                        }
                        //31日まで存在する月
                        else if (new DateTime(int.Parse(Story[4, tx]),
                                     int.Parse(Story[5, tx]), 31, 0, 0,
                                     0).Month !=
                                 new DateTime(int.Parse(Story[4, tx]),
                                     int.Parse(Story[5, tx]), 31, 0, 0,
                                     0).AddDays(1).Month)
                        {
                            if (int.Parse(Story[6, tx]) >= 1 &
                                int.Parse(Story[6, tx]) <= 31)
                                DayOK = 1;
                        }
                    }

                    if (DayOK != 1)
                        continue;

                    if (TSr[7, jR].Length < Story[1, tx].Length)
                        continue;

                    // Plain substring search of the title inside the event name; after a hit, Ri
                    // jumps to the end so each Story line fills the cells at most once.
                    for (int Ri = 0;
                        Ri <=
                        TSr[7, jR].Length - Story[1, tx]
                            .Length;
                        Ri = Ri + 1)
                        {
                            if (TSr[7, jR].Substring(Ri, Story[1, tx].Length) != Story[1, tx])
                                continue;

                            // Columns 8 and 9 show episodes per week and breaks as written in
                            // Story.txt.
                            dataGridView1[8, jR - 1].Value = Story[19, tx];

                            dataGridView1[9, jR - 1].Value = Story[3, tx];

                            // Episode number = truncation of 1.5 + days since FirstDay / (7 /
                            // episodes per week) − breaks. Weekly at 21:00 on the first day: 0.875
                            // / 7 + 1.5 = 1.625, episode 1; a week later 2.625, episode 2. It is
                            // shown as number/total, or as number/？ without a total.
                            if (Story[2, tx] != "" && Story[2, tx] != null)
                                dataGridView1[7, jR - 1].Value = ((int)(1.5 +
                                                                        (StartRec[jR] - FirstDay[tx]).TotalDays /
                                                                        (7.0 / int.Parse(Story[19, tx])) -
                                                                        (Story[3, tx] == "" ? 0 : int.Parse(Story[3, tx])))) + "/" +
                                                                 Story[2, tx];
                            else
                                dataGridView1[7, jR - 1].Value = ((int)(1.5 +
                                                                        (StartRec[jR] - FirstDay[tx]).TotalDays /
                                                                        (7.0 / int.Parse(Story[19, tx])) -
                                                                        (Story[3, tx] == "" ? 0 : int.Parse(Story[3, tx])))) + "/" +
                                                                 "？";

                            dataGridView1[10, jR - 1].Value = FirstDay[tx].ToString("yyyy/MM/dd");

                            if (LastDay[tx] == new DateTime(1, 1, 1, 1, 1, 1))
                            {
                                dataGridView1[11, jR - 1].Value = "";
                            }
                            else
                            {
                                dataGridView1[11, jR - 1].Value = LastDay[tx].ToString("yyyy/MM/dd");
                            }

                            Ri = TSr[7, jR].Length - Story[1, tx].Length;
                        }
                }

                dataGridView1[14, jR - 1].Value = TSr[14, jR].ToString();
                dataGridView1[15, jR - 1].Value = TSr[15, jR].ToString();
            }


            // The grid sits 14 px below the lowest path label.
            dataGridView1.Top = LineDown + 11 + 3;
            dataGridView1.Left = 1;
            dataGridView1.Visible = true;

            // 曜日別の背景色とチューナー別の文字色を付ける
            for (iR = 1; iR <= ReserveGN; iR = iR + 1)
            {
                // Weekday background for columns 0 to 15, again using StartRec + 30 s; text turns
                // red when field 10 is not "0" and blue when the duration ends in "#", and blue
                // wins because it is set later.
                for (jR = 1; jR <= 16; jR = jR + 1)
                {
                    switch ((new DateTime(StartRec[iR].AddSeconds(30).Year,
                            StartRec[iR].AddSeconds(30).Month,
                            StartRec[iR].AddSeconds(30).Day)).DayOfWeek)
                    {
                        case DayOfWeek.Sunday:
                        {
                            dataGridView1[jR - 1, iR - 1].Style.BackColor = Color.FromArgb(255, 255, 128);
                            break;
                        }

                        case DayOfWeek.Monday:
                        {
                            dataGridView1[jR - 1, iR - 1].Style.BackColor = Color.Plum;
                            break;
                        }

                        case DayOfWeek.Tuesday:
                        {
                            dataGridView1[jR - 1, iR - 1].Style.BackColor = Color.FromArgb(255, 192, 192);
                            break;
                        }

                        case DayOfWeek.Wednesday:
                        {
                            dataGridView1[jR - 1, iR - 1].Style.BackColor = Color.LightCyan;
                            break;
                        }

                        case DayOfWeek.Thursday:
                        {
                            dataGridView1[jR - 1, iR - 1].Style.BackColor = Color.LightGreen;
                            break;
                        }

                        case DayOfWeek.Friday:
                        {
                            dataGridView1[jR - 1, iR - 1].Style.BackColor = Color.Gold;
                            break;
                        }

                        case DayOfWeek.Saturday:
                        {
                            dataGridView1[jR - 1, iR - 1].Style.BackColor = Color.Khaki;
                            break;
                        }

                        default:
                            break;
                    }

                    if (TSr[10, iR] != "0") dataGridView1[jR - 1, iR - 1].Style.ForeColor = Color.Red;

                    if (TSr[6, iR].Substring(TSr[6, iR].Length - 1, 1) == "#")
                        dataGridView1[jR - 1, iR - 1].Style.ForeColor = Color.Blue;
                }

                // Column 16: tuner number with T, S or M by service type; the colour comes from a
                // 12-entry palette per type chosen by tuner number mod 12, so tuners 1 and 13
                // share one, and other service types leave the cell blank.
                for (int kx = 0; kx <= 24; kx = kx + 1)
                    if (TSr[18, iR].ToString() == "0" + kx |
                        TSr[18, iR].ToString() == kx.ToString())
                        switch (TvService[kx])
                        {
                            case "DTT":
                            {
                                dataGridView1[16, iR - 1].Value = TSr[18, iR].ToString() + "T";
                                switch ((kx % 12))
                                {
                                    case 0:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.Brown;
                                        break;
                                    }

                                    case 1:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.Chocolate;
                                        break;
                                    }

                                    case 2:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.Crimson;
                                        break;
                                    }

                                    case 3:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.DarkRed;
                                        break;
                                    }

                                    case 4:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.DeepPink;
                                        break;
                                    }

                                    case 5:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.Fuchsia;
                                        break;
                                    }

                                    case 6:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.HotPink;
                                        break;
                                    }

                                    case 7:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.Magenta;
                                        break;
                                    }

                                    case 8:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.MediumVioletRed;
                                        break;
                                    }

                                    case 9:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.OrangeRed;
                                        break;
                                    }

                                    case 10:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.Red;
                                        break;
                                    }

                                    case 11:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.Tomato;
                                        break;
                                    }
                                }

                                break;
                            }

                            case "BS/CS110":
                            {
                                dataGridView1[16, iR - 1].Value = TSr[18, iR].ToString() + "S";
                                switch ((kx % 12))
                                {
                                    case 0:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.Blue;
                                        break;
                                    }

                                    case 1:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.BlueViolet;
                                        break;
                                    }

                                    case 2:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.DarkBlue;
                                        break;
                                    }

                                    case 3:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.DarkSlateBlue;
                                        break;
                                    }

                                    case 4:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.DodgerBlue;
                                        break;
                                    }

                                    case 5:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.Indigo;
                                        break;
                                    }

                                    case 6:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.MediumBlue;
                                        break;
                                    }

                                    case 7:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.MidnightBlue;
                                        break;
                                    }

                                    case 8:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.Navy;
                                        break;
                                    }

                                    case 9:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.RoyalBlue;
                                        break;
                                    }

                                    case 10:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.SlateBlue;
                                        break;
                                    }

                                    case 11:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.SteelBlue;
                                        break;
                                    }
                                }

                                break;
                            }

                            case "Multi":
                            {
                                dataGridView1[16, iR - 1].Value = TSr[18, iR].ToString() + "M";
                                switch ((kx % 12))
                                {
                                    case 0:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.DarkGreen;
                                        break;
                                    }

                                    case 1:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.DarkOliveGreen;
                                        break;
                                    }

                                    case 2:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.DarkSlateGray;
                                        break;
                                    }

                                    case 3:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.ForestGreen;
                                        break;
                                    }

                                    case 4:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.Green;
                                        break;
                                    }

                                    case 5:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.LimeGreen;
                                        break;
                                    }

                                    case 6:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.MediumSeaGreen;
                                        break;
                                    }

                                    case 7:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.Olive;
                                        break;
                                    }

                                    case 8:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.OliveDrab;
                                        break;
                                    }

                                    case 9:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.SeaGreen;
                                        break;
                                    }

                                    case 10:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.Teal;
                                        break;
                                    }

                                    case 11:
                                    {
                                        dataGridView1[16, iR - 1].Style.ForeColor = Color.YellowGreen;
                                        break;
                                    }
                                }

                                break;
                            }
                        }

                // Overlap cell background: Snow for none, Tomato otherwise.
                if ((string)dataGridView1[17, iR - 1].Value == "00:00:00")
                    dataGridView1[17, iR - 1].Style.BackColor = Color.Snow;
                else
                    dataGridView1[17, iR - 1].Style.BackColor = Color.Tomato;
            }

            //重複の無い予約の行は表示しない
            for (iR = 1; iR <= ReserveGN; iR = iR + 1)
                if ((string)dataGridView1[17, iR - 1].Value == "00:00:00")
                {
                    // Hidden rows still exist, so row indexes keep matching TSr; the export skips
                    // them.
                    dataGridView1.Rows[iR - 1].Visible = false;
                }
        }

        /// <summary>
        ///     DataGridView1 の大きさをフォームリサイズに合わせて設定する。
        /// </summary>
        private void FmRV_Resized(object sender, EventArgs e)
        {
            // LineDown is 0 until the first rebuild; the 58 px subtraction matches the grid height
            // set in cmdListView_Click.
            this.dataGridView1.Size = new System.Drawing.Size(Size.Width - 18,
                Size.Height - LineDown - 55 - 3);
        }

        /// <summary>
        /// Writes the visible rows as comma-separated Shift_JIS text to &lt;name&gt;.txt in the
        /// program folder, replacing any existing file; nothing is written when the name is empty
        /// or equals, ignoring case, one of the listed names, which include the data files this
        /// form reads.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            if (TextBoxExport.Text != "" && !TextBoxExport.Text.Equals("Files_Setting", StringComparison.OrdinalIgnoreCase) &&
                !TextBoxExport.Text.Equals("Ch_Name_and_ID", StringComparison.OrdinalIgnoreCase) &&
                !TextBoxExport.Text.Equals("Queries_TunerNo", StringComparison.OrdinalIgnoreCase) &&
                !TextBoxExport.Text.Equals("Reserves_TunerNo", StringComparison.OrdinalIgnoreCase) && !TextBoxExport.Text.Equals("Memo1", StringComparison.OrdinalIgnoreCase) &&
                !TextBoxExport.Text.Equals("Story", StringComparison.OrdinalIgnoreCase) && !TextBoxExport.Text.Equals("Schedule", StringComparison.OrdinalIgnoreCase))
            {
                string strPath = lblStartupPath.Text + @"/" + TextBoxExport.Text + @".txt";
                var enc = Encoding.GetEncoding("shift_jis");
                using (var writer = new StreamWriter(strPath, false, enc))
                {
                    // The first line holds the window title, six commas and the rebuild time; a
                    // blank line and the 18 column headers follow.
                    writer.WriteLine(Text + @",,,,,," +
                                       TableMakedTime.ToString("yyyy年MM月dd日HH時mm分ss秒"));


                    writer.WriteLine(@"");
                    writer.WriteLine(this.dataGridView1.Columns[0].HeaderText + @"," +
                                       this.dataGridView1.Columns[1].HeaderText + @"," +
                                       this.dataGridView1.Columns[2].HeaderText + @"," +
                                       this.dataGridView1.Columns[3].HeaderText + @"," +
                                       this.dataGridView1.Columns[4].HeaderText + @"," +
                                       this.dataGridView1.Columns[5].HeaderText + @"," +
                                       this.dataGridView1.Columns[6].HeaderText + @"," +
                                       this.dataGridView1.Columns[7].HeaderText + @"," +
                                       this.dataGridView1.Columns[8].HeaderText + @"," +
                                       this.dataGridView1.Columns[9].HeaderText + @"," +
                                       this.dataGridView1.Columns[10].HeaderText + @"," +
                                       this.dataGridView1.Columns[11].HeaderText + @"," +
                                       this.dataGridView1.Columns[12].HeaderText + @"," +
                                       this.dataGridView1.Columns[13].HeaderText + @"," +
                                       this.dataGridView1.Columns[14].HeaderText + @"," +
                                       this.dataGridView1.Columns[15].HeaderText + @"," +
                                       this.dataGridView1.Columns[16].HeaderText + @"," +
                                       this.dataGridView1.Columns[17].HeaderText);
                    // Only the rows the list shows are written; rows hidden for having no
                    // overlap are skipped. An empty cell becomes an empty field through ?.
                    for (int RR = 1; RR <= ReserveGN; RR++)
                        if (this.dataGridView1.Rows[RR - 1].Visible)
                        writer.WriteLine(this.dataGridView1[0, RR - 1].Value?.ToString() + @"," +
                                           this.dataGridView1[1, RR - 1].Value?.ToString() + @"," +
                                           this.dataGridView1[2, RR - 1].Value?.ToString() + @"," +
                                           this.dataGridView1[3, RR - 1].Value?.ToString() + @"," +
                                           this.dataGridView1[4, RR - 1].Value?.ToString() + @"," +
                                           this.dataGridView1[5, RR - 1].Value?.ToString() + @"," +
                                           this.dataGridView1[6, RR - 1].Value?.ToString() + @"," +
                                           this.dataGridView1[7, RR - 1].Value?.ToString() + @"," +
                                           this.dataGridView1[8, RR - 1].Value?.ToString() + @"," +
                                           this.dataGridView1[9, RR - 1].Value?.ToString() + @"," +
                                           this.dataGridView1[10, RR - 1].Value?.ToString() + @"," +
                                           this.dataGridView1[11, RR - 1].Value?.ToString() + @"," +
                                           this.dataGridView1[12, RR - 1].Value?.ToString() + @"," +
                                           this.dataGridView1[13, RR - 1].Value?.ToString() + @"," +
                                           this.dataGridView1[14, RR - 1].Value?.ToString() + @"," +
                                           this.dataGridView1[15, RR - 1].Value?.ToString() + @"," +
                                           this.dataGridView1[16, RR - 1].Value?.ToString() + @"," +
                                           this.dataGridView1[17, RR - 1].Value?.ToString());
                    writer.Close();
                }
            }
        }

        /// <summary>
        ///     フォームのキャプチャを印刷する
        /// </summary>
        /// <remarks>
        ///     フォームコントロールのキャプチャを印刷します
        ///     キャプチャが印刷する用紙よりも大きい場合は
        ///     はみ出した部分がカットされます
        /// </remarks>
        /// <param name="frm">
        ///     印刷するフォーム
        /// </param>
        public void PrintForm(Form frm)
        {
            // フォームをビットマップに
            this.memoryImage = CaptureControl(frm);

            // 印刷ドキュメントを用意
            PrintDocument pd = new PrintDocument();
            // PrintPage reads memoryImage, so the capture must exist before Print runs; it is
            // disposed after the dialog closes, whether or not anything was printed.
            pd.PrintPage += PrintDocument1_PrintPage;

            // 印刷確認ダイアログを用意
            PrintDialog dlg = new PrintDialog
            {
                Document = pd
            };

            // OKボタンを押したら印刷
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                pd.Print();
            }

            // Bitmap使わなくなったら破棄(忘れずに)
            this.memoryImage.Dispose();
        }
        
        /// <summary>
        ///     コントロールのキャプチャを取得する
        /// </summary>
        /// <remarks>
        ///     フォームやパネルなどコントロールのキャプチャをビットマップで返す
        /// </remarks>
        /// <param name="ctrl">キャプチャするコントロール</param>
        /// <returns>キャプチャされたビットマップ</returns>
        public Bitmap CaptureControl(Control ctrl)
        {
            // コントロールのグラフィックスオブジェクト
            Graphics g1 = ctrl.CreateGraphics();

            // Bitmapオブジェクト作成
            Bitmap memoryImage =
                new Bitmap(ctrl.ClientRectangle.Width, ctrl.ClientRectangle.Height, g1);

            // イメージのグラフィックスオブジェクト
            Graphics memoryGraphics = Graphics.FromImage(memoryImage);

            // グラフィックスのデバイスコンテキスト取得
            nint dc1 = g1.GetHdc() ;
            // The control's window DC is the source and the bitmap's DC the destination, so BitBlt
            // copies the client area's current screen pixels at the same size.
            nint dc2 = memoryGraphics.GetHdc();

            // ビットイメージのコピー
            BitBlt(dc2, 0, 0, memoryImage.Width, memoryImage.Height,
                   dc1, 0, 0, SRCCOPY);

            // デバイスコンテキスト解放
            g1.ReleaseHdc(dc1);
            // Each GetHdc is paired with ReleaseHdc on the same Graphics before that Graphics is
            // disposed; the returned bitmap belongs to the caller, which disposes it as PrintForm
            // does.
            memoryGraphics.ReleaseHdc(dc2);

            // オブジェクト解放
            memoryGraphics.Dispose();
            g1.Dispose();

            // ビットマップ返却
            return memoryImage;
        }

        /// <summary>
        ///     印刷ページイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintDocument1_PrintPage(object sender,
            PrintPageEventArgs e)
        {
            // ページにイメージを描く
            e.Graphics.DrawImage(this.memoryImage, 0, 0);
        }

        /// <summary>
        ///     印刷ボタン
        /// </summary>
        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            // Captures this form itself, toolbar and grid, as shown on screen.
            PrintForm(this);
        }


        /// <summary>
        ///     全角数字・アルファベットを半角に変換する。
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private static string abc123ToHankaku(string s)
        {
            Regex r = new Regex("[０-９Ａ-Ｚａ-ｚ：－　]+");
            //一致するものがあったらmyReplacerを呼ぶ
            string result = r.Replace(s, myReplacer);
            return result;
        }

        //一致したらStrConvで半角に変換して返す
        private static string myReplacer(Match m)
        {
            //VbStrConv.Narrow … 半角文字に変換
            return (Strings.StrConv(m.Value, VbStrConv.Narrow, 0)); // 0:ロケール依存
        }

        /// <summary>
        /// Updates the title when AutoView changes and reapplies single-tuner mode; its titles lack
        /// the "Duplicate" word that cmdListView_Click adds, until the next rebuild sets them
        /// again. In single-tuner mode it writes to cbxTotalView, which only cmdListView_Click
        /// creates.
        /// </summary>
        private void chkAutoView_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkAutoView.Checked == true)
            {
                this.Text = "D Autolist of TTRec's Recording reservation" +
                            DateTime.Now.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");
                // Changes seen while AutoView was off are not rebuilt yet, so the next tick
                // rebuilds.
                Files_SettingUpdateTime = DateTime.Parse("1601/01/01 0:00:00");
            }

            if (this.chkAutoView.Checked == false)
                this.Text = "D List of TTRec's Recording reservation" +
                            DateTime.Now.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");

            this.ForeColor = Color.Black;

            for (int i = 0; i <= 24; i++)
            {
                if (this.LabelTunerNo.Text == "0" + i.ToString() |
                    this.LabelTunerNo.Text == i.ToString())
                {
                    // Unchecking here re-enters this handler once; the nested call finds Checked
                    // already false, so the setter raises no further event.
                    this.chkAutoView.Checked = false;
                    this.chkAutoView.Visible = false;

                    if (TvService[i] == "DTT")
                        this.Text = "[Tuner" + this.LabelTunerNo.Text +
                                    " digital terrestrial television List of TTRec's Recording reservation 1" +
                                    DateTime.Now.ToString(
                                        "  yyyy年MM月dd日(dddd)tthh時mm分作成");
                    if (TvService[i] == "BS/CS110")
                        this.Text = "[Tuner" + this.LabelTunerNo.Text + " " + TvService[i] +
                                    " List of TTRec's Recording reservation 1" +
                                    DateTime.Now.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");

                    for (int j = 0; j <= 24; j++)
                        this.cbxTotalView[j].Checked = false;
                    this.cbxTotalView[i].Checked = true;

                    switch (TvService[i])
                    {
                        case "DTT":
                        {
                            this.ForeColor = Color.DarkRed;
                            break;
                        }

                        case "BS/CS110":
                        {
                            this.ForeColor = Color.Navy;
                            break;
                        }

                        case "Multi":
                        {
                            this.ForeColor = Color.DarkGreen;
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the timer created in FmRVD_Load, so disposing the form disposes
            // that timer too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyleNX = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyleRX = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyleDX = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyleEX = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyleFX = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyleGX = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyleHX = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyleIX = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyleJX = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyleKX = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyleLX = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyleMX = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyleOX = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStylePX = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyleQX = new DataGridViewCellStyle();
            this.label16 = new System.Windows.Forms.Label();
            this.StoryNumberThisPerAll = new DataGridViewTextBoxColumn();
            this.StoryNumberPer1week = new DataGridViewTextBoxColumn();
            this.休み数 = new DataGridViewTextBoxColumn();
            this.First = new DataGridViewTextBoxColumn();
            this.Last = new DataGridViewTextBoxColumn();
            this.開始Margin = new DataGridViewTextBoxColumn();
            this.EventName = new DataGridViewTextBoxColumn();
            this.終了Margin = new DataGridViewTextBoxColumn();
            this.EndHaste = new DataGridViewTextBoxColumn();
            this.Tuner = new DataGridViewTextBoxColumn();
            this.duplication = new DataGridViewTextBoxColumn();
            this.label50 = new System.Windows.Forms.Label();
            this.cmdListView = new System.Windows.Forms.Button();
            this.chkAutoView = new System.Windows.Forms.CheckBox();
            this.開始遅れ = new DataGridViewTextBoxColumn();
            this.tmrClock = new System.Windows.Forms.Timer(this.components);
            this.Service = new DataGridViewTextBoxColumn();
            this.lblStartMargin = new System.Windows.Forms.Label();
            this.lblStartupPath = new System.Windows.Forms.Label();
            this.lblReserveGN = new System.Windows.Forms.Label();
            this.Length = new DataGridViewTextBoxColumn();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.No = new DataGridViewTextBoxColumn();
            this.Day = new DataGridViewTextBoxColumn();
            this.Start = new DataGridViewTextBoxColumn();
            this.End = new DataGridViewTextBoxColumn();
            this.label18 = new System.Windows.Forms.Label();
            this.ButtonPrint = new System.Windows.Forms.Button();
            this.lblEndMargin = new System.Windows.Forms.Label();
            this.Button2 = new System.Windows.Forms.Button();
            this.Label31 = new System.Windows.Forms.Label();
            this.TextBoxExport = new System.Windows.Forms.TextBox();
            this.cmdClose = new System.Windows.Forms.Button();
            this.LabelTunerNo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.label16.ForeColor = System.Drawing.Color.DarkGreen;
            this.label16.Location = new System.Drawing.Point(454, 0);
            this.label16.Margin = new System.Windows.Forms.Padding(0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(129, 11);
            this.label16.TabIndex = 10072;
            this.label16.Text = "および録画ファイルのpath:";
            // 
            // StoryNumberThisPerAll
            // 
            dataGridViewCellStyleNX.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.StoryNumberThisPerAll.DefaultCellStyle = dataGridViewCellStyleNX;
            this.StoryNumberThisPerAll.HeaderText = "Story Number This/All";
            this.StoryNumberThisPerAll.Name = "StoryNumberThisPerAll";
            this.StoryNumberThisPerAll.ReadOnly = true;
            this.StoryNumberThisPerAll.Resizable = DataGridViewTriState.False;
            this.StoryNumberThisPerAll.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.StoryNumberThisPerAll.Width = 63;
            // 
            // StoryNumberPer1week
            // 
            dataGridViewCellStyleRX.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.StoryNumberPer1week.DefaultCellStyle = dataGridViewCellStyleRX;
            this.StoryNumberPer1week.HeaderText = "話／週";
            this.StoryNumberPer1week.Name = "StoryNumberPer1week";
            this.StoryNumberPer1week.ReadOnly = true;
            this.StoryNumberPer1week.Width = 22;
            // 
            // 休み数
            // 
            dataGridViewCellStyleDX.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.休み数.DefaultCellStyle = dataGridViewCellStyleDX;
            this.休み数.HeaderText = "休み数";
            this.休み数.Name = "休み数";
            this.休み数.ReadOnly = true;
            this.休み数.Width = 30;
            // 
            // First
            // 
            dataGridViewCellStyleEX.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.First.DefaultCellStyle = dataGridViewCellStyleEX;
            this.First.HeaderText = "First Day";
            this.First.Name = "First";
            this.First.ReadOnly = true;
            this.First.Resizable = DataGridViewTriState.False;
            this.First.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.First.Width = 67;
            // 
            // Last
            // 
            dataGridViewCellStyleFX.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Last.DefaultCellStyle = dataGridViewCellStyleFX;
            this.Last.HeaderText = "Last Day";
            this.Last.Name = "Last";
            this.Last.ReadOnly = true;
            this.Last.Resizable = DataGridViewTriState.False;
            this.Last.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Last.Width = 67;
            // 
            // 開始Margin
            // 
            dataGridViewCellStyleGX.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.開始Margin.DefaultCellStyle = dataGridViewCellStyleGX;
            this.開始Margin.HeaderText = "Start Margin (sec)";
            this.開始Margin.Name = "開始Margin";
            this.開始Margin.ReadOnly = true;
            this.開始Margin.Resizable = DataGridViewTriState.False;
            this.開始Margin.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.開始Margin.Width = 41;
            // 
            // EventName
            // 
            this.EventName.HeaderText = "EventName";
            this.EventName.Name = "EventName";
            this.EventName.Resizable = DataGridViewTriState.False;
            this.EventName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.EventName.Width = 353;
            // 
            // 終了Margin
            // 
            dataGridViewCellStyleHX.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.終了Margin.DefaultCellStyle = dataGridViewCellStyleHX;
            this.終了Margin.HeaderText = "End Margin (sec)";
            this.終了Margin.Name = "終了Margin";
            this.終了Margin.ReadOnly = true;
            this.終了Margin.Resizable = DataGridViewTriState.False;
            this.終了Margin.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.終了Margin.Width = 41;
            // 
            // EndHaste
            // 
            dataGridViewCellStyleIX.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.EndHaste.DefaultCellStyle = dataGridViewCellStyleIX;
            this.EndHaste.FillWeight = 70F;
            this.EndHaste.HeaderText = "End Haste (sec)";
            this.EndHaste.Name = "EndHaste";
            this.EndHaste.ReadOnly = true;
            this.EndHaste.Resizable = DataGridViewTriState.False;
            this.EndHaste.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.EndHaste.Width = 36;
            // 
            // Tuner
            // 
            this.Tuner.HeaderText = "Tuner";
            this.Tuner.Name = "Tuner";
            this.Tuner.ReadOnly = true;
            this.Tuner.Resizable = DataGridViewTriState.False;
            this.Tuner.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Tuner.Width = 36;
            // 
            // duplication
            // 
            this.duplication.HeaderText = "duplica tion";
            this.duplication.Name = "duplication";
            this.duplication.ReadOnly = true;
            this.duplication.Resizable = DataGridViewTriState.False;
            this.duplication.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.duplication.Width = 46;
            // 
            // label50
            // 
            this.label50.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte) (128)));
            this.label50.ForeColor = System.Drawing.Color.DarkGreen;
            this.label50.Location = new System.Drawing.Point(1, 0);
            this.label50.Margin = new System.Windows.Forms.Padding(0);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(453, 10);
            this.label50.TabIndex = 10071;
            this.label50.Text = "TotalProgramListMakerForTTRec.exe,FilesSetting.txt,ChNameAndID.txt,Story.txt";
            // 
            // cmdListView
            // 
            this.cmdListView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdListView.ForeColor = System.Drawing.Color.MistyRose;
            this.cmdListView.Location = new System.Drawing.Point(637, 5);
            this.cmdListView.Name = "cmdListView";
            this.cmdListView.Size = new System.Drawing.Size(63, 23);
            this.cmdListView.TabIndex = 10070;
            this.cmdListView.Text = "ListView";
            this.cmdListView.UseVisualStyleBackColor = false;
            this.cmdListView.Visible = false;
            this.cmdListView.Click += new System.EventHandler(this.cmdListView_Click);
            // 
            // chkAutoView
            // 
            this.chkAutoView.AutoSize = true;
            this.chkAutoView.Checked = true;
            this.chkAutoView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoView.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkAutoView.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (128)));
            this.chkAutoView.Location = new System.Drawing.Point(706, 2);
            this.chkAutoView.Name = "chkAutoView";
            this.chkAutoView.Size = new System.Drawing.Size(79, 16);
            this.chkAutoView.TabIndex = 10069;
            this.chkAutoView.Text = "AutoView";
            this.chkAutoView.UseVisualStyleBackColor = true;
            this.chkAutoView.CheckedChanged += new System.EventHandler(this.chkAutoView_CheckedChanged);
            // 
            // 開始遅れ
            // 
            dataGridViewCellStyleJX.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.開始遅れ.DefaultCellStyle = dataGridViewCellStyleJX;
            this.開始遅れ.HeaderText = "delay Start (sec)";
            this.開始遅れ.Name = "開始遅れ";
            this.開始遅れ.ReadOnly = true;
            this.開始遅れ.Resizable = DataGridViewTriState.False;
            this.開始遅れ.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.開始遅れ.Width = 36;
            // 
            // Service
            // 
            this.Service.HeaderText = "Service";
            this.Service.Name = "Service";
            this.Service.ReadOnly = true;
            this.Service.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Service.Width = 90;
            // 
            // lblStartMargin
            // 
            this.lblStartMargin.AutoSize = true;
            this.lblStartMargin.Location = new System.Drawing.Point(120, 46);
            this.lblStartMargin.Name = "lblStartMargin";
            this.lblStartMargin.Size = new System.Drawing.Size(76, 12);
            this.lblStartMargin.TabIndex = 10064;
            this.lblStartMargin.Text = "lblStartMargin";
            // 
            // lblStartupPath
            // 
            this.lblStartupPath.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (128)));
            this.lblStartupPath.Location = new System.Drawing.Point(1, 12);
            this.lblStartupPath.Name = "lblStartupPath";
            this.lblStartupPath.Size = new System.Drawing.Size(630, 12);
            this.lblStartupPath.TabIndex = 10063;
            this.lblStartupPath.Text = "lblStartupPath";
            // 
            // lblReserveGN
            // 
            this.lblReserveGN.AutoSize = true;
            this.lblReserveGN.Location = new System.Drawing.Point(23, 46);
            this.lblReserveGN.Name = "lblReserveGN";
            this.lblReserveGN.Size = new System.Drawing.Size(75, 12);
            this.lblReserveGN.TabIndex = 10062;
            this.lblReserveGN.Text = "lblReserveGN";
            // 
            // Length
            // 
            dataGridViewCellStyleKX.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.Length.DefaultCellStyle = dataGridViewCellStyleKX;
            this.Length.HeaderText = "Length";
            this.Length.Name = "Length";
            this.Length.ReadOnly = true;
            this.Length.Resizable = DataGridViewTriState.False;
            this.Length.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Length.Width = 46;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyleLX.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleLX.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyleLX.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (128)));
            dataGridViewCellStyleLX.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyleLX.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleLX.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleLX.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyleLX;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[]{this.No, this.Day, this.Start, this.End, this.Length, this.Service, this.EventName, this.StoryNumberThisPerAll, this.StoryNumberPer1week, this.休み数, this.First, this.Last, this.開始Margin, this.終了Margin, this.開始遅れ, this.EndHaste, this.Tuner, this.duplication});
            dataGridViewCellStyleMX.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleMX.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyleMX.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (128)));
            dataGridViewCellStyleMX.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyleMX.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleMX.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleMX.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyleMX;
            this.dataGridView1.Location = new System.Drawing.Point(12, 112);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyleOX.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyleOX.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyleOX.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (128)));
            dataGridViewCellStyleOX.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyleOX.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyleOX.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyleOX.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyleOX;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(1198, 549);
            this.dataGridView1.TabIndex = 10068;
            this.dataGridView1.Visible = false;
            // 
            // No
            // 
            this.No.HeaderText = "No";
            this.No.Name = "No";
            this.No.ReadOnly = true;
            this.No.Resizable = DataGridViewTriState.False;
            this.No.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.No.Width = 30;
            // 
            // Day
            // 
            this.Day.HeaderText = "Day";
            this.Day.Name = "Day";
            this.Day.ReadOnly = true;
            this.Day.Resizable = DataGridViewTriState.False;
            this.Day.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Day.Width = 82;
            // 
            // Start
            // 
            dataGridViewCellStylePX.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.Start.DefaultCellStyle = dataGridViewCellStylePX;
            this.Start.HeaderText = "Start";
            this.Start.Name = "Start";
            this.Start.ReadOnly = true;
            this.Start.Resizable = DataGridViewTriState.False;
            this.Start.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Start.Width = 46;
            // 
            // End
            // 
            dataGridViewCellStyleQX.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.End.DefaultCellStyle = dataGridViewCellStyleQX;
            this.End.HeaderText = "End";
            this.End.Name = "End";
            this.End.ReadOnly = true;
            this.End.Resizable = DataGridViewTriState.False;
            this.End.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.End.Width = 46;
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte) (128)));
            this.label18.ForeColor = System.Drawing.Color.DarkGreen;
            this.label18.Location = new System.Drawing.Point(1002, 2);
            this.label18.Margin = new System.Windows.Forms.Padding(0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(24, 11);
            this.label18.TabIndex = 10067;
            this.label18.Text = ".txt";
            // 
            // ButtonPrint
            // 
            this.ButtonPrint.BackColor = System.Drawing.Color.Yellow;
            this.ButtonPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ButtonPrint.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (128)));
            this.ButtonPrint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ButtonPrint.Location = new System.Drawing.Point(1086, 0);
            this.ButtonPrint.Margin = new System.Windows.Forms.Padding(0);
            this.ButtonPrint.Name = "ButtonPrint";
            this.ButtonPrint.Size = new System.Drawing.Size(48, 19);
            this.ButtonPrint.TabIndex = 10066;
            this.ButtonPrint.Text = "Print";
            this.ButtonPrint.UseVisualStyleBackColor = false;
            this.ButtonPrint.Click += new System.EventHandler(this.ButtonPrint_Click);
            // 
            // lblEndMargin
            // 
            this.lblEndMargin.AutoSize = true;
            this.lblEndMargin.Location = new System.Drawing.Point(202, 46);
            this.lblEndMargin.Name = "lblEndMargin";
            this.lblEndMargin.Size = new System.Drawing.Size(70, 12);
            this.lblEndMargin.TabIndex = 10065;
            this.lblEndMargin.Text = "lblEndMargin";
            // 
            // Button2
            // 
            this.Button2.BackColor = System.Drawing.Color.Yellow;
            this.Button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Button2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (128)));
            this.Button2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Button2.Location = new System.Drawing.Point(1030, 0);
            this.Button2.Margin = new System.Windows.Forms.Padding(0);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(52, 19);
            this.Button2.TabIndex = 10061;
            this.Button2.Text = "Export";
            this.Button2.UseVisualStyleBackColor = false;
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            // 
            // Label31
            // 
            this.Label31.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte) (128)));
            this.Label31.ForeColor = System.Drawing.Color.DarkGreen;
            this.Label31.Location = new System.Drawing.Point(788, 5);
            this.Label31.Margin = new System.Windows.Forms.Padding(0);
            this.Label31.Name = "Label31";
            this.Label31.Size = new System.Drawing.Size(66, 14);
            this.Label31.TabIndex = 10060;
            this.Label31.Text = "Export File";
            // 
            // TextBoxExport
            // 
            this.TextBoxExport.Location = new System.Drawing.Point(858, 0);
            this.TextBoxExport.Margin = new System.Windows.Forms.Padding(0);
            this.TextBoxExport.Name = "TextBoxExport";
            this.TextBoxExport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TextBoxExport.Size = new System.Drawing.Size(144, 19);
            this.TextBoxExport.TabIndex = 10059;
            // 
            // cmdClose
            // 
            this.cmdClose.AutoEllipsis = true;
            this.cmdClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdClose.BackColor = System.Drawing.Color.Violet;
            this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdClose.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (128)));
            this.cmdClose.ForeColor = System.Drawing.Color.Black;
            this.cmdClose.Location = new System.Drawing.Point(1138, 0);
            this.cmdClose.Margin = new System.Windows.Forms.Padding(0);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(48, 19);
            this.cmdClose.TabIndex = 10058;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // LabelTunerNo
            // 
            this.LabelTunerNo.AutoSize = true;
            this.LabelTunerNo.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (128)));
            this.LabelTunerNo.Location = new System.Drawing.Point(291, 46);
            this.LabelTunerNo.Name = "LabelTunerNo";
            this.LabelTunerNo.Size = new System.Drawing.Size(75, 12);
            this.LabelTunerNo.TabIndex = 10057;
            this.LabelTunerNo.Text = "LabelTunerNo";
            // 
            // FmRVD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LavenderBlush;
            this.ClientSize = new System.Drawing.Size(1200, 949);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.cmdListView);
            this.Controls.Add(this.chkAutoView);
            this.Controls.Add(this.lblStartMargin);
            this.Controls.Add(this.lblStartupPath);
            this.Controls.Add(this.lblReserveGN);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.ButtonPrint);
            this.Controls.Add(this.lblEndMargin);
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.Label31);
            this.Controls.Add(this.TextBoxExport);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.LabelTunerNo);
            this.MaximumSize = new System.Drawing.Size(1216, 988);
            this.MinimumSize = new System.Drawing.Size(1216, 188);
            this.Name = "FmRVD";
            this.Text = "FmRV1";
            this.Load += new System.EventHandler(this.FmRVD_Load);
            this.SizeChanged += new System.EventHandler(this.FmRV_Resized);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// GDI BitBlt; the nint handles are the HDCs obtained from Graphics.GetHdc, and the return
        /// value reports success.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(
            nint hdcDest, // コピー先デバイスコンテキストハンドル
            int nXDest,   // コピー先長方形左上X座標
            int nYDest,   // コピー先長方形左上Y座標
            int nWidth,   // 転送幅
            int nHeight,  // 転送高さ
            nint hdcSrc,  // コピー元デバイスコンテキストハンドル
            int nXSrc,    // コピー元長方形左上X座標
            int nYSrc,    // コピー元長方形左上Y座標
            int dwRop    // 転送方法
        );
    }
}
