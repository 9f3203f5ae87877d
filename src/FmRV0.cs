/*
 * Shows recording reservations, read from text files in the program folder, as one table. A timer
 * compares the last-write times of Files_Setting.txt, Story.txt and the selected tuners' reserve
 * lists; when one changes and AutoView is on, it clicks the hidden cmdListView button to rebuild.
 * The rebuild reads per-tuner paths, selection flags and service types from Files_Setting.txt,
 * channel names from Ch_Name_and_ID.txt and series data from Story.txt. It parses each selected
 * tuner's tab-separated reserve list into the shared arrays TSr, StartRec and EndRec, applies
 * margins from that tuner's ini file, sums overlaps within each tuner and sorts all rows by start.
 * It then fills and colours the grid and sizes the form to the row count; Export writes the grid
 * as comma-separated Shift-JIS text, and Print prints a capture of the form.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TTRec録画予約表作成ソフト
{
    public partial class FmRV0 : Form
    {
        private Label[,] TSp; 
        /// <summary>
        /// Reserve rows as [field, row], both counted from 1. Fields 1 to 15 come from the
        /// tab-separated file. Field 16 holds the start margin actually used, 17 the end margin, 18
        /// the two-digit tuner number and 19 the overlap text. Row ReserveGN + 1 is scratch space
        /// for swaps during the sort.
        /// </summary>
        private string[,] TSr;
        /// <summary>
        /// Overlap of each reserve row with the other rows of its own tuner, indexed by row before
        /// sorting; its text copy in TSr field 19 is what moves with the row through the sort.
        /// </summary>
        private TimeSpan[] DuplicateTime;
        /// <summary>
        /// Series data from Story.txt as [field, line], both counted from 1. Field 1 is the text
        /// searched for in event names, 2 the episode total, 3 the number of breaks, 4 to 6 the
        /// year, month and day of the first airing, and 19 the episodes per week. Up to 150 lines
        /// of up to 20 fields fit.
        /// </summary>
        private string[,] Story;
        /// <summary>
        /// First airing date per Story line, set only for lines whose year, month and day pass the
        /// month-length check.
        /// </summary>
        DateTime[] FirstDay;
        /// <summary>
        /// Projected last airing date per Story line, or the marker DateTime(1,1,1,1,1,1) when the
        /// total or the breaks field is blank.
        /// </summary>
        DateTime[] LastDay;
        /// <summary>
        /// Recording start per reserve row: scheduled start plus delay minus start margin; 1-based
        /// and reordered by the sort together with EndRec and TSr.
        /// </summary>
        DateTime[] StartRec = new DateTime[0];
        /// <summary>
        /// Default margins in seconds from the current tuner's ini file, used for rows whose own
        /// margin field is -1. A tuner whose ini lacks the key keeps the value left by the tuner
        /// read before it.
        /// </summary>
        string StartMargin;
        string EndMargin;
        /// <summary>
        /// Parser state shared by the comma and tab splitting loops: InsR collects the current
        /// field, iR counts the fields on a line, and jR counts lines, across all tuners for the
        /// reserve files.
        /// </summary>
        private string InsR = "";
        private int iR = 0;
        private int jR = 0;
        private int jINI = 0;
        /// <summary>
        /// Value of jR before the current tuner's reserve file, so rows jRstart + 1 to jR are that
        /// tuner's rows for the overlap check.
        /// </summary>
        private int jRstart = 0;
        private int jTS = 0;
        private int[] TAB;
        /// <summary>
        /// One label per tuner slot 0 to 24 showing that tuner's reserve file path; its Text is
        /// also the path the rebuild reads from.
        /// </summary>
        private Label[] LblTTRecPath;
        /// <summary>
        /// Per-tuner selection flags. These check boxes are never added to Controls; they only hold
        /// the state read from the settings file or forced by single-tuner mode.
        /// </summary>
        private CheckBox[] cbxTotalView;
        /// <summary>
        /// Number of reserve rows in the current table; it sizes TSr, StartRec, EndRec and the grid
        /// rows.
        /// </summary>
        int ReserveGN = 0;
        private string[] TvService;
        /// <summary>
        /// The timer's own copy of the reserve paths and selection flags, used only to poll file
        /// times.
        /// </summary>
        private string[] strTTRecPath;
        private bool[] bolTotalView;
        /// <summary>
        /// Last-write times seen by the timer; a difference from the file's current time counts as
        /// a change.
        /// </summary>
        private static DateTime Files_SettingUpdateTime;
        private static DateTime StoryDataUpdateTime;
        private static DateTime[] ReserveDataUpdateTime;
        /// <summary>
        /// Time of the last rebuild, shown in the title and in the first line of an export.
        /// </summary>
        private static DateTime TableMakedTime;
        /// <summary>
        /// Count of shown tuners during path-label layout; LineDown ends as the top of the lowest
        /// shown label and sets where the grid starts.
        /// </summary>
        private int TunerViewN = 0;
        private int LineDown = 0;
        /// <summary>
        /// Form height derived from the row count, capped at the form's maximum height of 988.
        /// </summary>
        private int FormTateSize = 988;
        /// <summary>
        /// Set to 1 when a Story line's year, month and day form a real date; reset before each
        /// line is checked.
        /// </summary>
        private int DayOK = 0;
        /// <summary>
        /// Screen capture kept between PrintForm and the PrintPage handler.
        /// </summary>
        Bitmap memoryImage;
        public FmRV0()
        {
            InitializeComponent(); 
        }

        private void FmRV0_Load(object sender, EventArgs e)
        {
            TableMakedTime = DateTime.Now;
            tmrClock.Enabled = false;
            cmdListView.Visible = false;
            // The tuner number, row count and margin labels serve as value holders and stay
            // hidden; only the startup path label is shown.
            LabelTunerNo.Visible = false;
            lblStartupPath.Visible=true;
            lblReserveGN.Visible=false;
            lblStartMargin.Visible=false;
            lblEndMargin.Visible=false;
          
            // Moves the form to the screen's top-left corner and lays the top bar out in one row,
            // left to right.
            DesktopLocation = new Point(0, 0);
            chkAutoView.Location = new Point(718, 2);
            chkAutoView.Size = new Size(79, 16);
            chkAutoView.Visible = true;

            Label31.Location = new Point(800, 5);
            Label31.Size = new Size(66, 14);
            TextBoxExport.Location = new Point(870, 0);
            TextBoxExport.Size = new Size(140, 19);
            label18.Location = new Point(1014, 5);
            label18.Size = new Size(24, 11);
            Button2.Location = new Point(1042, 0);
            Button2.Size = new Size(52, 19);
            ButtonPrint.Location = new Point(1098, 0);
            ButtonPrint.Size = new Size(48, 19);
            cmdClose.Location = new Point(1150, 0);
            cmdClose.Size = new Size(48, 19);

            // Twenty-five slots, indexed 0 to 24, one per tuner line in the settings file.
            strTTRecPath = new string[25];
            bolTotalView = new bool[25];
            ReserveDataUpdateTime = new DateTime[25];
            TvService = new string[25];
            // The stored times start at a placeholder older than any real file time, so the first
            // tick sees every existing file as changed and builds the table.
            Files_SettingUpdateTime = DateTime.Parse("1601/01/01 0:00:00");
            StoryDataUpdateTime = DateTime.Parse("1601/01/01 0:00:00");
            for(int i = 0;i<= 24;i++)
            {
                ReserveDataUpdateTime[i] = DateTime.Parse("1601/01/01 0:00:00");
            }
           
            lblStartupPath.Text = Application.StartupPath;

            // The file must exist, or loading throws. Its whole text must equal a tuner index such
            // as "3" or "03" to turn on single-tuner mode; ReadAllText keeps line breaks, so a
            // trailing newline means no tuner matches and all selected tuners are shown.
            string TunerNoPath = lblStartupPath.Text + "/Reserves_TunerNo.txt";
            LabelTunerNo.Text = File.ReadAllText(TunerNoPath, System.Text.Encoding.GetEncoding("shift_jis"));
            // A new timer replaces the designer's one. The 1 ms first interval makes the first
            // tick, and with it the first table, come right after loading; the tick then switches
            // to 60 s.
            tmrClock = new System.Windows.Forms.Timer(this.components);
            tmrClock.Interval = 1; //ms
            tmrClock.Enabled = true;
            tmrClock.Tick += new System.EventHandler(tmrClock_Tick);
        }
        /// <summary>
        /// Polls the settings file, the story file and each enabled tuner's reserve file. If any
        /// last-write time differs from the one stored, and AutoView is checked, it rebuilds the
        /// table through cmdListView. The stored times are updated even when AutoView is off;
        /// ticking AutoView again makes the next tick rebuild.
        /// </summary>
        private void tmrClock_Tick(object sender, EventArgs e)
        {
            // From the first tick on, polling happens once a minute.
            tmrClock.Interval = 60000; 
            lblStartupPath.Text = Application.StartupPath;
            // Fresh arrays on each tick, so paths and flags follow the current settings file; if
            // the file is missing, the paths stay null, the flags false, and no reserve file is
            // polled.
            strTTRecPath = new string[25];
            bolTotalView = new bool[25];
            bool bolFiles_SettingUpdateTime = false;
            bool bolStoryDataUpdateTime = false;
            bool bolReserveDataUpdateTime = false;
            // File.GetLastWriteTime does not throw for a missing file but returns a fixed early
            // date, so a missing settings or story file is compared like any other time.
            if(File.GetLastWriteTime(Application.StartupPath + "/Files_Setting.txt") != Files_SettingUpdateTime)
            {
                bolFiles_SettingUpdateTime = true;
                    Files_SettingUpdateTime = File.GetLastWriteTime(Application.StartupPath + "/Files_Setting.txt");
            }
            if(File.GetLastWriteTime(Application.StartupPath + "/Story.txt") != StoryDataUpdateTime)
            {
                bolStoryDataUpdateTime = true;
                StoryDataUpdateTime = File.GetLastWriteTime(Application.StartupPath + "/Story.txt");
            }

            string strGetCheck1 = Application.StartupPath + "/Files_Setting.txt";
            if(File.Exists(strGetCheck1))
            {
                StreamReader sr4_ = new StreamReader(strGetCheck1, System.Text.Encoding.GetEncoding("shift_jis"));
                int i_ = 0;
                // The line index picks the section: 0 to 24 reserve paths, 25 to 49 selection
                // flags, 50 to 74 service types; later lines are not read. bool.Parse throws for
                // any flag text other than True or False in any case.
                while (sr4_.Peek() >= 0 & i_ <= 24 + 25 + 25) 
                {
                    if (i_ <= 24)
                    {
                        strTTRecPath[i_] = sr4_.ReadLine();
                        // Turns the tuner's .tvtp path into its reserve list path, for example
                        // rec.tvtp into rec_Reserves.txt.
                        strTTRecPath[i_] = strTTRecPath[i_].Replace(".tvtp", "_Reserves.txt");
                    }
                    if (i_ >= 25 & i_ <= 49)
                    {
                        bolTotalView[i_ - 25] = bool.Parse(sr4_.ReadLine());
                    }
                    if (i_ >= 50 & i_ <= 74)
                    {
                        TvService[i_ - 50] = sr4_.ReadLine();
                    }
                    i_ += 1;
                }
                sr4_.Close();
            }

            for (int i_ = 0; i_ <= 24; i_++)
            {
                // Only files of selected tuners count; File.Exists returns false for the null
                // entries left when the settings file is short.
                if(File.Exists(strTTRecPath[i_]) & bolTotalView[i_])
                {
                    if (File.GetLastWriteTime(strTTRecPath[i_]) != ReserveDataUpdateTime[i_])
                    {
                        ReserveDataUpdateTime[i_] = File.GetLastWriteTime(strTTRecPath[i_]);
                        if (bolTotalView[i_])
                        {
                            bolReserveDataUpdateTime = true;
                        }
                    }
                }
            }
            if ((bolFiles_SettingUpdateTime | bolStoryDataUpdateTime | bolReserveDataUpdateTime) & chkAutoView.Checked )
            {
                // PerformClick raises Click only when the button can be selected, which needs it
                // to be visible, so the hidden button is shown just for the call and hidden again
                // afterwards.
                cmdListView.Visible = true;
                tmrClock.Enabled = true; 
                tmrClock.Interval =60000;
                cmdListView.PerformClick();
                cmdListView.Visible = false;
            }
        }

        private void cmdClose_Click(System.Object sender, System.EventArgs e)
        {
            // The timer is stopped and unhooked before closing so that no further tick runs
            // against the closing form.
            tmrClock.Enabled = false; 
            tmrClock.Tick -= new System.EventHandler(tmrClock_Tick);
            tmrClock.Dispose();
            this.Close();
        }
        private void cmdListView_Click(object sender, EventArgs e)
        {
            TableMakedTime = DateTime.Now;
            // The form is first set to its maximum size; the height is recalculated from the row
            // count near the end.
            Size = new Size(1216, 988);
            AutoScroll = false;
            lblStartupPath.Text = Application.StartupPath;
              // New path labels are added to Controls on every rebuild, in place of the old ones.
              if (LblTTRecPath != null) foreach (Label old in LblTTRecPath) old.Dispose();
              LblTTRecPath = new Label[25];
            // The check boxes and TvService are rebuilt from the settings file on every run, so
            // the selection and single-tuner mode always start from the file.
            cbxTotalView = new CheckBox[25];
            TvService = new string[25];
            for (int i = 0; i <= 24; i++)
            {
               // Labels stay hidden until the layout step below decides which tuners are shown.
               LblTTRecPath[i] = new Label();
                LblTTRecPath[i].Visible = false;
                LblTTRecPath[i].BackColor = Color.Azure;
                LblTTRecPath[i].AutoSize = false;
                LblTTRecPath[i].Font = new Font("MS UI Gothic", 8);
                LblTTRecPath[i].Size = new Size(606, 12);
                LblTTRecPath[i].TabStop = false;

                cbxTotalView[i] = new CheckBox();
                LblTTRecPath[i].Name = "LblTTRecPath " + i.ToString();
                Controls.Add(LblTTRecPath[i]);
            }
            string strConfigurationPath = lblStartupPath.Text + "/Files_Setting.txt";
                // Unlike the timer, this step does not check that Files_Setting.txt exists and
                // throws if it is missing; its three sections are read the same way.
                StreamReader srConfiguration = new StreamReader(strConfigurationPath, System.Text.Encoding.GetEncoding("shift_jis"));
                int ic_ = 0;
                while (srConfiguration.Peek() >= 0 & ic_ <= 24 + 25 + 25)
                {
                    if (ic_ <= 24)
                    {
                        LblTTRecPath[ic_].Text = srConfiguration.ReadLine();
                        LblTTRecPath[ic_].Text = LblTTRecPath[ic_].Text.Replace(".tvtp", "_Reserves.txt");
                    }
                    if (ic_ >= 25 & ic_ <= 49)
                    {
                        cbxTotalView[ic_ - 25].Checked = bool.Parse(srConfiguration.ReadLine());
                    }
                    if (ic_ >= 50 & ic_ <= 74)
                    {
                        TvService[ic_ - 50] = srConfiguration.ReadLine();
                    }
                    ic_ += 1;
                }
                srConfiguration.Close();

            // Ch_Name_and_ID.txt is read twice: the first pass only counts its lines into iJ to
            // size the table, and the second pass splits each line on commas.
            string strChNameAPath = lblStartupPath.Text + "/Ch_Name_and_ID.txt";
            StreamReader srChNameA = new StreamReader(strChNameAPath, System.Text.Encoding.GetEncoding("shift_jis"));
            string strrCh_NameA = "";
            int iJ = 0;
            jR = 0;
            while (srChNameA.Peek() >= 0)
            {
                strrCh_NameA = srChNameA.ReadLine();
                iJ += 1;
            }
            srChNameA.Close();
            string[,] strCh_NameA = new string[8, iJ + 1];
            StreamReader srChNameB = new StreamReader(strChNameAPath, System.Text.Encoding.GetEncoding("shift_jis"));
            string strTrCh_NameB = "";
            while (srChNameB.Peek() >= 0)
            {
                strTrCh_NameB = srChNameB.ReadLine();
                jR += 1;
                InsR = "";
                iR = 0;
                // Each comma closes a field, and the last character closes the final one: "a,,b"
                // gives a, an empty field and b. A trailing comma closes its field and leaves
                // nothing after it, and an empty line stores nothing.
                for (var ij_ = 0; ij_ <= strTrCh_NameB.Length - 1; ij_++)
                {
                    
                    if (Convert.ToChar(strTrCh_NameB.Substring(ij_,1)) == ',')
                    {
                        iR += 1;
                        strCh_NameA[iR, jR] = InsR.ToString();
                        InsR = "";
                    }
                    else
                    {
                        InsR = InsR + strTrCh_NameB.Substring(ij_,1);
                        if(ij_ == strTrCh_NameB.Length - 1)
                        {
                            iR += 1;
                            strCh_NameA[iR, jR] = InsR.ToString();
                            InsR = "";
                        }
                    }
                }
            }
            srChNameB.Close();

            if (chkAutoView.Checked == true)
            {
                // The date in the title is TableMakedTime, the time of this rebuild.
                Text = "Autolist of TTRec's Recording reservation" + TableMakedTime.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");
            }
            if (chkAutoView.Checked == false)
            {
                Text = "List of TTRec's Recording reservation" + TableMakedTime.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");
            }
            this.ForeColor = Color.Black;
            // Single-tuner mode: when Reserves_TunerNo.txt names tuner i, only that tuner is
            // selected, AutoView is turned off and hidden, and the title and form colour follow
            // its service type. Because the box stays off and hidden, the timer never rebuilds
            // this window again.
            for( int i=0; i<= 24; i ++)
            {
                if(LabelTunerNo.Text == "0" + i.ToString() | LabelTunerNo.Text == i.ToString())
                {
                    // Unchecking raises chkAutoView_CheckedChanged if the box was checked, which
                    // runs this same tuner block once more and sets the plain title. The service
                    // titles below then replace it, and a "Multi" tuner keeps the plain one.
                    chkAutoView.Checked = false;
                    chkAutoView.Visible = false;
                    if (TvService[i] == "DTT")
                    {
                        this.Text = "[Tuner" + LabelTunerNo.Text + " digital terrestrial television List of TTRec's Recording reservation 0" + DateTime.Now.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");
                    }
                    if (TvService[i] == "BS/CS110")
                    {
                        this.Text = "[Tuner" + LabelTunerNo.Text + " " + TvService[i] + " List of TTRec's Recording reservation 0" + DateTime.Now.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");
                    }
                    for(int j = 0; j <= 24; j++)
                    {
                        cbxTotalView[j].Checked = false;
                    }
                    cbxTotalView[i].Checked = true;
                    switch (TvService[i])
                    {
                        case "DTT":
                            // ForeColor is ambient, so controls without their own colour, such as
                            // the path labels, take the form's colour.
                            this.ForeColor = Color.DarkRed;
                            break;
                        case "BS/CS110":
                            this.ForeColor = Color.Navy;
                            break;
                        case "Multi":
                            this.ForeColor = Color.DarkGreen;
                            break;
                    }
                }
            }
            TunerViewN = 0;
            LineDown = 0;
            for (int i = 0; i <= 24; i++)
            {
                if (cbxTotalView[i].Checked)
                {
                    LblTTRecPath[i].Visible = true;
                    // Two labels per row, 11 px apart, starting at top 25. The third shown tuner
                    // (TunerViewN 2) goes to top 36, left 1, and the fourth to top 36, left 607.
                    // LineDown stays 0 when no tuner is shown.
                    LblTTRecPath[i].Top = 25 + 11 * (TunerViewN / 2);
                    if (LblTTRecPath[i].Top > LineDown)
                    {
                        LineDown = LblTTRecPath[i].Top;
                    }
                    LblTTRecPath[i].Left = 1 + 606 * (TunerViewN % 2);
                    TunerViewN += 1;
                }
                else
                {
                    LblTTRecPath[i].Visible = false;
                }
            }

            //Story.txtの読み込み
            Story = new string[21, 151];
            FirstDay = new DateTime[151];
            LastDay = new DateTime[151];
            int iK = 0;
            string StoryPath = lblStartupPath.Text + "/Story.txt";
            Encoding StoryPathSjis  = System.Text.Encoding.GetEncoding("shift_jis");
            // Each Story.txt line becomes one Story row; lines after the 150th are read but
            // dropped. Fields are comma separated and counted from 1, so a line may hold at most
            // 20 fields.
            StreamReader srA_ = new StreamReader(StoryPath, StoryPathSjis);
            string strA_ = "";
            int j_ = 0;
            int k_ = 0;
            string strB_ = "";
            while (srA_.Peek() >= 0)
            {
                strA_ = srA_.ReadLine();
                j_ += 1;
                if (j_ <= 150)
                {
                    strB_ = "";
                    k_ = 0;
                    for (int i_ = 0; i_ <= strA_.Length - 1; i_ += 1)
                    {
                        // A comma that is the line's last character closes the last field and
                        // blanks the field after it.
                        if (strA_.Substring(i_, 1) == "," & i_ == strA_.Length - 1)
                        {
                            k_ += 1;
                            Story[k_, j_] = strB_;
                            strB_ = "";
                            Story[k_ + 1, j_] = "";
                            if (k_ == 19 & string.IsNullOrEmpty(Story[k_ + 1, j_]))
                            {
                                strB_ = "1";
                            }
                            // A line that ends after field 12 to 18 gets the rest filled in:
                            // fields 13 to 15 empty, 16 to 18 "False" and 19 "1". A 14-field line,
                            // for instance, gets field 15 empty, 16 to 18 "False" and 19 "1".
                            if (k_ == 12)
                            {
                                Story[13, j_] = "";
                                Story[14, j_] = "";
                                Story[15, j_] = "";
                                Story[16, j_] = "False";
                                Story[17, j_] = "False";
                                Story[18, j_] = "False";
                                Story[19, j_] = "1";
                            }
                            if (k_ == 13)
                            {
                                Story[14, j_] = "";
                                Story[15, j_] = "";
                                Story[16, j_] = "False";
                                Story[17, j_] = "False";
                                Story[18, j_] = "False";
                                Story[19, j_] = "1";
                            }
                            if (k_ == 14)
                            {
                                Story[15, j_] = "";
                                Story[16, j_] = "False";
                                Story[17, j_] = "False";
                                Story[18, j_] = "False";
                                Story[19, j_] = "1";
                            }
                            if (k_ == 15)
                            {
                                Story[16, j_] = "False";
                                Story[17, j_] = "False";
                                Story[18, j_] = "False";
                                Story[19, j_] = "1";
                            }
                            if (k_ == 16)
                            {
                                Story[17, j_] = "False";
                                Story[18, j_] = "False";
                                Story[19, j_] = "1";
                            }
                            if (k_ == 17)
                            {
                                Story[18, j_] = "False";
                                Story[19, j_] = "1";
                            }
                            if (k_ == 18)
                            {
                                Story[19, j_] = "1";
                            }
                        }
                        else
                        {
                            if (strA_.Substring(i_, 1) == ",")
                            {
                                k_ += 1;
                                // An empty per-week field 19 is read as one episode a week.
                                if (k_ == 19 && string.IsNullOrEmpty(strB_.ToString()))
                                {
                                    strB_ = "1";
                                }
                                Story[k_, j_] = strB_;
                                strB_ = "";
                            }
                            else
                            {
                                // The last character of a line without a trailing comma closes the
                                // final field and gets the same defaults as above.
                                if (i_ == strA_.Length - 1)
                                {
                                    strB_ = strB_ + strA_.Substring(i_, 1);
                                    k_ += 1;
                                    if (k_ == 19 & string.IsNullOrEmpty(strB_.ToString()))
                                    {
                                        strB_ = "1";
                                    }
                                    Story[k_, j_] = strB_;
                                    strB_ = "";
                                    if (k_ == 12)
                                    {
                                        Story[13, j_] = "";
                                        Story[14, j_] = "";
                                        Story[15, j_] = "";
                                        Story[16, j_] = "False";
                                        Story[17, j_] = "False";
                                        Story[18, j_] = "False";
                                        Story[19, j_] = "1";
                                    }
                                    if (k_ == 13)
                                    {
                                        Story[14, j_] = "";
                                        Story[15, j_] = "";
                                        Story[16, j_] = "False";
                                        Story[17, j_] = "False";
                                        Story[18, j_] = "False";
                                        Story[19, j_] = "1";
                                    }
                                    if (k_ == 14)
                                    {
                                        Story[15, j_] = "";
                                        Story[16, j_] = "False";
                                        Story[17, j_] = "False";
                                        Story[18, j_] = "False";
                                        Story[19, j_] = "1";
                                    }
                                    if (k_ == 15)
                                    {
                                        Story[16, j_] = "False";
                                        Story[17, j_] = "False";
                                        Story[18, j_] = "False";
                                        Story[19, j_] = "1";
                                    }
                                    if (k_ == 16)
                                    {
                                        Story[17, j_] = "False";
                                        Story[18, j_] = "False";
                                        Story[19, j_] = "1";
                                    }
                                    if (k_ == 17)
                                    {
                                        Story[18, j_] = "False";
                                        Story[19, j_] = "1";
                                    }
                                    if (k_ == 18)
                                    {
                                        Story[19, j_] = "1";
                                    }
                                }
                                else
                                {
                                    strB_ = strB_ + strA_.Substring(i_, 1);
                                }
                            }
                        }
                    }
                    
                }
           
            }
            srA_.Close();
            // iK becomes the highest line number whose field 1 is non-empty, or stays 0 when there
            // is none; setting i_ to 1 ends the loop after this step. Lines below iK with an empty
            // field 1 stay in range but never match an event.
            for (int i_ = 150; i_ >= 1; i_ -= 1)
            {
                // Rows that were never read hold null, and are passed over like empty ones.
                if(!string.IsNullOrEmpty(Story[1,i_]))
                {
                    iK = i_;
                    i_ = 1;
                }
            }
            // Only an empty field 19 becomes 1; a null one, left by a line with fewer than 12
            // fields, stays null.
            for (int i_ = 1; i_ <= iK; i_ += 1)
            {
                if(Story[19,i_] == "")
                {
                    Story[19, i_] = "1";
                }
            }
            for (int i_ = 1; i_ <= 19; i_ += 1)
            {
                for (int jn_ = 1; jn_ <= iK; jn_ += 1)
                {
                    Story[i_, jn_] = abc123ToHankaku(Story[i_,jn_]); 
                    // The numeric fields 2 to 8 and 19 keep only digits and '-'. Each pass finds
                    // the first other character, removes every copy of it and stops, so four
                    // passes remove up to four distinct characters: "第1話" loses 第 in the first
                    // pass and 話 in the second, leaving "1".
                    if (i_==2 | i_==3 |i_==4 |i_==5 |i_==6 |i_==7 |i_==8 |i_==19) { 
                        if (Story[i_, jn_] != "")
                        {
                            for (int kn_ = 0; kn_ <= Story[i_, jn_].Length - 1; kn_ += 1)
                            { 
                                if (Story[i_, jn_].Substring(kn_, 1) != "0" & Story[i_, jn_].Substring(kn_, 1) != "1" & Story[i_, jn_].Substring(kn_, 1) != "2"
                                  & Story[i_, jn_].Substring(kn_, 1) != "3" & Story[i_, jn_].Substring(kn_, 1) != "4" & Story[i_, jn_].Substring(kn_, 1) != "5"
                                  & Story[i_, jn_].Substring(kn_, 1) != "6" & Story[i_, jn_].Substring(kn_, 1) != "7" & Story[i_, jn_].Substring(kn_, 1) != "8"
                                  & Story[i_, jn_].Substring(kn_, 1) != "9" & Story[i_, jn_].Substring(kn_, 1) != "-") 
                                {
                                    Story[i_, jn_] = Story[i_, jn_].Replace(Story[i_, jn_].Substring(kn_, 1), "");
                                    kn_ = Story[i_, jn_].Length - 1;
                                }
                            }
                        }
                        if (Story[i_, jn_] != "")
                        {
                            for(int kn_ = 0; kn_ <= Story[i_, jn_].Length - 1; kn_ += 1)
                            {
                                if (Story[i_, jn_].Substring(kn_, 1) != "0" & Story[i_, jn_].Substring(kn_, 1) != "1" & Story[i_, jn_].Substring(kn_, 1) != "2"
                                  & Story[i_, jn_].Substring(kn_, 1) != "3" & Story[i_, jn_].Substring(kn_, 1) != "4" & Story[i_, jn_].Substring(kn_, 1) != "5"
                                  & Story[i_, jn_].Substring(kn_, 1) != "6" & Story[i_, jn_].Substring(kn_, 1) != "7" & Story[i_, jn_].Substring(kn_, 1) != "8"
                                  & Story[i_, jn_].Substring(kn_, 1) != "9" & Story[i_, jn_].Substring(kn_, 1) != "-") 
                                {
                                    Story[i_, jn_] = Story[i_, jn_].Replace(Story[i_, jn_].Substring(kn_, 1), "");
                                    kn_ = Story[i_, jn_].Length - 1;
                                }
                            }
                        }
                        if (Story[i_, jn_] != "")
                        {
                            for (int kn_ = 0; kn_ <= Story[i_, jn_].Length - 1; kn_ += 1)
                            {
                                if (Story[i_, jn_].Substring(kn_, 1) != "0" & Story[i_, jn_].Substring(kn_, 1) != "1" & Story[i_, jn_].Substring(kn_, 1) != "2"
                                  & Story[i_, jn_].Substring(kn_, 1) != "3" & Story[i_, jn_].Substring(kn_, 1) != "4" & Story[i_, jn_].Substring(kn_, 1) != "5"
                                  & Story[i_, jn_].Substring(kn_, 1) != "6" & Story[i_, jn_].Substring(kn_, 1) != "7" & Story[i_, jn_].Substring(kn_, 1) != "8"
                                  & Story[i_, jn_].Substring(kn_, 1) != "9" & Story[i_, jn_].Substring(kn_, 1) != "-") 
                                {
                                    Story[i_, jn_] = Story[i_, jn_].Replace(Story[i_, jn_].Substring(kn_, 1), "");
                                    kn_ = Story[i_, jn_].Length - 1;
                                }
                            }
                        }
                        if (Story[i_, jn_] != "")
                        {
                            for (int kn_ = 0; kn_ <= Story[i_, jn_].Length - 1; kn_ += 1)
                            {
                                if (Story[i_, jn_].Substring(kn_, 1) != "0" & Story[i_, jn_].Substring(kn_, 1) != "1" & Story[i_, jn_].Substring(kn_, 1) != "2"
                                  & Story[i_, jn_].Substring(kn_, 1) != "3" & Story[i_, jn_].Substring(kn_, 1) != "4" & Story[i_, jn_].Substring(kn_, 1) != "5"
                                  & Story[i_, jn_].Substring(kn_, 1) != "6" & Story[i_, jn_].Substring(kn_, 1) != "7" & Story[i_, jn_].Substring(kn_, 1) != "8"
                                  & Story[i_, jn_].Substring(kn_, 1) != "9" & Story[i_, jn_].Substring(kn_, 1) != "-")
                                {
                                    Story[i_, jn_] = Story[i_, jn_].Replace(Story[i_, jn_].Substring(kn_, 1), "");
                                    kn_ = Story[i_, jn_].Length - 1;
                                }
                            }
                        }
                                
                    }

                }
            }
            // Sets FirstDay and LastDay for each Story line whose first-airing date is valid.
            for (int ij_ = 1; ij_ <= iK; ij_ += 1)
            {
                DayOK = 0;
                // Fields 4 to 8 must be present; only fields 4 to 6 feed the date.
                if(Story[4, ij_] != null & Story[4, ij_] != "" & Story[5, ij_] != null & Story[5, ij_] != "" & Story[6, ij_] != null & Story[6, ij_] != "" & Story[7, ij_] != null & Story[7, ij_] != null & Story[8, ij_] != null & Story[8, ij_] != ""){
                    if (int.Parse(Story[4, ij_]) >= 1 & int.Parse(Story[4, ij_]) <= 9999 & int.Parse(Story[5, ij_]) >= 1 & int.Parse(Story[5, ij_]) <= 12)
                    {
                        // Finds the month's length by probing: if day 28 plus one day lands in
                        // another month, the month has 28 days; otherwise day 29 is tried, then
                        // 30, then 31. For a leap-year February, 28 + 1 stays in February and 29 +
                        // 1 leaves it, so days 1 to 29 pass.
                        DateTime Det_ = new DateTime(int.Parse(Story[4, ij_]), int.Parse(Story[5, ij_]), 28, 0, 0, 0);
                        int ing = Det_.Month;
                        Det_ = new DateTime(int.Parse(Story[4, ij_]), int.Parse(Story[5, ij_]), 28, 0, 0, 0);
                        Det_ = Det_.AddDays(1);
                        if (ing != Det_.Month)
                        {
                            if (int.Parse(Story[6, ij_]) >= 1 & int.Parse(Story[6, ij_]) <= 28)
                            {
                                DayOK = 1;
                            }
                        }
                        else
                        {
                            Det_ = new DateTime(int.Parse(Story[4, ij_]), int.Parse(Story[5, ij_]), 29, 0, 0, 0);
                            int inh = Det_.Month;
                            Det_ = new DateTime(int.Parse(Story[4, ij_]), int.Parse(Story[5, ij_]), 29, 0, 0, 0);
                            Det_ = Det_.AddDays(1);
                            if (inh != Det_.Month)
                            {
                                if (int.Parse(Story[6, ij_]) >= 1 & int.Parse(Story[6, ij_]) <= 29)
                                {
                                    DayOK = 1;
                                }
                            }
                            else
                            {
                                Det_ = new DateTime(int.Parse(Story[4, ij_]), int.Parse(Story[5, ij_]), 30, 0, 0, 0);
                                int ini = Det_.Month;
                                Det_ = new DateTime(int.Parse(Story[4, ij_]), int.Parse(Story[5, ij_]), 30, 0, 0, 0);
                                Det_ = Det_.AddDays(1);
                                if (ini != Det_.Month)
                                {
                                    if (int.Parse(Story[6, ij_]) >= 1 & int.Parse(Story[6, ij_]) <= 30)
                                    {
                                        DayOK = 1;
                                    }
                                }
                                else
                                {
                                    Det_ = new DateTime(int.Parse(Story[4, ij_]), int.Parse(Story[5, ij_]), 31, 0, 0, 0);
                                    int inj = Det_.Month;
                                    Det_ = new DateTime(int.Parse(Story[4, ij_]), int.Parse(Story[5, ij_]), 31, 0, 0, 0);
                                    Det_ = Det_.AddDays(1);
                                    if (inj != Det_.Month)
                                    {
                                        if (int.Parse(Story[6, ij_]) >= 1 & int.Parse(Story[6, ij_]) <= 31)
                                        {
                                            DayOK = 1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if(DayOK == 1)
                {
                    FirstDay[ij_] = new DateTime(int.Parse(Story[4, ij_]), int.Parse(Story[5, ij_]), int.Parse(Story[6, ij_]));
                    // A last day needs both the episode total (field 2) and the breaks count
                    // (field 3); field 19 is parsed too and must be a number.
                    if(Story[2,ij_] !="" & Story[2,ij_] != null  & Story[3, ij_] !="" & Story[3, ij_] != null)
                    {
                        // Last day = first day + (7 / per week) × (episodes − 1 + breaks). With
                        // 12 episodes, 1 episode a week and 2 breaks: 7 × 13 = 91 days. With 2 a
                        // week, the step is 3.5 days.
                        LastDay[ij_] = FirstDay[ij_].AddDays(7.0 / int.Parse(Story[19, ij_]) * (int.Parse(Story[2, ij_]) - 1 + int.Parse(Story[3, ij_])));
                    }
                    else
                    {
                        // Marker for an unknown last day; the grid shows an empty Last Day for it.
                        LastDay[ij_] = new DateTime(1,1,1,1,1,1);
                    }
                }
            }
            //Story.txt の整理終了

            //ReserveGN（予約数）計算
            ReserveGN = 0;
            // Counts the lines to get the total number of rows, of the same files that are parsed
            // below (a tuner without an ini file is in neither).
            for(int i=0; i <= 24; i ++)
            {
                // The ini path is the reserve path with its last 13 characters, the length of
                // "_Reserves.txt", replaced by ".ini": rec_Reserves.txt gives rec.ini.
                if (cbxTotalView[i].Checked && File.Exists(LblTTRecPath[i].Text) && File.Exists(LblTTRecPath[i].Text.Substring(0, LblTTRecPath[i].Text.Length - 13) + ".ini"))
                {
                    string[] strA = File.ReadAllLines(LblTTRecPath[i].Text, System.Text.Encoding.GetEncoding("shift_jis"));
                    ReserveGN += strA.Length;
                }
            }
            lblReserveGN.Text = ReserveGN.ToString();
            // Rows are pre-filled with empty strings, one per reserve line, so cells that no step
            // fills stay empty text.
            dataGridView1.ColumnCount = 18;
            dataGridView1.RowTemplate.Height = 18; 
            dataGridView1.Rows.Clear();
            for( int i = 1; i <= ReserveGN; i += 1)
            {
                dataGridView1.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            }
            TSr = new string[20, ReserveGN + 2];
            DuplicateTime = new TimeSpan[ReserveGN+2];
            StartRec = new DateTime[ReserveGN + 1];
            // After the sort, index ij of StartRec, EndRec and TSr all refer to the same row.
            DateTime[] EndRec = new DateTime[ReserveGN + 1];
            DateTime YobiP = new DateTime();
            TAB = new int[16];
            InsR = "";
            jR = 0;
            jINI = 0;
      
            for (int i = 0; i <= 24; i += 1)
            {
                if (cbxTotalView[i].Checked && File.Exists(LblTTRecPath[i].Text.Substring(0, LblTTRecPath[i].Text.Length - 13) + ".ini"))
                {
                    StreamReader srINI = new StreamReader(LblTTRecPath[i].Text.Substring(0, LblTTRecPath[i].Text.Length - 13) + ".ini", System.Text.Encoding.GetEncoding("shift_jis"));
                    string strINI = "";
                    jINI = 0;
                    // Marks where this tuner's rows begin, for the overlap check below.
                    jRstart = jR;
                    // Reads key=value lines: "StartMargin=30" gives "30", the text after the first
                    // 12 characters, and "EndMargin=10" gives "10", after 10 characters. A later
                    // matching line overrides an earlier one.
                    while (srINI.Peek() >= 0)
                    {
                        strINI = srINI.ReadLine();
                        jINI++;
                        if ((strINI.Length >= 12))
                        {
                            if ((strINI.Substring(0, 11) == "StartMargin"))
                            {
                                StartMargin = strINI.Substring(12, strINI.Length - 12);
                                lblStartMargin.Text = StartMargin;
                            }
                        }
                        if ((strINI.Length >= 10))
                        {
                            if ((strINI.Substring(0, 9) == "EndMargin"))
                            {
                                EndMargin = strINI.Substring(10, strINI.Length - 10);
                                lblEndMargin.Text = EndMargin;
                            }
                        }
                    }
                    srINI.Close();
     
                    jTS = 0;
                    if (File.Exists(LblTTRecPath[i].Text))
                    {
                        using StreamReader srAA = new StreamReader(LblTTRecPath[i].Text, System.Text.Encoding.GetEncoding("shift_jis"));
                        string strAA = "";
                        while (srAA.Peek() >= 0)
                        {
                            strAA = srAA.ReadLine();
                            // jR keeps counting across tuners, so each tuner's rows follow the
                            // previous tuner's rows in TSr.
                            jR += 1;
                            jTS += 1;
                            InsR = "";
                            iR = 0;
                            DuplicateTime[jR] = new TimeSpan(0, 0, 0);
                            // Splits the line on tabs into TSr fields counted from 1, the same way
                            // the channel file is split on commas.
                            for (var ib_ = 0; ib_ <= strAA.Length - 1; ib_++)
                            {
                                if (Convert.ToChar(strAA.Substring(ib_, 1)) == '\t')
                                {
                                    iR += 1;
                                    TSr[iR, jR] = InsR.ToString();
                                    InsR = "";
                                }
                                else
                                {
                                    InsR = InsR + strAA.Substring(ib_, 1);
                                    if (ib_ == strAA.Length - 1)
                                    {
                                        iR += 1;
                                        TSr[iR, jR] = InsR.ToString();
                                        InsR = "";
                                    }
                                }
                                
                            }
                            // A margin field of -1 means the ini default is used; fields 16 and 17
                            // hold the margin actually used.
                            if (TSr[8, jR] == "-1")
                            {
                                TSr[16, jR] = StartMargin;
                            }
                            else
                            {
                                TSr[16, jR] = TSr[8, jR];
                            }
                            if (TSr[9, jR] == "-1")
                            {
                                TSr[17, jR] = EndMargin;
                            }
                            else
                            {
                                TSr[17, jR] = TSr[9, jR];
                            }
                            // Field 5 holds the start as yyyy-MM-ddTHH:mm:ss, turned into
                            // yyyy/MM/dd HH:mm:ss for ParseExact. The window runs from start +
                            // delay (field 14) − start margin to start − haste (field 15) + end
                            // margin + duration. A 21:00:00 start, 00:30:00 duration, margins 30
                            // and 10, delay 5 and haste 0 gives 20:59:35 to 21:30:10.
                            StartRec[jR] = DateTime.ParseExact(TSr[5, jR].Replace("-", "/").Replace("T", " "), "yyyy/MM/dd HH:mm:ss", null);
                            StartRec[jR] = StartRec[jR].AddSeconds(int.Parse(TSr[14, jR].ToString()));
                            StartRec[jR] = StartRec[jR].AddSeconds(-1 * int.Parse(TSr[16, jR].ToString()));
                            // The duration can end in "!", "#" or "!#", and the suffix is cut off
                            // before TimeSpan.Parse; "!#" is tested first because it also ends in
                            // "#".
                            if (TSr[6, jR].Substring(TSr[6, jR].Length - 2, 2) == "!#")
                            {
                                EndRec[jR] = DateTime.ParseExact(TSr[5, jR].Replace("-", "/").Replace("T", " "), "yyyy/MM/dd HH:mm:ss", null);
                                EndRec[jR] = EndRec[jR].AddSeconds(-1 * int.Parse(TSr[15, jR].ToString()));
                                EndRec[jR] = EndRec[jR].AddSeconds(int.Parse(TSr[17, jR].ToString())) + TimeSpan.Parse(TSr[6, jR].Substring(0, TSr[6, jR].Length - 2));
                            }
                            else if (TSr[6, jR].Substring(TSr[6, jR].Length - 1, 1) == "!" | TSr[6, jR].Substring(TSr[6, jR].Length - 1, 1) == "#")
                            {
                                EndRec[jR] = DateTime.ParseExact(TSr[5, jR].Replace("-", "/").Replace("T", " "), "yyyy/MM/dd HH:mm:ss", null);
                                EndRec[jR] = EndRec[jR].AddSeconds(-1 * int.Parse(TSr[15, jR].ToString()));
                                EndRec[jR] = EndRec[jR].AddSeconds(int.Parse(TSr[17, jR].ToString())) + TimeSpan.Parse(TSr[6, jR].Substring(0, TSr[6, jR].Length - 1));
                            }
                            else
                            {
                                EndRec[jR] = DateTime.ParseExact(TSr[5, jR].Replace("-", "/").Replace("T", " "), "yyyy/MM/dd HH:mm:ss", null);
                                EndRec[jR] = EndRec[jR].AddSeconds(-1 * int.Parse(TSr[15, jR].ToString()));
                                EndRec[jR] = EndRec[jR].AddSeconds(int.Parse(TSr[17, jR].ToString())) + TimeSpan.Parse(TSr[6, jR]);
                            }
                            // Tuner number as two digits: 3 gives "03" and 12 gives "12", the two
                            // forms the tuner loops compare against.
                            if(i <=9)
                            {
                                TSr[18, jR] = "0" +i.ToString();
                            }
                            if(i>=10)
                            {
                                TSr[18, jR] = i.ToString();
                            }
                        }
                        srAA.Close();
                    }
              
                    // Overlap is summed only between rows of this tuner; rows on other tuners are
                    // never compared. A pair is skipped when either duration ends in "#", which
                    // includes "!#".
                    for (int ic = jRstart+1; ic <= jR; ic += 1)
                    {
                        for (int ijb = jRstart+1; ijb <= jR; ijb += 1)
                        {
                            if (ijb != ic)
                            {
                                if (TSr[6, ic].Substring(TSr[6, ic].Length - 2, 2) == "!#" | TSr[6, ijb].Substring(TSr[6, ijb].Length - 2, 2) == "!#" | TSr[6, ic].Substring(TSr[6, ic].Length - 1, 1) == "#" | TSr[6, ijb].Substring(TSr[6, ijb].Length - 1, 1) == "#")
                                {

                                }
                                else
                                {
                                    // Four exclusive cases add the shared time: the other row
                                    // starts before this one and ends inside it, covers it, lies
                                    // inside it, or starts inside it and ends at or after its end.
                                    // For this row at 21:00–21:30, one at 20:50–21:10 adds 10 min
                                    // and one at 21:20–21:40 adds 10 more, giving 00:20:00; the
                                    // sum can exceed the row's own length.
                                    if (StartRec[ijb] < StartRec[ic] && EndRec[ijb] >= StartRec[ic] && EndRec[ijb] < EndRec[ic])
                                    {
                                        DuplicateTime[ic] = DuplicateTime[ic] + (EndRec[ijb] - StartRec[ic]);
                                    }
                                    if (StartRec[ijb] < StartRec[ic] && EndRec[ijb] >= EndRec[ic])
                                    {
                                        DuplicateTime[ic] = DuplicateTime[ic] + (EndRec[ic] - StartRec[ic]);
                                    }
                                    if (StartRec[ijb] >= StartRec[ic] && EndRec[ijb] < EndRec[ic])
                                    {
                                        DuplicateTime[ic] = DuplicateTime[ic] + (EndRec[ijb] - StartRec[ijb]);
                                    }
                                    if (StartRec[ijb] >= StartRec[ic] && StartRec[ijb] <= EndRec[ic] && EndRec[ijb] >= EndRec[ic])
                                    {
                                        DuplicateTime[ic] = DuplicateTime[ic] + (EndRec[ic] - StartRec[ijb]);
                                    }
                                }
                            }
                            
                        }
                        // Zero is stored as "00:00:00", the text the duplication column is
                        // compared against when it is coloured.
                        if(DuplicateTime[ic] == new TimeSpan(0, 0, 0)){
                            TSr[19, ic] = "00:00:00" ; 
                        }
                        else
                        {
                            TSr[19, ic] = DuplicateTime[ic].ToString() ; 
                        }
                    }
                }
           
            }
            // Exchange sort by StartRec, ascending. EndRec and all 19 TSr fields move with each
            // swap, using row ReserveGN + 1 as scratch, and rows with equal starts are not
            // swapped. DuplicateTime is not moved, but its text in field 19 is.
            for (int ic = 1; ic <= ReserveGN; ic += 1)
            {
                for (int id = ic + 1; id <= ReserveGN; id += 1)
                {
                    if (StartRec[ic] > StartRec[id])
                    {
                        YobiP = StartRec[ic];
                        StartRec[ic] = StartRec[id];
                        StartRec[id] = YobiP;
                        YobiP = EndRec[ic];
                        EndRec[ic] = EndRec[id];
                        EndRec[id] = YobiP;
                        for (int ij = 1; ij <= 19; ij += 1)
                        {
                            TSr[ij, ReserveGN+1] = TSr[ij, ic];
                            TSr[ij, ic] = TSr[ij, id];
                            TSr[ij, id] = TSr[ij, ReserveGN+1];
                        }
                    }
                }
            }

            // Height = label block + 104 fixed pixels + 18 px per row, with one row to spare. With
            // LineDown 25 and 10 rows: 25 + 104 + 198 = 327. Larger results are capped at 988 and
            // the grid scrolls.
            FormTateSize = LineDown + 42 + 62 + (ReserveGN + 1)*18;
            if(FormTateSize > 988 )
            {
                FormTateSize = 988;
            }
            // Setting Size raises SizeChanged, whose handler sizes the grid from the new height;
            // the next line then sizes it from FormTateSize.
            Size = new Size(1216, FormTateSize);
            dataGridView1.Size = new Size(Size.Width - 18, FormTateSize - LineDown - 55 - 3);


            TSp = new Label[16, ReserveGN + 1];
            TAB[1] =33;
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
            

            for (int i = 1; i <=15; i += 1)
            {
                for (int ij = 1; ij <= ReserveGN; ij += 1)
                {
                    if (i == 2)
                    {
                        // The date and weekday are taken 30 s after the start, so a recording
                        // starting at 23:59:30 or later is listed under the next day. The string
                        // starts with Sunday to match DayOfWeek values 0 to 6.
                        dataGridView1[i - 1, ij - 1].Value = StartRec[ij].AddSeconds(30).ToString("yyyy/MM/dd") + " " + "日月火水木金土".Substring((int)StartRec[ij].AddSeconds(30).DayOfWeek, 1);
                    }
                }
            }
            // Column 0 shows a status instead of a number for special rows; "!#" is tested before
            // "#" because it also ends in "#". A plain row gets its position after sorting as
            // three digits, so 7 gives "007".
            for (int ij = 1; ij <= ReserveGN; ij += 1)
            {
                if (TSr[6, ij].Substring(TSr[6, ij].Length - 2, 2) == "!#")
                {
                    dataGridView1[0, ij - 1].Value = "無効EIT[p/f]";
                }
                else if (TSr[6, ij].Substring(TSr[6, ij].Length - 1, 1) == "#")
                {
                    dataGridView1[0, ij - 1].Value = "無効";
                }
                else if (TSr[6, ij].Substring(TSr[6, ij].Length - 1, 1) == "!")
                {
                    dataGridView1[0, ij - 1].Value = "EIT[p/f]";
                }
                else if (TSr[10, ij] != "0")
                {
                    dataGridView1[0, ij - 1].Value = "只見";
                }
                else
                {
                    dataGridView1[0, ij - 1].Value = ij.ToString("000");
                }
                // Start and End show only the time of day, in the current culture's long time
                // format.
                dataGridView1[2, ij - 1].Value = StartRec[ij].ToLongTimeString(); //Start
                dataGridView1[3, ij - 1].Value = EndRec[ij].ToLongTimeString(); //End
                 dataGridView1[13, ij - 1].Value = TSr[17, ij].ToString();  //終了Margin
                 dataGridView1[12, ij - 1].Value = TSr[16, ij].ToString();  //開始Margin
                dataGridView1[17, ij - 1].Value = TSr[19, ij] ;  //duplication

                // '時間表記，duration+margin-margin
                if (TSr[6, ij].Substring(TSr[6, ij].Length - 2, 2) == "!#")
                {
                    // Length = duration + both margins − delay − haste, which equals EndRec −
                    // StartRec; for the example above, 00:30:00 + 30 s + 10 s − 5 s gives
                    // 00:30:35.
                    dataGridView1[4, ij-1].Value = (TimeSpan.Parse(TSr[6, ij].Substring(0, TSr[6, ij].Length - 2)) + new TimeSpan(0, 0, int.Parse(TSr[16, ij])) + new TimeSpan(0, 0, int.Parse(TSr[17, ij])) - new TimeSpan(0, 0, int.Parse(TSr[14, ij])) - new TimeSpan(0, 0, int.Parse(TSr[15, ij]))).ToString(); // Length
                }
                else if (TSr[6, ij].Substring(TSr[6, ij].Length - 1, 1) == "#" | TSr[6, ij].Substring(TSr[6, ij].Length - 1, 1) == "!")
                {
                    dataGridView1[4, ij - 1].Value = (TimeSpan.Parse(TSr[6, ij].Substring(0, TSr[6, ij].Length - 1)) + new TimeSpan(0, 0, int.Parse(TSr[16, ij])) + new TimeSpan(0, 0, int.Parse(TSr[17, ij])) - new TimeSpan(0, 0, int.Parse(TSr[14, ij])) - new TimeSpan(0, 0, int.Parse(TSr[15, ij]))).ToString();
                }
                else
                {
                    dataGridView1[4, ij - 1].Value = (TimeSpan.Parse(TSr[6, ij]) + new TimeSpan(0, 0, int.Parse(TSr[16, ij])) + new TimeSpan(0, 0, int.Parse(TSr[17, ij])) - new TimeSpan(0, 0, int.Parse(TSr[14, ij])) - new TimeSpan(0, 0, int.Parse(TSr[15, ij]))).ToString();
                }
                // Looks for the channel whose fields 1 and 2 equal the row's fields 2 and 3 and
                // shows its field 3 as the service; setting iCh to iJ stops at the first match.
                // With no match the cell stays empty.
                for (int iCh = 0; iCh <= iJ; iCh += 1)
                {
                    if (TSr[2, ij] == strCh_NameA[1, iCh] && TSr[3, ij] == strCh_NameA[2, iCh])
                    {

                        dataGridView1[5, ij - 1].Value = strCh_NameA[3, iCh].ToString();
                        iCh = iJ;
                    }
                }
                // The event name is made half-width before display and before the Story match, so
                // full-width letters and digits in a name match the half-width Story text.
                TSr[7, ij] = abc123ToHankaku(TSr[7, ij]);
                if (TSr[7, ij].Length >= 1)
                {
                    if (TSr[7, ij].Substring(0, 1) == "\u0011")
                    {
                        dataGridView1[6, ij - 1].Value = TSr[7, ij].Substring(1, TSr[7, ij].Length - 1);
                    }
                    else
                    {
                        dataGridView1[6, ij - 1].Value = TSr[7, ij].ToString();
                    }
                }
                else
                {
                    dataGridView1[6, ij - 1].Value = TSr[7, ij].ToString();
                }
                // Each Story line that has a valid first date and whose field 1 occurs in the
                // event name fills columns 7 to 11. Lines are tried in order, so a later match
                // overwrites an earlier one.
                for (int ic = 1; ic <= iK; ic += 1)
                {
                    DayOK = 0;
                    // Same month-length check as when FirstDay was set; it also requires a
                    // non-empty field 1, and DayOK decides whether the line may match.
                    if (Story[1, ic] == null | Story[1, ic] == "" | Story[5, ic] == null | Story[4, ic] == null | Story[4, ic] == "" | Story[5, ic] == null | Story[5, ic] == "" | Story[6, ic] == null | Story[6, ic] == "" | Story[7, ic] == null | Story[7, ic] == "" | Story[8, ic] == null | Story[8, ic] == "")
                    {
                    }
                    else
                    {
                        if (int.Parse(Story[4, ic]) >= 1 & int.Parse(Story[4, ic]) <= 9999 & int.Parse(Story[5, ic]) >= 1 & int.Parse(Story[5, ic]) <= 12){
                            DateTime Det_ = new DateTime(int.Parse(Story[4, ic]), int.Parse(Story[5, ic]), 28, 0, 0, 0);
                            int inb = Det_.Month;
                            Det_ = new DateTime(int.Parse(Story[4, ic]), int.Parse(Story[5, ic]), 28, 0, 0, 0);
                            Det_ = Det_.AddDays(1);
                            if (inb != Det_.Month)
                            {
                                if (int.Parse(Story[6, ic]) >= 1 & int.Parse(Story[6, ic]) <= 28)
                                {
                                    DayOK = 1;
                                }
                            }
                            else
                            {
                                Det_ = new DateTime(int.Parse(Story[4, ic]), int.Parse(Story[5, ic]), 29, 0, 0, 0);
                                int inc = Det_.Month;
                                Det_ = new DateTime(int.Parse(Story[4, ic]), int.Parse(Story[5, ic]), 29, 0, 0, 0);
                                Det_ = Det_.AddDays(1);
                                if (inc != Det_.Month)
                                {
                                    if (int.Parse(Story[6, ic]) >= 1 & int.Parse(Story[6, ic]) <= 29)
                                    {
                                        DayOK = 1;
                                    }
                                }
                                else
                                {
                                    Det_ = new DateTime(int.Parse(Story[4, ic]), int.Parse(Story[5, ic]), 30, 0, 0, 0);
                                    int ind = Det_.Month;
                                    Det_ = new DateTime(int.Parse(Story[4, ic]), int.Parse(Story[5, ic]), 30, 0, 0, 0);
                                    Det_ = Det_.AddDays(1);
                                    if (ind != Det_.Month)
                                    {
                                        if (int.Parse(Story[6, ic]) >= 1 & int.Parse(Story[6, ic]) <= 30)
                                        {
                                            DayOK = 1;
                                        }
                                    }
                                    else
                                    {
                                        Det_ = new DateTime(int.Parse(Story[4, ic]), int.Parse(Story[5, ic]), 31, 0, 0, 0);
                                        int ine = Det_.Month;
                                        Det_ = new DateTime(int.Parse(Story[4, ic]), int.Parse(Story[5, ic]), 31, 0, 0, 0);
                                        Det_ = Det_.AddDays(1);
                                        if (ine != Det_.Month)
                                        {
                                            if (int.Parse(Story[6, ic]) >= 1 & int.Parse(Story[6, ic]) <= 31)
                                            {
                                                DayOK = 1;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (DayOK == 1)
                    {
                        if(TSr[7,ij].Length >= Story[1, ic].Length)
                        {
                            // Slides a window the length of field 1 across the event name; on the
                            // first hit, Storyic is moved to the end to stop the search.
                            for (int Storyic = 0; Storyic <= TSr[7, ij].Length - Story[1,ic].Length;Storyic+=1)
                            {
                                if(TSr[7, ij].Substring(Storyic,Story[1, ic].Length) == Story[1, ic])
                                {
                                    dataGridView1[8, ij - 1].Value = Story[19, ic]; //話 per 1week
                                    dataGridView1[9, ij - 1].Value = Story[3, ic]; //休み数
                                    if(Story[2,ic]!="" & Story[2, ic] != null)
                                    {
                                      // Episode = (int)(1.5 + days since the first day ÷ (7 ÷ per
                                      // week) − breaks); the 1.5 counts from 1 and rounds to the
                                      // nearest step. A weekly show starting 14 days 21 hours
                                      // after its first day: 1.5 + 14.875 ÷ 7 = 3.625, so episode
                                      // 3 with no breaks. An empty breaks field counts as 0.
                                      dataGridView1[7, ij - 1].Value = ((int)(1.5 + (StartRec[ij]-FirstDay[ic]).TotalDays / (7.0 / int.Parse(Story[19, ic])) - (Story[3, ic] == "" ? 0 : int.Parse(Story[3, ic])))).ToString() +"/"+ Story[2, ic];
                                    }
                                    else
                                    {
                                        dataGridView1[7, ij - 1].Value = ((int)(1.5 + (StartRec[ij] - FirstDay[ic]).TotalDays / (7.0 / int.Parse(Story[19, ic])) - (Story[3, ic] == "" ? 0 : int.Parse(Story[3, ic])))).ToString() + "/？";
                                    }
                                    dataGridView1[10, ij - 1].Value = FirstDay[ic].ToString("yyyy/MM/dd"); //First
                                    // The unknown-last-day marker is shown as an empty cell.
                                    if(LastDay[ic] == new DateTime(1, 1, 1, 1, 1, 1))
                                    {
                                        dataGridView1[11, ij - 1].Value = "";
                                    }
                                    else
                                    {
                                        dataGridView1[11, ij - 1].Value = LastDay[ic].ToString("yyyy/MM/dd"); //Last
                                    }
                                    Storyic = TSr[7, ij].Length - Story[1, ic].Length;
                                }
                            }
                        }
                    }
                }
                // Delay and haste are shown as the raw seconds from fields 14 and 15.
                dataGridView1[14, ij - 1].Value = TSr[14, ij].ToString();  //開始遅れ
                dataGridView1[15, ij - 1].Value = TSr[15, ij].ToString(); //終了Haste
            }
            // The grid starts 14 px below the top of the lowest path label.
            dataGridView1.Top = LineDown + 11 + 3;
            dataGridView1.Left = 1;
            dataGridView1.Visible = true;
            // Colours columns 0 to 15 by weekday, with the same 30 s shift as the Day column. Text
            // is red where field 10 is not "0", and blue, overriding red, where the duration ends
            // in "#".
            for (int ijb = 1; ijb <= ReserveGN; ijb += 1)
            {
                for (int ija = 1; ija <= 16; ija += 1)
                {
                    switch (StartRec[ijb].AddSeconds(30).DayOfWeek)
                    {
                        case DayOfWeek.Sunday:
                            dataGridView1[ija - 1, ijb - 1].Style.BackColor = Color.FromArgb(255, 255, 128);
                            break;
                        case DayOfWeek.Monday:
                            dataGridView1[ija - 1, ijb - 1].Style.BackColor = Color.Plum;
                            break;
                        case DayOfWeek.Tuesday:
                            dataGridView1[ija - 1, ijb - 1].Style.BackColor = Color.FromArgb(255, 192, 192);
                            break;
                        case DayOfWeek.Wednesday:
                            dataGridView1[ija - 1, ijb - 1].Style.BackColor = Color.LightCyan;
                            break;
                        case DayOfWeek.Thursday:
                            dataGridView1[ija - 1, ijb - 1].Style.BackColor = Color.LightGreen;
                            break;
                        case DayOfWeek.Friday:
                            dataGridView1[ija - 1, ijb - 1].Style.BackColor = Color.Gold;
                            break;
                        case DayOfWeek.Saturday:
                            dataGridView1[ija - 1, ijb - 1].Style.BackColor = Color.Khaki;
                            break;
                    }
                    if (TSr[10, ijb] != "0")
                    {
                        dataGridView1[ija - 1, ijb - 1].Style.ForeColor = Color.Red;
                    }
                    if(TSr[6, ijb].Substring(TSr[6, ijb].Length - 1, 1) == "#")
                    {
                        dataGridView1[ija - 1, ijb - 1].Style.ForeColor = Color.Blue;
                    }
                }
                // Tuner column: the tuner number plus T, S or M by service type, with a text
                // colour chosen by tuner index mod 12, so tuners 0 and 12 share a colour. A tuner
                // with any other service type leaves the cell empty.
                for (int ij = 0; ij<= 24; ij += 1)
                {
                    if(TSr[18,ijb].ToString() == "0" + ij.ToString()   |   TSr[18, ijb].ToString() == ij.ToString())
                    {
                        switch (TvService[ij])
                        {
                            case "DTT":
                                dataGridView1[16, ijb - 1].Value = TSr[18, ijb].ToString() + "T"; //channel Tuner No.
                                switch (ij % 12)
                                {
                                    case 0:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.Brown;
                                        break;
                                    case 1:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.Chocolate;
                                        break;
                                    case 2:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.Crimson;
                                        break;
                                    case 3:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.DarkRed;
                                        break;
                                    case 4:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.DeepPink;
                                        break;
                                    case 5:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.Fuchsia;
                                        break;
                                    case 6:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.HotPink;
                                        break;
                                    case 7:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.Magenta;
                                        break;
                                    case 8:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.MediumVioletRed;
                                        break;
                                    case 9:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.OrangeRed;
                                        break;
                                    case 10:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.Red;
                                        break;
                                    case 11:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.Tomato;
                                        break;
                                }
                                break;
                            case "BS/CS110":
                                dataGridView1[16, ijb - 1].Value = TSr[18, ijb].ToString() + "S"; //channel 
                                dataGridView1[16, ijb - 1].Style.ForeColor = Color.Blue;
                                switch (ij % 12)
                                {
                                    case 0:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.Blue;
                                        break;
                                    case 1:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.BlueViolet;
                                        break;
                                    case 2:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.DarkBlue;
                                        break;
                                    case 3:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.DarkSlateBlue;
                                        break;
                                    case 4:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.DodgerBlue;
                                        break;
                                    case 5:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.Indigo;
                                        break;
                                    case 6:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.MediumBlue;
                                        break;
                                    case 7:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.MidnightBlue;
                                        break;
                                    case 8:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.Navy;
                                        break;
                                    case 9:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.RoyalBlue;
                                        break;
                                    case 10:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.SlateBlue;
                                        break;
                                    case 11:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.SteelBlue;
                                        break;
                                }
                                break;
                            case "Multi":
                                dataGridView1[16, ijb - 1].Value = TSr[18, ijb].ToString() + "M"; //channel 
                                dataGridView1[16, ijb - 1].Style.ForeColor = Color.DarkGreen;
                                switch (ij % 12)
                                {
                                    case 0:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.DarkGreen;
                                        break;
                                    case 1:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.DarkOliveGreen;
                                        break;
                                    case 2:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.DarkSlateGray;
                                        break;
                                    case 3:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.ForestGreen;
                                        break;
                                    case 4:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.Green;
                                        break;
                                    case 5:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.LimeGreen;
                                        break;
                                    case 6:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.MediumSeaGreen;
                                        break;
                                    case 7:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.Olive;
                                        break;
                                    case 8:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.OliveDrab;
                                        break;
                                    case 9:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.SeaGreen;
                                        break;
                                    case 10:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.Teal;
                                        break;
                                    case 11:
                                        dataGridView1[16, ijb - 1].Style.ForeColor = Color.YellowGreen;
                                        break;
                                }
                                break;
                        }
                    }
                }
                // Duplication column: Snow when there is no overlap, Tomato otherwise.
                if((string)dataGridView1[17, ijb - 1].Value == "00:00:00")
                {
                    dataGridView1[17, ijb - 1].Style.BackColor = Color.Snow;
                }
                else
                {
                    dataGridView1[17, ijb - 1].Style.BackColor = Color.Tomato;
                }
            }
        }
        /// <summary>
        /// Keeps the grid filling the form below the path labels: 18 px narrower than the form and
        /// LineDown + 58 px shorter.
        /// </summary>
        private void FmRV_Resized(System.Object sender, System.EventArgs e)
        {
                dataGridView1.Size = new Size(Size.Width - 18, Size.Height - LineDown - 55 - 3);
        }
    
        /// <summary>
        /// Exports to the named .txt file in the program folder in Shift-JIS, overwriting any
        /// existing file. An empty name, or the name of one of the program's own data files in any
        /// letter case, is refused so that an export cannot replace it; nothing is shown when a
        /// name is refused.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            if (TextBoxExport.Text != ""  & !TextBoxExport.Text.Equals("Files_Setting", StringComparison.OrdinalIgnoreCase) & !TextBoxExport.Text.Equals("Ch_Name_and_ID", StringComparison.OrdinalIgnoreCase) & !TextBoxExport.Text.Equals("Queries_TunerNo", StringComparison.OrdinalIgnoreCase) & !TextBoxExport.Text.Equals("Reserves_TunerNo", StringComparison.OrdinalIgnoreCase) & !TextBoxExport.Text.Equals("Memo1", StringComparison.OrdinalIgnoreCase) & !TextBoxExport.Text.Equals("Story", StringComparison.OrdinalIgnoreCase) & !TextBoxExport.Text.Equals("Schedule", StringComparison.OrdinalIgnoreCase))
            {
                string strPath = lblStartupPath.Text + "/" + TextBoxExport.Text + ".txt";
                Encoding enc = System.Text.Encoding.GetEncoding("shift_jis");
                using (StreamWriter writer = new StreamWriter(strPath, false, enc))
                {
                    // First line: the window title, six commas, then the build time; after it come
                    // a blank line, the header row and one comma-joined line per reserve row.
                    writer.WriteLine(this.Text + ",,,,,," + TableMakedTime.ToString("yyyy年MM月dd日HH時mm分ss秒"));
                    writer.WriteLine("");
                    writer.WriteLine(
                        dataGridView1.Columns[0].HeaderText + "," +                       
                        dataGridView1.Columns[1].HeaderText + "," +
                        dataGridView1.Columns[2].HeaderText + "," +
                        dataGridView1.Columns[3].HeaderText + "," +
                        dataGridView1.Columns[4].HeaderText + "," +
                        dataGridView1.Columns[5].HeaderText + "," +
                        dataGridView1.Columns[6].HeaderText + "," +
                        dataGridView1.Columns[7].HeaderText + "," +
                        dataGridView1.Columns[8].HeaderText + "," +
                        dataGridView1.Columns[9].HeaderText + "," +
                        dataGridView1.Columns[10].HeaderText + "," +
                        dataGridView1.Columns[11].HeaderText + "," +
                        dataGridView1.Columns[12].HeaderText + "," +
                        dataGridView1.Columns[13].HeaderText + "," +
                        dataGridView1.Columns[14].HeaderText + "," +
                        dataGridView1.Columns[15].HeaderText + "," +
                        dataGridView1.Columns[16].HeaderText + "," +
                        dataGridView1.Columns[17].HeaderText
                        )  ;

                    // Rows 1 to ReserveGN map to grid rows 0 to ReserveGN − 1; before any rebuild
                    // ReserveGN is 0 and only the header is written.
                    for (int ST=1; ST<= ReserveGN; ST++)
                    {
               writer.WriteLine(
               dataGridView1[0, ST-1].Value.ToString() + "," +
               dataGridView1[1, ST-1].Value?.ToString() + "," +
               dataGridView1[2, ST-1].Value?.ToString() + "," +
               dataGridView1[3, ST-1].Value?.ToString() + "," +
               dataGridView1[4, ST-1].Value?.ToString() + "," +
               dataGridView1[5, ST-1].Value?.ToString() + "," +
               dataGridView1[6, ST-1].Value?.ToString() + "," +
               dataGridView1[7, ST-1].Value?.ToString() + "," +
               dataGridView1[8, ST-1].Value?.ToString() + "," +
               dataGridView1[9, ST-1].Value?.ToString() + "," +
               dataGridView1[10, ST-1].Value?.ToString() + "," +
               dataGridView1[11, ST-1].Value?.ToString() + "," +
               dataGridView1[12, ST-1].Value?.ToString() + "," +
               dataGridView1[13, ST-1].Value?.ToString() + "," +
               dataGridView1[14, ST-1].Value?.ToString() + "," +
               dataGridView1[15, ST-1].Value?.ToString() + "," +
               dataGridView1[16, ST-1].Value?.ToString() + "," +
               dataGridView1[17, ST-1].Value?.ToString()
               ); 
                    }
                    writer.Close();

                }
            }
        }
        /// <summary>
        /// Captures the form before showing the dialog, so the dialog is not part of the image.
        /// Print runs the PrintPage handler before it returns, which is why the bitmap can be
        /// disposed right afterwards; cancelling only disposes it.
        /// </summary>
        public void PrintForm(Form frm)
        {
            PrintDialog printdialog1 = new PrintDialog();
            PrintDocument printdocument1 = new PrintDocument();

            memoryImage = CaptureControl(frm);
            printdocument1.PrintPage += new PrintPageEventHandler(PrintDocument1_PrintPage);
            printdialog1.Document = printdocument1;
            if (printdialog1.ShowDialog() == DialogResult.OK)
            {
                printdocument1.Print();
            }
            memoryImage.Dispose();
        }

        /// <summary>
        /// GDI block copy between two device contexts; SRCCOPY copies the source pixels unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool BitBlt(IntPtr hdcDest,
            int nXDest, int nYDest, int nWidth, int nHeight,
            IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        private const int SRCCOPY = 0x00cc0020;
        /// <summary>
        /// Copies the control's client area from its screen device context into a new bitmap that
        /// the caller owns and must dispose. Both device contexts are released before their
        /// Graphics are disposed, as GDI+ requires.
        /// </summary>
        public Bitmap CaptureControl(Control ctrl)
        {
            var g1 = ctrl.CreateGraphics();
            var MemoryImage = new Bitmap(ctrl.ClientRectangle.Width, ctrl.ClientRectangle.Height, g1);
            var g2 = Graphics.FromImage(MemoryImage);
            IntPtr dc1 = g1.GetHdc();
            IntPtr dc2 = g2.GetHdc();
            BitBlt(dc2, 0, 0, MemoryImage.Width, MemoryImage.Height, dc1, 0, 0, SRCCOPY);
            g1.ReleaseHdc(dc1);
            g2.ReleaseHdc(dc2);
            g2.Dispose();
            g1.Dispose();
            return MemoryImage;
        }
        /// <summary>
        /// Draws the capture at the page's top-left corner; HasMorePages is never set, so only one
        /// page prints and whatever does not fit is cut off.
        /// </summary>
        private void PrintDocument1_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            e.Graphics.DrawImage(memoryImage, 0, 0);
        }
        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            PrintForm(this);
        }
        /// <summary>
        /// Replaces each run of full-width digits, letters, colons, hyphens or ideographic spaces
        /// with its half-width form, so "ＡＢ１２" becomes "AB12"; other characters are left unchanged.
        /// Regex.Replace throws on null input.
        /// </summary>
        private static string abc123ToHankaku(string s)
        {
            // 正規表現オブジェクトを作成
            //【\uFF10-\uFF19】は「０」～「９」の全角数値
            //【\uFF21-\uFF3A】は「Ａ」～「Ｚ」の全角アルファベット（大文字）
            //【\uFF41-\uFF5A】は「ａ」～「ｚ」の全角アルファベット（小文字）
            //【\uFF1A】は「：」の全角
            //【\uFF0D】は「－」の全角
            //【\u3000】は「 」全角空白
            System.Text.RegularExpressions.Regex r =
                    new System.Text.RegularExpressions.Regex(
                    "[\uFF10-\uFF19\uFF21-\uFF3A\uFF41-\uFF5A\uFF1A\uFF0D\u3000]+");
            // 作成した正規表現オブジェクトにより、全角数字、全角英字を半角化
            string t = r.Replace(s, new System.Text.RegularExpressions.MatchEvaluator(myReplacer));
            //返す
            return t;
        }
        /// <summary>
        /// Narrows one matched run with Visual Basic's StrConv.
        /// </summary>
        private static string myReplacer(System.Text.RegularExpressions.Match m)
        {
            // Strings.StrConv() を使った…
            return Microsoft.VisualBasic.Strings.StrConv(m.Value,
              Microsoft.VisualBasic.VbStrConv.Narrow, 0);

        }

        /// <summary>
        /// Updates the title for the new state and repeats the single-tuner block of the rebuild,
        /// using the cbxTotalView created by an earlier rebuild. In single-tuner mode that block
        /// unchecks the box again, which enters this handler once more with Checked false.
        /// </summary>
        private void chkAutoView_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAutoView.Checked == true)
            {
                Text = "Autolist of TTRec's Recording reservation" + TableMakedTime.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");
                // Changes seen while AutoView was off are not rebuilt yet, so the next tick rebuilds.
                Files_SettingUpdateTime = DateTime.Parse("1601/01/01 0:00:00");
            }
            if (chkAutoView.Checked == false)
            {
                Text = "List of TTRec's Recording reservation" + TableMakedTime.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");
            }
            // ForeColor goes back to black here, and the tuner block below sets the service colour
            // again.
            this.ForeColor = Color.Black;
            for (int i = 0; i <= 24; i++)
            {
                if (LabelTunerNo.Text == "0" + i.ToString() | LabelTunerNo.Text == i.ToString())
                {
                    chkAutoView.Checked = false;
                    chkAutoView.Visible = false;
                    if (TvService[i] == "DTT")
                    {
                        this.Text = "[Tuner" + LabelTunerNo.Text + " digital terrestrial television List of TTRec's Recording reservation 0" + DateTime.Now.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");
                    }
                    if (TvService[i] == "BS/CS110")
                    {
                        this.Text = "[Tuner" + LabelTunerNo.Text + " " + TvService[i] + " List of TTRec's Recording reservation 0" + DateTime.Now.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");
                    }
                    for (int j = 0; j <= 24; j++)
                    {
                        cbxTotalView[j].Checked = false;
                    }
                    cbxTotalView[i].Checked = true;
                    switch (TvService[i])
                    {
                        case "DTT":
                            this.ForeColor = Color.DarkRed;
                            break;
                        case "BS/CS110":
                            this.ForeColor = Color.Navy;
                            break;
                        case "Multi":
                            this.ForeColor = Color.DarkGreen;
                            break;
                    }
                }
            }
        }
    }
}
