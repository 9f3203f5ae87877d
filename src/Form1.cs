/*
 * Runs a power scheduler beside per-tuner reservation lists. It reads the reservation files named
 * in Files_Setting.txt, merges their recording windows and fills 24 rows of date-time boxes with
 * times at which the PC may sleep, hibernate or shut down. Form1_Load builds the tuner checkboxes,
 * the row panels and the date-time boxes, then restores them from Schedule.txt and Memo1.txt
 * before it attaches any change handler. Clicks only flash their button and set Intercept with a
 * 500 ms timer interval. tmrClock_Tick then does that deferred work and returns to a one-minute
 * interval. On each minute tick the form rereads changed settings, watches reservation-file write
 * times, recalculates through cmdTimeAutoX_Click while keeping each time's chosen action, and
 * performs or announces any action due within two minutes.
 */
using System;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using System.Linq;
using System.Globalization;

namespace TTRec録画予約表作成ソフト
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Write time of Files_Setting.txt as last seen. The minute tick compares it with the
        /// file's current write time and rereads the tuner paths whenever the two differ.
        /// </summary>
        private DateTime Files_SettingUpdateTime;
        private bool UpDateSetReserve;
        /// <summary>
        /// Path of each tuner's reservation list, indexed 0..24, built from a Files_Setting.txt
        /// line with ".tvtp" replaced by "_Reserves.txt". The tuner's .ini path comes from the
        /// reverse replacement. Entries stay null when the settings file has fewer lines.
        /// </summary>
        private String[] strTTRecPath;
        /// <summary>
        /// The 25 tuner checkboxes inside grbScdCalc. Only ticked tuners feed the calculation and
        /// the change watch, and each ticked one shows its file's last write time after its number
        /// glyph.
        /// </summary>
        CheckBox[] cbxScdCalc;
        /// <summary>
        /// One panel per schedule row 1..24 (slot 0 is never created). Each holds the row's number
        /// label and its four action radio buttons, and sharing one container makes those four
        /// buttons mutually exclusive.
        /// </summary>
        private Panel[] PanelPower;
        private Label[] LabelNoPower;
        /// <summary>
        /// rbtPower[row, n] picks the row's action. As tmrClock_Tick acts on them, n = 1 is no
        /// action, 2 is Suspend, 3 is Hibernate and 4 runs shutdown.exe. Index 0 in either
        /// dimension is never created.
        /// </summary>
        private RadioButton[,] rbtPower;
        /// <summary>
        /// Shadow copies of rbtPower used as plain flags. They are never added to a container, so
        /// checking one does not clear its siblings. rbtPower_CheckedChanged mirrors into them, and
        /// the 非変 initial value restores rows from them after a recalculation.
        /// </summary>
        private RadioButton[,] rbtPowerPre;
        /// <summary>
        /// txtPower[row, 1..6] holds year, month, day, hour, minute and second. Row 0 is read-only
        /// and shows the time of the last calculation. Rows 1..24 show the calculated or
        /// hand-entered action times.
        /// </summary>
        private TextBox[,] txtPower;
        /// <summary>
        /// Recording windows built by cmdTimeAutoX_Click. Slots 1..ReserveGN hold one reservation
        /// each, from start minus margin to end plus margin. Slot ReserveGN+1 holds a window
        /// carried from the previous calculation. The far-future marker 2099/1/1 1:01:01 means an
        /// empty or merged-away slot throughout.
        /// </summary>
        private DateTime[] StartRec;
        private DateTime[] EndRec;
        /// <summary>
        /// The first 24 windows of the previous calculation, merged and sorted by end. The next
        /// calculation carries the first one still active forward and uses all of them to recognise
        /// row times it produced itself.
        /// </summary>
        private DateTime[] StartRecPre;
        private DateTime[] EndRecPre;
        /// <summary>
        /// Parsed row times used by the on-check message and by the minute tick. Both rebuild it
        /// with 25 slots, and slot 0 receives the calculation time.
        /// </summary>
        private DateTime[] ScheduleTime;
        /// <summary>
        /// Work buffer of the calculation, 74 slots of which 0..72 are used. Slot 0 is the
        /// calculation time, 1..24 end-of-recording action times, 25..48 periodic times, and 49..72
        /// hand-entered row times kept across a recalculation. After the final merge and sort,
        /// 0..24 are written to the rows.
        /// </summary>
        private DateTime[] ScheduleTimeCalc;
        /// <summary>
        /// Copy of the times shown in rows 1..24 after the last calculation. Before it
        /// recalculates, the minute tick pairs each of these times with the action chosen on that
        /// row.
        /// </summary>
        private DateTime[] PreScheduleTimeCalc;
        public DateTime[] ScheduleTimeCalcPre;
        private DateTime[] ChangedScheduleTimeCalc;
        /// <summary>
        /// Times of the rows whose action was none, sleep, hibernate or shutdown before a
        /// recalculation. Each list is filled from index 1 up to its own count, so every action can
        /// be put back on whichever row holds the same time afterwards.
        /// </summary>
        private DateTime[] rbtPowerInvalidTime;
        private DateTime[] rbtPowerSleepTime;
        private DateTime[] rbtPowerStopTime;
        private DateTime[] rbtPowerDownTime;
        /// <summary>
        /// Last write time seen for each tuner's reservation file. On the minute tick, a different
        /// current write time counts as a change in reservations.
        /// </summary>
        private DateTime[] ReserveDataUpdateTime;
        /// <summary>
        /// Set together with Intercept when a click wants its work done on the next short tick.
        /// tmrClock_Tick then takes its deferred branch instead of the minute checks and clears
        /// both.
        /// </summary>
        private Boolean TimeInter1s = false;
        /// <summary>
        /// Name of the control whose deferred work the next short tick performs. Only one name is
        /// held, so a second click before that tick replaces the first.
        /// </summary>
        private String Intercept = "";
        /// <summary>
        /// Time stamp of the current calculation. It is written to slot 0 and from there to the
        /// read-only row 0.
        /// </summary>
        private DateTime cmdTimeAutoExeClicTime;
        private String InsR = "";
        /// <summary>
        /// Tab-separated fields of every reservation line as TSr[field, line], with fields numbered
        /// from 1 and lines numbered from 1 across all ticked tuners. Fields 16 and 17 receive the
        /// resolved start and end margins.
        /// </summary>
        private String[,] TSr;
        /// <summary>
        /// Default margins read from the last .ini, used where a reservation's own margin field is
        /// "-1". They keep their value from one tuner's .ini to the next when a later file lacks
        /// the key.
        /// </summary>
        private String StartMargin;
        private String EndMargin;
        /// <summary>
        /// Settings of the previous calculation, kept as text. The hand-entered-row filter uses
        /// them to regenerate the previous periodic and end-of-recording times, which tells
        /// calculated rows from typed ones.
        /// </summary>
        private String txtTimeAutoXhungoMinutesPre = "10";
        private String txtTimePreRecMinutesPre = "10";
        private String txtTimeAutoKankakuMinutesPre = "20";
        private String txtTimeAfterHourPre = "0";
        private String txtTimeIntervalHourPre = "1";
        private String txtTimeEveryMinutesPre = "0";
        /// <summary>
        /// Base time of the current calculation. Periodic times count from the hour that contains
        /// it, and it is the cut-off for windows that are still active.
        /// </summary>
        private DateTime dtNow;
        /// <summary>
        /// Base time of the previous calculation, used with the *Pre settings to regenerate that
        /// calculation's periodic times.
        /// </summary>
        private DateTime dtNowPre;
        /// <summary>
        /// iR is the field index within one reservation line. jR is the running line number across
        /// all tuners and is reset at the start of each reading pass.
        /// </summary>
        private int iR = 0;
        private int jR = 0;
        private int jINI = 0;
        private int jTS = 0;
        /// <summary>
        /// Count of non-empty reservation lines over the ticked tuners. It sizes StartRec, EndRec
        /// and TSr, each with two spare slots: slot 0 is unused and slot ReserveGN+1 holds the
        /// carried window.
        /// </summary>
        private int ReserveGN = 24;
        /// <summary>
        /// How many entries of StartRecPre and EndRecPre came from real windows, capped at 24.
        /// </summary>
        private int ReserveGNPre = 24;
        /// <summary>
        /// Count of end-of-recording action times found. Only the first 24 are stored in
        /// ScheduleTimeCalc.
        /// </summary>
        private int TimerSetN = 0;
        /// <summary>
        /// Set to 1 when a candidate periodic time falls inside a padded recording window, so that
        /// candidate is skipped.
        /// </summary>
        private int WithinExit = 0;
        public int TunerNo = 0;
        /// <summary>
        /// Result of the day-of-month check shared by several methods: 1 when year, month and day
        /// form a real date.
        /// </summary>
        private int DayOK = 0;
        /// <summary>
        /// Guard flag. While it is false, txbPowerYearMonthDay_TextChanged and
        /// rbtPower_CheckedChanged do nothing, so code can rewrite many boxes and radio buttons
        /// without recolouring or mirroring after each change. The methods that clear it set it
        /// back to true before returning.
        /// </summary>
        private bool cmdScheduleWeekOfDayflg = true;
        /// <summary>
        /// True for a calculation started by 計算, which discards hand-entered rows. False for one
        /// started by a reservation change on the minute tick, which keeps those rows in slots
        /// 49..72.
        /// </summary>
        private bool ScheduleTimeClear = true;
        /// <summary>
        /// True once the on-check found at least one row with a valid date. The minute tick acts on
        /// rows only while this flag and chkScheduleEXE are both set. It is static, so every
        /// instance of the form shares it.
        /// </summary>
        private static bool ScheduleAnaly = false;
        /// <summary>
        /// Marks unsaved memo edits so that the End button can ask before exiting.
        /// </summary>
        bool txtMemo1_Changed = false;



        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The size set here equals the designer's MinimumSize and MaximumSize, so the window
            // keeps one fixed size.
            this.DesktopLocation = new System.Drawing.Point(0, 0);
            this.Size = new System.Drawing.Size(682, 605);
            // This helper button stays hidden. Callers make it visible only around PerformClick,
            // because PerformClick raises Click only on a control that can be selected.
            cmdScheduleWeekOfDay.Visible = false;

            String s1;
            // データの保持方法を決めます
            Encoding enc = Encoding.GetEncoding("shift_jis");
            lblStartupPath.Text = Application.StartupPath;
            // Relative paths in Files_Setting.txt are later passed to File.Exists and the readers
            // as given, so they resolve against the program folder set here.
            Directory.SetCurrentDirectory(lblStartupPath.Text);

            // Memo1.txtの読み込み
            s1 = lblStartupPath.Text + "/" + "Memo1.txt";
            // The memo is read whole as Shift_JIS. A missing file leaves the memo box empty.
            if (File.Exists(s1))
            {
                txtMemo1.Text = System.IO.File.ReadAllText(s1, enc);
            }
            // From here to the tuner arrays, Load repositions many designer controls, most of them
            // 15 px lower than in InitializeComponent (cmdMemoWrite moves from y 440 to 455). This
            // leaves room for grbScdCalc, which grows from 76 to 91 px high.
            lblMemo1.Location = new Point(9, 458);
            lblMemo1.Size = new Size(41, 14);
            lblMemoWrite.Location = new Point(550, 463);
            lblMemoWrite.Size = new Size(66, 11);
            cmdMemoWrite.Location = new Point(619, 455);
            cmdMemoWrite.Size = new Size(44, 19);
            txtMemo1.Location = new Point(8, 477);
            txtMemo1.Size = new Size(655, 78);
            cmdTimeAutoX.Location = new Point(55, 456);
            cmdScheduleWeekOfDay.Location = new Point(75, 456);

            this.Size = new System.Drawing.Size(682, 605);
            cmdSettingAndView.Location = new Point(8, 1);
            cmdSettingAndView.Size = new Size(315, 19);
            cmdStoryData.Location = new Point(328, 1);
            cmdStoryData.Size = new Size(188, 19);
            label51.Location = new Point(528, 1);
            label51.Size = new Size(44, 24);
            cmdScheduleWrite.Location = new Point(572, 1);
            cmdScheduleWrite.Size = new Size(44, 19);
            ButtonEND.Location = new Point(619, 1);
            ButtonEND.Size = new Size(44, 19);

            // Indexes 0..24 match strTTRecPath and ReserveDataUpdateTime, so tuner n's checkbox,
            // path and write time share one index.
            cbxScdCalc = new CheckBox[25];
            grbScdCalc.Location = new Point(8, 25);
            grbScdCalc.Size = new Size(655, 91);

            chkScheduleEXE.Location = new Point(8, 136);
            chkScheduleEXE.Size = new Size(48, 16);

            chkRecordingAlarmOn.Location = new Point(76, 136);
            chkRecordingAlarmOn.Size = new Size(108, 16);

            chkActionAlarmOn.Location = new Point(183, 136);
            chkActionAlarmOn.Size = new Size(92, 16);

            grbPowerINI.Location = new Point(279, 120);
            grbPowerINI.Size = new Size(230, 33);

            cmdClear.Location = new Point(618, 130);
            cmdClear.Size = new Size(45, 19);

            cmdTodayMukou.Location = new Point(550, 130);
            cmdTodayMukou.Size = new Size(65, 19);

            lblActionNo.Location = new Point(8, 161);
            lblActionNo.Size = new Size(54, 11);

            lblPowerInvalid.Location = new Point(8, 174);
            lblPowerInvalid.Size = new Size(31, 12);

            lblPowerSleep.Location = new Point(8, 190);
            lblPowerSleep.Size = new Size(44, 12);

            lblPowerStop.Location = new Point(8, 206);
            lblPowerStop.Size = new Size(57, 12);

            lblPowerDown.Location = new Point(8, 222);
            lblPowerDown.Size = new Size(61, 12);

            cmdTimeAutoEXE.Location = new Point(31, 294);
            cmdTimeAutoEXE.Size = new Size(21, 40);

            LabelSD1_1.Location = new Point(51, 248);
            LabelSD1_1.Size = new Size(17, 12);

            LabelSD1_2.Location = new Point(51, 276);
            LabelSD1_2.Size = new Size(17, 12);

            LabelSD1_3.Location = new Point(51, 295);
            LabelSD1_3.Size = new Size(17, 12);

            LabelSD1_4.Location = new Point(51, 315);
            LabelSD1_4.Size = new Size(17, 12);

            LabelSD1_5.Location = new Point(51, 334);
            LabelSD1_5.Size = new Size(17, 12);

            LabelSD1_6.Location = new Point(51, 353);
            LabelSD1_6.Size = new Size(17, 12);

            LabelSD2_1.Location = new Point(642, 248);
            LabelSD2_1.Size = new Size(17, 12);

            LabelSD2_2.Location = new Point(642, 276);
            LabelSD2_2.Size = new Size(17, 12);

            LabelSD2_3.Location = new Point(642, 295);
            LabelSD2_3.Size = new Size(17, 12);

            LabelSD2_4.Location = new Point(642, 315);
            LabelSD2_4.Size = new Size(17, 12);

            LabelSD2_5.Location = new Point(642, 334);
            LabelSD2_5.Size = new Size(17, 12);

            LabelSD2_6.Location = new Point(642, 353);
            LabelSD2_6.Size = new Size(17, 12);

            LabelTimeAuto1.Location = new Point(8, 373);
            LabelTimeAuto1.Size = new Size(76, 13);

            txtTimeAutoKankakuMinutes.Location = new Point(84, 371);
            txtTimeAutoKankakuMinutes.Size = new Size(23, 19);

            LabelTimeAuto2.Location = new Point(107, 373);
            LabelTimeAuto2.Size = new Size(180, 13);

            txtTimeAutoXhungoMinutes.Location = new Point(287, 371);
            txtTimeAutoXhungoMinutes.Size = new Size(23, 19);

            LabelTimeAuto3.Location = new Point(310, 373);
            LabelTimeAuto3.Size = new Size(193, 13);

            txtTimeAfterHour.Location = new Point(503, 371);
            txtTimeAfterHour.Size = new Size(23, 19);

            LabelTimeAuto5.Location = new Point(526, 373);
            LabelTimeAuto5.Size = new Size(17, 12);

            txtTimeIntervalHour.Location = new Point(8, 391);
            txtTimeIntervalHour.Size = new Size(31, 19);

            LabelTimeAuto6.Location = new Point(40, 393);
            LabelTimeAuto6.Size = new Size(89, 13);

            txtTimeEveryMinutes.Location = new Point(139, 391);
            txtTimeEveryMinutes.Size = new Size(23, 19);

            LabelTimeAuto7.Location = new Point(162, 393);
            LabelTimeAuto7.Size = new Size(203, 13);

            txtTimePreRecMinutes.Location = new Point(367, 391);
            txtTimePreRecMinutes.Size = new Size(23, 19);

            LabelTimeAuto8.Location = new Point(392, 393);
            LabelTimeAuto8.Size = new Size(77, 13);

            LabelTimeAuto9.Location = new Point(471, 393);
            LabelTimeAuto9.Size = new Size(23, 13);

            LabelTimeAuto10.Location = new Point(496, 393);
            LabelTimeAuto10.Size = new Size(85, 13);

            LabelTimeAuto11.Location = new Point(8, 413);
            LabelTimeAuto11.Size = new Size(479, 13);

            label50.Location = new Point(8, 428);
            label50.Size = new Size(590, 11);

            Label9.Location = new Point(599, 427);
            Label9.Size = new Size(45, 12);

            lblStartupPath.Location = new Point(8, 442);
            lblStartupPath.Size = new Size(589, 12);

            // Most per-row arrays get 25 slots so rows can be indexed 1..24 directly. rbtPower and
            // txtPower use a second dimension indexed from 1.
            strTTRecPath = new String[25];
            cmdScheduleWeekOfDayflg = false;

            PanelPower = new Panel[25];
            LabelNoPower = new Label[25];
            rbtPower = new RadioButton[25, 5];
            rbtPowerPre = new RadioButton[25, 5];
            txtPower = new TextBox[25, 7];
            ScheduleTime = new DateTime[50];
            ScheduleTimeCalc = new DateTime[74];
            PreScheduleTimeCalc = new DateTime[25];
            ChangedScheduleTimeCalc = new DateTime[25];
            rbtPowerInvalidTime = new DateTime[25];
            rbtPowerSleepTime = new DateTime[25];
            rbtPowerStopTime = new DateTime[25];
            rbtPowerDownTime = new DateTime[25];
            ReserveDataUpdateTime = new DateTime[25];
            StartRecPre = new DateTime[25];
            EndRecPre = new DateTime[25];
            int i;
            int j;
            int k;
            String s;
            String strInput = "";



            // Files_Setting.txtのタイムスタンプの取得

            if (System.IO.File.Exists(Application.StartupPath + "/" + "Files_Setting.txt"))
            {
                // Remembered so the minute tick rereads the tuner paths only after the settings
                // file has been written again.
                Files_SettingUpdateTime = File.GetLastWriteTime(Application.StartupPath + "/" + "Files_Setting.txt");
            }
            else
            {
                // With no settings file, a fixed early date is stored instead. The tick compares
                // it with whatever write time File.GetLastWriteTime reports, and a difference
                // rereads the file.
                Files_SettingUpdateTime = DateTime.Parse("1601/01/01 9:00:00");
            }

            // Files_Setting.txtの読み込み
            s = lblStartupPath.Text + "/" + "Files_Setting.txt";
            if (File.Exists(s))
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(s, System.Text.Encoding.GetEncoding("shift_jis"));
                // At most the first 25 lines are read, one per tuner 0..24. Once i passes 24
                // nothing more is consumed, and the loop simply counts on to its limit of 72.
                for (i = 0; sr.Peek() >= 0 & i <= 71; i++)
                {
                    switch (i)
                    {
                        default:
                            if (i <= 24)
                            {
                                strTTRecPath[i] = sr.ReadLine().Replace(".tvtp", "_Reserves.txt");
                            }
                            break;
                    }

                }
                sr.Close();
            }


            for (k = 0; k <= 24; k++)
            {
                // The previous windows start as the far-future marker. The first calculation
                // therefore carries only a marker forward and treats no row time as one it
                // produced.
                StartRecPre[k] = new DateTime(2099, 1, 1, 1, 1, 1);
                EndRecPre[k] = new DateTime(2099, 1, 1, 1, 1, 1);
            }

            for (i = 0; i <= 24; i++)
            {
                // Write times are recorded at load, so the minute tick reacts only to files
                // written after startup. A missing or null path gets a fixed early date.
                if (File.Exists(strTTRecPath[i]))
                {
                    ReserveDataUpdateTime[i] = File.GetLastWriteTime(strTTRecPath[i]);
                }
                else
                {
                    ReserveDataUpdateTime[i] = DateTime.Parse("1601/01/01 0:00:00");
                }
            }

            for (j = 0; j <= 24; j++)
            {
                // Tuner checkboxes are built in code. They are added to grbScdCalc later, so their
                // Left and Top are relative to the group box.
                cbxScdCalc[j] = new CheckBox();
                cbxScdCalc[j].AutoSize = false;
                cbxScdCalc[j].Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular);
                cbxScdCalc[j].TabStop = false;
                cbxScdCalc[j].Left = 2 + (j % 5) * 130;
                // The checkboxes form a 5-per-row grid, so j = 7 goes to column 2, row 1.
                cbxScdCalc[j].Top = 13 + 15 * (j / 5);
                cbxScdCalc[j].ForeColor = Color.Black;
                cbxScdCalc[j].BackColor = Color.Snow;
                cbxScdCalc[j].Size = new System.Drawing.Size(130, 16);
                cbxScdCalc[j].FlatStyle = System.Windows.Forms.FlatStyle.Popup;

                // Each tuner shows a circled-number glyph. The same mapping is rebuilt wherever a
                // label is refreshed, because ticked tuners get a write time appended that must be
                // stripped first.
                switch (j)
                {
                    default:
                        break;
                    case 0:
                        cbxScdCalc[j].Text = "⓪";
                        break;
                    case 1:
                        cbxScdCalc[j].Text = "①";
                        break;
                    case 2:
                        cbxScdCalc[j].Text = "②";
                        break;
                    case 3:
                        cbxScdCalc[j].Text = "③";
                        break;
                    case 4:
                        cbxScdCalc[j].Text = "④";
                        break;
                    case 5:
                        cbxScdCalc[j].Text = "⑤";
                        break;
                    case 6:
                        cbxScdCalc[j].Text = "⑥";
                        break;
                    case 7:
                        cbxScdCalc[j].Text = "⑦";
                        break;
                    case 8:
                        cbxScdCalc[j].Text = "⑧";
                        break;
                    case 9:
                        cbxScdCalc[j].Text = "⑨";
                        break;
                    case 10:
                        cbxScdCalc[j].Text = "⑩";
                        break;
                    case 11:
                        cbxScdCalc[j].Text = "⑪";
                        break;
                    case 12:
                        cbxScdCalc[j].Text = "⑫";
                        break;
                    case 13:
                        cbxScdCalc[j].Text = "⑬";
                        break;
                    case 14:
                        cbxScdCalc[j].Text = "⑭";
                        break;
                    case 15:
                        cbxScdCalc[j].Text = "⑮";
                        break;
                    case 16:
                        cbxScdCalc[j].Text = "⑯";
                        break;
                    case 17:
                        cbxScdCalc[j].Text = "⑰";
                        break;
                    case 18:
                        cbxScdCalc[j].Text = "⑱";
                        break;
                    case 19:
                        cbxScdCalc[j].Text = "⑲";
                        break;
                    case 20:
                        cbxScdCalc[j].Text = "⑳";
                        break;
                    case 21:
                        cbxScdCalc[j].Text = "㉑";
                        break;
                    case 22:
                        cbxScdCalc[j].Text = "㉒";
                        break;
                    case 23:
                        cbxScdCalc[j].Text = "㉓";
                        break;
                    case 24:
                        cbxScdCalc[j].Text = "㉔";
                        break;
                }

            }

            // Panels exist for rows 1..24 only, because row 0 has no actions. Left is 66 for row 1
            // and grows by 24 per row (row 2 is at 90), which lines each panel up above that row's
            // boxes.
            for (k = 1; k <= 24; k++)
            {
                PanelPower[k] = new Panel();
                PanelPower[k].AutoSize = false;
                PanelPower[k].Font = new System.Drawing.Font("Arial", 9F);
                PanelPower[k].Size = new System.Drawing.Size(20, 80);
                PanelPower[k].TabIndex = 9999;
                PanelPower[k].TabStop = false;
                PanelPower[k].Left = 64 + (k - 1) * 24 + 2;
                PanelPower[k].Top = 154;

                LabelNoPower[k] = new Label();
                LabelNoPower[k].AutoSize = false;
                LabelNoPower[k].Font = new Font("MS UI Gothic", 10);
                LabelNoPower[k].Size = new System.Drawing.Size(18, 17);
                LabelNoPower[k].Top = 0;
                LabelNoPower[k].Left = 1;
                LabelNoPower[k].TabStop = false;
                LabelNoPower[k].TabIndex = 9999;

                for (int iPower = 1; iPower <= 4; iPower++)
                {
                    rbtPower[k, iPower] = new RadioButton();
                    rbtPower[k, iPower].AutoSize = false;
                    rbtPower[k, iPower].Font = new Font("Arial", 9f);
                    rbtPower[k, iPower].Size = new System.Drawing.Size(15, 13);
                    rbtPower[k, iPower].Left = 4;
                    rbtPower[k, iPower].TabStop = false;
                    rbtPower[k, iPower].TabIndex = 9999;
                    // Buttons sit at Top 17, 33, 49 and 65 inside the 80 px panel, below the
                    // number label at Top 0.
                    rbtPower[k, iPower].Top = 17 + (iPower - 1) * 16;
                    rbtPower[k, iPower].Visible = true;
                    // The shadow buttons are never added to any control, so they stay invisible
                    // and independent of each other.
                    rbtPowerPre[k, iPower] = new RadioButton();
                    rbtPowerPre[k, iPower].Visible = false;
                }

                // Colours mark the actions. The buttons have no parent yet, so each Checked value
                // is set independently, and every row starts on column 3 (hibernate) unless
                // Schedule.txt sets it.
                rbtPower[k, 1].BackColor = System.Drawing.Color.Aqua;
                rbtPower[k, 1].Checked = false;

                rbtPower[k, 2].BackColor = System.Drawing.Color.GreenYellow;
                rbtPower[k, 2].Checked = false;

                rbtPower[k, 3].BackColor = System.Drawing.Color.Yellow;
                rbtPower[k, 3].Checked = true;

                rbtPower[k, 4].BackColor = System.Drawing.Color.Violet;
                rbtPower[k, 4].Checked = false;
            }


            LabelNoPower[1].Text = "①";
            LabelNoPower[2].Text = "②";
            LabelNoPower[3].Text = "③";
            LabelNoPower[4].Text = "④";
            LabelNoPower[5].Text = "⑤";
            LabelNoPower[6].Text = "⑥";
            LabelNoPower[7].Text = "⑦";
            LabelNoPower[8].Text = "⑧";
            LabelNoPower[9].Text = "⑨";
            LabelNoPower[10].Text = "⑩";
            LabelNoPower[11].Text = "⑪";
            LabelNoPower[12].Text = "⑫";
            LabelNoPower[13].Text = "⑬";
            LabelNoPower[14].Text = "⑭";
            LabelNoPower[15].Text = "⑮";
            LabelNoPower[16].Text = "⑯";
            LabelNoPower[17].Text = "⑰";
            LabelNoPower[18].Text = "⑱";
            LabelNoPower[19].Text = "⑲";
            LabelNoPower[20].Text = "⑳";
            LabelNoPower[21].Text = "㉑";
            LabelNoPower[22].Text = "㉒";
            LabelNoPower[23].Text = "㉓";
            LabelNoPower[24].Text = "㉔";


            // Rows 0..24 each get six boxes. Row 0 shares the layout but is read-only and sits at
            // Left 8, beside the action labels.
            for (i = 0; i <= 24; i++)
            {
                for (int iYear = 1; iYear <= 6; iYear++)
                {
                    txtPower[i, iYear] = new TextBox();
                    txtPower[i, iYear].AutoSize = false;
                    if (iYear == 6)
                    {
                        txtPower[i, iYear].Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
                    }
                    else
                    {
                        txtPower[i, iYear].Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
                    }
                    // Tab order runs across each row. Row 1 gives 2001..2006, and row 2 starts at
                    // 2006.
                    txtPower[i, iYear].TabIndex = 2000 + 5 * (i - 1) + iYear;
                    txtPower[i, iYear].TabStop = true;
                    // Row 0 is read-only at Left 8. The other rows sit at Left 68 plus 24 per row,
                    // two pixels inside their panels' columns.
                    if (i == 0)
                    {
                        txtPower[i, iYear].ReadOnly = true;
                        txtPower[i, iYear].Left = 8;
                    }
                    else
                    {
                        txtPower[i, iYear].ReadOnly = false;
                        txtPower[i, iYear].Left = 66 + (i - 1) * 24 + 2;
                    }
                    txtPower[i, iYear].TextAlign = HorizontalAlignment.Right;
                    txtPower[i, iYear].ImeMode = ImeMode.Off;
                    // The year box is a 36 px tall multiline box limited to 4 characters. The
                    // others are 19 px tall and limited to 2 characters.
                    switch (iYear)
                    {
                        case 1:
                            txtPower[i, iYear].Multiline = true;
                            txtPower[i, iYear].MaxLength = 4;
                            txtPower[i, iYear].Size = new System.Drawing.Size(21, 36);
                            txtPower[i, iYear].Top = 236;
                            break;
                        case 2:
                        case 3:
                            txtPower[i, iYear].MaxLength = 2;
                            txtPower[i, iYear].Size = new System.Drawing.Size(21, 19);
                            // The offsets sum to minus 137. Month lands at Top 273 and day at 292,
                            // while the next case gives hour 312, minute 331 and second 350,
                            // beside the 年/月/日/時/分/秒 labels.
                            txtPower[i, iYear].Top = 410 + (iYear - 2) * 19 - 18 - 40 - 19 - 81 + 6 + 15;
                            break;
                        case 4:
                        case 5:
                        case 6:
                            txtPower[i, iYear].MaxLength = 2;
                            txtPower[i, iYear].Size = new System.Drawing.Size(21, 19);
                            txtPower[i, iYear].Top = 411 + (iYear - 2) * 19 - 18 - 40 - 19 - 81 + 6 + 15;
                            break;
                        default:
                            break;
                    }
                }
                // Row 0 shows the current date and time until the first calculation replaces it.
                txtPower[0, 1].Text = DateTime.Now.Year.ToString();
                txtPower[0, 2].Text = DateTime.Now.Month.ToString();
                txtPower[0, 3].Text = DateTime.Now.Day.ToString();
                txtPower[0, 4].Text = DateTime.Now.Hour.ToString();
                txtPower[0, 5].Text = DateTime.Now.Minute.ToString();
                txtPower[0, 6].Text = DateTime.Now.Second.ToString();
            }
            //////テキストボックス名を便宜的に連番で付加

            for (i = 0; i <= 24; i++)
            {
                cbxScdCalc[i].Name = "cbxScdCalc " + i;
                // Adding the checkboxes to the group box puts them in one container, but
                // checkboxes stay independent of each other.
                grbScdCalc.Controls.Add(cbxScdCalc[i]);
            }
            for (i = 1; i <= 24; i++)
            {
                PanelPower[i].Name = "PanelPower " + i;
                // Panels go on the form and the radio buttons into their panels. From this point,
                // checking one of a row's four buttons clears the other three.
                this.Controls.Add(PanelPower[i]);

                LabelNoPower[i].Name = "LabelNoPower " + i;
                PanelPower[i].Controls.Add(LabelNoPower[i]);

                for (int iPower = 1; iPower <= 4; iPower++)
                {
                    rbtPower[i, iPower].Name = "rbtPower " + i + " " + iPower;
                    PanelPower[i].Controls.Add(rbtPower[i, iPower]);
                }
            }
            for (i = 0; i <= 24; i++)
            {
                for (int iYear = 1; iYear <= 6; iYear++)
                {
                    txtPower[i, iYear].Name = "txtPower " + i + " " + iYear;
                    this.Controls.Add(txtPower[i, iYear]);
                }
            }


            // Schedule.txtの読み込み
            s = lblStartupPath.Text + "/" + "Schedule.txt";
            // Schedule.txt has 24 row lines, then a settings line, then a flag line, all
            // comma-separated. Each line is scanned character by character, and k running one past
            // the end treats the last field like a comma.
            if (File.Exists(s))
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(s, enc);
                int i0 = 0;
                int j0 = 0;
                strInput = "";
                while (!(sr.Peek() < 0))
                {
                    s = sr.ReadLine();
                    i0++;
                    if (!(i0 > 24))
                    {
                        strInput = "";
                        j0 = 0;
                        int jj = 0;
                        for (k = 0; k <= s.Length; k++)
                        {
                            if (k == s.Length)
                            {
                                j0++;
                                switch (j0)
                                {
                                    case 1:
                                        // A flag is applied only when the text is exactly "True"
                                        // or "False". Because the panel makes the buttons
                                        // exclusive, a later True clears any earlier one in the
                                        // same row.
                                        if (strInput == "True" | strInput == "False")
                                        {
                                            rbtPower[i0, j0].Checked = bool.Parse(strInput);
                                            strInput = "";
                                        }
                                        break;
                                    case 2:
                                        if (strInput == "True" | strInput == "False")
                                        {
                                            rbtPower[i0, j0].Checked = bool.Parse(strInput);
                                            strInput = "";
                                        }
                                        break;
                                    case 3:
                                        if (strInput == "True" | strInput == "False")
                                        {
                                            rbtPower[i0, j0].Checked = bool.Parse(strInput);
                                            strInput = "";
                                        }
                                        break;
                                    case 4:
                                        if (strInput == "True" | strInput == "False")
                                        {
                                            rbtPower[i0, j0].Checked = bool.Parse(strInput);
                                            strInput = "";
                                        }
                                        break;
                                    case 5:
                                        // Year, month and day are copied as text, even when empty.
                                        // The digit filter and the weekday pass later clean them
                                        // up.
                                        txtPower[i0, j0 - 4].Text = strInput;
                                        strInput = "";
                                        break;
                                    case 6:
                                        txtPower[i0, j0 - 4].Text = strInput;
                                        strInput = "";
                                        break;
                                    case 7:
                                        txtPower[i0, j0 - 4].Text = strInput;
                                        strInput = "";
                                        break;
                                    case 8:
                                    case 9:
                                    case 10:
                                        // An empty hour, minute or second becomes "0", so a row
                                        // holding only a date still parses as midnight.
                                        if (strInput == "")
                                        {
                                            txtPower[i0, j0 - 4].Text = "0";
                                        }
                                        else
                                        {
                                            txtPower[i0, j0 - 4].Text = strInput;
                                        }
                                        strInput = "";
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else if (s.Substring(k, 1) == ",")
                            {
                                j0++;
                                switch (j0)
                                {
                                    case 1:
                                        if (strInput == "True" | strInput == "False")
                                        {
                                            rbtPower[i0, j0].Checked = bool.Parse(strInput);
                                            strInput = "";
                                        }
                                        break;
                                    case 2:
                                        if (strInput == "True" | strInput == "False")
                                        {
                                            rbtPower[i0, j0].Checked = bool.Parse(strInput);
                                            strInput = "";
                                        }
                                        break;
                                    case 3:
                                        if (strInput == "True" | strInput == "False")
                                        {
                                            rbtPower[i0, j0].Checked = bool.Parse(strInput);
                                            strInput = "";
                                        }
                                        break;
                                    case 4:
                                        if (strInput == "True" | strInput == "False")
                                        {
                                            rbtPower[i0, j0].Checked = bool.Parse(strInput);
                                            strInput = "";
                                        }
                                        break;
                                    case 5:
                                        txtPower[i0, j0 - 4].Text = strInput;
                                        strInput = "";
                                        break;
                                    case 6:
                                        txtPower[i0, j0 - 4].Text = strInput;
                                        strInput = "";
                                        break;
                                    case 7:
                                        txtPower[i0, j0 - 4].Text = strInput;
                                        strInput = "";
                                        break;
                                    case 8:
                                    case 9:
                                    case 10:
                                        if (strInput == "")
                                        {
                                            txtPower[i0, j0 - 4].Text = "0";
                                        }
                                        else
                                        {
                                            txtPower[i0, j0 - 4].Text = strInput;
                                        }
                                        strInput = "";
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                // jj turns on at the first non-space character of the line. Only
                                // spaces before it are dropped; spaces inside later fields are
                                // kept.
                                if (jj != 0 | s.Substring(k, 1) != " ")
                                {
                                    strInput = strInput + s.Substring(k, 1);
                                }
                                if (jj == 0 & s.Substring(k, 1) != " ")
                                {
                                    jj = 1;
                                }
                            }
                        }
                    }
                    if (i0 == 25)
                    {
                        strInput = "";
                        j0 = 0;
                        int jj = 0;
                        for (k = 0; k <= s.Length; k++)
                        {
                            if (k == s.Length)
                            {
                                j0++;
                                switch (j0)
                                {
                                    case 1:
                                        txtTimeAutoKankakuMinutes.Text = strInput;
                                        strInput = "";
                                        break;
                                    case 2:
                                        txtTimeAutoXhungoMinutes.Text = strInput;
                                        strInput = "";
                                        break;
                                    case 3:
                                        txtTimeAfterHour.Text = strInput;
                                        strInput = "";
                                        break;
                                    case 4:
                                        txtTimeIntervalHour.Text = strInput;
                                        strInput = "";
                                        break;
                                    case 5:
                                        txtTimeEveryMinutes.Text = strInput;
                                        strInput = "";
                                        break;
                                    case 6:
                                        txtTimePreRecMinutes.Text = strInput;
                                        strInput = "";
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else if (s.Substring(k, 1) == ",")
                            {
                                j0++;
                                switch (j0)
                                {
                                    case 1:
                                        txtTimeAutoKankakuMinutes.Text = strInput;
                                        strInput = "";
                                        break;
                                    case 2:
                                        txtTimeAutoXhungoMinutes.Text = strInput;
                                        strInput = "";
                                        break;
                                    case 3:
                                        txtTimeAfterHour.Text = strInput;
                                        strInput = "";
                                        break;
                                    case 4:
                                        txtTimeIntervalHour.Text = strInput;
                                        strInput = "";
                                        break;
                                    case 5:
                                        txtTimeEveryMinutes.Text = strInput;
                                        strInput = "";
                                        break;
                                    case 6:
                                        txtTimePreRecMinutes.Text = strInput;
                                        strInput = "";
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                if (jj != 0 | s.Substring(k, 1) != " ")
                                {
                                    strInput = strInput + s.Substring(k, 1);
                                }
                                if (jj == 0 & s.Substring(k, 1) != " ")
                                {
                                    jj = 1;
                                }
                            }
                        }
                    }
                    if (i0 == 26)
                    {
                        strInput = "";
                        j0 = 0;
                        int jj = 0;
                        for (k = 0; k <= s.Length; k++)
                        {
                            if (k == s.Length)
                            {
                                if (strInput == "True" | strInput == "False")
                                {
                                    j0++;
                                    switch (j0)
                                    {
                                        case 1:
                                            chkActionAlarmOn.Checked = bool.Parse(strInput);
                                            strInput = "";
                                            break;
                                        case 2:
                                            chkRecordingAlarmOn.Checked = bool.Parse(strInput);
                                            strInput = "";
                                            break;
                                        case 3:
                                            rbtPowerInvalidINI.Checked = bool.Parse(strInput);
                                            strInput = "";
                                            break;
                                        case 4:
                                            rbtPowerSleepINI.Checked = bool.Parse(strInput);
                                            strInput = "";
                                            break;
                                        case 5:
                                            rbtPowerStopINI.Checked = bool.Parse(strInput);
                                            strInput = "";
                                            break;
                                        case 6:
                                            rbtPowerAutoINI.Checked = bool.Parse(strInput);
                                            strInput = "";
                                            break;
                                        case 7:
                                        case 8:
                                        case 9:
                                        case 10:
                                        case 11:
                                        case 12:
                                        case 13:
                                        case 14:
                                        case 15:
                                        case 16:
                                        case 17:
                                        case 18:
                                        case 19:
                                        case 20:
                                        case 21:
                                        case 22:
                                        case 23:
                                        case 24:
                                        case 25:
                                        case 26:
                                        case 27:
                                        case 28:
                                        case 29:
                                        case 30:
                                        case 31:
                                            cbxScdCalc[j0 - 7].Checked = bool.Parse(strInput);
                                            strInput = "";
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            else if (s.Substring(k, 1) == ",")
                            {
                                if (strInput == "True" | strInput == "False")
                                {
                                    j0++;
                                    switch (j0)
                                    {
                                        case 1:
                                            chkActionAlarmOn.Checked = bool.Parse(strInput);
                                            strInput = "";
                                            break;
                                        case 2:
                                            chkRecordingAlarmOn.Checked = bool.Parse(strInput);
                                            strInput = "";
                                            break;
                                        case 3:
                                            rbtPowerInvalidINI.Checked = bool.Parse(strInput);
                                            strInput = "";
                                            break;
                                        case 4:
                                            rbtPowerSleepINI.Checked = bool.Parse(strInput);
                                            strInput = "";
                                            break;
                                        case 5:
                                            rbtPowerStopINI.Checked = bool.Parse(strInput);
                                            strInput = "";
                                            break;
                                        case 6:
                                            rbtPowerAutoINI.Checked = bool.Parse(strInput);
                                            strInput = "";
                                            break;
                                        case 7:
                                        case 8:
                                        case 9:
                                        case 10:
                                        case 11:
                                        case 12:
                                        case 13:
                                        case 14:
                                        case 15:
                                        case 16:
                                        case 17:
                                        case 18:
                                        case 19:
                                        case 20:
                                        case 21:
                                        case 22:
                                        case 23:
                                        case 24:
                                        case 25:
                                        case 26:
                                        case 27:
                                        case 28:
                                        case 29:
                                        case 30:
                                        case 31:
                                            cbxScdCalc[j0 - 7].Checked = bool.Parse(strInput);
                                            strInput = "";
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                if (jj != 0 | s.Substring(k, 1) != " ")
                                {
                                    strInput = strInput + s.Substring(k, 1);
                                }
                                if (jj == 0 & s.Substring(k, 1) != " ")
                                {
                                    jj = 1;
                                }
                            }
                        }
                    }
                }
                sr.Close();
            }

            // With no tuner ticked, tuners 0..3 are ticked, so a calculation always has at least
            // one source.
            if (cbxScdCalc[0].Checked == false & cbxScdCalc[1].Checked == false & cbxScdCalc[2].Checked == false & cbxScdCalc[3].Checked == false & cbxScdCalc[4].Checked == false & cbxScdCalc[5].Checked == false & cbxScdCalc[6].Checked == false & cbxScdCalc[7].Checked == false & cbxScdCalc[8].Checked == false & cbxScdCalc[9].Checked == false & cbxScdCalc[10].Checked == false & cbxScdCalc[11].Checked == false & cbxScdCalc[12].Checked == false & cbxScdCalc[13].Checked == false & cbxScdCalc[14].Checked == false & cbxScdCalc[15].Checked == false & cbxScdCalc[16].Checked == false & cbxScdCalc[17].Checked == false & cbxScdCalc[18].Checked == false & cbxScdCalc[19].Checked == false & cbxScdCalc[20].Checked == false & cbxScdCalc[21].Checked == false & cbxScdCalc[22].Checked == false & cbxScdCalc[23].Checked == false & cbxScdCalc[24].Checked == false)
            {
                cbxScdCalc[0].Checked = true;
                cbxScdCalc[1].Checked = true;
                cbxScdCalc[2].Checked = true;
                cbxScdCalc[3].Checked = true;
            }

            for (i = 0; i <= 24; i++)
            {
                if (cbxScdCalc[i].Checked == true)
                {
                    cbxScdCalc[i].Text = cbxScdCalc[i].Text + ReserveDataUpdateTime[i].ToString("yyyy/MM/dd HH:mm");
                }
                // The handler is attached only after the restored values are set, so loading does
                // not start a recalculation.
                cbxScdCalc[i].CheckedChanged += new EventHandler(this.cbxScdCalc_Click);
            }


            // With no initial value saved, 無効 is chosen. These four radios share grbPowerINI, so
            // only one can end up checked.
            if (rbtPowerInvalidINI.Checked != true & rbtPowerSleepINI.Checked != true & rbtPowerStopINI.Checked != true & rbtPowerAutoINI.Checked != true)
            {
                rbtPowerInvalidINI.Checked = true;
            }

            // Columns 1..4 of every row are stripped to digits so that int.Parse later sees only
            // digits. Minute and second are not filtered here.
            for (i = 0; i <= 24; i++)
            {
                for (j = 1; j <= 4; j++)
                {
                    strInput = "";
                    for (k = 0; k <= txtPower[i, j].Text.Length - 1; k++)
                    {
                        if (Char.IsDigit(txtPower[i, j].Text, k))
                        {
                            strInput = strInput + txtPower[i, j].Text.Substring(k, 1);
                        }
                    }
                    txtPower[i, j].Text = strInput;
                }
            }


            cmdScheduleWeekOfDay.Visible = true;
            // The weekday pass colours each row's boxes and resets any row whose year/month/day is
            // not a real date.
            cmdScheduleWeekOfDay.PerformClick();
            cmdScheduleWeekOfDay.Visible = false;

            for (i = 1; i <= 24; i++)
            {
                for (j = 1; j <= 4; j++)
                {
                    if (rbtPower[i, j].Checked != true & rbtPower[i, j].Checked == true)
                    {
                        rbtPower[i, j].Checked = false;
                    }
                }
                // A row with no action checked gets 無効, so every row has exactly one action before
                // the shadows are copied.
                if (rbtPower[i, 1].Checked == false & rbtPower[i, 2].Checked == false & rbtPower[i, 3].Checked == false & rbtPower[i, 4].Checked == false)
                {
                    rbtPower[i, 1].Checked = true;
                }
                for (j = 1; j <= 4; j++)
                {
                    rbtPowerPre[i, j].Checked = rbtPower[i, j].Checked;
                }
            }

            for (i = 1; i <= 24; i++)
            {

                for (int iPower = 1; iPower <= 4; iPower++)
                {
                    // Change handlers are attached after all loading, so the restored radio states
                    // are not mirrored or reacted to one by one.
                    rbtPower[i, iPower].CheckedChanged += new EventHandler(this.rbtPower_CheckedChanged);
                }
            }

            for (i = 0; i <= 24; i++)
            {
                for (int iYear = 1; iYear <= 6; iYear++)
                {
                    // Every box accepts only digits, but only the year, month and day boxes rerun
                    // the weekday colouring when they change.
                    txtPower[i, iYear].KeyPress += new KeyPressEventHandler(txbNumOnly_KeyPress);
                    if (iYear == 1 | iYear == 2 | iYear == 3)
                    {
                        txtPower[i, iYear].TextChanged += new EventHandler(txbPowerYearMonthDay_TextChanged);
                    }
                }
            }
            cmdScheduleWeekOfDayflg = true;
            txtMemo1_Changed = false;

            // A new timer replaces the one InitializeComponent created, and the tick handler is
            // attached to this one.
            tmrClock = new System.Windows.Forms.Timer();
            tmrClock.Tick += new EventHandler(tmrClock_Tick);
            //タイマ起動
            tmrClock.Enabled = true;
            // One minute is the resting interval. Clicks shorten it to 500 ms for one deferred
            // tick, and the tick then sets it back.
            tmrClock.Interval = 1000 * 60;

        }

        private void txtMemo1_TextChanged(object sender, EventArgs e)
        {
            // 文字列が変更された
            txtMemo1_Changed = true;
        }

        private void ButtonEND_Click(object sender, EventArgs e)
        {
            bool flagMemoWrite = false;
            // Yes saves the memo then exits, No exits without saving, and Cancel leaves
            // flagMemoWrite false so the form stays open.
            if (txtMemo1_Changed == true)
            {
                DialogResult dlgres1 = MessageBox.Show("「Memo」の内容が変更されています。終了する前に保存ファイル(Memo1.txt)に上書きしますか？", "質問", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (dlgres1 == System.Windows.Forms.DialogResult.Yes)
                {
                    // The memo button is visible, so PerformClick runs its Click handler and
                    // writes Memo1.txt.
                    cmdMemoWrite.PerformClick();
                    flagMemoWrite = true;
                }
                else if (dlgres1 == System.Windows.Forms.DialogResult.No)
                {
                    //Memo1.txtの変更を保存しない
                    flagMemoWrite = true;
                }
                else if (dlgres1 == System.Windows.Forms.DialogResult.Cancel)
                {
                    flagMemoWrite = false;
                }
            }
            else
            {
                flagMemoWrite = true;
            }
            if (flagMemoWrite == true)
            {
                tmrClock.Enabled = false;
                tmrClock.Tick -= new EventHandler(tmrClock_Tick);
                tmrClock.Dispose();
                // Environment.Exit ends the process at once, after the timer has been stopped and
                // released.
                System.Environment.Exit(0);
            }

        }

        private void cbxScdCalc_Click(object sender, EventArgs e)
        {
            int i;
            // Unticking the last tuner re-ticks 0..3. Each of those four changes raises this
            // handler again before the outer call continues.
            if (cbxScdCalc[0].Checked == false & cbxScdCalc[1].Checked == false & cbxScdCalc[2].Checked == false & cbxScdCalc[3].Checked == false & cbxScdCalc[4].Checked == false & cbxScdCalc[5].Checked == false & cbxScdCalc[6].Checked == false & cbxScdCalc[7].Checked == false & cbxScdCalc[8].Checked == false & cbxScdCalc[9].Checked == false & cbxScdCalc[10].Checked == false & cbxScdCalc[11].Checked == false & cbxScdCalc[12].Checked == false & cbxScdCalc[13].Checked == false & cbxScdCalc[14].Checked == false & cbxScdCalc[15].Checked == false & cbxScdCalc[16].Checked == false & cbxScdCalc[17].Checked == false & cbxScdCalc[18].Checked == false & cbxScdCalc[19].Checked == false & cbxScdCalc[20].Checked == false & cbxScdCalc[21].Checked == false & cbxScdCalc[22].Checked == false & cbxScdCalc[23].Checked == false & cbxScdCalc[24].Checked == false)
            {
                cbxScdCalc[0].Checked = true;
                cbxScdCalc[1].Checked = true;
                cbxScdCalc[2].Checked = true;
                cbxScdCalc[3].Checked = true;
            }
            // Every label is rebuilt from its glyph, and ticked tuners get their reservation
            // file's last write time appended.
            for (i = 0; i <= 24; i++)
            {
                switch (i)
                {
                    default:
                        break;
                    case 0:
                        cbxScdCalc[i].Text = "⓪";
                        break;
                    case 1:
                        cbxScdCalc[i].Text = "①";
                        break;
                    case 2:
                        cbxScdCalc[i].Text = "②";
                        break;
                    case 3:
                        cbxScdCalc[i].Text = "③";
                        break;
                    case 4:
                        cbxScdCalc[i].Text = "④";
                        break;
                    case 5:
                        cbxScdCalc[i].Text = "⑤";
                        break;
                    case 6:
                        cbxScdCalc[i].Text = "⑥";
                        break;
                    case 7:
                        cbxScdCalc[i].Text = "⑦";
                        break;
                    case 8:
                        cbxScdCalc[i].Text = "⑧";
                        break;
                    case 9:
                        cbxScdCalc[i].Text = "⑨";
                        break;
                    case 10:
                        cbxScdCalc[i].Text = "⑩";
                        break;
                    case 11:
                        cbxScdCalc[i].Text = "⑪";
                        break;
                    case 12:
                        cbxScdCalc[i].Text = "⑫";
                        break;
                    case 13:
                        cbxScdCalc[i].Text = "⑬";
                        break;
                    case 14:
                        cbxScdCalc[i].Text = "⑭";
                        break;
                    case 15:
                        cbxScdCalc[i].Text = "⑮";
                        break;
                    case 16:
                        cbxScdCalc[i].Text = "⑯";
                        break;
                    case 17:
                        cbxScdCalc[i].Text = "⑰";
                        break;
                    case 18:
                        cbxScdCalc[i].Text = "⑱";
                        break;
                    case 19:
                        cbxScdCalc[i].Text = "⑲";
                        break;
                    case 20:
                        cbxScdCalc[i].Text = "⑳";
                        break;
                    case 21:
                        cbxScdCalc[i].Text = "㉑";
                        break;
                    case 22:
                        cbxScdCalc[i].Text = "㉒";
                        break;
                    case 23:
                        cbxScdCalc[i].Text = "㉓";
                        break;
                    case 24:
                        cbxScdCalc[i].Text = "㉔";
                        break;
                }
                if (cbxScdCalc[i].Checked == true)
                {
                    cbxScdCalc[i].Text = cbxScdCalc[i].Text + ReserveDataUpdateTime[i].ToString("yyyy/MM/dd HH:mm");
                }
            }

            // While the schedule runs, any tuner change triggers a fresh calculation through the
            // deferred 計算 path.
            if (chkScheduleEXE.Checked == true)
            {
                cmdTimeAutoEXE.PerformClick();
            }
        }

        private void button16_Click(object sender, EventArgs e)
        {
            string strFile = lblStartupPath.Text + "/" + "Memo1.txt";
            // データの保持方法を決めます
            Encoding enc = Encoding.GetEncoding("shift_jis");
            // The memo is written as Shift_JIS, the same encoding Load reads it with.
            System.IO.File.WriteAllText(strFile, txtMemo1.Text, enc);
            txtMemo1_Changed = false;
            cmdMemoWrite.BackColor = Color.Blue;
            cmdMemoWrite.Refresh();
            // The button stays blue until the next tick, 500 ms later, restores Tomato.
            TimeInter1s = true;
            Intercept = "cmdMemoWrite";
            tmrClock.Interval = 500;
        }

        private void chkScheduleEXE_CheckedChanged(object sender, EventArgs e)
        {
            if (chkScheduleEXE.Checked == true)
            {
                // The larger red label shows that the schedule is running. The deferred tick after
                // 計算 also lands here, because it calls this handler directly.
                chkScheduleEXE.Font = new Font(chkScheduleEXE.Font.FontFamily, 14, FontStyle.Bold);
                chkScheduleEXE.ForeColor = Color.Red;
                chkScheduleEXE.Location = new Point(8, 114);
                ScheduleAnaly = false;


                String str = "";

                int j;
                // Rebuilt with 25 slots, so row j maps to slot j and rows without a valid date
                // keep the default value.
                ScheduleTime = new DateTime[25];

                for (j = 1; j <= 24; j++)
                {
                    DayOK = 0;

                    // A row counts only when all six boxes are filled and each value is in range:
                    // year 1..9999, month 1..12, day 1..31, hour 0..23, minute and second 0..59.
                    if (txtPower[j, 1].Text != "" & txtPower[j, 2].Text != "" & txtPower[j, 3].Text != "" & txtPower[j, 4].Text != "" & txtPower[j, 5].Text != "" & txtPower[j, 6].Text != "")
                    {
                        if (int.Parse(txtPower[j, 1].Text) >= 1 & int.Parse(txtPower[j, 1].Text) <= 9999 & int.Parse(txtPower[j, 2].Text) >= 1 & int.Parse(txtPower[j, 2].Text) <= 12 & int.Parse(txtPower[j, 3].Text) >= 1 & int.Parse(txtPower[j, 3].Text) <= 31 & int.Parse(txtPower[j, 4].Text) >= 0 & int.Parse(txtPower[j, 4].Text) <= 23 & int.Parse(txtPower[j, 5].Text) >= 0 & int.Parse(txtPower[j, 5].Text) <= 59 & int.Parse(txtPower[j, 6].Text) >= 0 & int.Parse(txtPower[j, 6].Text) <= 59)
                        {
                            // The month's length is found by checking whether the day after the
                            // 28th, 29th or 30th falls in the next month. For a 30-day month only
                            // 30 + 1 rolls over, so days 1..30 are accepted.
                            if (new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 28, 0, 0, 0).Month != new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 28, 0, 0, 0).AddDays(1).Month)
                            {
                                if (int.Parse(txtPower[j, 3].Text) >= 1 & int.Parse(txtPower[j, 3].Text) <= 28)
                                {
                                    DayOK = 1;
                                }
                            }
                            else
                            {
                                if (new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 29, 0, 0, 0).Month != new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 29, 0, 0, 0).AddDays(1).Month)
                                {
                                    if (int.Parse(txtPower[j, 3].Text) >= 1 & int.Parse(txtPower[j, 3].Text) <= 29)
                                    {
                                        DayOK = 1;
                                    }
                                }
                                else
                                {
                                    if (new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 30, 0, 0, 0).Month != new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 30, 0, 0, 0).AddDays(1).Month)
                                    {
                                        if (int.Parse(txtPower[j, 3].Text) >= 1 & int.Parse(txtPower[j, 3].Text) <= 30)
                                        {
                                            DayOK = 1;
                                        }
                                    }
                                    else
                                    {
                                        if (new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 31, 0, 0, 0).Month != new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 31, 0, 0, 0).AddDays(1).Month)
                                        {
                                            if (int.Parse(txtPower[j, 3].Text) >= 1 & int.Parse(txtPower[j, 3].Text) <= 31)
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
                        ScheduleAnaly = true;
                        ScheduleTime[j] = new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), int.Parse(txtPower[j, 3].Text), int.Parse(txtPower[j, 4].Text), int.Parse(txtPower[j, 5].Text), int.Parse(txtPower[j, 6].Text));
                        // Only future sleep, hibernate and shutdown rows are listed. Rows set to
                        // 無効 still make ScheduleAnaly true without being listed.
                        if (rbtPower[j, 2].Checked == true & ScheduleTime[j] > DateTime.Now)
                        {
                            str = str + ScheduleTime[j].ToString() + " にスリープになります！(スケジュール" + j.ToString() + ")" + Environment.NewLine;
                        }
                        if (rbtPower[j, 3].Checked == true & ScheduleTime[j] > DateTime.Now)
                        {
                            str = str + ScheduleTime[j].ToString() + " に休止状態になります！(スケジュール" + j.ToString() + ")" + Environment.NewLine;
                        }
                        if (rbtPower[j, 4].Checked == true & ScheduleTime[j] > DateTime.Now)
                        {
                            str = str + ScheduleTime[j].ToString() + " にシャットダウンになります！(スケジュール" + j.ToString() + ")" + Environment.NewLine;
                        }
                    }
                }
                // ScheduleAnaly gates the minute tick's actions, so with no valid row nothing will
                // be run even though the box stays checked.
                if (ScheduleAnaly == true)
                {
                    str = str + "以後、電源スケジュール表に従って各JOBが実行されます。表の変更は1分程で反映されます" + Environment.NewLine;
                    MessageBox.Show(str);
                }
                else
                {
                    MessageBox.Show("有効な電源スケジュールはありません");
                }
            }
            else
            {
                // Unchecking restores a 9 pt regular font at once. The red colour turns back to
                // DarkBlue on the deferred tick 500 ms later.
                chkScheduleEXE.Font = new Font(chkScheduleEXE.Font, FontStyle.Regular);
                chkScheduleEXE.Font = new Font(chkScheduleEXE.Font.FontFamily, 9);
                chkScheduleEXE.Location = new Point(8, 121);
                chkScheduleEXE.ForeColor = Color.Red;
                MessageBox.Show("電源スケジュールを解除しました！");
                TimeInter1s = true;
                Intercept = "chkScheduleEXE";
                tmrClock.Interval = 500;
                ScheduleAnaly = false;
            }
        }

        private void tmrClock_Tick(object sender, EventArgs e)
        {
            int y;
            // Deferred branch: it finishes whichever click was recorded in Intercept, then returns
            // the timer to one minute.
            if (TimeInter1s == true)
            {
                if (Intercept == "cmdSettingAndView")
                {
                    cmdSettingAndView.BackColor = Color.Yellow;
                    cmdSettingAndView.Refresh();
                    // Each time, a new FmSet window opens without waiting for it to close.
                    FmSet frmSet = new FmSet();
                    frmSet.Show();
                }
                if (Intercept == "cmdStoryData")
                {
                    cmdStoryData.BackColor = Color.Yellow;
                    cmdStoryData.Refresh();
                    FmStory frmStory = new FmStory();
                    frmStory.Show();
                }
                if (Intercept == "cmdScheduleWrite")
                {
                    cmdScheduleWrite.BackColor = Color.Tomato;
                    cmdScheduleWrite.Refresh();
                }
                if (Intercept == "cmdMemoWrite")
                {
                    cmdMemoWrite.BackColor = Color.Tomato;
                    cmdMemoWrite.Refresh();
                }
                if (Intercept == "chkScheduleEXE")
                {
                    chkScheduleEXE.ForeColor = Color.DarkBlue;
                    chkScheduleEXE.Refresh();
                    ScheduleAnaly = false;
                }
                // Ends the 2 s crimson flash that the minute branch puts on tuners whose
                // reservation files changed.
                if (Intercept == "cbxScdCalc")
                {
                    for (y = 0; y <= 24; y++)
                    {
                        cbxScdCalc[y].BackColor = Color.Snow;
                        cbxScdCalc[y].Refresh();
                    }
                }
                if (Intercept == "cmdClear")
                {
                    cmdClear.BackColor = System.Drawing.Color.Aquamarine;
                    cmdClear.Refresh();
                }
                if (Intercept == "cmdTimeAutoEXE")
                {
                    cmdTimeAutoEXE.BackColor = System.Drawing.Color.Yellow;
                    cmdTimeAutoEXE.Refresh();
                    // A manual calculation stamps the current time and sets ScheduleTimeClear, so
                    // hand-entered rows are discarded and the rows are refilled from reservations
                    // and periodic times only.
                    dtNow = DateTime.Now;
                    cmdTimeAutoExeClicTime = DateTime.Now;
                    ScheduleTimeClear = true;

                    // cmdTimeAutoX is hidden, so it is shown for the PerformClick that runs the
                    // calculation and hidden again.
                    cmdTimeAutoX.Visible = true;
                    cmdTimeAutoX.PerformClick();
                    cmdTimeAutoX.Visible = false;
                    // Already ticked, setting Checked raises no event, so the handler runs directly.
                    if (chkScheduleEXE.Checked == true)
                    {
                        chkScheduleEXE_CheckedChanged(chkScheduleEXE, EventArgs.Empty);
                    }
                    else
                    {
                        chkScheduleEXE.Checked = true;
                    }
                }
                // Both flags are cleared here, so the next tick takes the minute branch unless
                // another click sets them again.
                TimeInter1s = false;
                Intercept = "";
                tmrClock.Interval = 1000 * 60;
            }
            else
            {
                // Minute branch. The guard stays off until the end, so the radio changes below are
                // neither mirrored into rbtPowerPre nor trigger any recolouring.
                cmdScheduleWeekOfDayflg = false;
                if (cbxScdCalc[0].Checked == false & cbxScdCalc[1].Checked == false & cbxScdCalc[2].Checked == false & cbxScdCalc[3].Checked == false & cbxScdCalc[4].Checked == false & cbxScdCalc[5].Checked == false & cbxScdCalc[6].Checked == false & cbxScdCalc[7].Checked == false & cbxScdCalc[8].Checked == false & cbxScdCalc[9].Checked == false & cbxScdCalc[10].Checked == false & cbxScdCalc[11].Checked == false & cbxScdCalc[12].Checked == false & cbxScdCalc[13].Checked == false & cbxScdCalc[14].Checked == false & cbxScdCalc[15].Checked == false & cbxScdCalc[16].Checked == false & cbxScdCalc[17].Checked == false & cbxScdCalc[18].Checked == false & cbxScdCalc[19].Checked == false & cbxScdCalc[20].Checked == false & cbxScdCalc[21].Checked == false & cbxScdCalc[22].Checked == false & cbxScdCalc[23].Checked == false & cbxScdCalc[24].Checked == false)
                {
                    cbxScdCalc[0].Checked = true;
                    cbxScdCalc[1].Checked = true;
                    cbxScdCalc[2].Checked = true;
                    cbxScdCalc[3].Checked = true;
                }


                // ｱｸｼｮﾝNoとスケジュール番号(n)の対応変更
                bool FilesSetupUp = false;
                bool UpDating;
                // Files_Setting.txtの変更チェック
                if (File.GetLastWriteTime(Application.StartupPath + "/" + "Files_Setting.txt") != Files_SettingUpdateTime)
                {
                    // The new write time is stored before the reread, so a settings change is
                    // acted on once. FilesSetupUp also forces a recalculation below.
                    FilesSetupUp = true;
                    Files_SettingUpdateTime = File.GetLastWriteTime(Application.StartupPath + "/" + "Files_Setting.txt");
                    int i;
                    String s;
                    // Files_Setting.txtを新規取得
                    s = lblStartupPath.Text + "/" + "Files_Setting.txt";
                    if (File.Exists(s))
                    {
                        System.IO.StreamReader sr = new System.IO.StreamReader(s, System.Text.Encoding.GetEncoding("shift_jis"));
                        for (i = 0; sr.Peek() >= 0 & i <= 71; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                case 5:
                                case 6:
                                case 7:
                                case 8:
                                case 9:
                                case 10:
                                case 11:
                                case 12:
                                case 13:
                                case 14:
                                case 15:
                                case 16:
                                case 17:
                                case 18:
                                case 19:
                                case 20:
                                case 21:
                                case 22:
                                case 23:
                                case 24:
                                    strTTRecPath[i] = sr.ReadLine().Replace(".tvtp", "_Reserves.txt");
                                    break;
                                default:
                                    break;
                            }
                        }
                        sr.Close();
                    }
                }

                // Labels go back to bare glyphs here, and the loop below appends the current write
                // time for each ticked tuner.
                TunerNo = 0;
                for (; TunerNo <= 24; TunerNo++)
                {
                    switch (TunerNo)
                    {
                        default:
                            break;
                        case 0:
                            cbxScdCalc[TunerNo].Text = "⓪";
                            break;
                        case 1:
                            cbxScdCalc[TunerNo].Text = "①";
                            break;
                        case 2:
                            cbxScdCalc[TunerNo].Text = "②";
                            break;
                        case 3:
                            cbxScdCalc[TunerNo].Text = "③";
                            break;
                        case 4:
                            cbxScdCalc[TunerNo].Text = "④";
                            break;
                        case 5:
                            cbxScdCalc[TunerNo].Text = "⑤";
                            break;
                        case 6:
                            cbxScdCalc[TunerNo].Text = "⑥";
                            break;
                        case 7:
                            cbxScdCalc[TunerNo].Text = "⑦";
                            break;
                        case 8:
                            cbxScdCalc[TunerNo].Text = "⑧";
                            break;
                        case 9:
                            cbxScdCalc[TunerNo].Text = "⑨";
                            break;
                        case 10:
                            cbxScdCalc[TunerNo].Text = "⑩";
                            break;
                        case 11:
                            cbxScdCalc[TunerNo].Text = "⑪";
                            break;
                        case 12:
                            cbxScdCalc[TunerNo].Text = "⑫";
                            break;
                        case 13:
                            cbxScdCalc[TunerNo].Text = "⑬";
                            break;
                        case 14:
                            cbxScdCalc[TunerNo].Text = "⑭";
                            break;
                        case 15:
                            cbxScdCalc[TunerNo].Text = "⑮";
                            break;
                        case 16:
                            cbxScdCalc[TunerNo].Text = "⑯";
                            break;
                        case 17:
                            cbxScdCalc[TunerNo].Text = "⑰";
                            break;
                        case 18:
                            cbxScdCalc[TunerNo].Text = "⑱";
                            break;
                        case 19:
                            cbxScdCalc[TunerNo].Text = "⑲";
                            break;
                        case 20:
                            cbxScdCalc[TunerNo].Text = "⑳";
                            break;
                        case 21:
                            cbxScdCalc[TunerNo].Text = "㉑";
                            break;
                        case 22:
                            cbxScdCalc[TunerNo].Text = "㉒";
                            break;
                        case 23:
                            cbxScdCalc[TunerNo].Text = "㉓";
                            break;
                        case 24:
                            cbxScdCalc[TunerNo].Text = "㉔";
                            break;
                    }

                }

                UpDating = false;
                for (y = 0; y <= 24; y++)
                {
                    // A missing reservation file returns a fixed placeholder write time, so it
                    // only counts as changed when it appears or disappears. A tuner with no path
                    // has no file to watch.
                    if (!string.IsNullOrEmpty(strTTRecPath[y]) && ReserveDataUpdateTime[y] != File.GetLastWriteTime(strTTRecPath[y]))
                    {
                        ReserveDataUpdateTime[y] = File.GetLastWriteTime(strTTRecPath[y]);

                        // A change counts only for ticked tuners. It sets UpDating and turns the
                        // checkbox crimson until the deferred tick 2 s later.
                        if (cbxScdCalc[y].Checked == true)
                        {
                            UpDating = true;

                            cbxScdCalc[y].BackColor = Color.Crimson;
                            cbxScdCalc[y].Refresh();
                        }
                    }
                    if (cbxScdCalc[y].Checked == true)
                    {
                        cbxScdCalc[y].Text = cbxScdCalc[y].Text + ReserveDataUpdateTime[y].ToString("yyyy/MM/dd HH:mm");
                    }
                }

                // A 2 s deferred tick is scheduled, and that tick restores the tuner colours.
                if (UpDating == true)
                {
                    TimeInter1s = true;
                    Intercept = "cbxScdCalc";
                    tmrClock.Interval = 1000 * 2;
                }

                //予約編成アクション作動部
                if (chkScheduleEXE.Checked == true & ScheduleAnaly == true)
                {
                    // A recalculation happens only when the settings file or a ticked reservation
                    // file changed. Otherwise the rows keep their times and only the due checks
                    // below run.
                    if (FilesSetupUp == true | UpDating == true)
                    {
                        cmdTimeAutoExeClicTime = DateTime.Now;
                        dtNow = DateTime.Now;
                        int OffGN;
                        int SleepGN;
                        int StopGN;
                        int DownGN;

                        OffGN = 0;
                        SleepGN = 0;
                        StopGN = 0;
                        DownGN = 0;

                        // For each row, its previous time goes into the list of its checked
                        // action. A row at 22:10 set to sleep puts 22:10 into rbtPowerSleepTime.
                        for (int Ji = 1; Ji <= 24; Ji++)
                        {
                            if (rbtPower[Ji, 1].Checked == true)
                            {
                                OffGN++;
                                rbtPowerInvalidTime[OffGN] = PreScheduleTimeCalc[Ji];
                            }
                            if (rbtPower[Ji, 2].Checked == true)
                            {
                                SleepGN++;
                                rbtPowerSleepTime[SleepGN] = PreScheduleTimeCalc[Ji];
                            }
                            if (rbtPower[Ji, 3].Checked == true)
                            {
                                StopGN++;
                                rbtPowerStopTime[StopGN] = PreScheduleTimeCalc[Ji];
                            }
                            if (rbtPower[Ji, 4].Checked == true)
                            {
                                DownGN++;
                                rbtPowerDownTime[DownGN] = PreScheduleTimeCalc[Ji];
                            }
                        }

                        // False keeps rows the user typed by hand (slots 49..72) through this
                        // recalculation.
                        ScheduleTimeClear = false;

                        // The calculation rewrites all rows, and the action lists above are used
                        // afterwards to restore each row's action.
                        cmdTimeAutoX.Visible = true;
                        cmdTimeAutoX.PerformClick();
                        cmdTimeAutoX.Visible = false;

                        cmdScheduleWeekOfDayflg = false;

                        // First every row gets the initial-value action, so rows with new times
                        // start from the default.
                        for (int Ji = 1; Ji <= 24; Ji++)
                        {
                            if (rbtPowerInvalidINI.Checked == true)
                            {
                                rbtPower[Ji, 1].Checked = true;
                            }
                            else
                            {
                                rbtPower[Ji, 1].Checked = false;
                            }


                            if (rbtPowerSleepINI.Checked == true)
                            {
                                rbtPower[Ji, 2].Checked = true;
                            }
                            else
                            {
                                rbtPower[Ji, 2].Checked = false;
                            }


                            if (rbtPowerStopINI.Checked == true)
                            {
                                rbtPower[Ji, 3].Checked = true;
                            }
                            else
                            {
                                rbtPower[Ji, 3].Checked = false;
                            }


                            if (rbtPowerAutoINI.Checked == true)
                            {
                                if (rbtPower[Ji, 1].Checked == false & rbtPower[Ji, 2].Checked == false & rbtPower[Ji, 3].Checked == false & rbtPower[Ji, 4].Checked == false)
                                {
                                    // Under 非変, row 1 gets 無効. The other rows take their previous
                                    // states from rbtPowerPre, falling back to 無効 when no shadow
                                    // is checked.
                                    if (Ji == 1)
                                    {
                                        rbtPower[Ji, 1].Checked = true;
                                        rbtPower[Ji, 2].Checked = false;
                                        rbtPower[Ji, 3].Checked = false;
                                        rbtPower[Ji, 4].Checked = false;
                                    }
                                    else
                                    {
                                        for (int Jii = 1; Jii <= 4; Jii++)
                                        {
                                            if (rbtPowerPre[Ji, Jii].Checked != true & rbtPowerPre[Ji, Jii].Checked == true)
                                            {
                                                rbtPowerPre[Ji, Jii].Checked = false;
                                            }
                                        }
                                        if (rbtPowerPre[Ji, 1].Checked == false & rbtPowerPre[Ji, 2].Checked == false & rbtPowerPre[Ji, 3].Checked == false & rbtPowerPre[Ji, 4].Checked == false)
                                        {
                                            rbtPowerPre[Ji, 1].Checked = true;
                                            rbtPowerPre[Ji, 2].Checked = false;
                                            rbtPowerPre[Ji, 3].Checked = false;
                                            rbtPowerPre[Ji, 4].Checked = false;
                                        }
                                        for (int Jii = 1; Jii <= 4; Jii++)
                                        {
                                            if (rbtPowerPre[Ji, Jii].Checked == true | rbtPowerPre[Ji, Jii].Checked != true)
                                            {
                                                rbtPower[Ji, Jii].Checked = rbtPowerPre[Ji, Jii].Checked;
                                            }
                                        }
                                    }
                                }
                            }
                            // Shutdown is cleared on every row at this step, so it can only return
                            // through the time match below.
                            rbtPower[Ji, 4].Checked = false;
                        }

                        for (int Ji = 1; Ji <= 24; Ji++)
                        {
                            //rbtPowerInvalidTime、rbtPowerSleepTime、rbtPowerStopTime、rbtPowerDownTimeはOff/sleep/stop/downの時刻
                            for (int Jj = 1; Jj <= OffGN; Jj++) { if (PreScheduleTimeCalc[Ji] == rbtPowerInvalidTime[Jj]) { rbtPower[Ji, 1].Checked = true; } }
                            // A row whose new time equals a previous row's time gets that row's
                            // action back. If 22:10 had sleep and moved from row 3 to row 5, row 5
                            // is now sleep.
                            for (int Jj = 1; Jj <= SleepGN; Jj++) { if (PreScheduleTimeCalc[Ji] == rbtPowerSleepTime[Jj]) { rbtPower[Ji, 2].Checked = true; } }
                            for (int Jj = 1; Jj <= StopGN; Jj++) { if (PreScheduleTimeCalc[Ji] == rbtPowerStopTime[Jj]) { rbtPower[Ji, 3].Checked = true; } }
                            for (int Jj = 1; Jj <= DownGN; Jj++) { if (PreScheduleTimeCalc[Ji] == rbtPowerDownTime[Jj]) { rbtPower[Ji, 4].Checked = true; } }
                        }

                    }
                    // Row times are parsed again from the boxes, because the recalculation above
                    // may have rewritten them.
                    ScheduleTime = new DateTime[25];
                    for (int j = 1; j <= 24; j++)
                    {
                        DayOK = 0;
                        if (txtPower[j, 1].Text != "" & txtPower[j, 2].Text != "" & txtPower[j, 3].Text != "" & txtPower[j, 4].Text != "" & txtPower[j, 5].Text != "" & txtPower[j, 6].Text != "")
                        {
                            if (int.Parse(txtPower[j, 1].Text) >= 1 & int.Parse(txtPower[j, 1].Text) <= 9999 & int.Parse(txtPower[j, 2].Text) >= 1 & int.Parse(txtPower[j, 2].Text) <= 12 & int.Parse(txtPower[j, 3].Text) >= 1 & int.Parse(txtPower[j, 3].Text) <= 31 & int.Parse(txtPower[j, 4].Text) >= 0 & int.Parse(txtPower[j, 4].Text) <= 23 & int.Parse(txtPower[j, 5].Text) >= 0 & int.Parse(txtPower[j, 5].Text) <= 59 & int.Parse(txtPower[j, 6].Text) >= 0 & int.Parse(txtPower[j, 6].Text) <= 59)
                            {
                                if (new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 28, 0, 0, 0).Month != new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 28, 0, 0, 0).AddDays(1).Month)
                                {
                                    if (int.Parse(txtPower[j, 3].Text) >= 1 & int.Parse(txtPower[j, 3].Text) <= 28)
                                    {
                                        DayOK = 1;
                                    }
                                }
                                else
                                {
                                    if (new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 29, 0, 0, 0).Month != new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 29, 0, 0, 0).AddDays(1).Month)
                                    {
                                        if (int.Parse(txtPower[j, 3].Text) >= 1 & int.Parse(txtPower[j, 3].Text) <= 29)
                                        {
                                            DayOK = 1;
                                        }
                                    }
                                    else
                                    {
                                        if (new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 30, 0, 0, 0).Month != new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 30, 0, 0, 0).AddDays(1).Month)
                                        {
                                            if (int.Parse(txtPower[j, 3].Text) >= 1 & int.Parse(txtPower[j, 3].Text) <= 30)
                                            {
                                                DayOK = 1;
                                            }
                                        }
                                        else
                                        {
                                            if (new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 31, 0, 0, 0).Month != new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 31, 0, 0, 0).AddDays(1).Month)
                                            {
                                                if (int.Parse(txtPower[j, 3].Text) >= 1 & int.Parse(txtPower[j, 3].Text) <= 31)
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
                            // The range check repeats the one inside the day test, leaving out the
                            // day, before the date is built.
                            if (int.Parse(txtPower[j, 1].Text) >= 1 & int.Parse(txtPower[j, 1].Text) <= 9999 & int.Parse(txtPower[j, 2].Text) >= 1 & int.Parse(txtPower[j, 2].Text) <= 12 & int.Parse(txtPower[j, 4].Text) >= 0 & int.Parse(txtPower[j, 4].Text) <= 23 & int.Parse(txtPower[j, 5].Text) >= 0 & int.Parse(txtPower[j, 5].Text) <= 59 & int.Parse(txtPower[j, 6].Text) >= 0 & int.Parse(txtPower[j, 6].Text) <= 59)
                            {
                                ScheduleTime[j] = new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), int.Parse(txtPower[j, 3].Text), int.Parse(txtPower[j, 4].Text), int.Parse(txtPower[j, 5].Text), int.Parse(txtPower[j, 6].Text));
                                // The action runs when its time is between now and one minute
                                // ahead. With a one-minute tick, an action at 10:00:00 is
                                // announced on a tick at 9:58:30 (1:30 left) and run on the tick
                                // at 9:59:30.
                                if ((ScheduleTime[j] - DateTime.Now) >= new TimeSpan(0, 0, 0) & (ScheduleTime[j] - DateTime.Now) <= new TimeSpan(0, 1, 0))
                                {
                                    if (rbtPower[j, 2].Checked == true)
                                    {
                                        // The force argument is true and the wake-event argument
                                        // false, so programs cannot refuse the suspend and wake
                                        // timers stay allowed.
                                        Application.SetSuspendState(System.Windows.Forms.PowerState.Suspend, true, false);
                                    }
                                    if (rbtPower[j, 3].Checked == true)
                                    {
                                        Application.SetSuspendState(System.Windows.Forms.PowerState.Hibernate, true, false);
                                    }
                                    if (rbtPower[j, 4].Checked == true)
                                    {
                                        //shutdown.exe
                                        System.Diagnostics.ProcessStartInfo psi2 = new System.Diagnostics.ProcessStartInfo();
                                        // /s shuts down and /f forces running programs to close
                                        // without waiting.
                                        psi2.FileName = "shutdown.exe";
                                        psi2.Arguments = "/s /f";
                                        psi2.UseShellExecute = false;
                                        psi2.CreateNoWindow = true;
                                        System.Diagnostics.Process.Start(psi2);
                                    }
                                }
                                // Rows due in one to two minutes are announced once per tick, with
                                // the tones below when the action alarm is on.
                                if ((ScheduleTime[j] - DateTime.Now) > new TimeSpan(0, 1, 0) & (ScheduleTime[j] - DateTime.Now) <= new TimeSpan(0, 2, 0))
                                {
                                    if (rbtPower[j, 2].Checked == true)
                                    {
                                        if (chkActionAlarmOn.Checked == true)
                                        {
                                            // Console.Beep plays each frequency in hertz for the
                                            // given milliseconds, in order, holding the tick until
                                            // the sequence ends.
                                            Console.Beep(277, 300);
                                            Console.Beep(329, 600);
                                            Console.Beep(369, 300);
                                            Console.Beep(329, 300);
                                            Console.Beep(293, 300);
                                            Console.Beep(277, 300);
                                            Console.Beep(247, 300);
                                            Console.Beep(220, 900);
                                        }
                                        // The modal message holds this tick until it is dismissed.
                                        // The later rows of this tick are checked only after that.
                                        MessageBox.Show("約1分～2分後(" + ScheduleTime[j].ToString() + ")にスリープになります！(スケジュール" + j.ToString() + ")");
                                    }
                                    if (rbtPower[j, 3].Checked == true)
                                    {
                                        if (chkActionAlarmOn.Checked == true)
                                        {
                                            Console.Beep(523, 600);
                                            Console.Beep(440, 600);
                                            Console.Beep(523, 600);
                                            Console.Beep(440, 600);
                                            Console.Beep(392, 300);
                                            Console.Beep(349, 300);
                                            Console.Beep(330, 300);
                                            Console.Beep(294, 300);
                                            Console.Beep(262, 1200);
                                        }
                                        MessageBox.Show("約1分～2分後(" + ScheduleTime[j].ToString() + ")に休止状態になります！(スケジュール" + j.ToString() + ")");
                                    }
                                    if (rbtPower[j, 4].Checked == true)
                                    {
                                        if (chkActionAlarmOn.Checked == true)
                                        {
                                            Console.Beep(523, 900);
                                            Console.Beep(494, 300);
                                            Console.Beep(440, 300);
                                            Console.Beep(392, 300);
                                            Console.Beep(349, 300);
                                            Console.Beep(330, 300);
                                            Console.Beep(294, 300);
                                            Console.Beep(262, 900);
                                        }
                                        MessageBox.Show("約1分～2分後(" + ScheduleTime[j].ToString() + ")にシャットダウンになります！(スケジュール" + j.ToString() + ")");
                                    }
                                }
                            }
                        }
                    }


                    //予約録画1分前予告音
                    if (chkRecordingAlarmOn.Checked == true & StartRec != null)
                    {
                        // For every reservation starting in one to two minutes, the tones play
                        // once per tick. Slot 0 holds the default date and never matches.
                        for (int iR = 0; iR <= ReserveGN; iR++)
                        {
                            if ((StartRec[iR] - DateTime.Now) > new TimeSpan(0, 1, 0) & (StartRec[iR] - DateTime.Now) <= new TimeSpan(0, 2, 0))
                            {
                                Console.Beep(262, 500);
                                Console.Beep(330, 500);
                                Console.Beep(392, 500);
                                Console.Beep(523, 1000);
                            }
                        }
                    }

                }
                // The guard goes back on at the end of the minute branch, so later user changes
                // are mirrored again.
                cmdScheduleWeekOfDayflg = true;
            }
        }

        private void ButtonClear_Click(object sender, EventArgs e)
        {
            cmdScheduleWeekOfDayflg = false;
            for (int i = 1; i <= 24; i++)
            {
                // Each row gets the initial-value action. With 非変 selected none of the first three
                // branches checks a button, so the row ends with no action selected.
                if (rbtPowerInvalidINI.Checked == true)
                {
                    rbtPower[i, 1].Checked = true;
                }
                else
                {
                    rbtPower[i, 1].Checked = false;
                }
                if (rbtPowerSleepINI.Checked == true)
                {
                    rbtPower[i, 2].Checked = true;
                }
                else
                {
                    rbtPower[i, 2].Checked = false;
                }
                if (rbtPowerStopINI.Checked == true)
                {
                    rbtPower[i, 3].Checked = true;
                }
                else
                {
                    rbtPower[i, 3].Checked = false;
                }
                rbtPower[i, 4].Checked = false;

                // The shadow copy follows the new states, so a later 非変 restore starts from the
                // cleared rows.
                for (int j = 1; j <= 5; j++)
                {
                    txtPower[i, j].Text = "";
                }
                for (int j = 1; j <= 4; j++)
                {
                    rbtPowerPre[i, j].Checked = rbtPower[i, j].Checked;
                }
            }
            DateTime dt1;
            dt1 = DateTime.Now;

            // Every row keeps only the current year and month. The weekday pass then leaves those
            // boxes white because the day is empty.
            for (int i = 1; i <= 24; i++)
            {
                txtPower[i, 1].Text = dt1.Year.ToString();
                txtPower[i, 2].Text = dt1.Month.ToString();
                txtPower[i, 3].Text = "";
                txtPower[i, 4].Text = "";
                txtPower[i, 5].Text = "";
                txtPower[i, 6].Text = "";
            }
            // The weekday pass colours the rows and re-fills any row without a valid date.
            cmdScheduleWeekOfDay.Visible = true;
            cmdScheduleWeekOfDay.PerformClick();
            cmdScheduleWeekOfDay.Visible = false;
            cmdScheduleWeekOfDayflg = true;
            // Unchecking stops the schedule. Its handler shows the 解除 message and records its own
            // deferred step.
            chkScheduleEXE.Checked = false;
            cmdScheduleWeekOfDayflg = true;

            cmdClear.BackColor = System.Drawing.Color.Crimson;
            cmdClear.Refresh();
            TimeInter1s = true;
            // Only one deferred step is kept, so this value replaces the one the unchecking just
            // recorded.
            Intercept = "cmdClear";
            tmrClock.Interval = 500;
        }

        /// <summary>
        /// Sets every row to 無効 with the guard off, so rbtPowerPre keeps its previous states. The
        /// three handlers below do the same for their own actions.
        /// </summary>
        private void lblPowerInvalid_Click(object sender, EventArgs e)
        {
            cmdScheduleWeekOfDayflg = false;
            for (int i = 1; i <= 24; i++)
            {
                rbtPower[i, 1].Checked = true;
                rbtPower[i, 2].Checked = false;
                rbtPower[i, 3].Checked = false;
                rbtPower[i, 4].Checked = false;
            }
            cmdScheduleWeekOfDayflg = true;
        }
        private void lblPowerSleep_Click(object sender, EventArgs e)
        {
            cmdScheduleWeekOfDayflg = false;
            for (int i = 1; i <= 24; i++)
            {
                rbtPower[i, 1].Checked = false;
                rbtPower[i, 2].Checked = true;
                rbtPower[i, 3].Checked = false;
                rbtPower[i, 4].Checked = false;
            }
            cmdScheduleWeekOfDayflg = true;
        }
        private void lblPowerStop_Click(object sender, EventArgs e)
        {
            cmdScheduleWeekOfDayflg = false;
            for (int i = 1; i <= 24; i++)
            {
                rbtPower[i, 1].Checked = false;
                rbtPower[i, 2].Checked = false;
                rbtPower[i, 3].Checked = true;
                rbtPower[i, 4].Checked = false;
            }
            cmdScheduleWeekOfDayflg = true;
        }
        private void lblPowerDown_Click(object sender, EventArgs e)
        {
            cmdScheduleWeekOfDayflg = false;
            for (int i = 1; i <= 24; i++)
            {
                rbtPower[i, 1].Checked = false;
                rbtPower[i, 2].Checked = false;
                rbtPower[i, 3].Checked = false;
                rbtPower[i, 4].Checked = true;
            }
            cmdScheduleWeekOfDayflg = true;
        }

        private void ButtonScheduleWrite_Click(object sender, EventArgs e)
        {
            string strFile = lblStartupPath.Text + "/" + "Schedule.txt";
            // データの保持方法を決めます
            Encoding enc = Encoding.GetEncoding("shift_jis");
            // The file is rewritten in Shift_JIS, in the same three-part layout that Form1_Load
            // reads back.
            using (StreamWriter writer = new StreamWriter(strFile, false, enc))
            {
                for (int Ji = 1; Ji <= 24; Ji++)
                {
                    // One line per row: the four action flags as True/False, then year, month,
                    // day, hour, minute and second.
                    writer.WriteLine(rbtPower[Ji, 1].Checked.ToString() + "," + rbtPower[Ji, 2].Checked.ToString() + "," + rbtPower[Ji, 3].Checked.ToString() + "," + rbtPower[Ji, 4].Checked.ToString() + "," + txtPower[Ji, 1].Text + "," + txtPower[Ji, 2].Text + "," + txtPower[Ji, 3].Text + "," + txtPower[Ji, 4].Text + "," + txtPower[Ji, 5].Text + "," + txtPower[Ji, 6].Text);
                }
                writer.WriteLine(txtTimeAutoKankakuMinutes.Text + "," + txtTimeAutoXhungoMinutes.Text + "," + txtTimeAfterHour.Text + "," + txtTimeIntervalHour.Text + "," + txtTimeEveryMinutes.Text + "," + txtTimePreRecMinutes.Text);
                writer.WriteLine(chkActionAlarmOn.Checked.ToString() + "," + chkRecordingAlarmOn.Checked.ToString() + "," + rbtPowerInvalidINI.Checked.ToString() + "," + rbtPowerSleepINI.Checked.ToString() + "," + rbtPowerStopINI.Checked.ToString() + "," + rbtPowerAutoINI.Checked.ToString() + "," + cbxScdCalc[0].Checked.ToString() + "," + cbxScdCalc[1].Checked.ToString() + "," + cbxScdCalc[2].Checked.ToString() + "," + cbxScdCalc[3].Checked.ToString() + "," + cbxScdCalc[4].Checked.ToString() + "," + cbxScdCalc[5].Checked.ToString() + "," + cbxScdCalc[6].Checked.ToString() + "," + cbxScdCalc[7].Checked.ToString() + "," + cbxScdCalc[8].Checked.ToString() + "," + cbxScdCalc[9].Checked.ToString() + "," + cbxScdCalc[10].Checked.ToString() + "," + cbxScdCalc[11].Checked.ToString() + "," + cbxScdCalc[12].Checked.ToString() + "," + cbxScdCalc[13].Checked.ToString() + "," + cbxScdCalc[14].Checked.ToString() + "," + cbxScdCalc[15].Checked.ToString() + "," + cbxScdCalc[16].Checked.ToString() + "," + cbxScdCalc[17].Checked.ToString() + "," + cbxScdCalc[18].Checked.ToString() + "," + cbxScdCalc[19].Checked.ToString() + "," + cbxScdCalc[20].Checked.ToString() + "," + cbxScdCalc[21].Checked.ToString() + "," + cbxScdCalc[22].Checked.ToString() + "," + cbxScdCalc[23].Checked.ToString() + "," + cbxScdCalc[24].Checked.ToString());
                writer.Close();
            }
            cmdScheduleWrite.BackColor = Color.SkyBlue;
            cmdScheduleWrite.Refresh();
            TimeInter1s = true;
            Intercept = "cmdScheduleWrite";
            tmrClock.Interval = 500;
        }


        /// <summary>
        /// The calculation itself runs on the deferred tick 500 ms later, which stamps the time and
        /// calls cmdTimeAutoX.
        /// </summary>
        private void cmdTimeAutoEXE_Click(object sender, EventArgs e)
        {
            cmdTimeAutoEXE.BackColor = Color.Crimson;
            cmdTimeAutoEXE.Refresh();
            TimeInter1s = true;
            Intercept = "cmdTimeAutoEXE";
            tmrClock.Interval = 500;
        }

        /// <summary>
        /// The calculation. It reads every ticked tuner's .ini and reservation file, merges the
        /// padded recording windows, and collects up to 24 times after recordings, 24 periodic
        /// times and, on a tick-driven run, the hand-entered rows. Each block is sorted, then all
        /// are merged, deduplicated and sorted, and the first 24 go to rows 1..24.
        /// </summary>
        private void cmdTimeAutoX_Click(object sender, EventArgs e)
        {

            for (int i = 0; i <= 24; i++)
            {
                switch (i)
                {
                    default:
                        break;
                    case 0:
                        cbxScdCalc[i].Text = "⓪";
                        break;
                    case 1:
                        cbxScdCalc[i].Text = "①";
                        break;
                    case 2:
                        cbxScdCalc[i].Text = "②";
                        break;
                    case 3:
                        cbxScdCalc[i].Text = "③";
                        break;
                    case 4:
                        cbxScdCalc[i].Text = "④";
                        break;
                    case 5:
                        cbxScdCalc[i].Text = "⑤";
                        break;
                    case 6:
                        cbxScdCalc[i].Text = "⑥";
                        break;
                    case 7:
                        cbxScdCalc[i].Text = "⑦";
                        break;
                    case 8:
                        cbxScdCalc[i].Text = "⑧";
                        break;
                    case 9:
                        cbxScdCalc[i].Text = "⑨";
                        break;
                    case 10:
                        cbxScdCalc[i].Text = "⑩";
                        break;
                    case 11:
                        cbxScdCalc[i].Text = "⑪";
                        break;
                    case 12:
                        cbxScdCalc[i].Text = "⑫";
                        break;
                    case 13:
                        cbxScdCalc[i].Text = "⑬";
                        break;
                    case 14:
                        cbxScdCalc[i].Text = "⑭";
                        break;
                    case 15:
                        cbxScdCalc[i].Text = "⑮";
                        break;
                    case 16:
                        cbxScdCalc[i].Text = "⑯";
                        break;
                    case 17:
                        cbxScdCalc[i].Text = "⑰";
                        break;
                    case 18:
                        cbxScdCalc[i].Text = "⑱";
                        break;
                    case 19:
                        cbxScdCalc[i].Text = "⑲";
                        break;
                    case 20:
                        cbxScdCalc[i].Text = "⑳";
                        break;
                    case 21:
                        cbxScdCalc[i].Text = "㉑";
                        break;
                    case 22:
                        cbxScdCalc[i].Text = "㉒";
                        break;
                    case 23:
                        cbxScdCalc[i].Text = "㉓";
                        break;
                    case 24:
                        cbxScdCalc[i].Text = "㉔";
                        break;
                }
                if (cbxScdCalc[i].Checked == true)
                {
                    cbxScdCalc[i].Text = cbxScdCalc[i].Text + ReserveDataUpdateTime[i].ToString("yyyy/MM/dd HH:mm");
                }
            }


            // The guard stays off until the end, so writing the 150 row boxes below does not rerun
            // the weekday pass for each box.
            cmdScheduleWeekOfDayflg = false;
            DateTime dt2;
            DateTime dt3;
            int Jmax;
            int lines;

            // A new buffer with every used slot set to the far-future marker, so unfilled slots
            // sort last.
            ScheduleTimeCalc = new DateTime[74];

            for (int Ji = 0; Ji <= 72; Ji++)
            {
                ScheduleTimeCalc[Ji] = new DateTime(2099, 1, 1, 1, 1, 1);
            }

            // An empty value, or one outside 0..99, falls back to a default. The every-minute box
            // uses 0..59.
            if (txtTimeAutoKankakuMinutes.Text == "")
            {
                txtTimeAutoKankakuMinutes.Text = "10";
            }
            else
            {
                if (int.Parse(txtTimeAutoKankakuMinutes.Text) < 0 | int.Parse(txtTimeAutoKankakuMinutes.Text) > 99)
                {
                    txtTimeAutoKankakuMinutes.Text = "10";
                }
            }

            if (txtTimeAutoXhungoMinutes.Text == "")
            {
                txtTimeAutoXhungoMinutes.Text = "10";
            }
            else
            {
                if (int.Parse(txtTimeAutoXhungoMinutes.Text) < 0 | int.Parse(txtTimeAutoXhungoMinutes.Text) > 99)
                {
                    txtTimeAutoXhungoMinutes.Text = "10";
                }
            }

            // An interval of 0 passes this check but is raised to 1 before the periodic loop.
            if (txtTimeIntervalHour.Text == "")
            {
                txtTimeIntervalHour.Text = "1";
            }
            else
            {
                if (int.Parse(txtTimeIntervalHour.Text) < 0 | int.Parse(txtTimeIntervalHour.Text) > 99)
                {
                    txtTimeIntervalHour.Text = "1";
                }
            }

            if (txtTimeEveryMinutes.Text == "")
            {
                txtTimeEveryMinutes.Text = "0";
            }
            else
            {
                if (int.Parse(txtTimeEveryMinutes.Text) < 0 | int.Parse(txtTimeEveryMinutes.Text) > 59)
                {
                    txtTimeEveryMinutes.Text = "0";
                }
            }

            if (txtTimePreRecMinutes.Text == "")
            {
                txtTimePreRecMinutes.Text = "10";
            }
            else
            {
                if (int.Parse(txtTimePreRecMinutes.Text) < 0 | int.Parse(txtTimePreRecMinutes.Text) > 99)
                {
                    txtTimePreRecMinutes.Text = "10";
                }
            }

            // The after-hours may be negative, so only an empty box or a lone minus sign falls back.
            if (txtTimeAfterHour.Text == "" | txtTimeAfterHour.Text == "-")
            {
                txtTimeAfterHour.Text = "0";
            }

            // The first pass only counts the lines to size the arrays, the same non-empty lines
            // that the second pass reads.
            ReserveGN = 0;
            // This count must match the reading pass exactly, because StartRec, EndRec and TSr are
            // sized from it.
            TunerNo = 0;
            for (; TunerNo <= 24; TunerNo++)
            {
                if (cbxScdCalc[TunerNo].Checked == true)
                {
                    if (System.IO.File.Exists(strTTRecPath[TunerNo]))
                    {
                        string[] strFile3 = System.IO.File.ReadAllLines(strTTRecPath[TunerNo], Encoding.GetEncoding("shift_jis"));
                        for (int jj = 0; jj <= strFile3.Length - 1; jj++)
                        {
                            // Each non-empty line of a _Reserves.txt file adds one to ReserveGN.
                            if (strFile3[jj] != "")
                            {
                                ReserveGN++;
                            }
                        }
                    }
                }
            }


            // Slot 0 is unused and slot ReserveGN+1 is the carried window, hence the two extra
            // slots.
            TSr = new string[20, ReserveGN + 2];
            StartRec = new DateTime[ReserveGN + 2];
            EndRec = new DateTime[ReserveGN + 2];

            jR = 0;
            TunerNo = 0;

            for (; TunerNo <= 24; TunerNo++)
            {
                // A ticked tuner with no path has nothing to read.
                if (cbxScdCalc[TunerNo].Checked == true && strTTRecPath[TunerNo] != null)
                {
                    InsR = "";
                    jINI = 0;

                    //.iniを読む
                    string strFile = strTTRecPath[TunerNo].Replace("_Reserves.txt", ".ini");
                    if (File.Exists(strFile))
                    {
                        decimal dr;
                        using System.IO.StreamReader sr = new System.IO.StreamReader(strFile, Encoding.GetEncoding("shift_jis"));
                        string line = "";
                        jINI = 0;
                        while (!(sr.Peek() < 0))
                        {
                            line = sr.ReadLine();
                            jINI++;
                            // For "ResumeMargin=15" the value starts after the "=", so "15" is
                            // read. A value larger than the current minutes-before-recording
                            // setting replaces it.
                            if (line.Length >= 14)
                            {
                                if (line.Substring(0, 12) == "ResumeMargin")
                                {

                                    dr = int.Parse(line.Substring(13, line.Length - 13));
                                    if (dr > int.Parse(txtTimePreRecMinutes.Text))
                                    {
                                        // Setting the text raises TextChanged. While the schedule
                                        // runs, that queues another deferred calculation.
                                        txtTimePreRecMinutes.Text = line.Substring(13, line.Length - 13);
                                    }
                                }
                            }
                            // SuspendMargin works like ResumeMargin but raises the
                            // minutes-after-recording setting.
                            if (line.Length >= 15)
                            {
                                if (line.Substring(0, 13) == "SuspendMargin")
                                {
                                    dr = int.Parse(line.Substring(14, line.Length - 14));
                                    if (dr > int.Parse(txtTimeAutoXhungoMinutes.Text))
                                    {
                                        txtTimeAutoXhungoMinutes.Text = line.Substring(14, line.Length - 14);
                                    }
                                }
                            }
                            // StartMargin and EndMargin are kept as text and parsed per
                            // reservation as seconds when a line's own margin field is "-1".
                            if (line.Length >= 13)
                            {
                                if (line.Substring(0, 11) == "StartMargin")
                                {
                                    StartMargin = line.Substring(12, line.Length - 12);
                                }
                            }
                            if (line.Length >= 11)
                            {
                                if (line.Substring(0, 9) == "EndMargin")
                                {
                                    EndMargin = line.Substring(10, line.Length - 10);
                                }
                            }
                        }
                        sr.Close();
                    }

                    //_Reserves.txtを読む
                    jTS = 0;
                    if (File.Exists(strTTRecPath[TunerNo]))
                    {
                        using System.IO.StreamReader sr = new System.IO.StreamReader(strTTRecPath[TunerNo], Encoding.GetEncoding("shift_jis"));
                        string line = "";

                        while (!(sr.Peek() < 0))
                        {
                            line = sr.ReadLine();
                            if (line != "")
                            {
                                // jR counts lines across all tuners, so each reservation gets its
                                // own column in TSr and its own slot in StartRec and EndRec.
                                jR++;
                                jTS++;
                                InsR = "";
                                iR = 0;
                                // Fields are split on tab characters and numbered from 1. For
                                // "a<tab>b<tab>c", TSr[1] is "a", TSr[2] is "b" and TSr[3] is "c".
                                for (int ii = 0; ii < line.Length; ii++)
                                {
                                    // The last character is appended before the field is stored,
                                    // so the final field is saved without needing a trailing tab.
                                    if (ii == line.Length - 1)
                                    {
                                        InsR = InsR + line.Substring(ii, 1);
                                        iR++;
                                        TSr[iR, jR] = InsR.ToString();
                                        InsR = "";
                                    }
                                    else if (Convert.ToChar(line.Substring(ii, 1)) == 9)
                                    {
                                        iR++;
                                        TSr[iR, jR] = InsR.ToString();
                                        InsR = "";
                                    }
                                    else
                                    {
                                        InsR = InsR + line.Substring(ii, 1);
                                    }
                                }
                                // A "-1" in field 8 or 9 means the reservation uses the .ini
                                // default. The resolved values go to fields 16 and 17.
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

                                //Skip予約Flag、Recording Timeが#で終わっていたらStartRec[jR]、EndRec[jR]=2099/1/1 1:1

                                if (TSr[6, jR].Substring(TSr[6, jR].Length - 1, 1) == "#")
                                {
                                    // A duration ending in "#" makes the reservation a marker
                                    // slot, so it takes part in no merge and excludes no time.
                                    StartRec[jR] = new DateTime(2099, 1, 1, 1, 1, 1);
                                    EndRec[jR] = new DateTime(2099, 1, 1, 1, 1, 1);
                                }
                                else if (TSr[6, jR].Substring(TSr[6, jR].Length - 1, 1) == "!")
                                {
                                    // A trailing "!" is dropped before the duration is parsed.
                                    // Otherwise the result is the same as the plain case below.
                                    StartRec[jR] = DateTime.ParseExact(TSr[5, jR].Replace("-", "/").Replace("T", " "), "yyyy/MM/dd HH:mm:ss", null).AddSeconds(-1 * int.Parse(TSr[16, jR].ToString())).AddSeconds(int.Parse(TSr[14, jR].ToString()));
                                    EndRec[jR] = DateTime.ParseExact(TSr[5, jR].Replace("-", "/").Replace("T", " "), "yyyy/MM/dd HH:mm:ss", null).AddSeconds(int.Parse(TSr[17, jR].ToString())).AddSeconds(-1 * int.Parse(TSr[15, jR].ToString())) + TimeSpan.Parse(TSr[6, jR].Substring(0, TSr[6, jR].Length - 1));
                                }
                                else
                                {
                                    // Field 5 is reshaped to "yyyy/MM/dd HH:mm:ss". For a start at
                                    // 21:00:00 with start margin 60, end margin 30, fields 14 and
                                    // 15 zero and duration 0:30:00, the window runs 20:59:00 to
                                    // 21:30:30.
                                    StartRec[jR] = DateTime.ParseExact(TSr[5, jR].Replace("-", "/").Replace("T", " "), "yyyy/MM/dd HH:mm:ss", null).AddSeconds(-1 * int.Parse(TSr[16, jR].ToString())).AddSeconds(int.Parse(TSr[14, jR].ToString()));
                                    EndRec[jR] = DateTime.ParseExact(TSr[5, jR].Replace("-", "/").Replace("T", " "), "yyyy/MM/dd HH:mm:ss", null).AddSeconds(int.Parse(TSr[17, jR].ToString())).AddSeconds(-1 * int.Parse(TSr[15, jR].ToString())) + TimeSpan.Parse(TSr[6, jR]);
                                }
                            }
                        }
                        sr.Close();
                    }
                }
            }

            //恒久除外2列
            StartRec[ReserveGN + 1] = new DateTime(2099, 1, 1, 1, 1, 1);
            // The carried slot starts as a marker and is replaced below only when a previous
            // window is still active.
            EndRec[ReserveGN + 1] = new DateTime(2099, 1, 1, 1, 1, 1);

            //除外時間帯
            dt3 = new DateTime(2099, 1, 1, 1, 1, 1);
            //前計算までの恒久スケジュールはStartRec[ReserveGN + 1], EndRec[ReserveGN + 1]に追加する
            for (int ii = 1; ii <= 24; ii++)
            {
                // dtNow is the time of this calculation: set by 計算 and by the reservation-change
                // path of the minute tick.
                if (EndRecPre[ii] + new TimeSpan(0, int.Parse(txtTimeAutoXhungoMinutesPre), 0) >= dtNow)
                {
                    // The first previous window whose end plus the old after-minutes is not yet
                    // past is carried forward. dt3 keeps its action time so that the hand-row
                    // filter does not drop it.
                    StartRec[ReserveGN + 1] = StartRecPre[ii];
                    EndRec[ReserveGN + 1] = EndRecPre[ii];
                    //前計算までの恒久スケジュールから次の時刻を計算する（追加）
                    dt3 = EndRec[ReserveGN + 1] + new TimeSpan(0, int.Parse(txtTimeAutoXhungoMinutesPre), 0);
                    // Setting ii to 24 ends the loop, so only the first qualifying window is
                    // carried.
                    ii = 24;
                }
            }

            //終了済みのリザーブはなくす
            for (int ii = 1; ii <= ReserveGN + 1; ii++)
            {
                // A window whose end lies more than the after-minutes in the past becomes a marker
                // and takes no further part.
                if (StartRec[ii] != new DateTime(2099, 1, 1, 1, 1, 1) & EndRec[ii] != new DateTime(2099, 1, 1, 1, 1, 1))
                {
                    if (EndRec[ii] < DateTime.Now - new TimeSpan(0, 0, int.Parse(txtTimeAutoXhungoMinutes.Text), 0))
                    {
                        StartRec[ii] = new DateTime(2099, 1, 1, 1, 1, 1);
                        EndRec[ii] = new DateTime(2099, 1, 1, 1, 1, 1);
                    }
                }
            }

            // Slot 0 always receives the calculation time, which row 0 then shows.
            ScheduleTimeCalc[0] = cmdTimeAutoExeClicTime;
            ScheduleTime[0] = cmdTimeAutoExeClicTime;

            //予約が１つもない場合
            if (ReserveGN == 0)
            {
                //StartRec[ReserveGN + 1]、EndRec[ReserveGN + 1] = 2099/1/1 1:1
                for (int ii = 1; ii <= 24; ii++)
                {
                    // With no reservations, slots 1..24 stay markers and only periodic and
                    // hand-entered times can fill rows.
                    ScheduleTimeCalc[ii] = new DateTime(2099, 1, 1, 1, 1, 1);
                    TimerSetN++;
                }
            }
            else
            {
                int MergeCNT;

                MergeCNT = 0;
                // Eleven full passes repeat the pairwise merge, so chains of overlapping windows
                // collapse into one.
                do
                {
                    for (int i = 1; i <= ReserveGN; i++)
                    {
                        for (int j = 1; j <= ReserveGN + 1; j++)
                        {
                            if (i != j & StartRec[i] != new DateTime(2099, 1, 1, 1, 1, 1) & EndRec[i] != new DateTime(2099, 1, 1, 1, 1, 1) & StartRec[j] != new DateTime(2099, 1, 1, 1, 1, 1) & EndRec[j] != new DateTime(2099, 1, 1, 1, 1, 1))
                            {
                                // Two windows merge when their padded spans touch. For i
                                // 20:00-21:00 and j 21:05-22:00 with 10 min before and after,
                                // 21:10 >= 20:55 holds and they merge. When j ends before i
                                // starts, a gap up to the interval minutes also merges: for j
                                // 20:00-21:00, i 21:25-22:00 and interval 30, 21:00 >= 20:55
                                // holds.
                                if ((EndRec[i] + new TimeSpan(0, 0, int.Parse(txtTimeAutoXhungoMinutes.Text), 0)) >= (StartRec[j] - new TimeSpan(0, 0, int.Parse(txtTimePreRecMinutes.Text), 0)) & ((StartRec[i] - new TimeSpan(0, 0, int.Parse(txtTimePreRecMinutes.Text), 0) <= (EndRec[j] + new TimeSpan(0, 0, int.Parse(txtTimeAutoXhungoMinutes.Text), 0))) | (EndRec[j] <= StartRec[i] & (EndRec[j] >= StartRec[i] - new TimeSpan(0, 0, int.Parse(txtTimeAutoKankakuMinutes.Text), 0)))))
                                {
                                    if (StartRec[j] > StartRec[i])
                                    {
                                        StartRec[j] = StartRec[i];
                                    }
                                    if (EndRec[j] < EndRec[i])
                                    {
                                        EndRec[j] = EndRec[i];
                                    }
                                    // i is absorbed into j and becomes a marker. i only runs to
                                    // ReserveGN, so the carried window can absorb others but is
                                    // never absorbed itself.
                                    StartRec[i] = new DateTime(2099, 1, 1, 1, 1, 1);
                                    EndRec[i] = new DateTime(2099, 1, 1, 1, 1, 1);

                                }
                            }
                        }
                    }
                    MergeCNT++;
                } while (MergeCNT <= 10);

                // Windows are exchange-sorted by end time. Markers carry the largest date and end
                // up last.
                for (int i = 1; i <= ReserveGN; i++)
                {
                    for (int j = i + 1; j <= ReserveGN + 1; j++)
                    {
                        if (EndRec[i] > EndRec[j])
                        {
                            dt2 = StartRec[i];
                            StartRec[i] = StartRec[j];
                            StartRec[j] = dt2;

                            dt2 = EndRec[i];
                            EndRec[i] = EndRec[j];
                            EndRec[j] = dt2;
                        }
                    }
                }

                TimerSetN = 0;
                //次の録画時刻をタイマにセットする（録画中は次回録画終了時にもセット）
                for (int i = 1; i <= ReserveGN + 1; i++)
                {
                    // Each window still relevant adds its end plus the after-minutes. For windows
                    // ending 21:00 and 23:30 with 10 min after, slots 1 and 2 become 21:10 and
                    // 23:40.
                    if (EndRec[i] != new DateTime(2099, 1, 1, 1, 1, 1) & EndRec[i] + new TimeSpan(0, int.Parse(txtTimeAutoXhungoMinutes.Text), 0) > dtNow)
                    {
                        TimerSetN++;
                        if (TimerSetN <= 24)
                        {
                            ScheduleTimeCalc[TimerSetN] = EndRec[i] + new TimeSpan(0, 0, int.Parse(txtTimeAutoXhungoMinutes.Text), 0);
                        }
                    }
                }

                // Unused slots up to 24 are marked, so leftovers from the buffer's initial state
                // cannot appear.
                if (TimerSetN < 24)
                {
                    for (int i = TimerSetN + 1; i <= 24; i++)
                    {
                        ScheduleTimeCalc[i] = new DateTime(2099, 1, 1, 1, 1, 1);
                    }
                }
                // Times already past are marked, then slots 1..24 are sorted so the earliest comes
                // first.
                for (int i = 1; i <= 24; i++)
                {
                    if (ScheduleTimeCalc[i] < DateTime.Now)
                    {
                        ScheduleTimeCalc[i] = new DateTime(2099, 1, 1, 1, 1, 1);
                    }
                }
                for (int i = 1; i <= 23; i++)
                {
                    for (int j = i + 1; j <= 24; j++)
                    {
                        if (ScheduleTimeCalc[i] > ScheduleTimeCalc[j])
                        {
                            dt2 = ScheduleTimeCalc[i];
                            ScheduleTimeCalc[i] = ScheduleTimeCalc[j];
                            ScheduleTimeCalc[j] = dt2;
                        }
                    }
                }
            }

            Jmax = 25;
            lines = 0;

            // With an interval of 0 every pass would produce the same candidate, so 1 hour is the
            // minimum.
            if (int.Parse(txtTimeIntervalHour.Text) < 1)
            {
                txtTimeIntervalHour.Text = "1";
            }
            if (int.Parse(txtTimeEveryMinutes.Text) < 0 | int.Parse(txtTimeEveryMinutes.Text) > 59)
            {
                txtTimeEveryMinutes.Text = "0";
            }
            do
            {
                // At 14:37 with every-minute 0, 0 <= 37, so counting starts at 15:00, then 18:00
                // and 21:00 with a 3 h interval. With every-minute 45 it starts at 14:45.
                // Hours-after shifts the whole series.
                if (int.Parse(txtTimeEveryMinutes.Text) <= dtNow.Minute)
                {
                    dt2 = new DateTime(dtNow.Year, dtNow.Month, dtNow.Day, dtNow.Hour, 0, 0) + new TimeSpan(1, 0, 0) + new TimeSpan(0, int.Parse(txtTimeEveryMinutes.Text), 0) + new TimeSpan(int.Parse(txtTimeAfterHour.Text), 0, 0) + new TimeSpan(lines * int.Parse(txtTimeIntervalHour.Text), 0, 0);
                }
                else
                {
                    dt2 = new DateTime(dtNow.Year, dtNow.Month, dtNow.Day, dtNow.Hour, 0, 0) + new TimeSpan(0, int.Parse(txtTimeEveryMinutes.Text), 0) + new TimeSpan(int.Parse(txtTimeAfterHour.Text), 0, 0) + new TimeSpan(lines * int.Parse(txtTimeIntervalHour.Text), 0, 0);
                }
                WithinExit = 0;
                // A candidate inside any live window padded by the before-minutes and
                // after-minutes is skipped. With 10 and 10, 21:00 is inside 20:50-22:00.
                for (int jj = 1; jj <= ReserveGN + 1; jj++)
                {
                    if (StartRec[jj] != new DateTime(2099, 1, 1, 1, 1, 1) & EndRec[jj] != new DateTime(2099, 1, 1, 1, 1, 1))
                    {
                        if (dt2 >= StartRec[jj].AddMinutes(-1 * int.Parse(txtTimePreRecMinutes.Text)) & dt2 <= EndRec[jj].AddMinutes(int.Parse(txtTimeAutoXhungoMinutes.Text)))
                        {
                            WithinExit = 1;
                        }
                    }
                }
                if (WithinExit == 0)
                {
                    // Candidates are kept until 24 future ones fill slots 25..48. The loop
                    // advances one interval per pass, so it always ends.
                    if (dt2 > DateTime.Now & dt2 != new DateTime(2099, 1, 1, 1, 1, 1))
                    {
                        ScheduleTimeCalc[Jmax] = dt2;
                        Jmax++;
                    }
                }
                lines++;
            } while (Jmax <= 48);

            //除外時間帯の編成
            for (int Ji = 25; Ji <= 48; Ji++)
            {
                // The window exclusion is applied again with open bounds, then past times are
                // removed.
                for (int Jj = 1; Jj <= ReserveGN + 1; Jj++)
                {
                    if (StartRec[Jj] != new DateTime(2099, 1, 1, 1, 1, 1) & EndRec[Jj] != new DateTime(2099, 1, 1, 1, 1, 1))
                    {
                        if (ScheduleTimeCalc[Ji] > StartRec[Jj].AddMinutes(-1 * int.Parse(txtTimePreRecMinutes.Text)) & ScheduleTimeCalc[Ji] < EndRec[Jj].AddMinutes(int.Parse(txtTimeAutoXhungoMinutes.Text)))
                        {
                            ScheduleTimeCalc[Ji] = new DateTime(2099, 1, 1, 1, 1, 1);
                        }
                    }
                }
            }

            //過ぎた時間は除外
            for (int Ji = 25; Ji <= 48; Ji++)
            {
                if (ScheduleTimeCalc[Ji] < DateTime.Now)
                {
                    ScheduleTimeCalc[Ji] = new DateTime(2099, 1, 1, 1, 1, 1);
                }
            }


            // Slots 25..48 are sorted so the periodic times run earliest first.
            for (int Ji = 25; Ji <= 47; Ji++)
            {
                for (int Jj = Ji + 1; Jj <= 48; Jj++)
                {
                    if (Ji != Jj)
                    {
                        if (ScheduleTimeCalc[Ji] > ScheduleTimeCalc[Jj])
                        {
                            dt2 = ScheduleTimeCalc[Ji];
                            ScheduleTimeCalc[Ji] = ScheduleTimeCalc[Jj];
                            ScheduleTimeCalc[Jj] = dt2;
                        }
                    }
                }
            }

            // A manual calculation empties slots 49..72, so no hand-entered row survives it.
            if (ScheduleTimeClear == true)
            {
                for (int Ji = 49; Ji <= 72; Ji++)
                {
                    ScheduleTimeCalc[Ji] = new DateTime(2099, 1, 1, 1, 1, 1);
                }
            }

            //電源スケジュールのScheduleTimeCalc[49］～　[72]へコピー
            if (ScheduleTimeClear == false)
            {
                // On a tick-driven run, every valid row time is copied into slot 48+row. The
                // checks below then drop the ones this program produced the last time, so only
                // typed times remain.
                for (int j = 1; j <= 24; j++)
                {
                    DayOK = 0;
                    if (txtPower[j, 1].Text != "" & txtPower[j, 2].Text != "" & txtPower[j, 3].Text != "" & txtPower[j, 4].Text != "" & txtPower[j, 5].Text != "" & txtPower[j, 6].Text != "")
                    {
                        if (int.Parse(txtPower[j, 1].Text) >= 1 & int.Parse(txtPower[j, 1].Text) <= 9999 & int.Parse(txtPower[j, 2].Text) >= 1 & int.Parse(txtPower[j, 2].Text) <= 12 & int.Parse(txtPower[j, 4].Text) >= 0 & int.Parse(txtPower[j, 4].Text) <= 23 & int.Parse(txtPower[j, 5].Text) >= 0 & int.Parse(txtPower[j, 5].Text) <= 59 & int.Parse(txtPower[j, 6].Text) >= 0 & int.Parse(txtPower[j, 6].Text) <= 59)
                        {
                            if (new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 28, 0, 0, 0).Month != new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 28, 0, 0, 0).AddDays(1).Month)
                            {
                                if (int.Parse(txtPower[j, 3].Text) >= 1 & int.Parse(txtPower[j, 3].Text) <= 28)
                                {
                                    DayOK = 1;
                                }
                            }
                            else
                            {
                                if (new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 29, 0, 0, 0).Month != new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 29, 0, 0, 0).AddDays(1).Month)
                                {
                                    if (int.Parse(txtPower[j, 3].Text) >= 1 & int.Parse(txtPower[j, 3].Text) <= 29)
                                    {
                                        DayOK = 1;
                                    }
                                }
                                else
                                {
                                    if (new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 30, 0, 0, 0).Month != new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 30, 0, 0, 0).AddDays(1).Month)
                                    {
                                        if (int.Parse(txtPower[j, 3].Text) >= 1 & int.Parse(txtPower[j, 3].Text) <= 30)
                                        {
                                            DayOK = 1;
                                        }
                                    }
                                    else
                                    {
                                        if (new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 31, 0, 0, 0).Month != new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), 31, 0, 0, 0).AddDays(1).Month)
                                        {
                                            if (int.Parse(txtPower[j, 3].Text) >= 1 & int.Parse(txtPower[j, 3].Text) <= 31)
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
                        if (int.Parse(txtPower[j, 1].Text) >= 1 & int.Parse(txtPower[j, 1].Text) <= 9999 & int.Parse(txtPower[j, 2].Text) >= 1 & int.Parse(txtPower[j, 2].Text) <= 12 & int.Parse(txtPower[j, 4].Text) >= 0 & int.Parse(txtPower[j, 4].Text) <= 23 & int.Parse(txtPower[j, 5].Text) >= 0 & int.Parse(txtPower[j, 5].Text) <= 59 & int.Parse(txtPower[j, 6].Text) >= 0 & int.Parse(txtPower[j, 6].Text) <= 59)
                        {
                            ScheduleTimeCalc[48 + j] = new DateTime(int.Parse(txtPower[j, 1].Text), int.Parse(txtPower[j, 2].Text), int.Parse(txtPower[j, 3].Text), int.Parse(txtPower[j, 4].Text), int.Parse(txtPower[j, 5].Text), int.Parse(txtPower[j, 6].Text));


                            // A row equal to a previous window's end plus the old after-minutes
                            // came from the last calculation and is dropped. The exception is the
                            // carried window's action time dt3, which stays. With a previous end
                            // at 21:00 and 10 min after, a row at 21:10 is dropped.
                            for (int ii = 1; ii <= ReserveGNPre; ii++)
                            {
                                if (EndRecPre[ii] != new DateTime(2099, 1, 1, 1, 1, 1) & txtTimeAutoXhungoMinutesPre != "")
                                {
                                    if (ScheduleTimeCalc[48 + j] != new DateTime(2099, 1, 1, 1, 1, 1))
                                    {
                                        if (ScheduleTimeCalc[48 + j] == EndRecPre[ii] + new TimeSpan(0, 0, int.Parse(txtTimeAutoXhungoMinutesPre), 0))
                                        {
                                            if (ScheduleTimeCalc[48 + j] != dt3)
                                            {
                                                ScheduleTimeCalc[48 + j] = new DateTime(2099, 1, 1, 1, 1, 1);
                                            }
                                        }
                                    }
                                }
                            }

                            //時間間隔の編成ちょっと面倒
                            Jmax = 25;
                            // The previous run's 24 periodic times are regenerated from dtNowPre
                            // and the *Pre settings, without window exclusion. A row matching any
                            // of them is dropped.
                            lines = 0;
                            if (int.Parse(txtTimeIntervalHourPre) < 1)
                            {
                                txtTimeIntervalHourPre = "1";
                            }
                            if (int.Parse(txtTimeEveryMinutesPre) < 0 | int.Parse(txtTimeEveryMinutesPre) > 59)
                            {
                                txtTimeEveryMinutesPre = "0";
                            }
                            do
                            {
                                if (int.Parse(txtTimeEveryMinutesPre) <= dtNowPre.Minute)
                                {
                                    dt2 = new DateTime(dtNowPre.Year, dtNowPre.Month, dtNowPre.Day, dtNowPre.Hour, 0, 0) + new TimeSpan(1, 0, 0) + new TimeSpan(0, int.Parse(txtTimeEveryMinutesPre), 0) + new TimeSpan(int.Parse(txtTimeAfterHourPre), 0, 0) + new TimeSpan(lines * int.Parse(txtTimeIntervalHourPre), 0, 0);
                                }
                                else
                                {
                                    dt2 = new DateTime(dtNowPre.Year, dtNowPre.Month, dtNowPre.Day, dtNowPre.Hour, 0, 0) + new TimeSpan(0, int.Parse(txtTimeEveryMinutesPre), 0) + new TimeSpan(int.Parse(txtTimeAfterHourPre), 0, 0) + new TimeSpan(lines * int.Parse(txtTimeIntervalHourPre), 0, 0);
                                }
                                if (ScheduleTimeCalc[48 + j] == dt2)
                                {
                                    ScheduleTimeCalc[48 + j] = new DateTime(2099, 1, 1, 1, 1, 1);
                                }
                                Jmax++;
                                lines++;
                            } while (Jmax <= 48);
                        }
                    }
                }
            }

            //過ぎた時間は除外
            for (int Ji = 49; Ji <= 72; Ji++)
            {
                if (ScheduleTimeCalc[Ji] < DateTime.Now)
                {
                    ScheduleTimeCalc[Ji] = new DateTime(2099, 1, 1, 1, 1, 1);
                }
            }

            for (int Ji = 49; Ji <= 72; Ji++)
            {
                // Unset values and past times are marked, then slots 49..72 are sorted.
                if (ScheduleTimeCalc[Ji] == new DateTime(1, 1, 1, 0, 0, 0) | ScheduleTimeCalc[Ji] < DateTime.Now)
                {
                    ScheduleTimeCalc[Ji] = new DateTime(2099, 1, 1, 1, 1, 1);
                }
            }

            for (int Ji = 49; Ji <= 71; Ji++)
            {
                for (int Jj = Ji + 1; Jj <= 72; Jj++)
                {
                    if (Ji != Jj)
                    {
                        if (ScheduleTimeCalc[Ji] > ScheduleTimeCalc[Jj])
                        {
                            dt2 = ScheduleTimeCalc[Ji];
                            ScheduleTimeCalc[Ji] = ScheduleTimeCalc[Jj];
                            ScheduleTimeCalc[Jj] = dt2;
                        }
                    }
                }
            }


            // The first 24 sorted windows are stored for the next calculation, with markers after
            // the real ones.
            if (ReserveGN >= 24)
            {
                ReserveGNPre = 24;
                for (int ii = 1; ii <= 24; ii++)
                {
                    StartRecPre[ii] = StartRec[ii];
                    EndRecPre[ii] = EndRec[ii];
                }
            }
            else
            {
                ReserveGNPre = ReserveGN;
                for (int ii = 1; ii <= ReserveGN; ii++)
                {
                    StartRecPre[ii] = StartRec[ii];
                    EndRecPre[ii] = EndRec[ii];
                }
                for (int ii = ReserveGN + 1; ii <= 24; ii++)
                {
                    StartRecPre[ii] = new DateTime(2099, 1, 1, 1, 1, 1);
                    EndRecPre[ii] = new DateTime(2099, 1, 1, 1, 1, 1);
                }
            }
            // The settings and base time of this run are stored, so the next tick-driven run can
            // recognise the times this run produced.
            dtNowPre = dtNow;
            txtTimeAutoXhungoMinutesPre = txtTimeAutoXhungoMinutes.Text;
            txtTimePreRecMinutesPre = txtTimePreRecMinutes.Text;
            txtTimeAutoKankakuMinutesPre = txtTimeAutoXhungoMinutes.Text;
            txtTimeAfterHourPre = txtTimeAfterHour.Text;
            txtTimeIntervalHourPre = txtTimeIntervalHour.Text;
            txtTimeEveryMinutesPre = txtTimeEveryMinutes.Text;


            // When two slots hold the same time, the earlier one becomes a marker, so every time
            // reaches the rows at most once.
            for (int ii = 1; ii <= 72; ii++)
            {
                for (int jj = ii + 1; jj <= 72; jj++)
                {
                    if (ii != jj & ScheduleTimeCalc[ii] != new DateTime(2099, 1, 1, 1, 1, 1) & ScheduleTimeCalc[jj] != new DateTime(2099, 1, 1, 1, 1, 1))
                    {
                        if (ScheduleTimeCalc[ii] == ScheduleTimeCalc[jj] & ScheduleTimeCalc[ii] != new DateTime(2099, 1, 1, 1, 1, 1) & ScheduleTimeCalc[jj] != new DateTime(2099, 1, 1, 1, 1, 1))
                        {
                            ScheduleTimeCalc[ii] = new DateTime(2099, 1, 1, 1, 1, 1);
                        }
                    }
                }
            }

            for (int ii = 1; ii <= 72; ii++)
            {
                if (ScheduleTimeCalc[ii] == new DateTime(1, 1, 1, 0, 0, 0) | ScheduleTimeCalc[ii] < DateTime.Now)
                {
                    ScheduleTimeCalc[ii] = new DateTime(2099, 1, 1, 1, 1, 1);
                }
            }

            // The three blocks are sorted together, so rows 1..24 get the earliest 24 times from
            // all sources.
            for (int ii = 1; ii <= 71; ii++)
            {
                for (int jj = ii + 1; jj <= 72; jj++)
                {
                    if (ScheduleTimeCalc[ii] > ScheduleTimeCalc[jj])
                    {
                        dt2 = ScheduleTimeCalc[ii];
                        ScheduleTimeCalc[ii] = ScheduleTimeCalc[jj];
                        ScheduleTimeCalc[jj] = dt2;
                    }
                }
            }

            // These are the times the next tick pairs with each row's action before recalculating.
            for (int ii = 1; ii <= 24; ii++)
            {
                PreScheduleTimeCalc[ii] = ScheduleTimeCalc[ii];
            }

            //TEXTにコピー
            for (int ii = 0; ii <= 24; ii++)
            {
                // Rows 0..24 are written from slots 0..24. A marker slot shows as year 2099 month
                // 1 day 1 at 1:01:01.
                txtPower[ii, 1].Text = ScheduleTimeCalc[ii].Year.ToString();
                txtPower[ii, 2].Text = ScheduleTimeCalc[ii].Month.ToString();
                txtPower[ii, 3].Text = ScheduleTimeCalc[ii].Day.ToString();
                txtPower[ii, 4].Text = ScheduleTimeCalc[ii].Hour.ToString();
                txtPower[ii, 5].Text = ScheduleTimeCalc[ii].Minute.ToString();
                txtPower[ii, 6].Text = ScheduleTimeCalc[ii].Second.ToString();
            }
            // One weekday pass colours all rows after the writes, since the guard kept TextChanged
            // from doing so for each box.
            cmdScheduleWeekOfDay.Visible = true;
            cmdScheduleWeekOfDay.PerformClick();
            cmdScheduleWeekOfDay.Visible = false;
            cmdScheduleWeekOfDayflg = true;

            cmdScheduleWeekOfDayflg = true;
        }

        /// <summary>
        /// Enter moves focus to the next control in tab order and sends it a Right-arrow keystroke.
        /// Other keys are blocked unless they are digits or backspace. Only typed keys are
        /// filtered, not text set by code.
        /// </summary>
        private void txbNumOnly_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enterの場合は次のコントロールへ移動
            if (e.KeyChar == '\r')
            {
                Control c = this.GetNextControl(this.ActiveControl, true);
                if (c != null)
                {
                    c.Select();
                    System.Windows.Forms.SendKeys.Send("{Right}");
                }
            }
            // 数字とバックスペース以外の入力の場合はイベントをキャンセルする
            else if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != '\b')
            {
                e.Handled = true;

            }
        }

        /// <summary>
        /// Same as txbNumOnly_KeyPress but also lets '-' through at any position. The calculation
        /// turns "" or "-" into 0.
        /// </summary>
        private void txbNumMainasOnly_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enterの場合は次のコントロールへ移動
            if (e.KeyChar == '\r')
            {
                Control c = this.GetNextControl(this.ActiveControl, true);
                if (c != null)
                {
                    c.Select();
                    System.Windows.Forms.SendKeys.Send("{Right}");
                }
            }
            // 数字とバックスペースとマイナス以外の入力の場合はイベントをキャンセルする
            else if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != '-')
            {
                e.Handled = true;

            }
        }

        /// <summary>
        /// Blocks typing of , " ¥ / ? and * in the memo box.
        /// </summary>
        private void txbTokushuMojji_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ',' | e.KeyChar == '"' | e.KeyChar == '¥' | e.KeyChar == '/' | e.KeyChar == '?' | e.KeyChar == '*')
            {
                e.Handled = true;
            }
        }

        private void txbNumOnly_KeyDown(object sender, KeyEventArgs e)
        {
        }


        private void txbEnterTab_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enterの場合は次のコントロールへ移動
            if (e.KeyChar == '\r')
            {
                Control c = this.GetNextControl(this.ActiveControl, true);
                if (c != null)
                {
                    c.Select();
                    System.Windows.Forms.SendKeys.Send("{Right}");
                }
            }
            else if (e.KeyChar == ',' | e.KeyChar == '"' | e.KeyChar == '¥' | e.KeyChar == '/' | e.KeyChar == '?' | e.KeyChar == '*')
            {
                e.Handled = true;
            }
        }

        private void txbEnterTab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !e.Alt && !e.Control)
            {
                //Enterキー押下時で Altキーと Ctrlキーが押されていない場合 Backspaceキーでない場合
                if (!(e.KeyCode == Keys.Back))
                {
                    //Tabキーを押された時の処理を実行する
                    this.ProcessTabKey(!e.Shift);

                    // Tabの場合は右矢印を送る
                    System.Windows.Forms.SendKeys.Send("{Right}");

                    //イベントはこれ以上処理させない
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }

        }

        /// <summary>
        /// Year, month and day edits rerun the weekday colouring only while the guard is on.
        /// </summary>
        private void txbPowerYearMonthDay_TextChanged(object sender, EventArgs e)
        {
            if (cmdScheduleWeekOfDayflg == true)
            {
                cmdScheduleWeekOfDay.Visible = true;
                cmdScheduleWeekOfDay.PerformClick();
                cmdScheduleWeekOfDay.Visible = false;
            }
        }

        /// <summary>
        /// When the user changes a row's action, any row left with nothing checked gets 無効, and all
        /// four states of every row are copied into the shadow buttons.
        /// </summary>
        private void rbtPower_CheckedChanged(object sender, EventArgs e)
        {
            if (cmdScheduleWeekOfDayflg == true)
            {
                for (int i = 1; i <= 24; i++)
                {
                    // Checking a button here raises this handler again, which repeats the copy
                    // with the same states.
                    if (rbtPower[i, 1].Checked == false & rbtPower[i, 2].Checked == false & rbtPower[i, 3].Checked == false & rbtPower[i, 4].Checked == false)
                    {
                        rbtPower[i, 1].Checked = true;
                    }
                    for (int j = 1; j <= 4; j++)
                    {
                        if (rbtPower[i, j].Checked == true | rbtPower[i, j].Checked != true)
                        {
                            rbtPowerPre[i, j].Checked = rbtPower[i, j].Checked;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validates year/month/day for rows 1..24 only. A real date colours all six boxes by
        /// weekday, and anything else resets the row to this month with the other boxes blank.
        /// </summary>
        private void cmdScheduleWeekOfDay_Click(object sender, EventArgs e)
        {
            cmdScheduleWeekOfDayflg = false;
            for (int Ji = 1; Ji <= 24; Ji++)
            {
                //年、月、日の描画装飾
                txtPower[Ji, 3].BackColor = System.Drawing.Color.White;
                DayOK = 0;

                // The time boxes are not needed for the colour. A date with an empty hour still
                // counts as valid here.
                if (txtPower[Ji, 1].Text != "" & txtPower[Ji, 2].Text != "" & txtPower[Ji, 3].Text != "")
                {
                    if (int.Parse(txtPower[Ji, 1].Text) >= 1 & int.Parse(txtPower[Ji, 1].Text) <= 9999 & int.Parse(txtPower[Ji, 2].Text) >= 1 & int.Parse(txtPower[Ji, 2].Text) <= 12)
                    {
                        if (new DateTime(int.Parse(txtPower[Ji, 1].Text), int.Parse(txtPower[Ji, 2].Text), 28, 0, 0, 0).Month != new DateTime(int.Parse(txtPower[Ji, 1].Text), int.Parse(txtPower[Ji, 2].Text), 28, 0, 0, 0).AddDays(1).Month)
                        {
                            if (int.Parse(txtPower[Ji, 3].Text) >= 1 & int.Parse(txtPower[Ji, 3].Text) <= 28)
                            {
                                DayOK = 1;
                            }
                        }
                        else
                        {
                            if (new DateTime(int.Parse(txtPower[Ji, 1].Text), int.Parse(txtPower[Ji, 2].Text), 29, 0, 0, 0).Month != new DateTime(int.Parse(txtPower[Ji, 1].Text), int.Parse(txtPower[Ji, 2].Text), 29, 0, 0, 0).AddDays(1).Month)
                            {
                                if (int.Parse(txtPower[Ji, 3].Text) >= 1 & int.Parse(txtPower[Ji, 3].Text) <= 29)
                                {
                                    DayOK = 1;
                                }
                            }
                            else
                            {
                                if (new DateTime(int.Parse(txtPower[Ji, 1].Text), int.Parse(txtPower[Ji, 2].Text), 30, 0, 0, 0).Month != new DateTime(int.Parse(txtPower[Ji, 1].Text), int.Parse(txtPower[Ji, 2].Text), 30, 0, 0, 0).AddDays(1).Month)
                                {
                                    if (int.Parse(txtPower[Ji, 3].Text) >= 1 & int.Parse(txtPower[Ji, 3].Text) <= 30)
                                    {
                                        DayOK = 1;
                                    }
                                }
                                else
                                {
                                    if (new DateTime(int.Parse(txtPower[Ji, 1].Text), int.Parse(txtPower[Ji, 2].Text), 31, 0, 0, 0).Month != new DateTime(int.Parse(txtPower[Ji, 1].Text), int.Parse(txtPower[Ji, 2].Text), 31, 0, 0, 0).AddDays(1).Month)
                                    {
                                        if (int.Parse(txtPower[Ji, 3].Text) >= 1 & int.Parse(txtPower[Ji, 3].Text) <= 31)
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
                    ScheduleTime[Ji] = new DateTime(int.Parse(txtPower[Ji, 1].Text), int.Parse(txtPower[Ji, 2].Text), int.Parse(txtPower[Ji, 3].Text), 0, 0, 0);
                    for (int ii = 1; ii <= 6; ii++)
                    {
                        // DayOfWeek runs 0 for Sunday to 6 for Saturday. Sunday falls to the
                        // default Yellow, Monday is Plum and Saturday is Khaki.
                        switch ((int)ScheduleTime[Ji].DayOfWeek)
                        {
                            default:
                                txtPower[Ji, ii].BackColor = System.Drawing.Color.Yellow;
                                break;
                            case 1:
                                txtPower[Ji, ii].BackColor = System.Drawing.Color.Plum;
                                break;
                            case 2:
                                txtPower[Ji, ii].BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
                                break;
                            case 3:
                                txtPower[Ji, ii].BackColor = System.Drawing.Color.LightCyan;
                                break;
                            case 4:
                                txtPower[Ji, ii].BackColor = System.Drawing.Color.LightGreen;
                                break;
                            case 5:
                                txtPower[Ji, ii].BackColor = System.Drawing.Color.Gold;
                                break;
                            case 6:
                                txtPower[Ji, ii].BackColor = System.Drawing.Color.Khaki;
                                break;
                        }
                    }
                }
                else
                {
                    // Writing these boxes raises TextChanged, which does nothing because the guard
                    // is off.
                    txtPower[Ji, 1].Text = DateTime.Now.Year.ToString();
                    txtPower[Ji, 2].Text = DateTime.Now.Month.ToString();
                    txtPower[Ji, 3].Text = "";
                    txtPower[Ji, 4].Text = "";
                    txtPower[Ji, 5].Text = "";
                    txtPower[Ji, 6].Text = "";

                    for (int ii = 1; ii <= 6; ii++)
                    {
                        txtPower[Ji, ii].BackColor = System.Drawing.Color.White;
                    }
                }
            }
            // The button is left visible here, and each caller hides it again right after
            // PerformClick.
            cmdScheduleWeekOfDay.Visible = true;
            cmdScheduleWeekOfDayflg = true;
        }

        private void cbxScdCalc_Changed(object sender, EventArgs e)
        {
            if (chkScheduleEXE.Checked == true)
            {
                cmdTimeAutoEXE.PerformClick();
            }
        }

        /// <summary>
        /// While the schedule runs, each of these setting boxes queues a recalculation through the
        /// deferred 計算 path on every edit.
        /// </summary>
        private void txtTimeAutoKankakuMinutes_TextChanged(object sender, EventArgs e)
        {
            if (chkScheduleEXE.Checked == true)
            {
                cmdTimeAutoEXE.PerformClick();
            }
        }

        /// <summary>
        /// LabelTimeAuto9 repeats the after-recording minutes inside the sentence below the box.
        /// </summary>
        private void txtTimeAutoXhungoMinutes_TextChanged(object sender, EventArgs e)
        {
            LabelTimeAuto9.Text = txtTimeAutoXhungoMinutes.Text;
            if (chkScheduleEXE.Checked == true)
            {
                cmdTimeAutoEXE.PerformClick();
            }
        }
        private void txtTimeAfterHour_TextChanged(object sender, EventArgs e)
        {
            if (chkScheduleEXE.Checked == true)
            {
                cmdTimeAutoEXE.PerformClick();
            }
        }
        private void txtTimeIntervalHour_TextChanged(object sender, EventArgs e)
        {
            if (chkScheduleEXE.Checked == true)
            {
                cmdTimeAutoEXE.PerformClick();
            }
        }
        private void txtTimeEveryMinutes_TextChanged(object sender, EventArgs e)
        {
            if (chkScheduleEXE.Checked == true)
            {
                cmdTimeAutoEXE.PerformClick();
            }
        }
        private void txtTimePreRecMinutes_TextChanged(object sender, EventArgs e)
        {
            if (chkScheduleEXE.Checked == true)
            {
                cmdTimeAutoEXE.PerformClick();
            }
        }

        /// <summary>
        /// These initial-value radios share grbPowerINI, so checking one raises this kind of
        /// handler on both the old and the new button, turning one regular and the other bold.
        /// </summary>
        private void rbtPowerInvalidINI_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtPowerInvalidINI.Checked == true)
            {
                rbtPowerInvalidINI.Font = new Font(rbtPowerInvalidINI.Font, FontStyle.Bold);
            }
            else
            {
                rbtPowerInvalidINI.Font = new Font(rbtPowerInvalidINI.Font, FontStyle.Regular);
            }
        }

        private void rbtPowerSleepINI_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtPowerSleepINI.Checked == true)
            {
                rbtPowerSleepINI.Font = new Font(rbtPowerSleepINI.Font, FontStyle.Bold);
            }
            else
            {
                rbtPowerSleepINI.Font = new Font(rbtPowerSleepINI.Font, FontStyle.Regular);
            }
        }

        private void rbtPowerStopINI_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtPowerStopINI.Checked == true)
            {
                rbtPowerStopINI.Font = new Font(rbtPowerStopINI.Font, FontStyle.Bold);
            }
            else
            {
                rbtPowerStopINI.Font = new Font(rbtPowerStopINI.Font, FontStyle.Regular);
            }
        }

        private void rbtPowerAutoINI_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtPowerAutoINI.Checked == true)
            {
                rbtPowerAutoINI.Font = new Font(rbtPowerAutoINI.Font, FontStyle.Bold);
            }
            else
            {
                rbtPowerAutoINI.Font = new Font(rbtPowerAutoINI.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Bold marks an enabled alarm, and the font returns to regular when it is turned off.
        /// </summary>
        private void chkRecordingAlarmOn_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRecordingAlarmOn.Checked == true)
            {
                chkRecordingAlarmOn.Font = new Font(chkRecordingAlarmOn.Font, FontStyle.Bold);
            }
            else
            {
                chkRecordingAlarmOn.Font = new Font(chkRecordingAlarmOn.Font, FontStyle.Regular);
            }
        }

        private void chkActionAlarmOn_CheckedChanged(object sender, EventArgs e)
        {
            if (chkActionAlarmOn.Checked == true)
            {
                chkActionAlarmOn.Font = new Font(chkActionAlarmOn.Font, FontStyle.Bold);
            }
            else
            {
                chkActionAlarmOn.Font = new Font(chkActionAlarmOn.Font, FontStyle.Regular);
            }
        }

        private static string abc123ToHankaku(string s)
        {
            Regex r = new Regex(@"[０-９Ａ-Ｚａ-ｚ：－　]+");
            string result = r.Replace(s, myReplacer);
            return result;
        }

        static string myReplacer(Match m)
        {
            return Strings.StrConv(m.Value, VbStrConv.Narrow, 0);
        }

        /// <summary>
        /// Only the flash happens now. The next 500 ms tick opens a new FmSet window.
        /// </summary>
        private void SettingAndView_Click(object sender, EventArgs e)
        {
            cmdSettingAndView.BackColor = Color.Crimson;
            cmdSettingAndView.Refresh();
            TimeInter1s = true;
            Intercept = "cmdSettingAndView";
            tmrClock.Interval = 500;
        }

        /// <summary>
        /// Only the flash happens now. The next 500 ms tick opens a new FmStory window.
        /// </summary>
        private void cmdStoryData_Click(object sender, EventArgs e)
        {
            cmdStoryData.BackColor = Color.Crimson;
            cmdStoryData.Refresh();
            TimeInter1s = true;
            Intercept = "cmdStoryData";
            tmrClock.Interval = 500;
        }

        /// <summary>
        /// Rows dated today get 無効. With the guard on, each change is also copied into rbtPowerPre.
        /// </summary>
        private void cmdTodayMukou_Click(object sender, EventArgs e)
        {
            for (int Ji = 1; Ji <= 24; Ji++)
            {
                // The boxes are compared as text with today's numbers without leading zeros, so a
                // month typed as "05" does not match today's "5".
                if ((txtPower[Ji, 1].Text == DateTime.Now.Year.ToString()) & (txtPower[Ji, 2].Text == DateTime.Now.Month.ToString()) & (txtPower[Ji, 3].Text == DateTime.Now.Day.ToString()))
                {
                    rbtPower[Ji, 1].Checked = true;
                    rbtPower[Ji, 2].Checked = false;
                    rbtPower[Ji, 3].Checked = false;
                    rbtPower[Ji, 4].Checked = false;
                }
            }
        }
    }
}
