/*
 * Builds a combined, time-sorted table of recording reservations from up to 18 tuner slots and
 * keeps it current. Loading the form starts a one-minute timer. Each tick compares the last-write
 * times of Files_Setting.txt, Story.txt and every enabled reserve file with stored values; when
 * one differs and AutoView is on, the tick clicks the hidden list button. That click reads the
 * settings, channel-name and series files, then each tuner's .ini and tab-separated reserve file,
 * and fills the grid. The build leaves ReserveGN, LineDown and the grid behind, and the export,
 * print and resize handlers read them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TTRec録画予約表作成ソフト
{
    public partial class Form3 : System.Windows.Forms.Form
    {
        // 録画予約情報の開始時刻の格納
        DateTime[] StartRec = new DateTime[] { };


        // Label
        System.Windows.Forms.Label[,] TSp;
        // 全番組情報抽出用の配列
        string[,] TSr;


        // 番組情報抽出用の配列
        string[,] Story;

        // 番組情報の日付の格納
        DateTime[] FirstDay;
        /// <summary>
        /// End date per Story row, indexed like FirstDay from row 1. When the total or skip count
        /// is missing, a fixed year-1 sentinel is stored here instead, and the grid shows an empty
        /// Last Day cell for it.
        /// </summary>
        DateTime[] LastDay;

        // 番組情報抽出用文字配列
        string InsR = "";

        /// <summary>
        /// Field counter within the current line for the comma and tab splitters; it starts at 0
        /// and is raised before each store, so fields land at index 1 and up.
        /// </summary>
        int iR = 0;
        /// <summary>
        /// Row counter shared by the channel-table parser and the reserve parser. Each parser
        /// resets it before use, so the reserve rows run 1..ReserveGN without gaps across all
        /// tuners.
        /// </summary>
        int jR = 0;

        int jINI = 0;
        /// <summary>
        /// Line number within the current tuner's reserve file. The overlap check runs only when it
        /// is 2 or more, so row jR-1 always belongs to the same tuner.
        /// </summary>
        int jTS = 0;

        /// <summary>
        /// Last StartMargin value read from a tuner's .ini, used when a reservation's own start
        /// margin is "-1". A tuner whose .ini has no such line keeps the value of the previous
        /// tuner.
        /// </summary>
        string StartMargin;
        string EndMargin;

        /// <summary>
        /// Total reservation lines over all enabled tuners that have both files. It sizes the grid
        /// rows, TSr, StartRec and EndRec, and the export loop walks exactly this many rows.
        /// </summary>
        int ReserveGN = 0;

        int[] TAB;

        /// <summary>
        /// Count of path labels shown so far in the current build; even counts go to the left
        /// column, odd ones to the right.
        /// </summary>
        int TunerViewN = 0;
        /// <summary>
        /// Largest Top among the shown path labels. The grid's top, the form height and the resize
        /// handler are all derived from it; before the first build it is 0.
        /// </summary>
        int LineDown = 0;

        /// <summary>
        /// One path label per tuner slot 0..17, recreated on every build; its Text holds the
        /// reserve file path that the build later reads.
        /// </summary>
        System.Windows.Forms.Label[] LblTTRecPath;
        /// <summary>
        /// Per-slot enable flags for the build. These checkboxes are never added to the form; they
        /// only carry state from the settings file and the tuner lock.
        /// </summary>
        System.Windows.Forms.CheckBox[] cbxTotalView;
        string[] TvService;
        /// <summary>
        /// Timer-side copies of the reserve paths and enable flags, rebuilt on each tick and kept
        /// apart from the build's label and checkbox arrays.
        /// </summary>
        string[] strTTRecPath;
        bool[] bolTotalView;

        /// <summary>
        /// Computed form height, capped at 988, which matches the designer's maximum height.
        /// </summary>
        int FormTateSize = 988;

        /// <summary>
        /// Stored last-write times. They start at a fixed early value, so the first tick sees every
        /// existing file as changed and triggers a build.
        /// </summary>
        static DateTime Files_SettingUpdateTime;
        static DateTime StoryDataUpdateTime;
        static DateTime[] ReserveDataUpdateTime;

        /// <summary>
        /// Set to 1 only when a Story row's year, month and day form a real calendar date. It is
        /// reset before each row is checked.
        /// </summary>
        int DayOK = 0;

        public Form3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pins the form to the top-left corner, hides the helper labels and the trigger button,
        /// and lays out the top strip. It then prepares the per-tuner timestamp slots, reads the
        /// tuner-lock number and starts the one-minute timer that drives every later rebuild.
        /// </summary>
        private void Form3_Load(object sender, EventArgs e)
        {
            // Formの左端と上側を（0,0）にする
            DesktopLocation = new System.Drawing.Point(0, 0);

            // cmdListView stays hidden; the tick handler shows it only around its PerformClick
            // call.
            cmdListView.Visible = false;
            LabelTunerNo.Visible = false;
            lblStartupPath.Visible = false;

            lblStartupPath.Visible = true;
            lblReserveGN.Visible = false;
            lblStartMargin.Visible = false;
            lblEndMargin.Visible = false;

            chkAutoView.Location = new Point(706, 2);
            chkAutoView.Size = new Size(79, 16);
            chkAutoView.Visible = true;

            Label31.Location = new Point(788, 5);
            Label31.Size = new Size(66, 14);
            TextBoxExport.Location = new Point(858, 0);
            TextBoxExport.Size = new Size(140, 19);

            label18.Location = new Point(1002, 5);
            label18.Size = new Size(24, 11);
            Button2.Location = new Point(1030, 0);
            Button2.Size = new Size(52, 19);

            ButtonPrint.Location = new Point(1086, 0);
            ButtonPrint.Size = new Size(48, 19);

            cmdClose.Location = new Point(1138, 0);
            cmdClose.Size = new Size(48,19);


            // Eighteen slots, one per tuner index 0..17, matching the 18 path lines of
            // Files_Setting.txt.
            strTTRecPath = new string[18];
            bolTotalView = new bool[18];


            ReserveDataUpdateTime = new DateTime[18];
            TvService = new string[18];

            Files_SettingUpdateTime = DateTime.Parse("1601/01/01 0:00:00");
            StoryDataUpdateTime = DateTime.Parse("1601/01/01 0:00:00");


            // Every reserve slot starts at the same early time as the two shared files, so any
            // reserve file that exists counts as changed on the first tick.
            for (int i = 0; i <= 17; i++)
            {
                ReserveDataUpdateTime[i] = DateTime.Parse("1601/01/01 0:00:00");
            }

            // The startup folder is the base for every data file this form reads and for the
            // export file.
            lblStartupPath.Text = System.Windows.Forms.Application.StartupPath;

            string filepath;
            filepath = lblStartupPath.Text + "/Reserves_TunerNo.txt";
            // The file must exist, since ReadAllText throws otherwise. Its whole text is later
            // compared with "3" or "03" style tuner numbers, so a trailing line break in the file
            // prevents any match and leaves the lock off.
            LabelTunerNo.Text = System.IO.File.ReadAllText(filepath, System.Text.Encoding.GetEncoding("shift_jis"));

            // The tmrClock field is replaced with a new timer owned by components. At 60000 ms the
            // first tick, and so the first list, comes one minute after the form loads.
            tmrClock = new System.Windows.Forms.Timer(this.components);
            tmrClock.Interval = 60000; // 時間間隔の設定



            tmrClock.Enabled = true; // Timer利用開始
            tmrClock.Tick +=
              new EventHandler(this.tmrClock_Tick);
        }

        // 設定ファイル、Story.txt、予約ファイルの書き換えがあったら一覧を再表示する
        private void tmrClock_Tick(Object sender, EventArgs e)
        {
            // Polls for changes and starts a rebuild when needed. The settings file is parsed here
            // only to learn the reserve paths and enable flags; the arrays are rebuilt on each
            // tick, so a slot whose line is missing stays null, and File.Exists(null) is false.
            lblStartupPath.Text = System.Windows.Forms.Application.StartupPath;


            strTTRecPath = new string[18];
            bolTotalView = new bool[18];


            bool bol_Files_Setting = false;
            bool bolStory = false;
            bool bolReserves = false;

            // The test is for inequality, not for a later time, so a file that is replaced with an
            // older copy also counts as a change.
            if (System.IO.File.GetLastWriteTime(System.Windows.Forms.Application.StartupPath + "/Files_Setting.txt") != Files_SettingUpdateTime)
            {
                bol_Files_Setting = true;
                Files_SettingUpdateTime = System.IO.File.GetLastWriteTime(System.Windows.Forms.Application.StartupPath + "/Files_Setting.txt");
            }

            if (System.IO.File.GetLastWriteTime(System.Windows.Forms.Application.StartupPath + "/Story.txt") != StoryDataUpdateTime)
            {
                bolStory = true;
                StoryDataUpdateTime = System.IO.File.GetLastWriteTime(System.Windows.Forms.Application.StartupPath + "/Story.txt");
            }


            string strFilePath = System.Windows.Forms.Application.StartupPath + "/Files_Setting.txt";
            if (System.IO.File.Exists(strFilePath) == true)
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(strFilePath, Encoding.GetEncoding("shift_jis"));
                int j = 0;

                while (sr.Peek() >= 0 && j <= 53)
                {
                    // The tuner's settings-file path becomes its reserve-file path; for example
                    // "x.tvtp" becomes "x_Reserves.txt" in the same folder.
                    if (j <= 17) strTTRecPath[j] = sr.ReadLine().Replace(".tvtp", "_Reserves.txt");
                    if (j >= 18 && j <= 35) bolTotalView[j - 18] = bool.Parse(sr.ReadLine());
                    if (j >= 36 && j <= 53) TvService[j - 36] = sr.ReadLine();
                    j++;
                }
                sr.Close();
            }

            // Timestamps are stored even when AutoView is off, so a change seen while it is off is
            // consumed and does not trigger a build once it is switched on again.
            for (int k = 0; k <= 17; k++)
            {
                if (System.IO.File.Exists(strTTRecPath[k]) == true && (bolTotalView[k] == true))
                {
                    if (System.IO.File.GetLastWriteTime(strTTRecPath[k]) != ReserveDataUpdateTime[k])
                    {
                        ReserveDataUpdateTime[k] = System.IO.File.GetLastWriteTime(strTTRecPath[k]);
                        if (bolTotalView[k] == true) bolReserves = true;
                    }
                }
            }

            // A rebuild needs at least one change and AutoView checked; otherwise the tick only
            // records the new timestamps.
            if ((bol_Files_Setting || bolStory || bolReserves) && chkAutoView.Checked == true)
            {
                // Button.PerformClick raises Click only when the button can be selected, so the
                // hidden button is shown for the call and hidden again afterwards.
                cmdListView.Visible = true;
                tmrClock.Enabled = true;
                tmrClock.Interval = 60000;
                this.cmdListView.PerformClick();
                cmdListView.Visible = false;
            }
        }

        /// <summary>
        /// The timer is stopped, unhooked and disposed before Close, so no tick can start a rebuild
        /// on a closing form.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            // End
            tmrClock.Enabled = false;
            tmrClock.Tick -= new EventHandler(this.tmrClock_Tick);
            tmrClock.Dispose();

            this.Close();
        }

        /// <summary>
        /// Rebuilds the whole list. In order it lays out the path labels, reads the settings,
        /// channel table and Story.txt, derives series dates, counts reservations, and parses each
        /// tuner's .ini and reserve file into TSr. It then sorts everything by recording start and
        /// fills and colours the grid. The counting pass and the parsing pass must select the same
        /// tuners, because ReserveGN sizes the arrays that the parser fills.
        /// </summary>
        private void cmdListView_Click(object sender, EventArgs e)
        {
            // A temporary size with no scrolling while the build runs; the final height is set
            // once the reservation count is known.
            Size = new System.Drawing.Size(1242, 988);
            this.AutoScroll = false;


            lblStartupPath.Text = System.Windows.Forms.Application.StartupPath;

            // The labels of the last build are released before the new set is added.
            if (LblTTRecPath != null) foreach (Label old in LblTTRecPath) old.Dispose();
            // Fresh per-slot arrays. The new checkboxes start unchecked and TvService starts all
            // null, so a slot missing from the settings file stays disabled and uncoloured.
            LblTTRecPath = new System.Windows.Forms.Label[18];
            cbxTotalView = new System.Windows.Forms.CheckBox[18];
            TvService = new string[18];

            for (int i = 0; i <= 17; i++)
            {
                LblTTRecPath[i] = new System.Windows.Forms.Label();

                LblTTRecPath[i].Visible = false;
                LblTTRecPath[i].BackColor = System.Drawing.Color.White;
                LblTTRecPath[i].AutoSize = false;
                LblTTRecPath[i].Font = new System.Drawing.Font("MS UI Gothic", 8);
                LblTTRecPath[i].Size = new System.Drawing.Size(530, 12);
                LblTTRecPath[i].TabStop = false;

                cbxTotalView[i] = new System.Windows.Forms.CheckBox();

                LblTTRecPath[i].Name = "LblTTRecPath " + i.ToString();
                // Each label is added hidden; the layout loop below shows only the enabled slots.
                this.Controls.Add(LblTTRecPath[i]);
            }

            // Files_Setting.txtを、shift_jisで読み取る
            string strFilePath;
            strFilePath = lblStartupPath.Text + "/Files_Setting.txt";
            // The same 54-line layout that the timer reads, but the paths go into the label texts
            // and the flags into the checkboxes.
            System.IO.StreamReader srSetting = new System.IO.StreamReader(strFilePath, Encoding.GetEncoding("shift_jis"));
            int i2 = 0;
            while (srSetting.Peek() >= 0 && i2 <= 53)
            {

                if (i2 <= 17)
                {
                    LblTTRecPath[i2].Text = srSetting.ReadLine();
                    LblTTRecPath[i2].Text = LblTTRecPath[i2].Text.Replace(".tvtp", "_Reserves.txt");
                }
                if (i2 >= 18 && i2 <= 35) cbxTotalView[i2 - 18].Checked = bool.Parse(srSetting.ReadLine());
                if (i2 >= 36 && i2 <= 53) TvService[i2 - 36] = srSetting.ReadLine();
                i2++;
            }
            srSetting.Close();



            // カナ文字列集の読み込み
            
            strFilePath = lblStartupPath.Text + "/Ch_Name_and_ID.txt";
            // The channel file is read twice: once to count its lines, so the table can be sized,
            // and once to split them.
            System.IO.StreamReader srCh = new System.IO.StreamReader(strFilePath, Encoding.GetEncoding("shift_jis"));

            string strCh = "";



            // 行数を数える
            int MaxstrCh = 0;
            jR = 0;
            while (srCh.Peek() >= 0)
            {
                strCh = srCh.ReadLine();
                MaxstrCh++;
            }
            srCh.Close();

            string[,] strCHID = new string[8, MaxstrCh + 1];

            System.IO.StreamReader sr = new System.IO.StreamReader(strFilePath, Encoding.GetEncoding("shift_jis"));

            string s;
            while (sr.Peek() >= 0)
            {
                s = sr.ReadLine();
                jR++;
                InsR = "";
                iR = 0;


                // Comma split into 1-based fields. For example "a,,c" stores "a", "" and "c" in
                // fields 1 to 3. A trailing comma leaves the field after it unset, and an empty
                // line stores nothing.
                for (int j5 = 0; j5 <= s.Length - 1; j5++)
                {
                    if (Convert.ToChar(s.Substring(j5, 1)) == ',')
                    {
                        iR++;
                        strCHID[iR, jR] = InsR.ToString();
                        InsR = "";
                    }
                    else
                    {
                        InsR = InsR + s.Substring(j5, 1);

                        if (j5 == (s.Length - 1))
                        {

                            iR++;
                            strCHID[iR, jR] = InsR.ToString();
                            InsR = "";
                        }
                    }
                }
            }
            sr.Close();
            // The title shows the build time and whether the list was built automatically.
            if (chkAutoView.Checked == true) this.Text = "TTRec's Reserves AutoList" + DateTime.Now.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");
            if (chkAutoView.Checked == false) this.Text = "TTRec's Reserves List" + DateTime.Now.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");
            this.ForeColor = Color.Black;
            for (int ii = 0; ii <= 17; ii++)
            {
                // Tuner lock: a text of "3" or "03" selects slot 3 alone. AutoView is switched off
                // and hidden, so later ticks no longer rebuild, and the title and form colour
                // follow that slot's service type. Setting Checked to false also runs the
                // CheckedChanged handler, which applies the same lock.
                if (LabelTunerNo.Text == "0" + ii.ToString() || LabelTunerNo.Text == ii.ToString())
                {
                    chkAutoView.Checked = false;
                    chkAutoView.Visible = false;
                    this.Text = "[Tuner" + LabelTunerNo.Text + " " + TvService[ii] + " TTRec's Reserves List" + DateTime.Now.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");
                    for (int jj = 0; jj <= 17; jj++)
                    {
                        cbxTotalView[jj].Checked = false;
                    }
                    cbxTotalView[ii].Checked = true;
                    switch (TvService[ii])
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
            TunerViewN = 0;
            LineDown = 0;
            // Two-column layout for enabled slots. The n-th shown label gets Top = 25 + 11*(n/2)
            // and Left = 1 or 607; for example n = 3 gives Top 36 and Left 607.
            for (int i = 0; i <= 17; i++)
            {
                if (cbxTotalView[i].Checked == true)
                {
                    LblTTRecPath[i].Visible = true;

                    LblTTRecPath[i].Top = 25 + 11 * (TunerViewN / 2);
                    if (LblTTRecPath[i].Top > LineDown) LineDown = LblTTRecPath[i].Top;
                    LblTTRecPath[i].Left = 1 + 606 * (TunerViewN % 2);
                    TunerViewN++;
                }
                else
                {
                    LblTTRecPath[i].Visible = false;
                }
            }

            Story = new string[21, 150 + 1];
            FirstDay = new DateTime[150 + 1];
            LastDay = new DateTime[150 + 1];


            int mStory = 0;

            strFilePath = System.Windows.Forms.Application.StartupPath + "/Story.txt";

            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("shift_jis");

            System.IO.StreamReader sr2 = new System.IO.StreamReader(strFilePath, enc);

            string s2;

            int k2 = 0;
            int jj2 = 0;

            string InsR2 = "";

            // Story.txt uses the same comma split as the channel file. Lines after the 150th are
            // ignored, and fields a line lacks stay null.
            while (sr2.Peek() >= 0)
            {
                s2 = sr2.ReadLine();
                k2++;
                if (k2 > 150) break;

                InsR2 = "";
                jj2 = 0;


                for (int j2 = 0; j2 <= s2.Length - 1; j2++)
                {
                    if (s2.Substring(j2, 1) == ",")
                    {
                        jj2++;
                        Story[jj2, k2] = InsR2;
                        InsR2 = "";

                    }
                    else
                    {
                        if (j2 == (s2.Length - 1))
                        {
                            InsR2 = InsR2 + s2.Substring(j2, 1);
                            jj2++;
                            Story[jj2, k2] = InsR2;
                            InsR2 = "";
                        }
                        else
                        {
                            InsR2 = InsR2 + s2.Substring(j2, 1);
                        }
                    }
                }
            }
            sr2.Close();

            
            // Scans down from row 150 for the last row with a title in column 1. Setting j2 = 0
            // ends the loop at the first hit. A row never filled by the parser holds null, and
            // is passed over like an empty one.
            for (int j2 = 150; j2 >= 1; j2--)
            {


                if (!string.IsNullOrEmpty(Story[1, j2]))
                {
                    mStory = j2;
                    j2 = 0;
                }

            }
            // An empty episodes-per-week field becomes "1", so a series without one is treated as
            // weekly. A null field is not replaced.
            for (int j2 = 1; j2 <= mStory; j2++)
            {
                if (Story[19, j2] == "") Story[19, j2] = "1";
            }
            // Every column is narrowed to half-width. Then the numeric columns (total, skips,
            // year, month, day, 7, 8 and per-week) are stripped of other characters: each of the
            // four identical passes finds the first character that is not a digit or '-', removes
            // all its copies and ends. So up to four distinct unwanted characters go; for example
            // "１２話" becomes "12話" and then "12".
            for (int j2 = 1; j2 <= 19; j2++)
            {
                for (int jj = 1; jj <= mStory; jj++)
                {
                    Story[j2, jj] = abc123ToHankaku(Story[j2, jj]);

                    if (j2 == 2 || j2 == 3 || j2 == 4 || j2 == 5 || j2 == 6 || j2 == 7 || j2 == 8 || j2 == 19)
                    {
                        if (Story[j2, jj] != "")
                        {
                            for (int ii = 0; ii <= Story[j2, jj].Length - 1; ii++)
                            {
                                if (Story[j2, jj].Substring(ii, 1) != "0" && Story[j2, jj].Substring(ii, 1) != "1" && Story[j2, jj].Substring(ii, 1) != "2" && Story[j2, jj].Substring(ii, 1) != "3" &&
                                Story[j2, jj].Substring(ii, 1) != "4" && Story[j2, jj].Substring(ii, 1) != "5" && Story[j2, jj].Substring(ii, 1) != "6" && Story[j2, jj].Substring(ii, 1) != "7" &&
                                Story[j2, jj].Substring(ii, 1) != "8" && Story[j2, jj].Substring(ii, 1) != "9" && Story[j2, jj].Substring(ii, 1) != "-")
                                {
                                    Story[j2, jj] = Story[j2, jj].Replace(Story[j2, jj].Substring(ii, 1), "");
                                    // Setting ii to the last index makes the loop's increment end
                                    // this pass right after the removal.
                                    ii = Story[j2, jj].Length - 1;
                                }
                            }
                        }

                        if (Story[j2, jj] != "")
                        {
                            for (int ii = 0; ii <= Story[j2, jj].Length - 1; ii++)
                            {
                                if (Story[j2, jj].Substring(ii, 1) != "0" && Story[j2, jj].Substring(ii, 1) != "1" && Story[j2, jj].Substring(ii, 1) != "2" && Story[j2, jj].Substring(ii, 1) != "3" &&
                                Story[j2, jj].Substring(ii, 1) != "4" && Story[j2, jj].Substring(ii, 1) != "5" && Story[j2, jj].Substring(ii, 1) != "6" && Story[j2, jj].Substring(ii, 1) != "7" &&
                                Story[j2, jj].Substring(ii, 1) != "8" && Story[j2, jj].Substring(ii, 1) != "9" && Story[j2, jj].Substring(ii, 1) != "-")
                                {
                                    Story[j2, jj] = Story[j2, jj].Replace(Story[j2, jj].Substring(ii, 1), "");
                                    ii = Story[j2, jj].Length - 1;
                                }
                            }
                        }


                        if (Story[j2, jj] != "")
                        {
                            for (int ii = 0; ii <= Story[j2, jj].Length - 1; ii++)
                            {
                                if (Story[j2, jj].Substring(ii, 1) != "0" && Story[j2, jj].Substring(ii, 1) != "1" && Story[j2, jj].Substring(ii, 1) != "2" && Story[j2, jj].Substring(ii, 1) != "3" &&
                                Story[j2, jj].Substring(ii, 1) != "4" && Story[j2, jj].Substring(ii, 1) != "5" && Story[j2, jj].Substring(ii, 1) != "6" && Story[j2, jj].Substring(ii, 1) != "7" &&
                                Story[j2, jj].Substring(ii, 1) != "8" && Story[j2, jj].Substring(ii, 1) != "9" && Story[j2, jj].Substring(ii, 1) != "-")
                                {
                                    Story[j2, jj] = Story[j2, jj].Replace(Story[j2, jj].Substring(ii, 1), "");
                                    ii = Story[j2, jj].Length - 1;
                                }
                            }
                        }


                        if (Story[j2, jj] != "")
                        {
                            for (int ii = 0; ii <= Story[j2, jj].Length - 1; ii++)
                            {
                                if (Story[j2, jj].Substring(ii, 1) != "0" && Story[j2, jj].Substring(ii, 1) != "1" && Story[j2, jj].Substring(ii, 1) != "2" && Story[j2, jj].Substring(ii, 1) != "3" &&
                                Story[j2, jj].Substring(ii, 1) != "4" && Story[j2, jj].Substring(ii, 1) != "5" && Story[j2, jj].Substring(ii, 1) != "6" && Story[j2, jj].Substring(ii, 1) != "7" &&
                                Story[j2, jj].Substring(ii, 1) != "8" && Story[j2, jj].Substring(ii, 1) != "9" && Story[j2, jj].Substring(ii, 1) != "-")
                                {
                                    Story[j2, jj] = Story[j2, jj].Replace(Story[j2, jj].Substring(ii, 1), "");
                                    ii = Story[j2, jj].Length - 1;
                                }
                            }
                        }
                    }
                }


            }



            // Derives each series' first and last broadcast day from the cleaned year, month, day,
            // total, skip and per-week columns.
            for (int j2 = 1; j2 <= mStory; j2++)
            {


                DayOK = 0;
                // Year, month and day must be non-empty, and columns 7 and 8 must be present,
                // before any number is parsed.
                if (Story[4, j2] != null && Story[4, j2] != "" && Story[5, j2] != null && Story[5, j2] != "" && Story[6, j2] != null && Story[6, j2] != "" && Story[7, j2] != null && Story[7, j2] != null && Story[8, j2] != null && Story[8, j2] != "")
                {
                    // The month length is found by probing: day 28 plus one day either moves into
                    // the next month (a 28-day month) or not, and the same is tried with 29, 30
                    // and 31. For February in a non-leap year, the 28 probe already changes month,
                    // so only days 1..28 pass. Day 28 always exists, so the first probe never
                    // throws.
                    if (int.Parse(Story[4, j2]) >= 1 && int.Parse(Story[4, j2]) <= 9999 && int.Parse(Story[5, j2]) >= 1 && int.Parse(Story[5, j2]) <= 12)
                    {
                        var a = 28;
                        var b = new DateTime(int.Parse(Story[4, j2]), int.Parse(Story[5, j2]), a);
                        int ls = b.Month;
                        b = new DateTime(int.Parse(Story[4, j2]), int.Parse(Story[5, j2]), a);
                        b = b.AddDays(1);
                        if (ls != b.Month)
                        {
                            if (int.Parse(Story[6, j2]) >= 1 && int.Parse(Story[6, j2]) <= 28)
                            {
                                DayOK = 1;
                            }
                        }
                        else
                        {
                            a = 29;
                            b = new DateTime(int.Parse(Story[4, j2]), int.Parse(Story[5, j2]), a);
                            int ls2 = b.Month;
                            b = new DateTime(int.Parse(Story[4, j2]), int.Parse(Story[5, j2]), a);
                            b = b.AddDays(1);
                            if (ls2 != b.Month)
                            {
                                if (int.Parse(Story[6, j2]) >= 1 && int.Parse(Story[6, j2]) <= 29)
                                {
                                    DayOK = 1;
                                }
                            }
                            else
                            {
                                a = 30;
                                b = new DateTime(int.Parse(Story[4, j2]), int.Parse(Story[5, j2]), a);
                                int ls3 = b.Month;
                                b = new DateTime(int.Parse(Story[4, j2]), int.Parse(Story[5, j2]), a);
                                b = b.AddDays(1);
                                if (ls3 != b.Month)
                                {
                                    if (int.Parse(Story[6, j2]) >= 1 && int.Parse(Story[6, j2]) <= 30)
                                    {
                                        DayOK = 1;
                                    }
                                }
                                else
                                {
                                    a = 31;
                                    b = new DateTime(int.Parse(Story[4, j2]), int.Parse(Story[5, j2]), a);
                                    int ls4 = b.Month;
                                    b = new DateTime(int.Parse(Story[4, j2]), int.Parse(Story[5, j2]), a);
                                    b = b.AddDays(1);
                                    if (ls4 != b.Month)
                                    {
                                        if (int.Parse(Story[6, j2]) >= 1 && int.Parse(Story[6, j2]) <= 31)
                                        {
                                            DayOK = 1;
                                        }
                                    }
                                    else
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
                if (DayOK == 1)
                {
                    

                    // Built only after the day was checked against the month length, so this
                    // constructor does not throw on an invalid day.
                    FirstDay[j2] = new DateTime(int.Parse(Story[4, j2]), int.Parse(Story[5, j2]), int.Parse(Story[6, j2]));

                    if (Story[2, j2] != "" && Story[2, j2] != null && Story[3, j2] != "" && Story[3, j2] != null)
                    {
                        // Last day = first day + (7 / per-week) × ((total − 1) + skips) days. For
                        // example weekly, 12 episodes and 1 skip give 7 × (11 + 1) = 84 days after
                        // the first day; two episodes a week use 3.5-day steps.
                        LastDay[j2] = FirstDay[j2].AddDays((7.0 / int.Parse(Story[19, j2])) * ((int.Parse(Story[2, j2]) - 1) + int.Parse(Story[3, j2])));
                    }
                    else
                    {
                        // Sentinel for an unknown end. The grid compares against this exact value
                        // and shows an empty Last Day cell.
                        LastDay[j2] = new DateTime(1, 1, 1, 1, 1, 1);

                    }

                }
            }

            // Counting pass over the same tuner selection and file tests as the parsing pass
            // below.
            ReserveGN = 0;
            for (int k = 0; k <= 17; k++)
            {
                if (cbxTotalView[k].Checked == true && System.IO.File.Exists(LblTTRecPath[k].Text) && System.IO.File.Exists(LblTTRecPath[k].Text.Substring(0, LblTTRecPath[k].Text.Length - 13) + ".ini"))
                {
                    string[] s3;

                    s3 = System.IO.File.ReadAllLines(LblTTRecPath[k].Text, System.Text.Encoding.GetEncoding("shift_jis"));
                    // Counting the lines gives the reservation count, of the same files that the
                    // parser below reads.
                    ReserveGN += s3.Length;
                }
            }
            lblReserveGN.Text = ReserveGN.ToString();


            // Every row is filled with empty strings, so a cell that the build does not set
            // exports as an empty field rather than as null.
            dataGridView1.ColumnCount = 18;
            dataGridView1.RowTemplate.Height = 18;
            dataGridView1.Rows.Clear();
            for (int j4 = 1; j4 <= ReserveGN; j4++)
            {
                dataGridView1.Rows.Add(new object[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" });
            }


            // 配列は最初の文字を[1]から始まるので20にしないとだめ
            TSr = new string[20, ReserveGN + 2];

            // Start and end times per reservation row, 1-based like TSr; row 0 is unused.
            StartRec = new DateTime[ReserveGN + 1];
            DateTime[] EndRec = new DateTime[ReserveGN + 1];
            // Swap buffer for the exchange sort.
            DateTime ldt = new DateTime();
            TAB = new int[16];

            InsR = "";

            // The row counter restarts once and then runs across all tuners, giving each
            // reservation its own row from 1 to ReserveGN.
            jR = 0;
            jINI = 0;

            for (int jj = 0; jj <= 17; jj++)
            {


                // Removes the 13-character "_Reserves.txt" suffix to reach the tuner's .ini.
                // Without that file, or without the reserve file, the tuner's reserves are
                // skipped, as ReserveGN did not count them.
                if (cbxTotalView[jj].Checked == true && System.IO.File.Exists(LblTTRecPath[jj].Text) && System.IO.File.Exists(LblTTRecPath[jj].Text.Substring(0, LblTTRecPath[jj].Text.Length - 13) + ".ini") == true)
                {
                    // The tuner's .ini supplies its default margins, which reservations whose own
                    // margin is "-1" use.
                    System.IO.StreamReader sr5 = new System.IO.StreamReader(LblTTRecPath[jj].Text.Substring(0, LblTTRecPath[jj].Text.Length - 13) + ".ini", System.Text.Encoding.GetEncoding("shift_jis"));
                    // 1行分すべて読み込むときはこっちを使用する
                    string s5 = "";

                    // 行数を数える
                    jINI = 0;
                    while (sr5.Peek() >= 0)
                    {
                        s5 = sr5.ReadLine();
                        jINI++;

                        if (s5.Length >= 12)
                        {
                            // A line that starts with "StartMargin" takes its value from index 12
                            // on, skipping one separator character; for example "StartMargin=30"
                            // gives "30".
                            if (s5.Substring(0, 11) == "StartMargin")
                            {
                                StartMargin = s5.Substring(12, s5.Length - 12);
                                lblStartMargin.Text = StartMargin;
                            }
                        }
                        if (s5.Length >= 10)
                        {
                            if (s5.Substring(0, 9) == "EndMargin")
                            {
                                // Same rule with the 9-character key: "EndMargin=60" gives "60"
                                // from index 10 on.
                                EndMargin = s5.Substring(10, s5.Length - 10);
                                lblEndMargin.Text = EndMargin;
                            }
                        }


                    }
                    sr5.Close();

                    jTS = 0;
                    using System.IO.StreamReader sr4 = new System.IO.StreamReader(LblTTRecPath[jj].Text, System.Text.Encoding.GetEncoding("shift_jis"));
                    // 1行分すべて読み込むときはこっちを使用する
                    string s4 = "";
                    // Each line is split on tabs into TSr[field, jR] with 1-based fields. Fields 2
                    // and 3 are matched against the channel table, 5 is the start, 6 the duration,
                    // 7 the title, 8 and 9 the margins, 10 a flag, and 14 and 15 second offsets.
                    while (sr4.Peek() >= 0)
                    {
                        s4 = sr4.ReadLine();
                        jR++;
                        jTS++;

                        InsR = "";
                        iR = 0;

                        for (int j4 = 0; j4 <= s4.Length - 1; j4++)
                        {
                            if (Convert.ToChar(s4.Substring(j4, 1)) == '\t')
                            {

                                iR++;
                                TSr[iR, jR] = InsR.ToString();
                                InsR = "";
                            }
                            else
                            {
                                InsR = InsR + s4.Substring(j4, 1);

                                if (j4 == (s4.Length - 1))
                                {

                                    iR++;
                                    TSr[iR, jR] = InsR.ToString();
                                    InsR = "";
                                }
                            }
                        }

                        // Fields 16 and 17 hold the effective margins: the reservation's own
                        // value, or the tuner default when it is "-1".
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

                        // The start is stored as "yyyy-MM-ddTHH:mm:ss", converted to slashes and a
                        // space for ParseExact. Recording start = start + field 14 − start margin;
                        // for example 21:00:00 with offset 0 and margin 30 gives 20:59:30.
                        StartRec[jR] = DateTime.ParseExact(TSr[5, jR].Replace("-", "/").Replace("T", " "), "yyyy/MM/dd HH:mm:ss", null);
                        StartRec[jR] = StartRec[jR].AddSeconds(int.Parse(TSr[14, jR].ToString()));
                        StartRec[jR] = StartRec[jR].AddSeconds(-1 * (int.Parse(TSr[16, jR].ToString())));

                        // The duration may end in "!", "#" or "!#"; the suffix is cut off before
                        // TimeSpan.Parse. "!#" is tested first because it also ends in "#".
                        if (TSr[6, jR].Substring(TSr[6, jR].Length - 2, 2) == "!#")
                        {
                            EndRec[jR] = DateTime.ParseExact(TSr[5, jR].Replace("-", "/").Replace("T", " "), "yyyy/MM/dd HH:mm:ss", null);
                            EndRec[jR] = EndRec[jR].AddSeconds(-1 * (int.Parse(TSr[15, jR].ToString())));
                            // Recording end = start − field 15 + end margin + duration; for
                            // example 21:00:00 − 0 s + 60 s + 00:30:00 gives 21:31:00.
                            EndRec[jR] = EndRec[jR].AddSeconds(int.Parse(TSr[17, jR].ToString())) + TimeSpan.Parse(TSr[6, jR].Substring(0, TSr[6, jR].Length - 2));
                        }
                        else if (TSr[6, jR].Substring(TSr[6, jR].Length - 1, 1) == "!" || TSr[6, jR].Substring(TSr[6, jR].Length - 1, 1) == "#")
                        {
                            EndRec[jR] = DateTime.ParseExact(TSr[5, jR].Replace("-", "/").Replace("T", " "), "yyyy/MM/dd HH:mm:ss", null);
                            EndRec[jR] = EndRec[jR].AddSeconds(-1 * (int.Parse(TSr[15, jR].ToString())));
                            EndRec[jR] = EndRec[jR].AddSeconds(int.Parse(TSr[17, jR].ToString())) + TimeSpan.Parse(TSr[6, jR].Substring(0, TSr[6, jR].Length - 1));
                        }
                        else
                        {
                            EndRec[jR] = DateTime.ParseExact(TSr[5, jR].Replace("-", "/").Replace("T", " "), "yyyy/MM/dd HH:mm:ss", null);
                            EndRec[jR] = EndRec[jR].AddSeconds(-1 * (int.Parse(TSr[15, jR].ToString())));
                            EndRec[jR] = EndRec[jR].AddSeconds(int.Parse(TSr[17, jR].ToString())) + TimeSpan.Parse(TSr[6, jR]);
                        }

                        // Overlap with the previous line of the same tuner, in file order, before
                        // sorting. When either reservation's duration ends in '#', the overlap is
                        // recorded as zero.
                        if (jTS >= 2)
                        {
                            if (StartRec[jR] < EndRec[jR - 1])
                            {
                                if (TSr[6, jR].Substring(TSr[6, jR].Length - 2, 2) == "!#" || TSr[6, jR - 1].Substring(TSr[6, jR - 1].Length - 2, 2) == "!#" || TSr[6, jR].Substring(TSr[6, jR].Length - 1, 1) == "#" || TSr[6, jR - 1].Substring(TSr[6, jR - 1].Length - 1, 1) == "#")
                                {
                                    TSr[19, jR] = "00:00:00";
                                }
                                else
                                {
                                    // The overlap is the previous end minus this start; for
                                    // example a previous end of 21:31:00 and a start of 21:30:30
                                    // give "00:00:30".
                                    TSr[19, jR] = (EndRec[jR - 1] - StartRec[jR]).ToString();
                                }
                            }
                            else
                            {
                                TSr[19, jR] = "00:00:00";
                            }
                        }
                        else
                        {
                            TSr[19, jR] = "00:00:00";
                        }

                        // Tuner ids are two digits: slot 3 becomes "03" and slot 12 becomes "12".
                        // The colouring loop accepts both forms.
                        if (jj <= 9)
                        {
                            TSr[18, jR] = "0" + jj.ToString();
                        }
                        if (jj >= 10)
                        {
                            TSr[18, jR] = jj.ToString();
                        }
                    }
                    sr4.Close();
                }
            }

            // Exchange sort on recording start. Each swap moves StartRec, EndRec and all 19 TSr
            // fields together, using row ReserveGN+1 as spare storage, so row i of all three
            // arrays still describes one reservation.
            for (int j5 = 1; j5 <= ReserveGN; j5++)
            {
                for (int j6 = j5 + 1; j6 <= ReserveGN; j6++)
                {
                    if (StartRec[j5] > StartRec[j6])
                    {
                        ldt = StartRec[j5];
                        StartRec[j5] = StartRec[j6];
                        StartRec[j6] = ldt;

                        ldt = EndRec[j5];
                        EndRec[j5] = EndRec[j6];
                        EndRec[j6] = ldt;

                        for (int j7 = 1; j7 <= 19; j7++)
                        {
                            TSr[j7, ReserveGN + 1] = TSr[j7, j5];
                            TSr[j7, j5] = TSr[j7, j6];
                            TSr[j7, j6] = TSr[j7, ReserveGN + 1];
                        }
                    }
                }
            }

            // Height = label area + fixed chrome + 21 px per row, capped at 988. For example
            // LineDown 36 and 10 reservations give 36 + 104 + 231 − 20 = 351.
            FormTateSize = LineDown + 42 + 62 + (ReserveGN + 1) * 21 - 20;
            if (FormTateSize > 988) FormTateSize = 988;
            Size = new System.Drawing.Size(1216, FormTateSize);
            // The grid fills the form width minus 18 and the height left below the labels: 351 −
            // 36 − 58 = 257 in the same example.
            dataGridView1.Size = new System.Drawing.Size(Size.Width - 18, FormTateSize - LineDown - 55 - 3);

            TSp = new System.Windows.Forms.Label[16, ReserveGN + 1];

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


            for (int ii = 1; ii <= 15; ii++)
            {
                for (int j = 1; j <= ReserveGN; j++)
                {



                    // Date plus a weekday character picked by DayOfWeek (Sunday = 0 → 日). The
                    // 30-second shift makes a start less than 30 s before midnight take the next
                    // day's weekday.
                    if (ii == 2) dataGridView1[ii - 1, j - 1].Value = StartRec[j].ToShortDateString() + " " + "日月火水木金土".Substring(int.Parse(((int)(StartRec[j].AddSeconds(30).DayOfWeek)).ToString("d")), 1);
                }
            }
            for (int i = 1; i <= ReserveGN; i++)
            {


                // The No column shows a status label by duration suffix, "只見" when field 10 is not
                // "0", or otherwise the sorted position.
                if (TSr[6, i].Substring(TSr[6, i].Length - 2, 2) == "!#")
                {
                    dataGridView1[0, i - 1].Value = "無効EIT[p/f]";
                   
                }

                else if (TSr[6, i].Substring(TSr[6, i].Length - 1, 1) == "#")
                {
                    dataGridView1[0, i - 1].Value = "無効";
                 
                }

                else if (TSr[6, i].Substring(TSr[6, i].Length - 1, 1) == "!")
                {
                    dataGridView1[0, i - 1].Value = "EIT[p/f]";

                }
                else
                {
                    if (TSr[10, i] != "0")
                    {
                        dataGridView1[0, i - 1].Value = "只見";
                    }
                    else
                    {
                        // Position in start order, zero-padded to three digits, for example "007".
                        dataGridView1[0, i - 1].Value = i.ToString("000");
                    }
                }

                dataGridView1[2, i - 1].Value = StartRec[i].ToLongTimeString();
                dataGridView1[3, i - 1].Value = EndRec[i].ToLongTimeString();
                // The margin columns show the effective values, after "-1" was replaced by the
                // tuner default.
                dataGridView1[13, i - 1].Value = TSr[17, i].ToString();
                dataGridView1[12, i - 1].Value = TSr[16, i].ToString();
                dataGridView1[17, i - 1].Value = TSr[19, i];

                if (TSr[6, i].Substring(TSr[6, i].Length - 2, 2) == "!#")
                {
                    // Length = duration + both margins − both offsets; for example 00:30:00 + 30 s
                    // + 60 s gives 00:31:30, matching End − Start.
                    dataGridView1[4, i - 1].Value = (TimeSpan.Parse(TSr[6, i].Substring(0, TSr[6, i].Length - 2)) + new TimeSpan(0, 0, int.Parse(TSr[16, i])) + new TimeSpan(0, 0, int.Parse(TSr[17, i])) - new TimeSpan(0, 0, int.Parse(TSr[14, i])) - new TimeSpan(0, 0, int.Parse(TSr[15, i]))).ToString();
                }
                else if (TSr[6, i].Substring(TSr[6, i].Length - 1, 1) == "#" || TSr[6, i].Substring(TSr[6, i].Length - 1, 1) == "!")
                {
                    dataGridView1[4, i - 1].Value = (TimeSpan.Parse(TSr[6, i].Substring(0, TSr[6, i].Length - 1)) + new TimeSpan(0, 0, int.Parse(TSr[16, i])) + new TimeSpan(0, 0, int.Parse(TSr[17, i])) - new TimeSpan(0, 0, int.Parse(TSr[14, i])) - new TimeSpan(0, 0, int.Parse(TSr[15, i]))).ToString();
                }
                else
                {
                    dataGridView1[4, i - 1].Value = (TimeSpan.Parse(TSr[6, i]) + new TimeSpan(0, 0, int.Parse(TSr[16, i])) + new TimeSpan(0, 0, int.Parse(TSr[17, i])) - new TimeSpan(0, 0, int.Parse(TSr[14, i])) - new TimeSpan(0, 0, int.Parse(TSr[15, i]))).ToString();
                }

                // The service name comes from the first channel row whose fields 1 and 2 equal
                // reservation fields 2 and 3. Setting j to MaxstrCh ends the search; with no match
                // the cell stays "".
                for (int j = 0; j <= MaxstrCh; j++)
                {
                    if (TSr[2, i] == strCHID[1, j] && TSr[3, i] == strCHID[2, j])
                    {
                        dataGridView1[5, i - 1].Value = strCHID[3, j].ToString();
                        j = MaxstrCh;
                    }
                }

                // The title is narrowed before it is shown and matched, so full-width letters and
                // digits compare equal to the narrowed Story titles.
                TSr[7, i] = abc123ToHankaku(TSr[7, i]);


                if (TSr[7, i].Length >= 1)
                {
                    // A leading U+0011 control character is dropped from the shown title; the
                    // stored title used for matching keeps it.
                    if (TSr[7, i].Substring(0, 1) == '\u0011'.ToString())
                    {
                        dataGridView1[6, i - 1].Value = TSr[7, i].Substring(1, TSr[7, i].Length - 1);

                    }
                    else
                    {
                        dataGridView1[6, i - 1].Value = TSr[7, i].ToString();
                    }
                }
                else
                {
                    dataGridView1[6, i - 1].Value = TSr[7, i].ToString();
                }

                // Every Story row with a valid first day is tested against this reservation's
                // title. A later matching row overwrites the columns set by an earlier one.
                for (int j = 1; j <= mStory; j++)
                {
                    
                    DayOK = 0;
                    if (Story[1, j] == null || Story[1, j] == "" || Story[5, j] == null || Story[4, j] == null || Story[4, j] == "" || Story[5, j] == null || Story[5, j] == "" || Story[6, j] == null || Story[6, j] == "" || Story[7, j] == null || Story[7, j] == "" || Story[8, j] == null || Story[8, j] == "")
                    {
                    }
                    else
                    {
                        if (int.Parse(Story[4, j]) >= 1 && int.Parse(Story[4, j]) <= 9999 && int.Parse(Story[5, j]) >= 1 && int.Parse(Story[5, j]) <= 12)
                        {
                            var a = 28;
                            var b = new DateTime(int.Parse(Story[4, j]), int.Parse(Story[5, j]), a);
                            int ls = b.Month;
                            b = new DateTime(int.Parse(Story[4, j]), int.Parse(Story[5, j]), a);
                            b = b.AddDays(1);
                            if (ls != b.Month)
                            {
                                if (int.Parse(Story[6, j]) >= 1 && int.Parse(Story[6, j]) <= 28)
                                {
                                    DayOK = 1;
                                }
                            }
                            else
                            {
                                a = 29;
                                b = new DateTime(int.Parse(Story[4, j]), int.Parse(Story[5, j]), a);
                                int ls2 = b.Month;
                                b = new DateTime(int.Parse(Story[4, j]), int.Parse(Story[5, j]), a);
                                b = b.AddDays(1);
                                if (ls2 != b.Month)
                                {
                                    if (int.Parse(Story[6, j]) >= 1 && int.Parse(Story[6, j]) <= 29)
                                    {
                                        DayOK = 1;
                                    }
                                }
                                else
                                {
                                    a = 30;
                                    b = new DateTime(int.Parse(Story[4, j]), int.Parse(Story[5, j]), a);
                                    int ls3 = b.Month;
                                    b = new DateTime(int.Parse(Story[4, j]), int.Parse(Story[5, j]), a);
                                    b = b.AddDays(1);
                                    if (ls3 != b.Month)
                                    {
                                        if (int.Parse(Story[6, j]) >= 1 && int.Parse(Story[6, j]) <= 30)
                                        {
                                            DayOK = 1;
                                        }
                                    }
                                    else
                                    {
                                        a = 31;
                                        b = new DateTime(int.Parse(Story[4, j]), int.Parse(Story[5, j]), a);
                                        int ls4 = b.Month;
                                        b = new DateTime(int.Parse(Story[4, j]), int.Parse(Story[5, j]), a);
                                        b = b.AddDays(1);
                                        if (ls4 != b.Month)
                                        {
                                            if (int.Parse(Story[6, j]) >= 1 && int.Parse(Story[6, j]) <= 31)
                                            {
                                                DayOK = 1;
                                            }
                                        }
                                        else
                                        {
                                        }

                                    }
                                }
                            }
                        }
                    }
                    if (DayOK == 1)
                    {

                        // Plain substring search of the series title inside the reservation title;
                        // a title shorter than the series title never matches.
                        if (TSr[7, i].Length >= Story[1, j].Length)
                        {

                            for (int ii = 0; ii <= (TSr[7, i].Length - Story[1, j].Length); ii++)
                            {

                                if (TSr[7, i].Substring(ii, Story[1, j].Length) == Story[1, j])
                                {
                                    dataGridView1[8, i - 1].Value = Story[19, j];
                                    dataGridView1[9, i - 1].Value = Story[3, j];

                                    if (Story[2, j] != "" && Story[2, j] != null)
                                    {
                                        // Episode = (int)(1.5 + days since first day / (7 /
                                        // per-week) − skips). For example weekly, 14 days after
                                        // the first day and no skips: 1.5 + 2 = 3.5, giving
                                        // episode 3. The total, or "？" when it is missing, follows
                                        // the slash.
                                        dataGridView1[7, i - 1].Value = ((int)(1.5 + (StartRec[i] - FirstDay[j]).TotalDays / (7.0 / int.Parse(Story[19, j])) - (Story[3, j] == "" ? 0 : int.Parse(Story[3, j])))).ToString() + "/" + Story[2, j];
                                    }
                                    else
                                    {
                                        dataGridView1[7, i - 1].Value = ((int)(1.5 + (StartRec[i] - FirstDay[j]).TotalDays / (7.0 / int.Parse(Story[19, j])) - (Story[3, j] == "" ? 0 : int.Parse(Story[3, j])))).ToString() + "/？";
                                    }
                                    dataGridView1[10, i - 1].Value = FirstDay[j].ToString("yyyy/MM/dd");
                                    if (LastDay[j] == new DateTime(1, 1, 1, 1, 1, 1))
                                    {
                                        dataGridView1[11, i - 1].Value = "";
                                    }
                                    else
                                    {
                                        dataGridView1[11, i - 1].Value = LastDay[j].ToString("yyyy/MM/dd");
                                    }
                                    // Jumping to the last start position stops the scan of this
                                    // series title after the first hit.
                                    ii = TSr[7, i].Length - Story[1, j].Length;
                                }

                            }
                        }
                    }
                }
                // Fields 14 and 15, the second offsets applied to start and end, are shown as they
                // stand.
                dataGridView1[14, i - 1].Value = TSr[14, i].ToString();
                dataGridView1[15, i - 1].Value = TSr[15, i].ToString();
            }
            // The grid starts just below the lowest path label.
            dataGridView1.Top = LineDown + 11 + 3;
            dataGridView1.Left = 1;

            // Colours the first 16 columns of each row by weekday, with the same 30-second shift
            // as the Day column. A set field 10 makes the text red, and a duration ending in '#'
            // makes it blue instead, since that test runs later.
            for (int j = 1; j <= ReserveGN; j++)
            {
                for (int j2 = 1; j2 <= 16; j2++)
                {

                    switch ((int)(StartRec[j].AddSeconds(30).DayOfWeek))
                    {
                        case 0:
                            dataGridView1[j2 - 1, j - 1].Style.BackColor = Color.FromArgb(255, 255, 128);
                            break;
                        case 1:
                            dataGridView1[j2 - 1, j - 1].Style.BackColor = Color.Plum;
                            break;
                        case 2:
                            dataGridView1[j2 - 1, j - 1].Style.BackColor = Color.FromArgb(255, 192, 192);
                            break;
                        case 3:
                            dataGridView1[j2 - 1, j - 1].Style.BackColor = Color.LightCyan;
                            break;
                        case 4:
                            dataGridView1[j2 - 1, j - 1].Style.BackColor = Color.LightGreen;
                            break;
                        case 5:
                            dataGridView1[j2 - 1, j - 1].Style.BackColor = Color.Gold;
                            break;
                        case 6:
                            dataGridView1[j2 - 1, j - 1].Style.BackColor = Color.Khaki;
                            break;
                    }
                    if (TSr[10, j] != "0")
                    {
                         dataGridView1[j2 - 1, j - 1].Style.ForeColor = Color.Red;
                    }
                    if (TSr[6, j].Substring(TSr[6, j].Length - 1, 1) == "#")
                    {
                        dataGridView1[j2 - 1, j - 1].Style.ForeColor = Color.Blue;
                    }
                }

                // The tuner column gets the id plus T, S or M by service type, and a colour picked
                // by slot % 12, so slots 12..17 reuse the colours of 0..5. BS/CS110 and Multi
                // start from a base colour that slot 0 keeps.
                for (int j2 = 0; j2 <= 17; j2++)
                {
                    if (TSr[18, j].ToString() == "0" + j2.ToString() || TSr[18, j].ToString() == j2.ToString())
                    {
                       
                        switch (TvService[j2])
                        {
                            case "DTT":
                                dataGridView1[16, j - 1].Value = TSr[18, j].ToString() + "T";
                                switch (j2 % 12)
                                {
                                    case 0:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.Brown;
                                        break;
                                    case 1:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.Chocolate;
                                        break;
                                    case 2:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.Crimson;
                                        break;
                                    case 3:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.DarkRed;
                                        break;
                                    case 4:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.DeepPink;
                                        break;
                                    case 5:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.Fuchsia;
                                        break;
                                    case 6:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.HotPink;
                                        break;
                                    case 7:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.Magenta;
                                        break;
                                    case 8:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.MediumVioletRed;
                                        break;
                                    case 9:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.OrangeRed;
                                        break;
                                    case 10:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.Red;
                                        break;
                                    case 11:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.Tomato;
                                        break;
                                }
                                break;
                            case "BS/CS110":
                                dataGridView1[16, j - 1].Value = TSr[18, j].ToString() + "S";
                                dataGridView1[16, j - 1].Style.ForeColor = Color.Blue;
                                switch (j2 % 12)
                                {
                                    case 1:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.BlueViolet;
                                        break;
                                    case 2:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.DarkBlue;
                                        break;
                                    case 3:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.DarkSlateBlue;
                                        break;
                                    case 4:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.DodgerBlue;
                                        break;
                                    case 5:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.Indigo;
                                        break;
                                    case 6:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.MediumBlue;
                                        break;
                                    case 7:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.MidnightBlue;
                                        break;
                                    case 8:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.Navy;
                                        break;
                                    case 9:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.RoyalBlue;
                                        break;
                                    case 10:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.SlateBlue;
                                        break;
                                    case 11:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.SteelBlue;
                                        break;
                                }
                                break;
                            case "Multi":
                                dataGridView1[16, j - 1].Value = TSr[18, j].ToString() + "M";
                                dataGridView1[16, j - 1].Style.ForeColor = Color.DarkGreen;
                                switch (j2 % 12)
                                {
                                    case 1:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.DarkOliveGreen;
                                        break;
                                    case 2:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.DarkSlateGray;
                                        break;
                                    case 3:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.ForestGreen;
                                        break;
                                    case 4:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.Green;
                                        break;
                                    case 5:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.LimeGreen;
                                        break;
                                    case 6:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.MediumSeaGreen;
                                        break;
                                    case 7:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.Olive;
                                        break;
                                    case 8:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.OliveDrab;
                                        break;
                                    case 9:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.SeaGreen;
                                        break;
                                    case 10:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.Teal;
                                        break;
                                    case 11:
                                        dataGridView1[16, j - 1].Style.ForeColor = Color.YellowGreen;
                                        break;
                                }
                                break;
                        }
                    }
                }
                // Rows with no overlap get a plain background, and any overlap shows in Tomato.
                if ((string)dataGridView1[17, j - 1].Value == "00:00:00")
                {
                    dataGridView1[17, j - 1].Style.BackColor = Color.Snow;
                }
                else
                {
                    dataGridView1[17, j - 1].Style.BackColor = Color.Tomato;
                }
            }
        }

        /// <summary>
        /// Keeps the grid filling the form as it is resized; the height uses the LineDown from the
        /// last build.
        /// </summary>
        private void Form3_Resized(object sender, EventArgs e)
        {
            dataGridView1.Size = new System.Drawing.Size(Size.Width - 18, Size.Height - LineDown - 55 - 3);
        }

        /// <summary>
        /// Writes the current grid as comma-joined text to &lt;name&gt;.txt in the startup folder,
        /// with shift_jis encoding.
        /// </summary>
        private void Button2_Click(System.Object sender, System.EventArgs e)
        {

            DateTime lsClock = DateTime.Now;

            // An empty name, or any of the listed data-file names in any case, writes nothing;
            // this keeps the export from replacing files such as Story.txt or Files_Setting.txt
            // that this form reads.
            if (TextBoxExport.Text != "" & !TextBoxExport.Text.Equals("Files_Setting", StringComparison.OrdinalIgnoreCase) & !TextBoxExport.Text.Equals("Ch_Name_and_ID", StringComparison.OrdinalIgnoreCase) & !TextBoxExport.Text.Equals("Queries_TunerNo", StringComparison.OrdinalIgnoreCase) & !TextBoxExport.Text.Equals("Reserves_TunerNo", StringComparison.OrdinalIgnoreCase) & !TextBoxExport.Text.Equals("Memo1", StringComparison.OrdinalIgnoreCase) & !TextBoxExport.Text.Equals("Story", StringComparison.OrdinalIgnoreCase) & !TextBoxExport.Text.Equals("Schedule", StringComparison.OrdinalIgnoreCase))
            {
                string strPath = lblStartupPath.Text + "/" + TextBoxExport.Text + ".txt";
                Encoding enc = Encoding.GetEncoding("shift_jis");
                // The second argument false makes any existing export file with this name be
                // overwritten.
                StreamWriter sw = new StreamWriter(strPath, false, enc);
                // First line: the window title and the export time, then a blank line and the 18
                // column headers.
                sw.WriteLine(this.Text + ",,,,,," + lsClock.ToString("yyyy年MM月dd日HH時mm分ss秒"));
                sw.WriteLine("");

                sw.WriteLine(dataGridView1.Columns[0].HeaderText + "," + dataGridView1.Columns[1].HeaderText + "," + dataGridView1.Columns[2].HeaderText + "," + dataGridView1.Columns[3].HeaderText + "," + dataGridView1.Columns[4].HeaderText + "," + dataGridView1.Columns[5].HeaderText + "," + dataGridView1.Columns[6].HeaderText + "," + dataGridView1.Columns[7].HeaderText + "," + dataGridView1.Columns[8].HeaderText + "," + dataGridView1.Columns[9].HeaderText + "," + dataGridView1.Columns[10].HeaderText + "," + dataGridView1.Columns[11].HeaderText + "," + dataGridView1.Columns[12].HeaderText + "," + dataGridView1.Columns[13].HeaderText + "," + dataGridView1.Columns[14].HeaderText + "," + dataGridView1.Columns[15].HeaderText + "," + dataGridView1.Columns[16].HeaderText + "," + dataGridView1.Columns[17].HeaderText);

                // One line per reservation, in grid order. It relies on ReserveGN still matching
                // the grid's row count from the last build.
                for (int i = 1; i <= ReserveGN; i++)
                {
                    sw.WriteLine(dataGridView1[0, i - 1].Value.ToString() + "," + dataGridView1[1, i - 1].Value + "," + dataGridView1[2, i - 1].Value + "," + dataGridView1[3, i - 1].Value + "," + dataGridView1[4, i - 1].Value + "," + dataGridView1[5, i - 1].Value + "," + dataGridView1[6, i - 1].Value + "," + dataGridView1[7, i - 1].Value + "," + dataGridView1[8, i - 1].Value + "," + dataGridView1[9, i - 1].Value + "," + dataGridView1[10, i - 1].Value + "," + dataGridView1[11, i - 1].Value + "," + dataGridView1[12, i - 1].Value + "," + dataGridView1[13, i - 1].Value + "," + dataGridView1[14, i - 1].Value + "," + dataGridView1[15, i - 1].Value + "," + dataGridView1[16, i - 1].Value + "," + dataGridView1[17, i - 1].Value);
                }

                sw.Close();
            }
        }

        Bitmap memoryImage = null;

        /// <summary>
        /// Captures the form's client area as a bitmap, lets the user choose a printer, and prints
        /// the image on one page. The bitmap is disposed after Print returns, which happens once
        /// the page handler has drawn it.
        /// </summary>
        public void PrintForm(Form frm)
        {
            memoryImage = CaptureControl(frm);

            PrintDocument pd = new PrintDocument();
            pd.PrintPage +=
                new PrintPageEventHandler(PrintDocument1_PrintPage);

            PrintDialog dlg = new PrintDialog();
            dlg.Document = pd;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                pd.Print();
            }
            memoryImage.Dispose();
        }
        /// <summary>
        /// GDI raster operation that copies the source pixels unchanged.
        /// </summary>
        const int SRCCOPY = 0xCC0020;
        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(
            IntPtr hdcDest, // コピー先デバイスコンテキストのハンドル
            int nXDest,     // コピー先長方形の左上隅の x 論理座標。
            int nYDest,     // コピー先長方形の左上隅の y 論理座標。
            int nWidth,     // コピー元および転送先の長方形の幅 (論理単位)。
            int nHeight,    // コピー元および転送先の長方形の高さ (論理単位)。
            IntPtr hdcSrc,  // コピー元デバイスコンテキストのハンドル
            int nXSrc,      // コピー元長方形の左上隅の x 論理座標。
            int nYSrc,      // コピー元長方形の左上隅の y 論理座標。
            int dwRop       // ラスタ操作コード
            );

        /// <summary>
        /// Copies the control's client area, as currently drawn on screen, into a new bitmap
        /// through BitBlt between the two device contexts. The caller owns and disposes the
        /// returned bitmap.
        /// </summary>
        public Bitmap CaptureControl(Control ctrl)
        {
            //コントロールのデバイスコンテキストを取得
            Graphics ctrlGrp = ctrl.CreateGraphics();

            //画像を保存するBitmapを作成
            Bitmap hardCopy = new Bitmap(ctrl.ClientRectangle.Width, ctrl.ClientRectangle.Height, ctrlGrp);
            Graphics imgGrp = Graphics.FromImage(hardCopy);

            //Bitmapのデバイスコンテキストを取得
            IntPtr ctrlDc = ctrlGrp.GetHdc();
            IntPtr imgDc = imgGrp.GetHdc();

            //コントロールのイメージを取り込む
            BitBlt(imgDc, 0, 0, hardCopy.Width, hardCopy.Height, ctrlDc, 0, 0, SRCCOPY);

            // Each handle from GetHdc is released before its Graphics object is disposed.
            ctrlGrp.ReleaseHdc(ctrlDc);
            imgGrp.ReleaseHdc(imgDc);

            imgGrp.Dispose();
            ctrlGrp.Dispose();

            return hardCopy;
        }

        /// <summary>
        /// Draws the captured image at the page origin; HasMorePages stays false, so only one page
        /// prints.
        /// </summary>
        private void PrintDocument1_PrintPage(
            object sender, PrintPageEventArgs e)
        {
            e.Graphics.DrawImage(memoryImage, 0, 0);
        }

        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            PrintForm(this);
        }

        /// <summary>
        /// Converts runs of full-width digits, letters, colon, minus and ideographic space to
        /// half-width; for example "ＡＢ１２" becomes "AB12". Other characters are left as they are.
        /// </summary>
        private static string abc123ToHankaku(string s)
        {
            //"Ａ-ｚ"にマッチする正規表現
            var r = new Regex("[０-９Ａ-Ｚａ-ｚ：－　]+");
            //半角文字に変換して返す
            var s2 = r.Replace(s, new MatchEvaluator(myReplacer));
            return s2;
        }
        /// <summary>
        /// Each matched run goes through Visual Basic's StrConv with the Narrow option, which gives
        /// its half-width form.
        /// </summary>
        private static string myReplacer(Match m)
        {
            //Microsoft.VisualBasic.Strings.StrConvを使って半角にする
            return Microsoft.VisualBasic.Strings.StrConv(
                m.Value, Microsoft.VisualBasic.VbStrConv.Narrow, 0);
        }

        /// <summary>
        /// The same tuner-lock logic as in the list build. It needs cbxTotalView and TvService to
        /// be filled first, which happens only after a list build, so before one it stops here.
        /// </summary>
        private void chkAutoView_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAutoView.Checked == true) this.Text = "TTRec's Reserves AutoList" + DateTime.Now.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");
            if (chkAutoView.Checked == false) this.Text = "TTRec's Reserves List" + DateTime.Now.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");
            this.ForeColor = Color.Black;
            if (cbxTotalView == null) return;
            // Setting Checked to false inside this handler runs it once more; that nested run
            // finds the box already unchecked, so the setter raises no further event.
            for (int ii = 0; ii <= 17; ii++)
            {
                if (LabelTunerNo.Text == "0" + ii.ToString() || LabelTunerNo.Text == ii.ToString())
                {
                    chkAutoView.Checked = false;
                    chkAutoView.Visible = false;
                    this.Text = "[Tuner" + LabelTunerNo.Text + " " + TvService[ii] + " TTRec's Reserves List" + DateTime.Now.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");
                    for (int jj = 0; jj <= 17; jj++)
                    {
                        cbxTotalView[jj].Checked = false;
                    }
                    // Only the locked slot stays enabled for the next build.
                    cbxTotalView[ii].Checked = true;
                    switch (TvService[ii])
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
