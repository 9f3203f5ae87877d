/*
 * Edits, checks, sorts and saves a fixed table of 150 recording entries that lives in Story.txt
 * beside the executable as comma-separated Shift_JIS text. Read fills a 20-column grid from the
 * file and Write puts it back, one line per row. A shared colour pass empties malformed numeric
 * cells, checks each row's first-air date, stores its weekday in weekNumber (99 when the date
 * fails) and tints the row. Export, save and all three sorts run that pass first through a hidden
 * button, and the sorts move whole rows together with their weekNumber slot. Each visible button
 * flashes a pressed colour that the timer restores, keyed by Intercept.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Printing;
using Microsoft.VisualBasic;

namespace TTRec録画予約表作成ソフト
{
    /// <summary>
    /// While the form is open, the rows of dGV1 are the only copy of the entries. weekNumber and
    /// FirstDay are derived from those rows, so they must be swapped along with a row, or rebuilt
    /// by the colour pass, whenever rows move or dates change. Every handler works over all 150
    /// rows at once; rows are never added or deleted one at a time.
    /// </summary>
    public class FmStory : Form
    {
        #region  デバイスコンテキストへのビットブロック（ピクセルデータの矩形配列）転送

        // デスティネーションのデバイスコンテキストのハンドル 
        // デスティネーションの左端のｘ座標 
        // デスティネーションの上端のｙ座標 
        // 転送される領域の幅（ピクセル単位） 
        // 転送される領域の高さ（ピクセル単位） 
        // ソースのデバイスコンテキストのハンドル 
        // ソースの左端のｘ座標 
        // ソースの上端のｙ座標 
        // ラスタオペレーションコード

        const int SRCCOPY = 0xCC0020;

        // デバイスコンテキストへのビットブロック転送
        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(
          IntPtr hdcDest, int nXDest, int nYDest,
          int nWidth, int nHeight, IntPtr hdcSrc,
          int nXSrc, int nYSrc, int dwRop);

        #endregion

        /// <summary>
        /// Set whenever the current cell moves, a sort or 頭 runs, and cleared after a write.
        /// cmdClose_Click asks whether to save only while this is true.
        /// </summary>
        bool StoryP_Changed = false;
        /// <summary>
        /// Sized 151, so slots 1..150 match grid rows 0..149 in every method.
        /// </summary>
        DateTime[] FirstDay;
        internal System.Windows.Forms.Button ButtonPrint;
        /// <summary>
        /// Weekday of each row's first-air date, stored at index row + 1: 0 for Sunday up to 6 for
        /// Saturday, or 99 when the row's date fields fail the check. The sorts use it as their
        /// key. Rows with 99 are never compared by date, sink below Saturday in the weekday sort
        /// and fall behind dated rows in the name sort. Export writes the raw number.
        /// </summary>
        int[] weekNumber;
        /// <summary>
        /// Result of the date check for the row being processed. It is reset to 0 for each row and
        /// set to 1 only when year, month, day, hour and minute are all present and in range for
        /// that month.
        /// </summary>
        int DayOK = 0;
        DateTime StoryDataUpdateTime;
        /// <summary>
        /// Request flag for the timer. A button handler sets it after painting its pressed colour;
        /// the next tick restores the colour of the button named by Intercept and clears the flag.
        /// </summary>
        bool TimeInter1s = false;
        /// <summary>
        /// Control name of the button whose colour the next tick restores. The tick compares it
        /// against literal names, so a new flashing button needs its own branch there. When two
        /// handlers run within one click, the later assignment wins.
        /// </summary>
        string Intercept = "";
        /// <summary>
        /// Swap buffer for text cells, indexed by one-based column number minus one, so 17 slots
        /// cover text columns up to index 16. Each sort allocates it afresh.
        /// </summary>
        string[] StoryStringTmp;
        /// <summary>
        /// Swap buffer for the flag cells at indices 1, 3, 5, 18 and 19, indexed the same way,
        /// hence 20 slots.
        /// </summary>
        bool[] StoryBoolTmp;
        bool txbStoryYearMonthDayEventflg;
        /// <summary>
        /// Container created by InitializeComponent. Both timers are built on it, so Dispose
        /// releases them along with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Button cmdStoryCheck;
        internal System.Windows.Forms.Button cmdStoryRead;
        internal System.Windows.Forms.Button cmdMakeInitial;
        internal System.Windows.Forms.Label Label33;
        internal System.Windows.Forms.Label Label32;
        internal System.Windows.Forms.Button cmdClose;
        internal System.Windows.Forms.Label Label34;
        internal System.Windows.Forms.Button cmdSortByName;
        internal System.Windows.Forms.Label Label46;
        internal System.Windows.Forms.Label Label31;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Button cmdStoryClear;
        internal System.Windows.Forms.Label Label45;
        internal System.Windows.Forms.Button cmdStoryColorDisp;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Button cmdStoryExport;
        internal System.Windows.Forms.Label Label44;
        internal System.Windows.Forms.Label Label26;
        /// <summary>
        /// Fixed grid of 150 rows by 20 columns. Indices: 0, 2 and 4 are channel numbers, with
        /// their flags in 1, 3 and 5; 6 is T##; 7 the initial; 8 the keyword; 9 the per-week count;
        /// 10 話数; 11 休数; 12 to 16 the year, month, day, hour and minute of the first airing; 17 the
        /// weekday character, filled by code; 18 the BD flag; 19 the HD flag. Row r is line r + 1
        /// of Story.txt.
        /// </summary>
        internal System.Windows.Forms.DataGridView dGV1;
        /// <summary>
        /// Base name for Export. The handler adds the startup folder and .txt, and refuses the
        /// names of the program's own data files.
        /// </summary>
        internal System.Windows.Forms.TextBox StoryExportName;
        internal System.Windows.Forms.Button cmdSortByFirstDay;
        internal System.Windows.Forms.Label Label43;
        internal System.Windows.Forms.Label Label42;
        internal System.Windows.Forms.Label Label41;
        internal System.Windows.Forms.Label Label40;
        internal System.Windows.Forms.Label Label37;
        internal System.Windows.Forms.Button cmdSortByWeekday;
        internal System.Windows.Forms.Button cmdStoryWrite;
        internal System.Windows.Forms.Label lblStoryNoDataForCalc;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.Label Label36;
        internal System.Windows.Forms.Label Label39;
        internal System.Windows.Forms.Label Label38;
        /// <summary>
        /// Shows Application.StartupPath once Load runs. Every file path in this form is built from
        /// its Text.
        /// </summary>
        internal System.Windows.Forms.Label lblStartupPath;
        internal System.Windows.Forms.Label label50;
        internal System.Windows.Forms.Label Label9;

        public FmStory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Places the 666 × 993 window at the top-left and builds the 150 blank rows with fixed
        /// column widths. It then lines up the header labels and top buttons over the columns,
        /// loads Story.txt and checks and colours every row. Last, it attaches the cell and key
        /// handlers and starts a new timer.
        /// </summary>
        private void FormStoryData_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            //Form編集してデフォルト位置に変更----------------------------------
            DesktopLocation = new System.Drawing.Point(0, 0);
            //VB6にあわせたWindowサイズ
            Size = new System.Drawing.Size(666, 993);
            //-------------------------------------------------------------------
            lblStartupPath.Text = Application.StartupPath;
            // Changes the process-wide current directory to the executable's folder, which affects
            // relative paths anywhere in the process. The paths built in this form are already
            // absolute.
            Directory.SetCurrentDirectory(lblStartupPath.Text);
            FirstDay = new DateTime[151];
            // Both arrays start zeroed, so a weekNumber slot that has not been checked reads as
            // Sunday until a colour pass writes 0..6 or 99 into it.
            weekNumber = new int[151];

            // The designer already adds 20 typed columns, so this leaves them unchanged. A
            // different count would add plain text columns or drop the flag columns that the rest
            // of the code addresses by index.
            dGV1.ColumnCount = 20;
            // RowTemplate only shapes rows added later, so this must come before the Rows.Add
            // loop. Rows become 16 px high instead of the designer's 21.
            dGV1.RowTemplate.Height = 16;
            dGV1.Left = 1;
            dGV1.Top = 48;
            dGV1.Width = 646;
            dGV1.Height = 870;
            dGV1.AllowUserToResizeColumns = false;
            dGV1.AllowUserToResizeRows = false;

            for (int i = 0; i <= 149; i++)
            {
                // Seeds each row with strings: empty text, "False" in the five flag columns and
                // "1" in the per-week column. The flag cells keep these strings until they are
                // toggled or reloaded, which is why flags are read everywhere as
                // bool.Parse(Value.ToString()). AllowUserToAddRows is off, so the count stays at
                // 150.
                dGV1.Rows.Add(new object[] { "", "False", "", "False", "", "False", "", "", "", "1", "", "", "", "", "", "", "", "", "False", "False" });
            }

            // Auto sizing is off so these widths hold. Every label and button placed below takes
            // its x from running sums of these widths, so changing a width moves everything to its
            // right.
            dGV1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            //列幅指定
            dGV1.Columns[0].Width = 24;
            dGV1.Columns[1].Width = 16;
            dGV1.Columns[2].Width = 24;
            dGV1.Columns[3].Width = 16;
            dGV1.Columns[4].Width = 24;
            dGV1.Columns[5].Width = 16;
            dGV1.Columns[6].Width = 25;

            dGV1.Columns[7].Width = 14;
            // The keyword column gets 246 px, wider than the designer's 240.
            dGV1.Columns[8].Width = 246;
            dGV1.Columns[9].Width = 14;
            dGV1.Columns[10].Width = 30;
            dGV1.Columns[11].Width = 24;
            dGV1.Columns[12].Width = 30;
            dGV1.Columns[13].Width = 18;
            dGV1.Columns[14].Width = 18;
            dGV1.Columns[15].Width = 18;
            dGV1.Columns[16].Width = 18;
            dGV1.Columns[17].Width = 18;
            dGV1.Columns[18].Width = 16;
            dGV1.Columns[19].Width = 16;

            //***********************************
            //位置指定 Labelと表のかみあわせ     ---------------------
            //***********************************
            //---------------------------------------------------------------
            lblStoryNoDataForCalc.Location = new System.Drawing.Point(1, 0);
            lblStoryNoDataForCalc.Size = new System.Drawing.Size(59, 26);

            StoryExportName.Location = new System.Drawing.Point(625, 0);

            Label26.Location = new System.Drawing.Point(63, 0);
            Label26.Size = new System.Drawing.Size(41, 24);

            StoryExportName.Location = new System.Drawing.Point(108, 0);
            StoryExportName.Size = new System.Drawing.Size(97, 19);

            label1.Location = new System.Drawing.Point(205, 10);
            label1.Size = new System.Drawing.Size(24, 11);

            cmdStoryExport.Location = new System.Drawing.Point(229, 0);
            cmdStoryExport.Size = new System.Drawing.Size(52, 19);

            cmdStoryClear.Location = new System.Drawing.Point(283, 0);
            cmdStoryClear.Size = new System.Drawing.Size(45, 19);

            cmdStoryCheck.Location = new System.Drawing.Point(331, 0);
            cmdStoryCheck.Size = new System.Drawing.Size(68, 19);

            // Label14 starts at the left edge of column 10. Widths 0..9 sum to 419; adding the
            // grid's Left of 1 gives x 420. Read, Write, Print and Close then chain rightwards
            // with 2 px gaps, landing at x 461, 506, 552 and 598.
            Label14.Location = new System.Drawing.Point(dGV1.Left + dGV1.Columns[0].Width + dGV1.Columns[1].Width + dGV1.Columns[2].Width + dGV1.Columns[3].Width + dGV1.Columns[4].Width + dGV1.Columns[5].Width + dGV1.Columns[6].Width + dGV1.Columns[7].Width + dGV1.Columns[8].Width + dGV1.Columns[9].Width, 0);
            Label14.Size = new System.Drawing.Size(41, 24);

            cmdStoryRead.Location = new System.Drawing.Point(Label14.Left + Label14.Width, 0);
            cmdStoryRead.Size = new System.Drawing.Size(43, 19);

            cmdStoryWrite.Location = new System.Drawing.Point(cmdStoryRead.Left + cmdStoryRead.Width + 2, 0);
            cmdStoryWrite.Size = new System.Drawing.Size(44, 19);

            ButtonPrint.Location = new System.Drawing.Point(cmdStoryWrite.Left + cmdStoryWrite.Width + 2, 0);
            ButtonPrint.Size = new System.Drawing.Size(44, 19);

            cmdClose.Location = new System.Drawing.Point(ButtonPrint.Left + ButtonPrint.Width + 2, 0);
            cmdClose.Size = new System.Drawing.Size(48, 19);

            // The grid's own header row is only 4 px high, so these labels serve as column
            // headers. Each sits 16 px above the grid, 10 px into its column. The 頭 and sort
            // buttons below sit 22 px above, so their 19 px height ends 3 px above the grid.
            Label31.Location = new System.Drawing.Point(dGV1.Left + 10, dGV1.Top - 16);
            Label31.Size = new System.Drawing.Size(26, 12);

            Label32.Location = new System.Drawing.Point(dGV1.Left + dGV1.Columns[0].Width + dGV1.Columns[1].Width + 10, dGV1.Top - 16);
            Label32.Size = new System.Drawing.Size(26, 12);

            Label33.Location = new System.Drawing.Point(dGV1.Left + dGV1.Columns[0].Width + dGV1.Columns[1].Width + dGV1.Columns[2].Width + dGV1.Columns[3].Width + 10, dGV1.Top - 16);
            Label33.Size = new System.Drawing.Size(26, 12);

            Label34.Location = new System.Drawing.Point(dGV1.Left + dGV1.Columns[0].Width + dGV1.Columns[1].Width + dGV1.Columns[2].Width + dGV1.Columns[3].Width + dGV1.Columns[4].Width + dGV1.Columns[5].Width, dGV1.Top - 16);
            Label34.Size = new System.Drawing.Size(26, 12);

            // The 頭 button sits at the left edge of column 7, the initial column it fills.
            cmdMakeInitial.Location = new System.Drawing.Point(dGV1.Left + dGV1.Columns[0].Width + dGV1.Columns[1].Width + dGV1.Columns[2].Width + dGV1.Columns[3].Width + dGV1.Columns[4].Width + dGV1.Columns[5].Width + dGV1.Columns[6].Width, dGV1.Top - 22);
            cmdMakeInitial.Size = new System.Drawing.Size(23, 19);

            Label36.Location = new System.Drawing.Point(dGV1.Left + dGV1.Columns[0].Width + dGV1.Columns[1].Width + dGV1.Columns[2].Width + dGV1.Columns[3].Width + dGV1.Columns[4].Width + dGV1.Columns[5].Width + dGV1.Columns[6].Width + dGV1.Columns[7].Width + 10, dGV1.Top - 16);
            Label36.Size = new System.Drawing.Size(94, 12);

            // The three sort buttons sit 100, 142 and 196 px from the left edge of column 8, the
            // keyword column.
            cmdSortByFirstDay.Location = new System.Drawing.Point(dGV1.Left + dGV1.Columns[0].Width + dGV1.Columns[1].Width + dGV1.Columns[2].Width + dGV1.Columns[3].Width + dGV1.Columns[4].Width + dGV1.Columns[5].Width + dGV1.Columns[6].Width + dGV1.Columns[7].Width + 100, dGV1.Top - 22);
            cmdSortByFirstDay.Size = new System.Drawing.Size(40, 19);

            cmdSortByName.Location = new System.Drawing.Point(dGV1.Left + dGV1.Columns[0].Width + dGV1.Columns[1].Width + dGV1.Columns[2].Width + dGV1.Columns[3].Width + dGV1.Columns[4].Width + dGV1.Columns[5].Width + dGV1.Columns[6].Width + dGV1.Columns[7].Width + 142, dGV1.Top - 22);
            cmdSortByName.Size = new System.Drawing.Size(52, 19);

            cmdSortByWeekday.Location = new System.Drawing.Point(dGV1.Left + dGV1.Columns[0].Width + dGV1.Columns[1].Width + dGV1.Columns[2].Width + dGV1.Columns[3].Width + dGV1.Columns[4].Width + dGV1.Columns[5].Width + dGV1.Columns[6].Width + dGV1.Columns[7].Width + 196, dGV1.Top - 22);
            cmdSortByWeekday.Size = new System.Drawing.Size(40, 19);

            Label7.Location = new System.Drawing.Point(dGV1.Left + dGV1.Columns[0].Width + dGV1.Columns[1].Width + dGV1.Columns[2].Width + dGV1.Columns[3].Width + dGV1.Columns[4].Width + dGV1.Columns[5].Width + dGV1.Columns[6].Width + dGV1.Columns[7].Width + dGV1.Columns[8].Width, dGV1.Top - 39);
            Label7.Size = new System.Drawing.Size(16, 36);

            // From here the labels head columns 10 to 19, 5 px inside each column. Label39 starts
            // 5 px before column 12, the year column.
            Label37.Location = new System.Drawing.Point(dGV1.Left + dGV1.Columns[0].Width + dGV1.Columns[1].Width + dGV1.Columns[2].Width + dGV1.Columns[3].Width + dGV1.Columns[4].Width + dGV1.Columns[5].Width + dGV1.Columns[6].Width + dGV1.Columns[7].Width + dGV1.Columns[8].Width + dGV1.Columns[9].Width + 5, dGV1.Top - 25);
            Label37.Size = new System.Drawing.Size(16, 24);

            Label38.Location = new System.Drawing.Point(dGV1.Left + dGV1.Columns[0].Width + dGV1.Columns[1].Width + dGV1.Columns[2].Width + dGV1.Columns[3].Width + dGV1.Columns[4].Width + dGV1.Columns[5].Width + dGV1.Columns[6].Width + dGV1.Columns[7].Width + dGV1.Columns[8].Width + dGV1.Columns[9].Width + dGV1.Columns[10].Width + 5, dGV1.Top - 25);
            Label38.Size = new System.Drawing.Size(16, 24);

            Label39.Location = new System.Drawing.Point(dGV1.Left + dGV1.Columns[0].Width + dGV1.Columns[1].Width + dGV1.Columns[2].Width + dGV1.Columns[3].Width + dGV1.Columns[4].Width + dGV1.Columns[5].Width + dGV1.Columns[6].Width + dGV1.Columns[7].Width + dGV1.Columns[8].Width + dGV1.Columns[9].Width + dGV1.Columns[10].Width + dGV1.Columns[11].Width - 5, dGV1.Top - 16);
            Label39.Size = new System.Drawing.Size(16, 24);

            Label40.Location = new System.Drawing.Point(dGV1.Left + dGV1.Columns[0].Width + dGV1.Columns[1].Width + dGV1.Columns[2].Width + dGV1.Columns[3].Width + dGV1.Columns[4].Width + dGV1.Columns[5].Width + dGV1.Columns[6].Width + dGV1.Columns[7].Width + dGV1.Columns[8].Width + dGV1.Columns[9].Width + dGV1.Columns[10].Width + dGV1.Columns[11].Width + dGV1.Columns[12].Width + 5, dGV1.Top - 16);
            Label40.Size = new System.Drawing.Size(16, 12);

            Label41.Location = new System.Drawing.Point(dGV1.Left + dGV1.Columns[0].Width + dGV1.Columns[1].Width + dGV1.Columns[2].Width + dGV1.Columns[3].Width + dGV1.Columns[4].Width + dGV1.Columns[5].Width + dGV1.Columns[6].Width + dGV1.Columns[7].Width + dGV1.Columns[8].Width + dGV1.Columns[9].Width + dGV1.Columns[10].Width + dGV1.Columns[11].Width + dGV1.Columns[12].Width + dGV1.Columns[13].Width + 5, dGV1.Top - 16);
            Label41.Size = new System.Drawing.Size(16, 12);

            Label42.Location = new System.Drawing.Point(dGV1.Left + dGV1.Columns[0].Width + dGV1.Columns[1].Width + dGV1.Columns[2].Width + dGV1.Columns[3].Width + dGV1.Columns[4].Width + dGV1.Columns[5].Width + dGV1.Columns[6].Width + dGV1.Columns[7].Width + dGV1.Columns[8].Width + dGV1.Columns[9].Width + dGV1.Columns[10].Width + dGV1.Columns[11].Width + dGV1.Columns[12].Width + dGV1.Columns[13].Width + dGV1.Columns[14].Width + 5, dGV1.Top - 16);
            Label42.Size = new System.Drawing.Size(16, 12);

            Label43.Location = new System.Drawing.Point(dGV1.Left + dGV1.Columns[0].Width + dGV1.Columns[1].Width + dGV1.Columns[2].Width + dGV1.Columns[3].Width + dGV1.Columns[4].Width + dGV1.Columns[5].Width + dGV1.Columns[6].Width + dGV1.Columns[7].Width + dGV1.Columns[8].Width + dGV1.Columns[9].Width + dGV1.Columns[10].Width + dGV1.Columns[11].Width + dGV1.Columns[12].Width + dGV1.Columns[13].Width + dGV1.Columns[14].Width + dGV1.Columns[15].Width + 5, dGV1.Top - 16);
            Label43.Size = new System.Drawing.Size(16, 12);

            Label44.Location = new System.Drawing.Point(dGV1.Left + dGV1.Columns[0].Width + dGV1.Columns[1].Width + dGV1.Columns[2].Width + dGV1.Columns[3].Width + dGV1.Columns[4].Width + dGV1.Columns[5].Width + dGV1.Columns[6].Width + dGV1.Columns[7].Width + dGV1.Columns[8].Width + dGV1.Columns[9].Width + dGV1.Columns[10].Width + dGV1.Columns[11].Width + dGV1.Columns[12].Width + dGV1.Columns[13].Width + dGV1.Columns[14].Width + dGV1.Columns[15].Width + dGV1.Columns[16].Width + 5, dGV1.Top - 16);
            Label44.Size = new System.Drawing.Size(16, 12);

            Label45.Location = new System.Drawing.Point(dGV1.Left + dGV1.Columns[0].Width + dGV1.Columns[1].Width + dGV1.Columns[2].Width + dGV1.Columns[3].Width + dGV1.Columns[4].Width + dGV1.Columns[5].Width + dGV1.Columns[6].Width + dGV1.Columns[7].Width + dGV1.Columns[8].Width + dGV1.Columns[9].Width + dGV1.Columns[10].Width + dGV1.Columns[11].Width + dGV1.Columns[12].Width + dGV1.Columns[13].Width + dGV1.Columns[14].Width + dGV1.Columns[15].Width + dGV1.Columns[16].Width + dGV1.Columns[17].Width + 5, dGV1.Top - 25);
            Label45.Size = new System.Drawing.Size(16, 24);

            Label46.Location = new System.Drawing.Point(dGV1.Left + dGV1.Columns[0].Width + dGV1.Columns[1].Width + dGV1.Columns[2].Width + dGV1.Columns[3].Width + dGV1.Columns[4].Width + dGV1.Columns[5].Width + dGV1.Columns[6].Width + dGV1.Columns[7].Width + dGV1.Columns[8].Width + dGV1.Columns[9].Width + dGV1.Columns[10].Width + dGV1.Columns[11].Width + dGV1.Columns[12].Width + dGV1.Columns[13].Width + dGV1.Columns[14].Width + dGV1.Columns[15].Width + dGV1.Columns[16].Width + dGV1.Columns[17].Width + dGV1.Columns[18].Width + 5, dGV1.Top - 25);
            Label46.Size = new System.Drawing.Size(16, 24);

            //無変更項目読込 
            StoryDataUpdateTime = File.GetLastWriteTime(lblStartupPath.Text + "/Story.txt");
            // When the click goes through, this loads Story.txt via the Read handler, which needs
            // Story.txt to exist in the startup folder. Any half-second colour restore that
            // handler requests lands on the designer's timer, which is never enabled. So the Read
            // colour is set directly below, and the new timer made at the end first ticks after 60
            // s.
            cmdStoryRead.PerformClick();

            //ボタンの色
            cmdStoryRead.BackColor = System.Drawing.Color.DeepSkyBlue;

            // Same checks as cmdStoryColorDisp_Click: row i uses FirstDay[i + 1] and
            // weekNumber[i + 1].
            for (int i = 0; i <= 149; i++)
            {
                // Reset for each row, so a failed row does not keep the previous row's 1.
                DayOK = 0;
                // Columns 9..16 must hold only digits, after a leading '-' at most. If any other
                // character appears, the whole cell is cleared and the scan stops.
                for (int j = 9; j <= 16; j++)
                {
                    for (int k = 0; k <= Strings.Len(dGV1[j, i].Value.ToString()) - 1; k++)
                    {
                        // Worked cases: "-5" and "12" are kept, while a lone "-", "1-2" or "5a" is
                        // cleared. A '-' passes only at index 0 of a value longer than one
                        // character.
                        if (char.IsDigit(dGV1[j, i].Value.ToString(), k) | (Strings.Mid(dGV1[j, i].Value.ToString(), k + 1, 1) == "-" & k == 0 & Strings.Len(dGV1[j, i].Value.ToString()) > 1))
                        {
                        }
                        else
                        {
                            dGV1[j, i].Value = "";
                            // After clearing, k = Len("") - 1 = -1. k++ then makes it 0, and the
                            // loop test 0 <= -1 fails, which ends the scan of this cell.
                            k = Strings.Len(dGV1[j, i].Value.ToString()) - 1;
                        }
                    }
                }


                // The keyword and all five date-and-time cells must be non-empty before anything
                // is parsed. The day's range is checked after the month length is known.
                if (dGV1[8, i].Value.ToString() != "" & dGV1[12, i].Value.ToString() != "" & dGV1[13, i].Value.ToString() != "" & dGV1[14, i].Value.ToString() != "" & dGV1[15, i].Value.ToString() != "" & dGV1[16, i].Value.ToString() != "")
                {
                    // Year 1..9999 and month 1..12 keep the DateTime constructors below in range.
                    // Hour 0..23 and minute 0..59 are only range-checked, because FirstDay stores
                    // the date alone.
                    if (int.Parse(dGV1[12, i].Value.ToString()) >= 1 & int.Parse(dGV1[12, i].Value.ToString()) <= 9999 & int.Parse(dGV1[13, i].Value.ToString()) >= 1 & int.Parse(dGV1[13, i].Value.ToString()) <= 12 & int.Parse(dGV1[15, i].Value.ToString()) >= 0 & int.Parse(dGV1[15, i].Value.ToString()) <= 23 & int.Parse(dGV1[16, i].Value.ToString()) >= 0 & int.Parse(dGV1[16, i].Value.ToString()) <= 59)
                    {
                        // Finds the month length by probing days 28, 29, 30 and 31: the first
                        // whose next day lies in another month is the last day. February of a
                        // common year stops at 28, February of a leap year at 29, April at 30 and
                        // January at 31. Each probe runs only when the previous day was not the
                        // last, so the probed day always exists.
                        if (new DateTime(int.Parse(dGV1[12, i].Value.ToString()), int.Parse(dGV1[13, i].Value.ToString()), 28, 0, 0, 0).Month != new DateTime(int.Parse(dGV1[12, i].Value.ToString()), int.Parse(dGV1[13, i].Value.ToString()), 28, 0, 0, 0).AddDays(1.0d).Month)
                        {
                            // Here the day must be 1..28. A 0, a negative day or a too-large day
                            // such as 30 in February leaves DayOK at 0.
                            if (int.Parse(dGV1[14, i].Value.ToString()) >= 1 & int.Parse(dGV1[14, i].Value.ToString()) <= 28)
                            {
                                DayOK = 1;
                            }
                        }
                        else if (new DateTime(int.Parse(dGV1[12, i].Value.ToString()), int.Parse(dGV1[13, i].Value.ToString()), 29).Month != new DateTime(int.Parse(dGV1[12, i].Value.ToString()), int.Parse(dGV1[13, i].Value.ToString()), 29, 0, 0, 0).AddDays(1.0d).Month)
                        {
                            if (int.Parse(dGV1[14, i].Value.ToString()) >= 1 & int.Parse(dGV1[14, i].Value.ToString()) <= 29)
                            {
                                DayOK = 1;
                            }

                        }
                        else if (new DateTime(int.Parse(dGV1[12, i].Value.ToString()), int.Parse(dGV1[13, i].Value.ToString()), 30, 0, 0, 0).Month != new DateTime(int.Parse(dGV1[12, i].Value.ToString()), int.Parse(dGV1[13, i].Value.ToString()), 30, 0, 0, 0).AddDays(1.0d).Month)
                        {
                            if (int.Parse(dGV1[14, i].Value.ToString()) >= 1 & int.Parse(dGV1[14, i].Value.ToString()) <= 30)
                            {
                                DayOK = 1;
                            }
                        }
                        else if (new DateTime(int.Parse(dGV1[12, i].Value.ToString()), int.Parse(dGV1[13, i].Value.ToString()), 31, 0, 0, 0).Month != new DateTime(int.Parse(dGV1[12, i].Value.ToString()), int.Parse(dGV1[13, i].Value.ToString()), 31, 0, 0, 0).AddDays(1.0d).Month)
                        {
                            if (int.Parse(dGV1[14, i].Value.ToString()) >= 1 & int.Parse(dGV1[14, i].Value.ToString()) <= 31)
                            {
                                DayOK = 1;
                            }
                        }
                    }
                }

                if (DayOK == 1)
                {
                    // FirstDay holds the first-air date at midnight. Its DayOfWeek, Sunday 0 to
                    // Saturday 6, indexes the seven weekday characters for column 17; for example,
                    // 3 gives 水.
                    FirstDay[i + 1] = new DateTime(int.Parse(dGV1[12, i].Value.ToString()), int.Parse(dGV1[13, i].Value.ToString()), int.Parse(dGV1[14, i].Value.ToString()), 0, 0, 0);
                    weekNumber[i + 1] = (int)FirstDay[i + 1].DayOfWeek;
                    dGV1[17, i].Value = "日月火水木金土".Substring(weekNumber[i + 1], 1);

                    for (int j = 0; j <= 19; j++)
                    {
                        // All 20 cells of the row take one colour per weekday: Sunday yellow,
                        // Monday plum, Tuesday RGB 255,192,192, Wednesday light cyan, Thursday
                        // light green, Friday gold and Saturday khaki.
                        switch ((int)FirstDay[i + 1].DayOfWeek)
                        {
                            case 0:
                                dGV1[j, i].Style.BackColor = System.Drawing.Color.Yellow;
                                break;
                            case 1:
                                dGV1[j, i].Style.BackColor = System.Drawing.Color.Plum;
                                break;
                            case 2:
                                dGV1[j, i].Style.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
                                break;
                            case 3:
                                dGV1[j, i].Style.BackColor = System.Drawing.Color.LightCyan;
                                break;
                            case 4:
                                dGV1[j, i].Style.BackColor = System.Drawing.Color.LightGreen;
                                break;
                            case 5:
                                dGV1[j, i].Style.BackColor = System.Drawing.Color.Gold;
                                break;
                            case 6:
                                dGV1[j, i].Style.BackColor = System.Drawing.Color.Khaki;
                                break;
                        }
                    }
                }
                else
                {
                    // 99 marks the row as undated; its weekday cell is emptied and the row turns
                    // white.
                    weekNumber[i + 1] = 99;
                    dGV1[17, i].Value = "";
                    for (int j = 0; j <= 19; j++)
                    {
                        dGV1[j, i].Style.BackColor = System.Drawing.Color.White;
                    }
                }
            }


            // Attached only now, so the row setup, loading and recolouring above raise neither
            // handler and do not set StoryP_Changed.
            dGV1.CurrentCellChanged += new System.EventHandler(dGV1_CurrentCellChanged);
            dGV1.KeyDown += new KeyEventHandler(dGV1_KeyDown);


            //**********************
            //Ｔｉｍｅｒ
            //**********************
            tmrClock = new Timer(this.components);
            // Replaces the designer's timer with a new, enabled timer on the same container. The
            // tick only restores button colours, so it idles at 60 s. Handlers cut the interval to
            // 500 ms when they want a restore, and the tick sets it back.
            tmrClock.Tick += new EventHandler(tmrClock_Tick);
            tmrClock.Enabled = true;
            tmrClock.Interval = 60000;
        }

        /// <summary>
        /// Second half of the button flash. A handler paints its button a pressed colour, sets
        /// TimeInter1s and Intercept, and sets a 500 ms interval. This tick paints the button back
        /// to its resting colour, clears both fields and returns to 60 s. A tick with TimeInter1s
        /// false does nothing.
        /// </summary>
        void tmrClock_Tick(object sender, EventArgs e)
        {
            if (TimeInter1s == true)
            {
                if (Intercept == "cmdStoryExport") { cmdStoryExport.BackColor = System.Drawing.Color.Yellow; cmdStoryExport.Refresh(); }
                if (Intercept == "cmdStoryClear") { cmdStoryClear.BackColor = System.Drawing.Color.Aquamarine; cmdStoryClear.Refresh(); }
                // For the check button, the tick also opens a new FmRC form, about half a second
                // after the Write click saved Story.txt. It resets the Write button too: the check
                // handler overwrote the Intercept value that the Write click set, so Write's own
                // restore never comes.
                if (Intercept == "cmdStoryCheck") { FmRC FormRecCheck = new FmRC(); FormRecCheck.Show(); cmdStoryWrite.BackColor = System.Drawing.Color.Tomato; cmdStoryWrite.Refresh(); cmdStoryCheck.BackColor = System.Drawing.Color.Yellow; cmdStoryCheck.Refresh(); }
                if (Intercept == "cmdStoryRead") { cmdStoryRead.BackColor = System.Drawing.Color.DeepSkyBlue; cmdStoryRead.Refresh(); }
                if (Intercept == "cmdStoryWrite") { cmdStoryWrite.BackColor = System.Drawing.Color.Tomato; cmdStoryWrite.Refresh(); }
                if (Intercept == "ButtonPrint") { ButtonPrint.BackColor = System.Drawing.Color.Yellow; ButtonPrint.Refresh(); }
                if (Intercept == "cmdClose") { cmdClose.BackColor = System.Drawing.Color.Violet; cmdClose.Refresh(); }
                if (Intercept == "cmdMakeInitial") { cmdMakeInitial.BackColor = System.Drawing.Color.Yellow; cmdMakeInitial.Refresh(); }
                // Sort buttons come back orange rather than their yellow design colour. The last
                // sort used therefore stays marked until another sort handler paints it yellow.
                if (Intercept == "cmdSortByFirstDay") { cmdSortByFirstDay.BackColor = System.Drawing.Color.Orange; cmdSortByFirstDay.Refresh(); }
                if (Intercept == "cmdSortByName") { cmdSortByName.BackColor = System.Drawing.Color.Orange; cmdSortByName.Refresh(); }
                if (Intercept == "cmdSortByWeekday") { cmdSortByWeekday.BackColor = System.Drawing.Color.Orange; cmdSortByWeekday.Refresh(); }
                TimeInter1s = false;
                Intercept = "";
                tmrClock.Interval = 60000;
            }
        }

        /// <summary>
        /// Exports the grid to a separate text file named in StoryExportName, in Shift_JIS,
        /// overwriting any file of that name. It writes a header line and then one 21-field line
        /// per row. The layout differs from Story.txt: channel fields come first, the weekday
        /// number is added, and flags are written as 済 or 未. It is not the layout Read parses.
        /// </summary>
        private void Button23_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Names of the program's own data files are refused, compared ignoring case, so Export
            // never writes under those names. A message asks for another name, and nothing else
            // happens.
            if (StoryExportName.Text.Equals("Ch_Name_and_ID", StringComparison.OrdinalIgnoreCase) | StoryExportName.Text.Equals("Files_Setting", StringComparison.OrdinalIgnoreCase) | StoryExportName.Text.Equals("Memo1", StringComparison.OrdinalIgnoreCase) | StoryExportName.Text.Equals("Queries_TunerNo", StringComparison.OrdinalIgnoreCase) | StoryExportName.Text.Equals("Reserves_TunerNo", StringComparison.OrdinalIgnoreCase) | StoryExportName.Text.Equals("Schedule", StringComparison.OrdinalIgnoreCase) | StoryExportName.Text.Equals("Story", StringComparison.OrdinalIgnoreCase))
            {
                System.Windows.Forms.MessageBox.Show("ファイル名が不適切です。他の名前を入力して下さい。");
            }
            else
            {
                // Recolouring first recomputes weekNumber from the dates, as Write does.
                cmdStoryColorDisp.Visible = true;
                // PerformClick raises Click only when the button can be selected, which requires
                // it to be visible. The hidden button is therefore shown for the call and hidden
                // again at once. The pass refreshes weekNumber before it is exported.
                cmdStoryColorDisp.PerformClick();
                cmdStoryColorDisp.Visible = false;
                // The typed name is used as-is with .txt appended; for example, "list" writes
                // list.txt beside the executable.
                string FilePath = lblStartupPath.Text + "/" + StoryExportName.Text + ".txt";
                using (var sr = new StreamWriter(FilePath, false, Encoding.GetEncoding("shift_jis")))
                {
                    // Writes 151 lines: i = 0 is the header, and i = 1..150 write grid row i - 1
                    // with weekNumber[i].
                    for (int i = 0; i <= 150; i++)
                    {
                        if (i == 0)
                        {
                            sr.WriteLine("ch1,ch2,ch3,T#,頭,Event Keyword,話／週,話数,休数,初回年,月,日,時,分,曜日,曜日No.,ch1予約,ch2予約,ch3予約,BD予約,HD予約");
                        }
                        else
                        {
                            for (int j = 1; j <= 17; j++)
                            {
                                // One-based columns 1..17, except the flag columns 2, 4 and 6 (so
                                // indices 0, 2, 4 and 6..16), have their leading spaces removed.
                                // The trimmed value is stored back in the grid as well as written
                                // to the file.
                                if (j == 1 | j == 3 | j == 5 | j == 7 | j == 8 | j == 9 | j == 10 | j == 11 | j == 12 | j == 13 | j == 14 | j == 15 | j == 16 | j == 17)
                                {
                                    if ("" + dGV1[j - 1, i - 1].Value != "")
                                    {
                                        // k keeps the starting length, and each pass drops one
                                        // leading space. "  12" becomes "12" after two passes, and
                                        // the remaining passes find no space. Spaces after the
                                        // first other character stay.
                                        for (int k = Strings.Len(dGV1[j - 1, i - 1].Value.ToString()), k1 = 0; k1 <= k - 1; k1++)
                                        {
                                            if (Strings.Mid(dGV1[j - 1, i - 1].Value.ToString(), 0 + 1, 1) == " ")
                                            {
                                                dGV1[j - 1, i - 1].Value = Strings.Mid(dGV1[j - 1, i - 1].Value.ToString(), 1 + 1, Strings.Len(dGV1[j - 1, i - 1].Value.ToString()) - 1);
                                            }
                                        }
                                    }
                                }
                                // Rebuilds the weekday cell from the weekNumber set by the pass
                                // above. It runs on each of the 17 passes of the j loop with the
                                // same result.
                                if (weekNumber[i] >= 0 & weekNumber[i] <= 6)
                                {
                                    dGV1[17, i - 1].Value = "日月火水木金土".Substring(weekNumber[i], 1);
                                }
                                else
                                {
                                    dGV1[17, i - 1].Value = "";
                                }
                            }
                            string ChYoyaku1 = "";
                            string ChYoyaku2 = "";
                            string ChYoyaku3 = "";
                            string BDYoyaku = "";
                            string HDYoyaku = "";

                            // Each flag cell holds either a bool or the string "True"/"False".
                            // bool.Parse of its text turns a set flag into 済 and a clear one into
                            // 未.
                            if (bool.Parse(dGV1[1, i - 1].Value.ToString()) == true) { ChYoyaku1 = "済"; }
                            if (bool.Parse(dGV1[1, i - 1].Value.ToString()) == false) { ChYoyaku1 = "未"; }
                            if (bool.Parse(dGV1[3, i - 1].Value.ToString()) == true) { ChYoyaku2 = "済"; }
                            if (bool.Parse(dGV1[3, i - 1].Value.ToString()) == false) { ChYoyaku2 = "未"; }
                            if (bool.Parse(dGV1[5, i - 1].Value.ToString()) == true) { ChYoyaku3 = "済"; }
                            if (bool.Parse(dGV1[5, i - 1].Value.ToString()) == false) { ChYoyaku3 = "未"; }
                            if (bool.Parse(dGV1[18, i - 1].Value.ToString()) == true) { BDYoyaku = "済"; }
                            if (bool.Parse(dGV1[18, i - 1].Value.ToString()) == false) { BDYoyaku = "未"; }
                            if (bool.Parse(dGV1[19, i - 1].Value.ToString()) == true) { HDYoyaku = "済"; }
                            if (bool.Parse(dGV1[19, i - 1].Value.ToString()) == false) { HDYoyaku = "未"; }

                            // The weekNumber value is written as a number, so undated rows export
                            // 99 in the 曜日No. field with an empty weekday.
                            sr.WriteLine(dGV1[0, i - 1].Value + "," + dGV1[2, i - 1].Value + "," + dGV1[4, i - 1].Value + "," + dGV1[6, i - 1].Value + "," + dGV1[7, i - 1].Value + "," + dGV1[8, i - 1].Value + "," + dGV1[9, i - 1].Value + "," + dGV1[10, i - 1].Value + "," + dGV1[11, i - 1].Value + "," + dGV1[12, i - 1].Value + "," + dGV1[13, i - 1].Value + "," + dGV1[14, i - 1].Value + "," + dGV1[15, i - 1].Value + "," + dGV1[16, i - 1].Value + "," + dGV1[17, i - 1].Value + "," + weekNumber[i].ToString() + "," + ChYoyaku1 + "," + ChYoyaku2 + "," + ChYoyaku3 + "," + BDYoyaku + "," + HDYoyaku);
                        }
                    }
                }
                // Crimson stays until the next tick, about 500 ms later, restores yellow.
                cmdStoryExport.BackColor = System.Drawing.Color.Crimson;
                cmdStoryExport.Refresh();
                TimeInter1s = true;
                Intercept = "cmdStoryExport";
                tmrClock.Interval = 500;
            }
        }

        /// <summary>
        /// Blanks every row whose keyword is empty: per-week 1, 休数 0, year and month from today's
        /// date, day, hour, minute and other text empty, all five flags false, weekNumber 99 and a
        /// white row. Rows with a keyword are untouched, so Clear tidies unused rows without losing
        /// entries. It leaves StoryP_Changed as it was.
        /// </summary>
        private void ButtonStoryClear_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            cmdStoryClear.BackColor = System.Drawing.Color.Tomato;
            // Refresh repaints immediately. The handler keeps the UI thread busy until it returns,
            // so without this the pressed colour would not show before the loop runs.
            cmdStoryClear.Refresh();

            for (int i = 1; i <= 150; i++)
            {
                // The (string) cast turns a null keyword into null, so null and "" both count as
                // empty.
                if ((string)dGV1[8, i - 1].Value == null | (string)dGV1[8, i - 1].Value == "")
                {
                    dGV1[0, i - 1].Value = "";
                    dGV1[2, i - 1].Value = "";
                    dGV1[4, i - 1].Value = "";
                    dGV1[6, i - 1].Value = "";
                    dGV1[7, i - 1].Value = "";
                    dGV1[8, i - 1].Value = "";
                    dGV1[9, i - 1].Value = "1";
                    dGV1[10, i - 1].Value = "";
                    dGV1[11, i - 1].Value = "0";
                    // Year and month start at today's values, so a new entry needs only a keyword
                    // plus day, hour and minute to pass the date check.
                    dGV1[12, i - 1].Value = System.DateTime.Now.Year.ToString();
                    dGV1[13, i - 1].Value = System.DateTime.Now.Month.ToString();
                    dGV1[14, i - 1].Value = "";
                    dGV1[15, i - 1].Value = "";
                    dGV1[16, i - 1].Value = "";
                    // weekNumber uses index i, one ahead of grid row i - 1.
                    weekNumber[i] = 99;
                    dGV1[17, i - 1].Value = "";
                    dGV1[1, i - 1].Value = false;
                    dGV1[3, i - 1].Value = false;
                    dGV1[5, i - 1].Value = false;
                    dGV1[18, i - 1].Value = false;
                    dGV1[19, i - 1].Value = false;
                    for (int j = 1; j <= 20; j++)
                    {
                        dGV1[j - 1, i - 1].Style.BackColor = System.Drawing.Color.White;
                    }
                }
            }
            TimeInter1s = true;
            Intercept = "cmdStoryClear";
            tmrClock.Interval = 500;
        }

        /// <summary>
        /// Saves through the Write button, then flags the timer so its next tick opens the FmRC
        /// form. PerformClick runs the Write handler to completion before the lines below execute,
        /// so the file is written first.
        /// </summary>
        private void cmdStoryCheck_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            cmdStoryCheck.BackColor = System.Drawing.Color.Crimson;
            cmdStoryCheck.Refresh();
            cmdStoryWrite.PerformClick();
            TimeInter1s = true;
            Intercept = "cmdStoryCheck";
            tmrClock.Interval = 500;
        }

        /// <summary>
        /// Fills rows from Story.txt, one line per row, for the first 150 lines. Each line is
        /// walked a character at a time: text gathers in strTemp, and each comma, or the line's
        /// last character, ends field number iwhere. That number picks the target column and its
        /// length or digit rule. Fields follow Write's order. A field over its length limit leaves
        /// the cell as it was, and a digit field with a bad character is emptied. The colour pass
        /// runs at the end.
        /// </summary>
        private void cmdStoryRead_Click(System.Object eventSender, System.EventArgs eventArgs)
        {

            string FilePath = lblStartupPath.Text + "/Story.txt";
            Encoding enc = Encoding.GetEncoding("shift_jis");

            StoryDataUpdateTime = System.IO.File.GetLastWriteTime(FilePath);
            // Uses Shift_JIS, as Write does. The reader is closed explicitly after the loop.
            StreamReader cReader = new StreamReader(FilePath, enc);
            string strBuffer = "";
            int irow = 0;
            int iwhere = 0;
            string strTemp = "";

            // Lines past the 150th are read but ignored. Rows with no line, or with an empty line,
            // keep what they already held, such as the blanks seeded in Load.
            while (cReader.Peek() >= 0)
            {
                strBuffer = cReader.ReadLine();
                irow = irow + 1;
                if (irow <= 150)
                {
                    strTemp = "";
                    iwhere = 0;
                    // Each character falls into one of three cases: a comma that is the last
                    // character, a comma inside the line, or any other character. The third case
                    // also finishes the field when it is the last character, so the final field
                    // needs no trailing comma.
                    for (int j = 0; j <= Strings.Len(strBuffer) - 1; j++)
                    {
                        // A trailing comma ends field iwhere, and for fields 12 to 18 every later
                        // field is reset to its default, since nothing follows. For example, a
                        // line whose last text is True followed by a comma, as field 18, stores
                        // True as the HD flag and sets per-week to 1.
                        if (Strings.Mid(strBuffer, j + 1, 1) == "," & j == Strings.Len(strBuffer) - 1)
                        {
                            iwhere = iwhere + 1;
                            switch (iwhere)
                            {
                                case 12:
                                    if (strTemp.Length <= 3)
                                    {
                                        dGV1[6, irow - 1].Value = strTemp;
                                    }
                                    strTemp = "";
                                    dGV1[2, irow - 1].Value = "";
                                    dGV1[4, irow - 1].Value = "";
                                    dGV1[7, irow - 1].Value = "";
                                    // Flags are stored as the strings "True"/"False" in some
                                    // branches and as bools in others. Both give the same text to
                                    // bool.Parse wherever flags are read.
                                    dGV1[3, irow - 1].Value = "False";
                                    dGV1[5, irow - 1].Value = "False";
                                    dGV1[19, irow - 1].Value = "False";
                                    dGV1[9, irow - 1].Value = "1";
                                    break;
                                case 13:
                                    if (strTemp.Length <= 3)
                                    {
                                        dGV1[2, irow - 1].Value = strTemp;
                                    }
                                    strTemp = "";
                                    dGV1[4, irow - 1].Value = "";
                                    dGV1[7, irow - 1].Value = "";
                                    dGV1[3, irow - 1].Value = "False";
                                    dGV1[5, irow - 1].Value = "False";
                                    dGV1[19, irow - 1].Value = "False";
                                    dGV1[9, irow - 1].Value = "1";
                                    break;
                                case 14:
                                    if (strTemp.Length <= 3)
                                    {
                                        dGV1[4, irow - 1].Value = strTemp;
                                    }
                                    strTemp = "";
                                    dGV1[7, irow - 1].Value = "";
                                    dGV1[3, irow - 1].Value = "False";
                                    dGV1[5, irow - 1].Value = "False";
                                    dGV1[19, irow - 1].Value = "False";
                                    dGV1[9, irow - 1].Value = "1";
                                    break;
                                case 15:
                                    if (strTemp.Length <= 1)
                                    {
                                        dGV1[7, irow - 1].Value = strTemp;
                                    }
                                    strTemp = "";
                                    dGV1[3, irow - 1].Value = "False";
                                    dGV1[5, irow - 1].Value = "False";
                                    dGV1[19, irow - 1].Value = "False";
                                    dGV1[9, irow - 1].Value = "1";
                                    break;
                                case 16:
                                    // Only the exact text "True" counts as set, case included;
                                    // anything else, including "true" or an empty field, becomes
                                    // False. Write produces "True"/"False" from the cells, so a
                                    // saved file reads back unchanged.
                                    if (strTemp != "True")
                                    {
                                        strTemp = "False";
                                    }
                                    dGV1[3, irow - 1].Value = bool.Parse(strTemp);
                                    strTemp = "";
                                    dGV1[5, irow - 1].Value = "False";
                                    dGV1[19, irow - 1].Value = "False";
                                    dGV1[9, irow - 1].Value = "1";
                                    break;
                                case 17:
                                    if (strTemp != "True")
                                    {
                                        strTemp = "False";
                                    }
                                    dGV1[5, irow - 1].Value = bool.Parse(strTemp);
                                    strTemp = "";
                                    dGV1[19, irow - 1].Value = "False";
                                    dGV1[9, irow - 1].Value = "1";
                                    break;
                                case 18:
                                    if (strTemp != "True")
                                    {
                                        strTemp = "False";
                                    }
                                    dGV1[19, irow - 1].Value = bool.Parse(strTemp);
                                    strTemp = "";
                                    dGV1[9, irow - 1].Value = "1";
                                    break;
                                case 19:
                                    // Per-week must be a single digit 1..9. A 0, an empty field or
                                    // anything longer becomes 1.
                                    if (strTemp == "1" | strTemp == "2" | strTemp == "3" | strTemp == "4" | strTemp == "5" | strTemp == "6" | strTemp == "6" | strTemp == "7" | strTemp == "8" | strTemp == "9")
                                    {
                                        dGV1[9, irow - 1].Value = strTemp;
                                    }
                                    else
                                    {
                                        dGV1[9, irow - 1].Value = "1";
                                    }
                                    strTemp = "";
                                    break;
                            }
                        }
                        else if (Strings.Mid(strBuffer, j + 1, 1) == ",")
                        {
                            iwhere = iwhere + 1;
                            switch (iwhere)
                            {
                                // Keyword of up to 150 characters; a longer one leaves the old
                                // keyword in place.
                                case 1:
                                    if (strTemp.Length <= 150)
                                    {
                                        dGV1[8, irow - 1].Value = strTemp;
                                    }
                                    strTemp = "";
                                    break;
                                // 話数: at most 4 characters, all digits. One non-digit empties the
                                // value, and h = -1 then ends the scan, as in the grid checks.
                                case 2:
                                    if (strTemp.Length <= 4)
                                    {
                                        for (int h = 0; h <= strTemp.ToString().Length - 1; h++)
                                        {
                                            if (char.IsDigit(strTemp.ToString(), h))
                                            {
                                            }
                                            else
                                            {
                                                strTemp = "";
                                                h = strTemp.Length - 1;
                                            }
                                        }

                                        dGV1[10, irow - 1].Value = strTemp;
                                    }
                                    strTemp = "";
                                    break;
                                // 休数: at most 3 characters of digits or '-', with '-' allowed at
                                // any position here. The colour pass after loading then empties a
                                // value whose '-' is not leading, such as "5-".
                                case 3:
                                    if (strTemp.Length <= 3)
                                    {
                                        for (int k = 0; k <= strTemp.ToString().Length - 1; k++)
                                        {
                                            if (char.IsDigit(strTemp.ToString(), k) | strTemp.Substring(k, 1) == "-")
                                            {
                                            }
                                            else
                                            {
                                                strTemp = "";
                                                k = strTemp.Length - 1;
                                            }
                                        }
                                        dGV1[11, irow - 1].Value = strTemp;
                                    }
                                    strTemp = "";
                                    break;
                                // iwhere + 8 maps field 4 to column 12 (the year) and fields 5..8
                                // to columns 13..16 (month, day, hour, minute). Year allows 4
                                // digits and the others 2; a 3-character month such as "012" is
                                // over the limit, so the old month stays.
                                case 4:
                                    if (strTemp.Length <= 4)
                                    {
                                        for (int k = 0; k <= strTemp.ToString().Length - 1; k++)
                                        {
                                            if (char.IsDigit(strTemp.ToString(), k))
                                            {
                                            }
                                            else
                                            {
                                                strTemp = "";
                                                k = strTemp.Length - 1;
                                            }
                                        }
                                        dGV1[iwhere + 8, irow - 1].Value = strTemp;
                                    }
                                    strTemp = "";
                                    break;
                                case 5:
                                case 6:
                                case 7:
                                case 8:
                                    if (strTemp.Length <= 2)
                                    {
                                        for (int k = 0; k <= strTemp.ToString().Length - 1; k++)
                                        {
                                            if (char.IsDigit(strTemp.ToString(), k))
                                            {
                                            }
                                            else
                                            {
                                                strTemp = "";
                                                k = strTemp.Length - 1;
                                            }
                                        }
                                        dGV1[iwhere + 8, irow - 1].Value = strTemp;
                                    }
                                    strTemp = "";
                                    break;
                                case 9:
                                    if (strTemp != "True")
                                    {
                                        strTemp = "False";
                                    }
                                    dGV1[1, irow - 1].Value = strTemp;
                                    strTemp = "";
                                    // Always true in this branch, because a comma at the last
                                    // position is handled first. So when more fields follow, the
                                    // ch2, ch3 and BD flags and the three channel cells are
                                    // cleared, and later fields refill them. A line that stops
                                    // early therefore leaves them empty instead of keeping values
                                    // from an earlier read.
                                    if (j != Strings.Len(strBuffer) - 1)
                                    {
                                        dGV1[3, irow - 1].Value = bool.Parse("False");
                                        dGV1[5, irow - 1].Value = bool.Parse("False");
                                        dGV1[18, irow - 1].Value = bool.Parse("False");
                                        dGV1[0, irow - 1].Value = "";
                                        dGV1[2, irow - 1].Value = "";
                                        dGV1[4, irow - 1].Value = "";
                                    }
                                    break;
                                case 10:
                                    if (strTemp != "True")
                                    {
                                        strTemp = "False";
                                    }
                                    dGV1[18, irow - 1].Value = bool.Parse(strTemp);
                                    strTemp = "";
                                    break;
                                case 11:
                                    if (strTemp.Length <= 3)
                                    {
                                        dGV1[0, irow - 1].Value = strTemp;
                                    }
                                    strTemp = "";
                                    if (j != Strings.Len(strBuffer) - 1)
                                    {
                                        dGV1[2, irow - 1].Value = "";
                                        dGV1[4, irow - 1].Value = "";
                                    }
                                    break;
                                case 12:
                                    if (strTemp.Length <= 3)
                                    {
                                        dGV1[6, irow - 1].Value = strTemp;
                                    }
                                    strTemp = "";
                                    break;
                                case 13:
                                    if (strTemp.Length <= 3)
                                    {
                                        dGV1[2, irow - 1].Value = strTemp;
                                    }
                                    strTemp = "";
                                    break;
                                case 14:
                                    if (strTemp.Length <= 3)
                                    {
                                        dGV1[4, irow - 1].Value = strTemp;
                                    }
                                    strTemp = "";
                                    break;
                                case 15:
                                    if (strTemp.Length <= 1)
                                    {
                                        dGV1[7, irow - 1].Value = strTemp;
                                    }
                                    strTemp = "";
                                    break;
                                case 16:
                                    if (strTemp != "True")
                                    {
                                        strTemp = "False";
                                    }
                                    dGV1[3, irow - 1].Value = bool.Parse(strTemp);
                                    strTemp = "";
                                    break;
                                case 17:
                                    if (strTemp != "True")
                                    {
                                        strTemp = "False";
                                    }
                                    dGV1[5, irow - 1].Value = bool.Parse(strTemp);
                                    strTemp = "";
                                    break;
                                case 18:
                                    if (strTemp != "True")
                                    {
                                        strTemp = "False";
                                    }
                                    dGV1[19, irow - 1].Value = bool.Parse(strTemp);
                                    strTemp = "";
                                    break;
                                case 19:
                                    if (strTemp == "1" | strTemp == "2" | strTemp == "3" | strTemp == "4" | strTemp == "5" | strTemp == "6" | strTemp == "6" | strTemp == "7" | strTemp == "8" | strTemp == "9")
                                    {
                                        dGV1[9, irow - 1].Value = strTemp;
                                    }
                                    else
                                    {
                                        dGV1[9, irow - 1].Value = "1";
                                    }
                                    if (string.IsNullOrEmpty(strTemp.ToString()))
                                    {
                                        strTemp = "1";
                                    }
                                    strTemp = "";
                                    break;
                            }
                        }
                        else
                        {
                            // The final character of a line that ends without a comma: it is
                            // appended, then field iwhere is stored. For fields 12 to 18, later
                            // fields are reset to their defaults, so a line that stops early still
                            // yields a complete row.
                            if (j == Strings.Len(strBuffer) - 1)
                            {
                                strTemp = strTemp + Strings.Mid(strBuffer, j + 1, 1);
                                iwhere = iwhere + 1;
                                switch (iwhere)
                                {
                                    // A line must end at field 8 (the minute) or later for its
                                    // final field to be stored. A line ending within fields 1..7
                                    // leaves that last field unstored.
                                    case 8:
                                        if (strTemp.Length <= 2)
                                        {
                                            for (int k = 0; k <= strTemp.ToString().Length - 1; k++)
                                            {
                                                if (char.IsDigit(strTemp.ToString(), k))
                                                {
                                                }
                                                else
                                                {
                                                    strTemp = "";
                                                    k = strTemp.Length - 1;
                                                }
                                            }

                                            dGV1[16, irow - 1].Value = strTemp;
                                        }
                                        strTemp = "";
                                        break;
                                    case 9:
                                        if (strTemp != "True")
                                        {
                                            strTemp = "False";
                                        }
                                        dGV1[1, irow - 1].Value = bool.Parse(strTemp);
                                        strTemp = "";
                                        break;
                                    case 10:
                                        if (strTemp != "True")
                                        {
                                            strTemp = "False";
                                        }
                                        dGV1[18, irow - 1].Value = bool.Parse(strTemp);
                                        strTemp = "";
                                        break;
                                    case 11:
                                        if (strTemp.Length <= 3)
                                        {
                                            dGV1[0, irow - 1].Value = strTemp;
                                        }
                                        strTemp = "";
                                        break;
                                    case 12:
                                        if (strTemp.Length <= 3)
                                        {
                                            dGV1[6, irow - 1].Value = strTemp;
                                        }
                                        strTemp = "";
                                        dGV1[2, irow - 1].Value = "";
                                        dGV1[4, irow - 1].Value = "";
                                        dGV1[7, irow - 1].Value = "";
                                        dGV1[3, irow - 1].Value = "False";
                                        dGV1[5, irow - 1].Value = "False";
                                        dGV1[19, irow - 1].Value = "False";
                                        dGV1[9, irow - 1].Value = "1";

                                        break;
                                    case 13:
                                        if (strTemp.Length <= 3)
                                        {
                                            dGV1[2, irow - 1].Value = strTemp;
                                        }
                                        strTemp = "";
                                        dGV1[4, irow - 1].Value = "";
                                        dGV1[7, irow - 1].Value = "";
                                        dGV1[3, irow - 1].Value = "False";
                                        dGV1[5, irow - 1].Value = "False";
                                        dGV1[19, irow - 1].Value = "False";
                                        dGV1[9, irow - 1].Value = "1";
                                        break;
                                    case 14:
                                        if (strTemp.Length <= 3)
                                        {
                                            dGV1[4, irow - 1].Value = strTemp;
                                        }
                                        strTemp = "";
                                        dGV1[7, irow - 1].Value = "";
                                        dGV1[3, irow - 1].Value = "False";
                                        dGV1[5, irow - 1].Value = "False";
                                        dGV1[19, irow - 1].Value = "False";
                                        dGV1[9, irow - 1].Value = "1";
                                        break;
                                    case 15:
                                        if (strTemp.Length <= 1)
                                        {
                                            dGV1[7, irow - 1].Value = strTemp;
                                        }
                                        strTemp = "";
                                        dGV1[3, irow - 1].Value = "False";
                                        dGV1[5, irow - 1].Value = "False";
                                        dGV1[19, irow - 1].Value = "False";
                                        dGV1[9, irow - 1].Value = "1";
                                        break;
                                    case 16:
                                        if (strTemp != "True")
                                        {
                                            strTemp = "False";
                                        }
                                        dGV1[3, irow - 1].Value = bool.Parse(strTemp);
                                        strTemp = "";
                                        dGV1[5, irow - 1].Value = "False";
                                        dGV1[19, irow - 1].Value = "False";
                                        dGV1[9, irow - 1].Value = "1";
                                        break;
                                    case 17:
                                        if (strTemp != "True")
                                        {
                                            strTemp = "False";
                                        }
                                        dGV1[5, irow - 1].Value = bool.Parse(strTemp);
                                        strTemp = "";
                                        dGV1[19, irow - 1].Value = "False";
                                        dGV1[9, irow - 1].Value = "1";
                                        break;
                                    case 18:
                                        if (strTemp != "True")
                                        {
                                            strTemp = "False";
                                        }
                                        dGV1[19, irow - 1].Value = strTemp;
                                        strTemp = "";
                                        dGV1[9, irow - 1].Value = "1";
                                        break;
                                    case 19:
                                        if (strTemp == "1" | strTemp == "2" | strTemp == "3" | strTemp == "4" | strTemp == "5" | strTemp == "6" | strTemp == "6" | strTemp == "7" | strTemp == "8" | strTemp == "9")
                                        {
                                            dGV1[9, irow - 1].Value = strTemp;
                                        }
                                        else
                                        {
                                            dGV1[9, irow - 1].Value = "1";
                                        }
                                        if (string.IsNullOrEmpty(strTemp.ToString()))
                                        {
                                            dGV1[9, irow - 1].Value = "1";
                                        }
                                        strTemp = "";
                                        break;
                                }
                            }
                            else
                            {
                                strTemp = strTemp + Strings.Mid(strBuffer, j + 1, 1);
                            }
                        }
                    }
                }
            }
            cReader.Close();
            //------------------
            cmdStoryColorDisp.Visible = true;
            // Recolours the freshly read rows and rebuilds FirstDay, weekNumber and the weekday
            // cells. As in Export, the hidden button is shown only for the call.
            cmdStoryColorDisp.PerformClick();
            cmdStoryColorDisp.Visible = false;
            txbStoryYearMonthDayEventflg = true;

            cmdStoryRead.BackColor = System.Drawing.Color.Red;
            cmdStoryRead.Refresh();
            TimeInter1s = true;
            Intercept = "cmdStoryRead";
            tmrClock.Interval = 500;
        }

        /// <summary>
        /// Overwrites Story.txt from all 150 rows in Shift_JIS, one 19-field line per row, then
        /// clears StoryP_Changed. Rows without a keyword are written too, so the file always has
        /// 150 lines and each line returns to the same row on Read. A colour pass runs before the
        /// write to empty bad numbers, and another runs after it to repaint.
        /// </summary>
        private void cmdStoryWrite_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            txbStoryYearMonthDayEventflg = false;
            cmdStoryColorDisp.Visible = true;
            cmdStoryColorDisp.PerformClick();
            cmdStoryColorDisp.Visible = false;
            string FilePath = lblStartupPath.Text + "/Story.txt";
            //検査；曜日セルは字にもよるが見た目より長いので、
            //変更した可能性があるｾﾙ群を検査し要素アウトすれば
            //余分な空白が削除できる
            for (int i = 1; i <= 150; i++)
            {
                // k is one-based over grid columns 9..16, the numeric ones. A cell holding any
                // character other than a digit or a leading '-' before digits is emptied.
                for (int k = 10; k <= 17; k++)
                {
                    if ("" + dGV1[k - 1, i - 1].Value != "")
                    {
                        // Strings.Len of a string value is its character count. The "" + Value
                        // test above keeps null cells out of this loop.
                        for (int j1 = 0; j1 <= Strings.Len(dGV1[k - 1, i - 1].Value) - 1; j1++)
                        {
                            if (char.IsDigit(dGV1[k - 1, i - 1].Value.ToString(), j1) | (Strings.Mid(dGV1[k - 1, i - 1].Value.ToString(), j1 + 1, 1) == "-" & j1 == 0 & Strings.Len(dGV1[k - 1, i - 1].Value) > 1))
                            {
                            }
                            else
                            {
                                dGV1[k - 1, i - 1].Value = "";
                                j1 = Strings.Len(dGV1[k - 1, i - 1].Value.ToString()) - 1;
                            }
                        }
                    }
                }
            }
            //------------------
            using (var sw = new StreamWriter(FilePath, false, Encoding.GetEncoding("shift_jis")))
            {
                for (int i = 1; i <= 150; i++)
                {
                    // An empty per-week becomes "1" in the grid as well as in the file, the same
                    // default Read would apply.
                    if (string.IsNullOrEmpty(Convert.ToString(dGV1[9, i - 1].Value)))
                    {
                        dGV1[9, i - 1].Value = "1";
                    }
                    // 19 fields: keyword, counts, year, month, day, hour, minute, ch1 flag, BD
                    // flag, ch1, T##, ch2, ch3, initial, ch2 flag, ch3 flag, HD flag, per-week. A
                    // comma inside the keyword is saved as a full-width comma, so the later fields
                    // stay in place when the file is read back.
                    if (Convert.ToString(dGV1[8, i - 1].Value).Contains(","))
                        dGV1[8, i - 1].Value = Convert.ToString(dGV1[8, i - 1].Value).Replace(",", "，");
                    sw.WriteLine(dGV1[8, i - 1].Value + "," + dGV1[10, i - 1].Value + "," + dGV1[11, i - 1].Value + "," + dGV1[12, i - 1].Value + "," + dGV1[13, i - 1].Value + "," + dGV1[14, i - 1].Value + "," + dGV1[15, i - 1].Value + "," + dGV1[16, i - 1].Value + "," + dGV1[1, i - 1].Value + "," + dGV1[18, i - 1].Value + "," + dGV1[0, i - 1].Value + "," + dGV1[6, i - 1].Value + "," + dGV1[2, i - 1].Value + "," + dGV1[4, i - 1].Value + "," + dGV1[7, i - 1].Value + "," + dGV1[3, i - 1].Value + "," + dGV1[5, i - 1].Value + "," + dGV1[19, i - 1].Value + "," + dGV1[9, i - 1].Value);
                }
            }
            //------------------
            StoryP_Changed = false;
            StoryDataUpdateTime = File.GetLastWriteTime(lblStartupPath.Text + "/Story.txt");

            cmdStoryColorDisp.Visible = true;
            cmdStoryColorDisp.PerformClick();
            cmdStoryColorDisp.Visible = false;
            txbStoryYearMonthDayEventflg = true;

            // The button stays blue until the next tick restores tomato.
            cmdStoryWrite.BackColor = System.Drawing.Color.Blue;
            cmdStoryWrite.Refresh();
            TimeInter1s = true;
            Intercept = "cmdStoryWrite";
            tmrClock.Interval = 500;
        }

        // カレントセルが変わったときに呼ばれます。
        private void dGV1_CurrentCellChanged(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // A pending edit, such as a typed value or a check-box click, is committed here, so
            // code that reads Value, like Write and the sorts, sees it.
            if (dgv.IsCurrentCellDirty)
            {
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            StoryP_Changed = true;
        }

        //**********************
        //Quit
        //**********************
        private void cmdClose_Click(object sender, EventArgs e)
        {
            cmdClose.BackColor = System.Drawing.Color.Crimson;
            cmdClose.Refresh();
            bool okClose = false;

            if (StoryP_Changed == true)
            {
                // Yes saves and closes, No closes without saving, and Cancel keeps the form open.
                // Button2 makes No the default, so pressing Enter discards the changes.
                DialogResult ret = MessageBox.Show(
                    "「話No.計算用デ-タ」が変更されています。閉じるする前に保存ファイル(Story.txt)に上書きしますか？",
                    "質問",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button2);

                // “はい”が選ばれたら
                if (ret == DialogResult.Yes)
                {
                    // PerformClick runs the Write handler to completion, so the file is saved
                    // before Close.
                    cmdStoryWrite.PerformClick();
                    okClose = true;
                    // “いいえ”が選ばれたら
                }
                else if (ret == DialogResult.No)
                {
                    okClose = true;
                    // “キャンセル”が選ばれたら
                }
                else if (ret == DialogResult.Cancel)
                {
                    okClose = false;
                }
            }
            else { okClose = true; }
            //--------------------------------------------------------------------
            if (okClose == true)
            {
                // The timer is stopped, detached and disposed before Close, so no tick runs once
                // the form is closing.
                tmrClock.Enabled = false;
                tmrClock.Tick -= new EventHandler(tmrClock_Tick);
                tmrClock.Dispose();
                Close();
            }
            // Reached on every path. If the form stays open, the next tick restores violet; if it
            // closed, the handler is already detached and nothing runs.
            TimeInter1s = true;
            Intercept = "cmdClose";
            tmrClock.Interval = 500;
        }

        //**********************
        //Make Initial
        //**********************
        private void cmdMakeInitial_Click(object sender, EventArgs e)
        {
            //先にやる
            cmdMakeInitial.BackColor = System.Drawing.Color.Crimson;
            cmdMakeInitial.Refresh();

            //***** 
            int irow = 0;
            // Finds the last row with a keyword by scanning upward. Setting i = 1 makes the
            // decrement end the loop right after the match. With no keyword anywhere, irow stays 0
            // and nothing is filled.
            for (int i = 150; i >= 1; i--)
            {
                if ((string)dGV1[8, i - 1].Value != "" & (string)dGV1[8, i - 1].Value != null)
                {
                    irow = i;
                    i = 1;
                }
            }
            for (int i = 1; i <= irow; i++)
            {
                if ((string)dGV1[8, i - 1].Value != "" & (string)dGV1[8, i - 1].Value != null)
                {
                    if ((string)dGV1[7, i - 1].Value == "" | (string)dGV1[7, i - 1].Value == null)
                    {
                        // Fills only empty initials, using the keyword's first character; for
                        // example, keyword "ニュース" gives "ニ". Initials that are already set are
                        // kept. The name sort orders rows by this column.
                        dGV1[7, i - 1].Value = dGV1[8, i - 1].Value.ToString().Substring(0, 1);
                    }
                }
            }
            //***** 
            StoryP_Changed = true;
            TimeInter1s = true;
            Intercept = "cmdMakeInitial";
            tmrClock.Interval = 500;
        }

        /// <summary>
        /// Orders keyword rows by first-air date and time in four steps. First it recolours to
        /// refresh weekNumber, then moves empty rows behind the keyword rows, then finds the last
        /// keyword row again. Finally an exchange sort swaps rows i &lt; j when row i airs later.
        /// Rows with weekNumber 99 are never compared, so they keep their slots and the dated rows
        /// are ordered among the rest.
        /// </summary>
        private void cmdSortByFirstDay_Click(object sender, EventArgs e)
        {
            cmdSortByFirstDay.BackColor = System.Drawing.Color.Crimson;
            cmdSortByFirstDay.Refresh();
            cmdSortByWeekday.BackColor = System.Drawing.Color.Yellow;
            cmdSortByWeekday.Refresh();
            cmdSortByName.BackColor = System.Drawing.Color.Yellow;
            cmdSortByName.Refresh();
            //initialize-------
            int irow = 0;
            int tmp = 0;
            StoryStringTmp = new string[17];
            StoryBoolTmp = new bool[20];

            //初期化
            cmdStoryColorDisp.Visible = true;
            cmdStoryColorDisp.PerformClick();
            cmdStoryColorDisp.Visible = false;
            txbStoryYearMonthDayEventflg = true;

            // Finds the last keyword row, as the 頭 handler does. irow is 0 when there is none, and
            // the loops below then do not run.
            for (int i = 150; i >= 1; i--)
            {
                if ((string)dGV1[8, i - 1].Value == "" | (string)dGV1[8, i - 1].Value == null)
                {
                }
                else
                {
                    irow = i;
                    i = 1;
                }
            }

            // Moves empty rows behind. While row i has no keyword, it is swapped with each later
            // row in turn, so it takes the first keyword row after it and the keyword rows keep
            // their order. For example, blank, A, blank, B becomes A, B, blank, blank.
            for (int i = 1; i <= irow - 1; i++)
            {
                for (int j = i + 1; j <= irow; j++)
                {
                    if ((string)dGV1[8, i - 1].Value == "" | (string)dGV1[8, i - 1].Value == null)
                    {
                        // A row swap moves 19 cells: 14 text cells through the string buffer and
                        // the five flags through bool.Parse. The weekday cell (index 17) and the
                        // row colours stay put; the colour pass at the end rebuilds them.
                        for (int k = 1; k <= 20; k++)
                        {
                            if (k == 1 | k == 3 | k == 5 | k == 7 | k == 8 | k == 9 | k == 10 | k == 11 | k == 12 | k == 13 | k == 14 | k == 15 | k == 16 | k == 17)
                            {
                                StoryStringTmp[k - 1] = (string)dGV1[k - 1, i - 1].Value;
                                dGV1[k - 1, i - 1].Value = dGV1[k - 1, j - 1].Value;
                                dGV1[k - 1, j - 1].Value = StoryStringTmp[k - 1];
                            }
                            if (k == 2 | k == 4 | k == 6 | k == 19 | k == 20)
                            {
                                // The bool read from row i is written to row j as a bool, while
                                // row j's value moves to row i unchanged, string or bool. After a
                                // sort, flag cells can therefore hold either type.
                                StoryBoolTmp[k - 1] = bool.Parse(dGV1[k - 1, i - 1].Value.ToString());
                                dGV1[k - 1, i - 1].Value = dGV1[k - 1, j - 1].Value;
                                dGV1[k - 1, j - 1].Value = StoryBoolTmp[k - 1];
                            }
                        }
                        // weekNumber moves with its row, so later weekNumber tests still describe
                        // that row's data. FirstDay is not swapped; the final colour pass rebuilds
                        // it.
                        tmp = weekNumber[i];
                        weekNumber[i] = weekNumber[j];
                        weekNumber[j] = tmp;
                    }
                }
            }
            //***** 
            for (int i = 150; i >= 1; i--)
            {
                if ((string)dGV1[8, i - 1].Value == "" | (string)dGV1[8, i - 1].Value == null)
                {
                }
                else
                {
                    irow = i;
                    i = 1;
                }
            }

            //日程順+++
            txbStoryYearMonthDayEventflg = false;
            for (int i = 1; i <= irow - 1; i++)
            {
                for (int j = i + 1; j <= irow; j++)
                {
                    // Pairs with a null cell among the keyword and date fields are skipped. Empty
                    // strings pass this test, and rows whose date failed are excluded by the
                    // weekNumber test that follows.
                    if ((string)dGV1[8, i - 1].Value == null |
                        (string)dGV1[12, i - 1].Value == null |
                        (string)dGV1[13, i - 1].Value == null |
                        (string)dGV1[14, i - 1].Value == null |
                        (string)dGV1[15, i - 1].Value == null |
                        (string)dGV1[16, i - 1].Value == null |
                        (string)dGV1[12, j - 1].Value == null |
                        (string)dGV1[13, j - 1].Value == null |
                        (string)dGV1[14, j - 1].Value == null |
                        (string)dGV1[15, j - 1].Value == null |
                        (string)dGV1[16, j - 1].Value == null)
                    {
                    }
                    else
                    {
                        // Both rows passed the date check in the colour pass, and weekNumber has
                        // moved with its row since, so the int.Parse calls and DateTime values
                        // below are valid.
                        if (weekNumber[i] != 99 & weekNumber[j] != 99)
                        {
                            // Swaps when row i's year, month, day, hour and minute come after row
                            // j's, e.g. 21:00 after 20:30 on the same day. & binds tighter than |,
                            // so the alternative condition is keyword i set and keyword j empty.
                            if (new DateTime(int.Parse(dGV1[12, i - 1].Value.ToString()),
                                int.Parse(dGV1[13, i - 1].Value.ToString()),
                                int.Parse((string)dGV1[14, i - 1].Value), int.Parse((string)dGV1[15, i - 1].Value),
                                int.Parse((string)dGV1[16, i - 1].Value), 0) >
                            new DateTime(int.Parse((string)dGV1[12, j - 1].Value), int.Parse((string)dGV1[13, j - 1].Value),
                            int.Parse((string)dGV1[14, j - 1].Value), int.Parse((string)dGV1[15, j - 1].Value),
                            int.Parse((string)dGV1[16, j - 1].Value), 0) |
                            (string)dGV1[8, i - 1].Value != "" &
                            (string)dGV1[8, j - 1].Value == "")
                            {
                                for (int k = 1; k <= 20; k++)
                                {
                                    if (k == 1 | k == 3 | k == 5 | k == 7 | k == 8 | k == 9 | k == 10 | k == 11 | k == 12 | k == 13 | k == 14 | k == 15 | k == 16 | k == 17)
                                    {
                                        StoryStringTmp[k - 1] = (string)dGV1[k - 1, i - 1].Value;
                                        dGV1[k - 1, i - 1].Value = dGV1[k - 1, j - 1].Value;
                                        dGV1[k - 1, j - 1].Value = StoryStringTmp[k - 1];
                                    }
                                    if (k == 2 | k == 4 | k == 6 | k == 19 | k == 20)
                                    {
                                        StoryBoolTmp[k - 1] = bool.Parse(dGV1[k - 1, i - 1].Value.ToString());
                                        dGV1[k - 1, i - 1].Value = dGV1[k - 1, j - 1].Value;
                                        dGV1[k - 1, j - 1].Value = StoryBoolTmp[k - 1];
                                    }
                                }
                                tmp = weekNumber[i];
                                weekNumber[i] = weekNumber[j];
                                weekNumber[j] = tmp;
                            }
                        }
                    }
                }
            }

            // The colour pass rebuilds FirstDay, the weekday cells and the row colours for the new
            // order.
            cmdStoryColorDisp.Visible = true;
            cmdStoryColorDisp.PerformClick();
            cmdStoryColorDisp.Visible = false;
            txbStoryYearMonthDayEventflg = true;

            //***** 
            StoryP_Changed = true;
            TimeInter1s = true;
            Intercept = "cmdSortByFirstDay";
            tmrClock.Interval = 500;
        }

        /// <summary>
        /// Orders keyword rows by the first character of the initial column, compared in the
        /// current culture, after moving empty rows behind as the other sorts do. Among rows with
        /// both an initial and a keyword, dated rows come first in initial order and rows with
        /// weekNumber 99 follow. Rows without an initial are never compared and keep their slots.
        /// Running 頭 first gives every keyword row an initial.
        /// </summary>
        private void cmdSortByName_Click(object sender, EventArgs e)
        {
            cmdSortByFirstDay.BackColor = System.Drawing.Color.Yellow;
            cmdSortByFirstDay.Refresh();
            cmdSortByName.BackColor = System.Drawing.Color.Crimson;
            cmdSortByName.Refresh();
            cmdSortByWeekday.BackColor = System.Drawing.Color.Yellow;
            cmdSortByWeekday.Refresh();
            //initialize-------
            int irow = 0;
            int tmp = 0;
            StoryStringTmp = new string[17];
            StoryBoolTmp = new bool[20];

            cmdStoryColorDisp.Visible = true;
            cmdStoryColorDisp.PerformClick();
            cmdStoryColorDisp.Visible = false;
            txbStoryYearMonthDayEventflg = true;

            for (int i = 150; i >= 1; i--)
            {
                if ((string)dGV1[8, i - 1].Value == "" | (string)dGV1[8, i - 1].Value == null)
                {
                }
                else
                {
                    irow = i;
                    i = 1;
                }
            }
            //空になっているRowを後方にもっていく-------
            for (int i = 1; i <= irow - 1; i++)
            {
                for (int j = i + 1; j <= irow; j++)
                {
                    if ((string)dGV1[8, i - 1].Value == "" | (string)dGV1[8, i - 1].Value == null)
                    {
                        for (int k = 1; k <= 20; k++)
                        {
                            if (k == 1 | k == 3 | k == 5 | k == 7 | k == 8 | k == 9 | k == 10 | k == 11 | k == 12 | k == 13 | k == 14 | k == 15 | k == 16 | k == 17)
                            {
                                StoryStringTmp[k - 1] = (string)dGV1[k - 1, i - 1].Value;
                                dGV1[k - 1, i - 1].Value = dGV1[k - 1, j - 1].Value;
                                dGV1[k - 1, j - 1].Value = StoryStringTmp[k - 1];
                            }
                            if (k == 2 | k == 4 | k == 6 | k == 19 | k == 20)
                            {
                                StoryBoolTmp[k - 1] = bool.Parse(dGV1[k - 1, i - 1].Value.ToString());
                                dGV1[k - 1, i - 1].Value = dGV1[k - 1, j - 1].Value;
                                dGV1[k - 1, j - 1].Value = StoryBoolTmp[k - 1];
                            }
                        }
                        tmp = weekNumber[i];
                        weekNumber[i] = weekNumber[j];
                        weekNumber[j] = tmp;
                    }
                }
            }
            //***** 
            txbStoryYearMonthDayEventflg = false;
            for (int i = 150; i >= 1; i--)
            {
                if ((string)dGV1[8, i - 1].Value == "")
                {
                }
                else
                {
                    irow = i;
                    i = 1;
                }
            }
            // The scan above tests only for "". irow is then reduced by one, so i runs up to the
            // next-to-last keyword row and j up to the last, the same pairs the other sorts
            // compare. When the last keyword row is row 1, nothing is sorted.
            irow = irow - 1;
            //***** 
            if (irow >= 1)
            {
                for (int i = 1; i <= irow; i++)
                {
                    for (int j = i + 1; j <= irow + 1; j++)
                    {
                        // A pair is skipped when either row lacks an initial or a keyword.
                        if ((string)dGV1[7, i - 1].Value == "" | (string)dGV1[7, i - 1].Value == null | (string)dGV1[7, j - 1].Value == "" | (string)dGV1[7, j - 1].Value == null | (string)dGV1[8, i - 1].Value == "" | (string)dGV1[8, i - 1].Value == null | (string)dGV1[8, j - 1].Value == "" | (string)dGV1[8, j - 1].Value == null)
                        {
                        }
                        else
                        {
                            if (weekNumber[i] != 99 & weekNumber[j] != 99)
                            {
                                // Culture-aware comparison of the first characters: "カ" compares
                                // greater than "ア", so the row with ア moves up. The part after |
                                // applies when row i has a keyword and row j has none.
                                if (string.Compare(dGV1[7, i - 1].Value.ToString().Substring(0, 1), dGV1[7, j - 1].Value.ToString().Substring(0, 1), System.StringComparison.CurrentCulture) > 0 | dGV1[8, i - 1].Value.ToString() != "" & dGV1[8, j - 1].Value.ToString() == "")
                                {
                                    for (int k = 1; k <= 20; k++)
                                    {
                                        if (k == 1 | k == 3 | k == 5 | k == 7 | k == 8 | k == 9 | k == 10 | k == 11 | k == 12 | k == 13 | k == 14 | k == 15 | k == 16 | k == 17)
                                        {
                                            StoryStringTmp[k - 1] = (string)dGV1[k - 1, i - 1].Value;
                                            dGV1[k - 1, i - 1].Value = dGV1[k - 1, j - 1].Value;
                                            dGV1[k - 1, j - 1].Value = StoryStringTmp[k - 1];
                                        }
                                        if (k == 2 | k == 4 | k == 6 | k == 19 | k == 20)
                                        {
                                            StoryBoolTmp[k - 1] = bool.Parse(dGV1[k - 1, i - 1].Value.ToString());
                                            dGV1[k - 1, i - 1].Value = dGV1[k - 1, j - 1].Value;
                                            dGV1[k - 1, j - 1].Value = StoryBoolTmp[k - 1];
                                        }
                                    }
                                    tmp = weekNumber[i];
                                    weekNumber[i] = weekNumber[j];
                                    weekNumber[j] = tmp;
                                }
                            }
                            // An undated row ahead of a dated one is swapped behind it, whatever
                            // the initials. A pair swapped just above was both dated, so this test
                            // cannot swap it back.
                            if (weekNumber[i] == 99 & weekNumber[j] != 99)
                            {
                                for (int k = 1; k <= 20; k++)
                                {
                                    if (k == 1 | k == 3 | k == 5 | k == 7 | k == 8 | k == 9 | k == 10 | k == 11 | k == 12 | k == 13 | k == 14 | k == 15 | k == 16 | k == 17)
                                    {
                                        StoryStringTmp[k - 1] = (string)dGV1[k - 1, i - 1].Value;
                                        dGV1[k - 1, i - 1].Value = dGV1[k - 1, j - 1].Value;
                                        dGV1[k - 1, j - 1].Value = StoryStringTmp[k - 1];
                                    }
                                    if (k == 2 | k == 4 | k == 6 | k == 19 | k == 20)
                                    {
                                        StoryBoolTmp[k - 1] = bool.Parse(dGV1[k - 1, i - 1].Value.ToString());
                                        dGV1[k - 1, i - 1].Value = dGV1[k - 1, j - 1].Value;
                                        dGV1[k - 1, j - 1].Value = StoryBoolTmp[k - 1];
                                    }
                                }
                                tmp = weekNumber[i];
                                weekNumber[i] = weekNumber[j];
                                weekNumber[j] = tmp;
                            }
                        }
                    }
                }

            }
            // The grid is recoloured after the rows have moved.
            cmdStoryColorDisp.Visible = true;
            cmdStoryColorDisp.PerformClick();
            cmdStoryColorDisp.Visible = false;
            txbStoryYearMonthDayEventflg = true;
            StoryP_Changed = true;
            TimeInter1s = true;
            Intercept = "cmdSortByName";
            tmrClock.Interval = 500;
        }

        /// <summary>
        /// Orders keyword rows by weekday, Sunday first, then by time of day within each weekday.
        /// The first exchange pass compares weekNumber only among rows whose year-to-minute cells
        /// are all filled, so filled rows whose date failed (99) go last. The second pass swaps
        /// only same-weekday pairs, by hour and minute.
        /// </summary>
        private void cmdSortByWeekday_Click(object sender, EventArgs e)
        {
            cmdSortByFirstDay.BackColor = System.Drawing.Color.Yellow;
            cmdSortByFirstDay.Refresh();
            cmdSortByName.BackColor = System.Drawing.Color.Yellow;
            cmdSortByName.Refresh();
            cmdSortByWeekday.BackColor = System.Drawing.Color.Crimson;
            cmdSortByWeekday.Refresh();
            //initialize-------
            int irow = 0;
            int tmp = 0;
            StoryStringTmp = new string[17];
            StoryBoolTmp = new bool[20];
            cmdStoryColorDisp.Visible = true;
            cmdStoryColorDisp.PerformClick();
            cmdStoryColorDisp.Visible = false;
            txbStoryYearMonthDayEventflg = true;

            for (int i = 150; i >= 1; i--)
            {
                if ((string)dGV1[8, i - 1].Value == "" | (string)dGV1[8, i - 1].Value == null)
                {
                }
                else
                {
                    irow = i;
                    i = 1;
                }
            }
            //***** 空になっているRowを後方にもっていく
            for (int i = 1; i <= irow - 1; i++)
            {
                for (int j = i + 1; j <= irow; j++)
                {
                    if ((string)dGV1[8, i - 1].Value == "" | (string)dGV1[8, i - 1].Value == null)
                    {
                        for (int k = 1; k <= 20; k++)
                        {
                            if (k == 1 | k == 3 | k == 5 | k == 7 | k == 8 | k == 9 | k == 10 | k == 11 | k == 12 | k == 13 | k == 14 | k == 15 | k == 16 | k == 17)
                            {
                                StoryStringTmp[k - 1] = (string)dGV1[k - 1, i - 1].Value;
                                dGV1[k - 1, i - 1].Value = dGV1[k - 1, j - 1].Value;
                                dGV1[k - 1, j - 1].Value = StoryStringTmp[k - 1];
                            }
                            if (k == 2 | k == 4 | k == 6 | k == 19 | k == 20)
                            {
                                StoryBoolTmp[k - 1] = bool.Parse(dGV1[k - 1, i - 1].Value.ToString());
                                dGV1[k - 1, i - 1].Value = dGV1[k - 1, j - 1].Value;
                                dGV1[k - 1, j - 1].Value = StoryBoolTmp[k - 1];
                            }
                        }
                        tmp = weekNumber[i];
                        weekNumber[i] = weekNumber[j];
                        weekNumber[j] = tmp;
                    }
                }
            }
            //***** 
            for (int i = 150; i >= 1; i--)
            {
                if ((string)dGV1[8, i - 1].Value == "" | (string)dGV1[8, i - 1].Value == null)
                {
                }
                else
                {
                    irow = i;
                    i = 1;
                }
            }

            //***** 
            txbStoryYearMonthDayEventflg = false;
            // Row i is tested once, before the j loop. A swap brings in row j's content, which
            // passed the same test, so the test still holds for the new row i.
            for (int i = 1; i <= irow - 1; i++)
            {
                if ((string)dGV1[12, i - 1].Value != "" & (string)dGV1[12, i - 1].Value != null &
                    (string)dGV1[13, i - 1].Value != "" & (string)dGV1[13, i - 1].Value != null &
                    (string)dGV1[14, i - 1].Value != "" & (string)dGV1[14, i - 1].Value != null &
                    (string)dGV1[15, i - 1].Value != "" & (string)dGV1[15, i - 1].Value != null &
                    (string)dGV1[16, i - 1].Value != "" & (string)dGV1[16, i - 1].Value != null)
                {
                    for (int j = i + 1; j <= irow; j++)
                    {
                        if ((string)dGV1[12, j - 1].Value != "" & (string)dGV1[12, j - 1].Value != null &
                            (string)dGV1[13, j - 1].Value != "" & (string)dGV1[13, j - 1].Value != null &
                            (string)dGV1[14, j - 1].Value != "" & (string)dGV1[14, j - 1].Value != null &
                            (string)dGV1[15, j - 1].Value != "" & (string)dGV1[15, j - 1].Value != null &
                            (string)dGV1[16, j - 1].Value != "" & (string)dGV1[16, j - 1].Value != null)
                        {
                            // 99 is larger than every weekday, so a row with full but invalid date
                            // fields, such as 31 April, lands below Saturday.
                            if (weekNumber[i] > weekNumber[j])
                            {
                                for (int k = 1; k <= 20; k++)
                                {
                                    if (k == 1 | k == 3 | k == 5 | k == 7 | k == 8 | k == 9 | k == 10 | k == 11 | k == 12 | k == 13 | k == 14 | k == 15 | k == 16 | k == 17)
                                    {
                                        StoryStringTmp[k - 1] = (string)dGV1[k - 1, i - 1].Value;
                                        dGV1[k - 1, i - 1].Value = dGV1[k - 1, j - 1].Value;
                                        dGV1[k - 1, j - 1].Value = StoryStringTmp[k - 1];
                                    }
                                    if (k == 2 | k == 4 | k == 6 | k == 19 | k == 20)
                                    {
                                        StoryBoolTmp[k - 1] = bool.Parse(dGV1[k - 1, i - 1].Value.ToString());
                                        dGV1[k - 1, i - 1].Value = dGV1[k - 1, j - 1].Value;
                                        dGV1[k - 1, j - 1].Value = StoryBoolTmp[k - 1];
                                    }
                                }
                                tmp = weekNumber[i];
                                weekNumber[i] = weekNumber[j];
                                weekNumber[j] = tmp;
                            }
                        }
                    }
                }
            }
            //***********************
            //***** 
            StoryStringTmp = new string[17];
            StoryBoolTmp = new bool[20];
            // Second pass over dated rows. Only pairs on the same weekday can swap, so the weekday
            // grouping from the first pass survives while each group is put in start-time order.
            for (int i = 1; i <= irow - 1; i++)
            {
                if (weekNumber[i] != 99)
                {
                    for (int j = i + 1; j <= irow; j++)
                    {
                        if (weekNumber[j] != 99)
                        {
                            if (dGV1[12, i - 1].Value.ToString() != "" & dGV1[12, i - 1].Value.ToString() != null &
                                dGV1[13, i - 1].Value.ToString() != "" & dGV1[13, i - 1].Value.ToString() != null &
                                dGV1[14, i - 1].Value.ToString() != "" & dGV1[14, i - 1].Value.ToString() != null &
                                dGV1[15, i - 1].Value.ToString() != "" & dGV1[15, i - 1].Value.ToString() != null &
                                dGV1[16, i - 1].Value.ToString() != "" & dGV1[16, i - 1].Value.ToString() != null &
                                dGV1[12, j - 1].Value.ToString() != "" & dGV1[12, j - 1].Value.ToString() != null &
                                dGV1[13, j - 1].Value.ToString() != "" & dGV1[13, j - 1].Value.ToString() != null &
                                dGV1[14, j - 1].Value.ToString() != "" & dGV1[14, j - 1].Value.ToString() != null &
                                dGV1[15, j - 1].Value.ToString() != "" & dGV1[15, j - 1].Value.ToString() != null &
                                dGV1[16, j - 1].Value.ToString() != "" & dGV1[16, j - 1].Value.ToString() != null)
                            {
                                // The date part is the same fixed day on both sides, so only hour
                                // and minute decide. For example, two Monday rows at 21:00 and
                                // 19:30 swap so that 19:30 comes first.
                                if (weekNumber[i] == weekNumber[j] & new DateTime(2000, 1, 1, int.Parse(dGV1[15, i - 1].Value.ToString()), int.Parse(dGV1[16, i - 1].Value.ToString()), 0) > new DateTime(2000, 1, 1, int.Parse(dGV1[15, j - 1].Value.ToString()), int.Parse(dGV1[16, j - 1].Value.ToString()), 0))
                                {
                                    for (int k = 1; k <= 20; k++)
                                    {
                                        if (k == 1 | k == 3 | k == 5 | k == 7 | k == 8 | k == 9 | k == 10 | k == 11 | k == 12 | k == 13 | k == 14 | k == 15 | k == 16 | k == 17)
                                        {
                                            StoryStringTmp[k - 1] = (string)dGV1[k - 1, i - 1].Value;
                                            dGV1[k - 1, i - 1].Value = dGV1[k - 1, j - 1].Value;
                                            dGV1[k - 1, j - 1].Value = StoryStringTmp[k - 1];
                                        }
                                        if (k == 2 | k == 4 | k == 6 | k == 19 | k == 20)
                                        {
                                            StoryBoolTmp[k - 1] = bool.Parse(dGV1[k - 1, i - 1].Value.ToString());
                                            dGV1[k - 1, i - 1].Value = dGV1[k - 1, j - 1].Value;
                                            dGV1[k - 1, j - 1].Value = StoryBoolTmp[k - 1];
                                        }
                                    }
                                    tmp = weekNumber[i];
                                    weekNumber[i] = weekNumber[j];
                                    weekNumber[j] = tmp;
                                }
                            }
                        }
                    }
                }
            }

            //***** 
            cmdStoryColorDisp.Visible = true;
            cmdStoryColorDisp.PerformClick();
            cmdStoryColorDisp.Visible = false;
            txbStoryYearMonthDayEventflg = true;
            StoryP_Changed = true;
            TimeInter1s = true;
            Intercept = "cmdSortByWeekday";
            tmrClock.Interval = 500;
        }

        /// <summary>
        /// Keeps the grid and the three footer labels tied to the window's bottom edge. At the
        /// maximum height of 993, the grid is 870 tall (the size Load sets) and the labels land at
        /// y 923, 922 and 937, their designer positions. MinimumSize keeps the height at 200 or
        /// more.
        /// </summary>
        private void FormStoryResized(object sender, EventArgs e)
        {
            dGV1.Height = Size.Height - 123;

            label50.Top = Size.Height - 70;
            Label9.Top = Size.Height - 71;
            lblStartupPath.Top = Size.Height - 56;
        }
        /// <summary>
        /// The shared check-and-colour pass, raised through its hidden button by Export, Read,
        /// Write and the three sorts. For every row it empties malformed numbers in columns 9..16
        /// and checks the date as Load does. It then sets FirstDay, weekNumber, the weekday cell
        /// and the row colour, or sets 99, an empty weekday and a white row.
        /// </summary>
        private void cmdStoryColorDisp_Click(object sender, EventArgs e)
        {
            txbStoryYearMonthDayEventflg = false;
            for (int i = 1; i <= 150; i++)
            {
                for (int j = 10; j <= 17; j++)
                {
                    // The (string) cast makes a null cell fail the != null test, so null and empty
                    // cells are not scanned.
                    if ((string)dGV1[j - 1, i - 1].Value != "" & (string)dGV1[j - 1, i - 1].Value != null)
                    {
                        // Strings.Len of the cell's object value measures its text. A non-digit
                        // other than a leading '-' before digits empties the cell and ends the scan.
                        for (int k = 0; k <= Strings.Len(dGV1[j - 1, i - 1].Value) - 1; k++)
                        {
                            if (char.IsDigit(dGV1[j - 1, i - 1].Value.ToString(), k) | (Strings.Mid(dGV1[j - 1, i - 1].Value.ToString(), k + 1, 1) == "-" & k == 0 & Strings.Len(dGV1[j - 1, i - 1].Value) > 1))
                            {
                            }
                            else
                            {
                                dGV1[j - 1, i - 1].Value = "";
                                k = Strings.Len(dGV1[j - 1, i - 1].Value.ToString()) - 1;
                            }
                        }
                    }
                }

                DayOK = 0;
                if ((string)dGV1[8, i - 1].Value != "" & (string)dGV1[8, i - 1].Value != null &
                    (string)dGV1[12, i - 1].Value != "" & (string)dGV1[12, i - 1].Value != null &
                    (string)dGV1[13, i - 1].Value != "" & (string)dGV1[13, i - 1].Value != null &
                    (string)dGV1[14, i - 1].Value != "" & (string)dGV1[14, i - 1].Value != null &
                    (string)dGV1[15, i - 1].Value != "" & (string)dGV1[15, i - 1].Value != null &
                    (string)dGV1[16, i - 1].Value != "" & (string)dGV1[16, i - 1].Value != null)
                {
                    if (int.Parse(dGV1[12, i - 1].Value.ToString()) >= 1 &
                        int.Parse(dGV1[12, i - 1].Value.ToString()) <= 9999 &
                        int.Parse(dGV1[13, i - 1].Value.ToString()) >= 1 &
                        int.Parse(dGV1[13, i - 1].Value.ToString()) <= 12 &
                        int.Parse(dGV1[15, i - 1].Value.ToString()) >= 0 &
                        int.Parse(dGV1[15, i - 1].Value.ToString()) <= 23 &
                        int.Parse(dGV1[16, i - 1].Value.ToString()) >= 0 &
                        int.Parse(dGV1[16, i - 1].Value.ToString()) <= 59)
                    {
                        if (new DateTime(int.Parse(dGV1[12, i - 1].Value.ToString()), int.Parse(dGV1[13, i - 1].Value.ToString()), 28, 0, 0, 0).Month !=
                            new DateTime(int.Parse(dGV1[12, i - 1].Value.ToString()), int.Parse(dGV1[13, i - 1].Value.ToString()), 28, 0, 0, 0).AddDays(1.0d).Month)
                        {
                            if (int.Parse(dGV1[14, i - 1].Value.ToString()) >= 1 &
                                int.Parse(dGV1[14, i - 1].Value.ToString()) <= 28)
                            {
                                DayOK = 1;
                            }
                        }
                        else if (new DateTime(int.Parse(dGV1[12, i - 1].Value.ToString()), int.Parse(dGV1[13, i - 1].Value.ToString()), 29).Month !=
                            new DateTime(int.Parse(dGV1[12, i - 1].Value.ToString()), int.Parse(dGV1[13, i - 1].Value.ToString()), 29, 0, 0, 0).AddDays(1.0d).Month)
                        {
                            if (int.Parse(dGV1[14, i - 1].Value.ToString()) >= 1 &
                                int.Parse(dGV1[14, i - 1].Value.ToString()) <= 29)
                            {
                                DayOK = 1;
                            }
                        }
                        else if (new DateTime(int.Parse(dGV1[12, i - 1].Value.ToString()), int.Parse(dGV1[13, i - 1].Value.ToString()), 30, 0, 0, 0).Month !=
                            new DateTime(int.Parse(dGV1[12, i - 1].Value.ToString()), int.Parse(dGV1[13, i - 1].Value.ToString()), 30, 0, 0, 0).AddDays(1.0d).Month)
                        {
                            if (int.Parse(dGV1[14, i - 1].Value.ToString()) >= 1 &
                                int.Parse(dGV1[14, i - 1].Value.ToString()) <= 30)
                            {
                                DayOK = 1;
                            }
                        }
                        else if (new DateTime(int.Parse(dGV1[12, i - 1].Value.ToString()), int.Parse(dGV1[13, i - 1].Value.ToString()), 31, 0, 0, 0).Month !=
                            new DateTime(int.Parse(dGV1[12, i - 1].Value.ToString()), int.Parse(dGV1[13, i - 1].Value.ToString()), 31, 0, 0, 0).AddDays(1.0d).Month)
                        {
                            if (int.Parse(dGV1[14, i - 1].Value.ToString()) >= 1 &
                                int.Parse(dGV1[14, i - 1].Value.ToString()) <= 31)
                            {
                                DayOK = 1;
                            }
                        }
                    }
                }

                if (DayOK == 1)
                {
                    // FirstDay[i] is the date at midnight; hour and minute stay in the grid, where
                    // the sorts read them.
                    FirstDay[i] = new DateTime(int.Parse(dGV1[12, i - 1].Value.ToString()), int.Parse(dGV1[13, i - 1].Value.ToString()), int.Parse(dGV1[14, i - 1].Value.ToString()), 0, 0, 0);
                    weekNumber[i] = (int)FirstDay[i].DayOfWeek;
                    dGV1[17, i - 1].Value = "日月火水木金土".Substring(weekNumber[i], 1);

                    for (int j = 1; j <= 20; j++)
                    {
                        switch ((int)FirstDay[i].DayOfWeek)
                        {
                            case 0:
                                dGV1[j - 1, i - 1].Style.BackColor = System.Drawing.Color.Yellow;
                                break;
                            case 1:
                                dGV1[j - 1, i - 1].Style.BackColor = System.Drawing.Color.Plum;
                                break;
                            case 2:
                                dGV1[j - 1, i - 1].Style.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
                                break;
                            case 3:
                                dGV1[j - 1, i - 1].Style.BackColor = System.Drawing.Color.LightCyan;
                                break;
                            case 4:
                                dGV1[j - 1, i - 1].Style.BackColor = System.Drawing.Color.LightGreen;
                                break;
                            case 5:
                                dGV1[j - 1, i - 1].Style.BackColor = System.Drawing.Color.Gold;
                                break;
                            case 6:
                                dGV1[j - 1, i - 1].Style.BackColor = System.Drawing.Color.Khaki;
                                break;
                        }
                    }
                }
                else
                {
                    weekNumber[i] = 99;
                    dGV1[17, i - 1].Value = "";
                    for (int j = 1; j <= 20; j++)
                    {
                        dGV1[j - 1, i - 1].Style.BackColor = System.Drawing.Color.White;
                    }
                }
            }
            txbStoryYearMonthDayEventflg = true;
        }
        /// <summary>
        /// Makes Enter act as Tab, moving right along the row instead of down to the next row. In
        /// the bottom-right cell, Enter is left unhandled, so the grid's own handling applies.
        /// </summary>
        private void dGV1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                DataGridView DGV1 = (DataGridView)sender;
                if (DGV1.CurrentCellAddress.X == DGV1.ColumnCount - 1 &&
                    DGV1.CurrentCellAddress.Y == DGV1.RowCount - 1)
                {
                    return;
                }
                // SendKeys queues the Tab for the focused control, and Handled = true stops the
                // grid from also acting on the Enter.
                SendKeys.Send("{TAB}");
                e.Handled = true;
            }
        }
        private void dGV1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            DataGridView DGV1 = (DataGridView)sender;

            if (e.ColumnIndex == DGV1.ColumnCount - 1 &&
                e.RowIndex == DGV1.RowCount - 1)
            {
                return;
            }
            if (e.RowIndex < DGV1.RowCount - 1)
            {
                SendKeys.Send("{UP}");
            }
            SendKeys.Send("{TAB}");

        }

        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            ButtonPrint.BackColor = System.Drawing.Color.Crimson;
            ButtonPrint.Refresh();

            // Prints a screen capture of the whole form, so the printout shows only the rows
            // visible in the grid at that moment.
            this.PrintForm(this);
            TimeInter1s = true;
            Intercept = "ButtonPrint";
            tmrClock.Interval = 500;
        }

        // 印刷プレビューイメージ
        Bitmap memoryImage;

        // 指定のFormを印刷する
        public void PrintForm(Form frm)
        {
            // Formのスクリーンショットを取得、保存
            memoryImage = CaptureControl(frm);

            // PrintDocumentオブジェクトの作成
            PrintDocument pd = new PrintDocument();

            // PrintPageイベントハンドラの作成
            pd.PrintPage += new PrintPageEventHandler(this.PrintDocument1_PrintPage);

            // プリンタを選択するためのダイアログ
            PrintDialog dialog = new PrintDialog();
            // PrintPage draws memoryImage, so the capture must exist when Print runs; it is
            // disposed only after Print returns. HasMorePages stays false, so one page is printed.
            // Cancelling the dialog prints nothing.
            dialog.Document = pd;

            // プリンタを選択
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // 印刷
                pd.Print();
            }

            // Bitmapオブジェクトの破棄
            memoryImage.Dispose();
        }

        // より具体的にコントロールをスクリーンショットし、Bitmapを取得する
        public Bitmap CaptureControl(Control ctrl)
        {
            // コントロールからGraphicsオブジェクトを取得
            Graphics myGraphics = ctrl.CreateGraphics();

            // 描画領域のサイズを取得
            Bitmap memoryImage =
                new Bitmap(677 , 993, myGraphics);

            // MemoryImageのGraphicsオブジェクトの取得
            Graphics memoryGraphics = Graphics.FromImage(memoryImage);

            // コントロールのデバイスコンテキスト ハンドルを取得、FormのclientDC
            IntPtr dc1 = myGraphics.GetHdc();
            // Each HDC is held only for the BitBlt and is released before its Graphics object is
            // disposed, as GetHdc requires.
            IntPtr dc2 = memoryGraphics.GetHdc();

            // MemoryImageにコントロールのスクリーンショットを描画
            BitBlt(dc2, 0, 0, 677 , 993, dc1, 0, 0, SRCCOPY);

            // The copy covers a fixed 677 × 993 pixel area from the control's top-left, whatever
            // the control's size. SRCCOPY copies the pixels unchanged.
            myGraphics.ReleaseHdc(dc1);
            memoryGraphics.ReleaseHdc(dc2);

            memoryGraphics.Dispose();
            myGraphics.Dispose();
            //----------------------
            return memoryImage;
        }

        // 印刷イベントハンドラ
        private void PrintDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // MemoryImageを表示
            e.Graphics.DrawImage(memoryImage, 0, 0);
        }




        /// <summary>
        /// components.Dispose also disposes tmrClock, because both timers were created on that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The 20 columns carry MaxInputLength limits: 3 for the channels, T## and
        /// 休数; 1 for the initial, per-week and weekday; 4 for 話数 and year; 2 for month through
        /// minute. The header row is 4 px high, users cannot add or delete rows, and
        /// cmdStoryColorDisp starts hidden. Load later changes the row height, several widths and
        /// positions, and replaces tmrClock.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Label7 = new System.Windows.Forms.Label();
            this.dGV1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ButtonPrint = new System.Windows.Forms.Button();
            this.cmdStoryCheck = new System.Windows.Forms.Button();
            this.cmdStoryRead = new System.Windows.Forms.Button();
            this.cmdMakeInitial = new System.Windows.Forms.Button();
            this.Label33 = new System.Windows.Forms.Label();
            this.Label32 = new System.Windows.Forms.Label();
            this.cmdClose = new System.Windows.Forms.Button();
            this.Label34 = new System.Windows.Forms.Label();
            this.cmdSortByName = new System.Windows.Forms.Button();
            this.Label46 = new System.Windows.Forms.Label();
            this.Label31 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdStoryClear = new System.Windows.Forms.Button();
            this.Label45 = new System.Windows.Forms.Label();
            this.cmdStoryColorDisp = new System.Windows.Forms.Button();
            this.cmdStoryExport = new System.Windows.Forms.Button();
            this.Label44 = new System.Windows.Forms.Label();
            this.Label26 = new System.Windows.Forms.Label();
            this.StoryExportName = new System.Windows.Forms.TextBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.cmdSortByFirstDay = new System.Windows.Forms.Button();
            this.Label43 = new System.Windows.Forms.Label();
            this.Label42 = new System.Windows.Forms.Label();
            this.Label41 = new System.Windows.Forms.Label();
            this.Label40 = new System.Windows.Forms.Label();
            this.Label37 = new System.Windows.Forms.Label();
            this.cmdSortByWeekday = new System.Windows.Forms.Button();
            this.cmdStoryWrite = new System.Windows.Forms.Button();
            this.lblStoryNoDataForCalc = new System.Windows.Forms.Label();
            this.Label38 = new System.Windows.Forms.Label();
            this.Label36 = new System.Windows.Forms.Label();
            this.Label39 = new System.Windows.Forms.Label();
            this.lblStartupPath = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.tmrClock = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dGV1)).BeginInit();
            this.SuspendLayout();
            // 
            // Label7
            // 
            this.Label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label7.ForeColor = System.Drawing.Color.DarkBlue;
            this.Label7.Location = new System.Drawing.Point(402, 8);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(16, 36);
            this.Label7.TabIndex = 10084;
            this.Label7.Text = "話／週";
            // 
            // dGV1
            // 
            this.dGV1.AllowUserToAddRows = false;
            this.dGV1.AllowUserToDeleteRows = false;
            this.dGV1.AllowUserToResizeColumns = false;
            this.dGV1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGV1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dGV1.ColumnHeadersHeight = 4;
            this.dGV1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dGV1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13,
            this.Column14,
            this.Column15,
            this.Column16,
            this.Column17,
            this.Column18,
            this.Column19,
            this.Column20});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGV1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dGV1.Location = new System.Drawing.Point(1, 48);
            this.dGV1.MultiSelect = false;
            this.dGV1.Name = "dGV1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGV1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dGV1.RowHeadersVisible = false;
            this.dGV1.RowTemplate.Height = 21;
            this.dGV1.Size = new System.Drawing.Size(646, 870);
            this.dGV1.TabIndex = 10095;
            // 
            // Column1
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column1.HeaderText = "ch1";
            this.Column1.MaxInputLength = 3;
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 24;
            // 
            // Column2
            // 
            this.Column2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Column2.HeaderText = "";
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column2.Width = 16;
            // 
            // Column3
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column3.HeaderText = "ch2";
            this.Column3.MaxInputLength = 3;
            this.Column3.Name = "Column3";
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 24;
            // 
            // Column4
            // 
            this.Column4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Column4.HeaderText = "";
            this.Column4.Name = "Column4";
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column4.Width = 16;
            // 
            // Column5
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column5.HeaderText = "ch3";
            this.Column5.MaxInputLength = 3;
            this.Column5.Name = "Column5";
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 24;
            // 
            // Column6
            // 
            this.Column6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Column6.HeaderText = "";
            this.Column6.Name = "Column6";
            this.Column6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column6.Width = 16;
            // 
            // Column7
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column7.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column7.HeaderText = "T##";
            this.Column7.MaxInputLength = 3;
            this.Column7.Name = "Column7";
            this.Column7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column7.Width = 25;
            // 
            // Column8
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column8.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column8.HeaderText = "頭文字";
            this.Column8.MaxInputLength = 1;
            this.Column8.Name = "Column8";
            this.Column8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column8.Width = 14;
            // 
            // Column9
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column9.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column9.HeaderText = "keyword";
            this.Column9.Name = "Column9";
            this.Column9.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column9.Width = 240;
            // 
            // Column10
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.NullValue = null;
            this.Column10.DefaultCellStyle = dataGridViewCellStyle10;
            this.Column10.HeaderText = "話／週";
            this.Column10.MaxInputLength = 1;
            this.Column10.Name = "Column10";
            this.Column10.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column10.Width = 14;
            // 
            // Column11
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.NullValue = null;
            this.Column11.DefaultCellStyle = dataGridViewCellStyle11;
            this.Column11.HeaderText = "話数";
            this.Column11.MaxInputLength = 4;
            this.Column11.MinimumWidth = 30;
            this.Column11.Name = "Column11";
            this.Column11.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column11.Width = 30;
            // 
            // Column12
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column12.DefaultCellStyle = dataGridViewCellStyle12;
            this.Column12.HeaderText = "休数";
            this.Column12.MaxInputLength = 3;
            this.Column12.Name = "Column12";
            this.Column12.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column12.Width = 24;
            // 
            // Column13
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column13.DefaultCellStyle = dataGridViewCellStyle13;
            this.Column13.HeaderText = "初回年";
            this.Column13.MaxInputLength = 4;
            this.Column13.Name = "Column13";
            this.Column13.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column13.Width = 30;
            // 
            // Column14
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column14.DefaultCellStyle = dataGridViewCellStyle14;
            this.Column14.HeaderText = "月";
            this.Column14.MaxInputLength = 2;
            this.Column14.Name = "Column14";
            this.Column14.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column14.Width = 18;
            // 
            // Column15
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column15.DefaultCellStyle = dataGridViewCellStyle15;
            this.Column15.HeaderText = "日";
            this.Column15.MaxInputLength = 2;
            this.Column15.Name = "Column15";
            this.Column15.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column15.Width = 18;
            // 
            // Column16
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column16.DefaultCellStyle = dataGridViewCellStyle16;
            this.Column16.HeaderText = "時";
            this.Column16.MaxInputLength = 2;
            this.Column16.Name = "Column16";
            this.Column16.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column16.Width = 18;
            // 
            // Column17
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column17.DefaultCellStyle = dataGridViewCellStyle17;
            this.Column17.HeaderText = "分";
            this.Column17.MaxInputLength = 2;
            this.Column17.Name = "Column17";
            this.Column17.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column17.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column17.Width = 18;
            // 
            // Column18
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column18.DefaultCellStyle = dataGridViewCellStyle18;
            this.Column18.HeaderText = "曜";
            this.Column18.MaxInputLength = 1;
            this.Column18.Name = "Column18";
            this.Column18.ReadOnly = true;
            this.Column18.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column18.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column18.Width = 18;
            // 
            // Column19
            // 
            this.Column19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Column19.HeaderText = "ＢＤ";
            this.Column19.Name = "Column19";
            this.Column19.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column19.Width = 16;
            // 
            // Column20
            // 
            this.Column20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Column20.HeaderText = "ＨＤ";
            this.Column20.Name = "Column20";
            this.Column20.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column20.Width = 16;
            // 
            // ButtonPrint
            // 
            this.ButtonPrint.BackColor = System.Drawing.Color.Yellow;
            this.ButtonPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ButtonPrint.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ButtonPrint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ButtonPrint.Location = new System.Drawing.Point(551, 0);
            this.ButtonPrint.Margin = new System.Windows.Forms.Padding(0);
            this.ButtonPrint.Name = "ButtonPrint";
            this.ButtonPrint.Size = new System.Drawing.Size(44, 19);
            this.ButtonPrint.TabIndex = 10094;
            this.ButtonPrint.Text = "Print";
            this.ButtonPrint.UseVisualStyleBackColor = false;
            this.ButtonPrint.Click += new System.EventHandler(this.ButtonPrint_Click);
            // 
            // cmdStoryCheck
            // 
            this.cmdStoryCheck.BackColor = System.Drawing.Color.Yellow;
            this.cmdStoryCheck.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdStoryCheck.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdStoryCheck.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdStoryCheck.Location = new System.Drawing.Point(331, 0);
            this.cmdStoryCheck.Margin = new System.Windows.Forms.Padding(0);
            this.cmdStoryCheck.Name = "cmdStoryCheck";
            this.cmdStoryCheck.Size = new System.Drawing.Size(68, 19);
            this.cmdStoryCheck.TabIndex = 10093;
            this.cmdStoryCheck.TabStop = false;
            this.cmdStoryCheck.Text = "予約ﾁｪｯｸ";
            this.cmdStoryCheck.UseVisualStyleBackColor = false;
            this.cmdStoryCheck.Click += new System.EventHandler(this.cmdStoryCheck_Click);
            // 
            // cmdStoryRead
            // 
            this.cmdStoryRead.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.cmdStoryRead.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdStoryRead.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdStoryRead.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdStoryRead.Location = new System.Drawing.Point(455, 0);
            this.cmdStoryRead.Margin = new System.Windows.Forms.Padding(0);
            this.cmdStoryRead.Name = "cmdStoryRead";
            this.cmdStoryRead.Size = new System.Drawing.Size(43, 19);
            this.cmdStoryRead.TabIndex = 10090;
            this.cmdStoryRead.TabStop = false;
            this.cmdStoryRead.Text = "Read";
            this.cmdStoryRead.UseVisualStyleBackColor = false;
            this.cmdStoryRead.Click += new System.EventHandler(this.cmdStoryRead_Click);
            // 
            // cmdMakeInitial
            // 
            this.cmdMakeInitial.BackColor = System.Drawing.Color.Yellow;
            this.cmdMakeInitial.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdMakeInitial.FlatAppearance.MouseDownBackColor = System.Drawing.Color.MistyRose;
            this.cmdMakeInitial.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdMakeInitial.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdMakeInitial.Location = new System.Drawing.Point(139, 20);
            this.cmdMakeInitial.Margin = new System.Windows.Forms.Padding(0);
            this.cmdMakeInitial.Name = "cmdMakeInitial";
            this.cmdMakeInitial.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdMakeInitial.Size = new System.Drawing.Size(20, 19);
            this.cmdMakeInitial.TabIndex = 10092;
            this.cmdMakeInitial.TabStop = false;
            this.cmdMakeInitial.Text = "頭";
            this.cmdMakeInitial.UseVisualStyleBackColor = false;
            this.cmdMakeInitial.Click += new System.EventHandler(this.cmdMakeInitial_Click);
            // 
            // Label33
            // 
            this.Label33.AutoSize = true;
            this.Label33.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label33.ForeColor = System.Drawing.Color.DarkBlue;
            this.Label33.Location = new System.Drawing.Point(81, 26);
            this.Label33.Margin = new System.Windows.Forms.Padding(0);
            this.Label33.Name = "Label33";
            this.Label33.Size = new System.Drawing.Size(26, 12);
            this.Label33.TabIndex = 10091;
            this.Label33.Text = "ch3";
            // 
            // Label32
            // 
            this.Label32.AutoSize = true;
            this.Label32.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label32.ForeColor = System.Drawing.Color.DarkBlue;
            this.Label32.Location = new System.Drawing.Point(42, 26);
            this.Label32.Margin = new System.Windows.Forms.Padding(0);
            this.Label32.Name = "Label32";
            this.Label32.Size = new System.Drawing.Size(26, 12);
            this.Label32.TabIndex = 10089;
            this.Label32.Text = "ch2";
            // 
            // cmdClose
            // 
            this.cmdClose.BackColor = System.Drawing.Color.Violet;
            this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdClose.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdClose.Location = new System.Drawing.Point(598, 0);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(48, 19);
            this.cmdClose.TabIndex = 10063;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // Label34
            // 
            this.Label34.AutoSize = true;
            this.Label34.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label34.ForeColor = System.Drawing.Color.DarkBlue;
            this.Label34.Location = new System.Drawing.Point(121, 26);
            this.Label34.Margin = new System.Windows.Forms.Padding(0);
            this.Label34.Name = "Label34";
            this.Label34.Size = new System.Drawing.Size(27, 12);
            this.Label34.TabIndex = 10088;
            this.Label34.Text = "T##";
            // 
            // cmdSortByName
            // 
            this.cmdSortByName.BackColor = System.Drawing.Color.Yellow;
            this.cmdSortByName.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdSortByName.FlatAppearance.MouseDownBackColor = System.Drawing.Color.MistyRose;
            this.cmdSortByName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdSortByName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdSortByName.Location = new System.Drawing.Point(295, 20);
            this.cmdSortByName.Margin = new System.Windows.Forms.Padding(0);
            this.cmdSortByName.Name = "cmdSortByName";
            this.cmdSortByName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSortByName.Size = new System.Drawing.Size(52, 19);
            this.cmdSortByName.TabIndex = 10087;
            this.cmdSortByName.TabStop = false;
            this.cmdSortByName.Text = "番組名";
            this.cmdSortByName.UseVisualStyleBackColor = false;
            this.cmdSortByName.Click += new System.EventHandler(this.cmdSortByName_Click);
            // 
            // Label46
            // 
            this.Label46.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label46.ForeColor = System.Drawing.Color.DarkBlue;
            this.Label46.Location = new System.Drawing.Point(603, 19);
            this.Label46.Margin = new System.Windows.Forms.Padding(0);
            this.Label46.Name = "Label46";
            this.Label46.Size = new System.Drawing.Size(14, 26);
            this.Label46.TabIndex = 10086;
            this.Label46.Text = "HD";
            // 
            // Label31
            // 
            this.Label31.AutoSize = true;
            this.Label31.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label31.ForeColor = System.Drawing.Color.DarkBlue;
            this.Label31.Location = new System.Drawing.Point(1, 26);
            this.Label31.Margin = new System.Windows.Forms.Padding(0);
            this.Label31.Name = "Label31";
            this.Label31.Size = new System.Drawing.Size(26, 12);
            this.Label31.TabIndex = 10085;
            this.Label31.Text = "ch1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.DarkGreen;
            this.label1.Location = new System.Drawing.Point(205, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 11);
            this.label1.TabIndex = 10081;
            this.label1.Text = ".txt";
            // 
            // cmdStoryClear
            // 
            this.cmdStoryClear.BackColor = System.Drawing.Color.Aquamarine;
            this.cmdStoryClear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdStoryClear.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdStoryClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdStoryClear.Location = new System.Drawing.Point(283, 0);
            this.cmdStoryClear.Margin = new System.Windows.Forms.Padding(0);
            this.cmdStoryClear.Name = "cmdStoryClear";
            this.cmdStoryClear.Size = new System.Drawing.Size(45, 19);
            this.cmdStoryClear.TabIndex = 10080;
            this.cmdStoryClear.TabStop = false;
            this.cmdStoryClear.Text = "Clear";
            this.cmdStoryClear.UseVisualStyleBackColor = false;
            this.cmdStoryClear.Click += new System.EventHandler(this.ButtonStoryClear_Click);
            // 
            // Label45
            // 
            this.Label45.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label45.ForeColor = System.Drawing.Color.DarkBlue;
            this.Label45.Location = new System.Drawing.Point(585, 19);
            this.Label45.Margin = new System.Windows.Forms.Padding(0);
            this.Label45.Name = "Label45";
            this.Label45.Size = new System.Drawing.Size(14, 26);
            this.Label45.TabIndex = 10079;
            this.Label45.Text = "BD";
            // 
            // cmdStoryColorDisp
            // 
            this.cmdStoryColorDisp.BackColor = System.Drawing.Color.Snow;
            this.cmdStoryColorDisp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdStoryColorDisp.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdStoryColorDisp.ForeColor = System.Drawing.Color.Snow;
            this.cmdStoryColorDisp.Location = new System.Drawing.Point(644, 25);
            this.cmdStoryColorDisp.Margin = new System.Windows.Forms.Padding(0);
            this.cmdStoryColorDisp.Name = "cmdStoryColorDisp";
            this.cmdStoryColorDisp.Size = new System.Drawing.Size(20, 14);
            this.cmdStoryColorDisp.TabIndex = 10061;
            this.cmdStoryColorDisp.TabStop = false;
            this.cmdStoryColorDisp.Text = "cmdStoryColorDisp";
            this.cmdStoryColorDisp.UseVisualStyleBackColor = false;
            this.cmdStoryColorDisp.Visible = false;
            this.cmdStoryColorDisp.Click += new System.EventHandler(this.cmdStoryColorDisp_Click);
            // 
            // cmdStoryExport
            // 
            this.cmdStoryExport.BackColor = System.Drawing.Color.Yellow;
            this.cmdStoryExport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdStoryExport.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdStoryExport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdStoryExport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdStoryExport.Location = new System.Drawing.Point(229, 0);
            this.cmdStoryExport.Margin = new System.Windows.Forms.Padding(0);
            this.cmdStoryExport.Name = "cmdStoryExport";
            this.cmdStoryExport.Size = new System.Drawing.Size(52, 19);
            this.cmdStoryExport.TabIndex = 10077;
            this.cmdStoryExport.TabStop = false;
            this.cmdStoryExport.Text = "Export";
            this.cmdStoryExport.UseVisualStyleBackColor = false;
            this.cmdStoryExport.Click += new System.EventHandler(this.Button23_Click);
            // 
            // Label44
            // 
            this.Label44.AutoSize = true;
            this.Label44.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label44.ForeColor = System.Drawing.Color.DarkBlue;
            this.Label44.Location = new System.Drawing.Point(567, 26);
            this.Label44.Margin = new System.Windows.Forms.Padding(0);
            this.Label44.Name = "Label44";
            this.Label44.Size = new System.Drawing.Size(18, 12);
            this.Label44.TabIndex = 10068;
            this.Label44.Text = "曜";
            // 
            // Label26
            // 
            this.Label26.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label26.ForeColor = System.Drawing.Color.DarkGreen;
            this.Label26.Location = new System.Drawing.Point(63, 0);
            this.Label26.Margin = new System.Windows.Forms.Padding(0);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(41, 24);
            this.Label26.TabIndex = 10064;
            this.Label26.Text = "Export File";
            // 
            // StoryExportName
            // 
            this.StoryExportName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.StoryExportName.Location = new System.Drawing.Point(108, 0);
            this.StoryExportName.Margin = new System.Windows.Forms.Padding(0);
            this.StoryExportName.Name = "StoryExportName";
            this.StoryExportName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StoryExportName.Size = new System.Drawing.Size(97, 19);
            this.StoryExportName.TabIndex = 10062;
            // 
            // Label14
            // 
            this.Label14.BackColor = System.Drawing.Color.Snow;
            this.Label14.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label14.ForeColor = System.Drawing.Color.DarkGreen;
            this.Label14.Location = new System.Drawing.Point(414, -1);
            this.Label14.Margin = new System.Windows.Forms.Padding(0);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(41, 24);
            this.Label14.TabIndex = 10074;
            this.Label14.Text = "Story.txt:";
            // 
            // cmdSortByFirstDay
            // 
            this.cmdSortByFirstDay.BackColor = System.Drawing.Color.Yellow;
            this.cmdSortByFirstDay.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdSortByFirstDay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.MistyRose;
            this.cmdSortByFirstDay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdSortByFirstDay.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdSortByFirstDay.Location = new System.Drawing.Point(254, 20);
            this.cmdSortByFirstDay.Margin = new System.Windows.Forms.Padding(0);
            this.cmdSortByFirstDay.Name = "cmdSortByFirstDay";
            this.cmdSortByFirstDay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSortByFirstDay.Size = new System.Drawing.Size(40, 19);
            this.cmdSortByFirstDay.TabIndex = 10065;
            this.cmdSortByFirstDay.TabStop = false;
            this.cmdSortByFirstDay.Text = "初回";
            this.cmdSortByFirstDay.UseVisualStyleBackColor = false;
            this.cmdSortByFirstDay.Click += new System.EventHandler(this.cmdSortByFirstDay_Click);
            // 
            // Label43
            // 
            this.Label43.AutoSize = true;
            this.Label43.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label43.ForeColor = System.Drawing.Color.DarkBlue;
            this.Label43.Location = new System.Drawing.Point(548, 26);
            this.Label43.Margin = new System.Windows.Forms.Padding(0);
            this.Label43.Name = "Label43";
            this.Label43.Size = new System.Drawing.Size(18, 12);
            this.Label43.TabIndex = 10066;
            this.Label43.Text = "分";
            // 
            // Label42
            // 
            this.Label42.AutoSize = true;
            this.Label42.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label42.ForeColor = System.Drawing.Color.DarkBlue;
            this.Label42.Location = new System.Drawing.Point(531, 26);
            this.Label42.Margin = new System.Windows.Forms.Padding(0);
            this.Label42.Name = "Label42";
            this.Label42.Size = new System.Drawing.Size(18, 12);
            this.Label42.TabIndex = 10067;
            this.Label42.Text = "時";
            // 
            // Label41
            // 
            this.Label41.AutoSize = true;
            this.Label41.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label41.ForeColor = System.Drawing.Color.DarkBlue;
            this.Label41.Location = new System.Drawing.Point(515, 26);
            this.Label41.Name = "Label41";
            this.Label41.Size = new System.Drawing.Size(18, 12);
            this.Label41.TabIndex = 10069;
            this.Label41.Text = "日";
            // 
            // Label40
            // 
            this.Label40.AutoSize = true;
            this.Label40.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label40.ForeColor = System.Drawing.Color.DarkBlue;
            this.Label40.Location = new System.Drawing.Point(498, 26);
            this.Label40.Name = "Label40";
            this.Label40.Size = new System.Drawing.Size(18, 12);
            this.Label40.TabIndex = 10076;
            this.Label40.Text = "月";
            // 
            // Label37
            // 
            this.Label37.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label37.ForeColor = System.Drawing.Color.DarkBlue;
            this.Label37.Location = new System.Drawing.Point(419, 22);
            this.Label37.Name = "Label37";
            this.Label37.Size = new System.Drawing.Size(16, 24);
            this.Label37.TabIndex = 10070;
            this.Label37.Text = "話数";
            // 
            // cmdSortByWeekday
            // 
            this.cmdSortByWeekday.BackColor = System.Drawing.Color.Yellow;
            this.cmdSortByWeekday.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.cmdSortByWeekday.FlatAppearance.BorderSize = 2;
            this.cmdSortByWeekday.FlatAppearance.MouseDownBackColor = System.Drawing.Color.MistyRose;
            this.cmdSortByWeekday.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdSortByWeekday.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdSortByWeekday.Location = new System.Drawing.Point(349, 20);
            this.cmdSortByWeekday.Margin = new System.Windows.Forms.Padding(0);
            this.cmdSortByWeekday.Name = "cmdSortByWeekday";
            this.cmdSortByWeekday.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSortByWeekday.Size = new System.Drawing.Size(40, 19);
            this.cmdSortByWeekday.TabIndex = 10071;
            this.cmdSortByWeekday.TabStop = false;
            this.cmdSortByWeekday.Text = "曜日";
            this.cmdSortByWeekday.UseVisualStyleBackColor = false;
            this.cmdSortByWeekday.Click += new System.EventHandler(this.cmdSortByWeekday_Click);
            // 
            // cmdStoryWrite
            // 
            this.cmdStoryWrite.BackColor = System.Drawing.Color.Tomato;
            this.cmdStoryWrite.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdStoryWrite.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmdStoryWrite.Location = new System.Drawing.Point(503, 0);
            this.cmdStoryWrite.Margin = new System.Windows.Forms.Padding(0);
            this.cmdStoryWrite.Name = "cmdStoryWrite";
            this.cmdStoryWrite.Size = new System.Drawing.Size(44, 19);
            this.cmdStoryWrite.TabIndex = 10072;
            this.cmdStoryWrite.TabStop = false;
            this.cmdStoryWrite.Text = "Write";
            this.cmdStoryWrite.UseVisualStyleBackColor = false;
            this.cmdStoryWrite.Click += new System.EventHandler(this.cmdStoryWrite_Click);
            // 
            // lblStoryNoDataForCalc
            // 
            this.lblStoryNoDataForCalc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStoryNoDataForCalc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblStoryNoDataForCalc.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStoryNoDataForCalc.ForeColor = System.Drawing.Color.Indigo;
            this.lblStoryNoDataForCalc.Location = new System.Drawing.Point(1, 0);
            this.lblStoryNoDataForCalc.Margin = new System.Windows.Forms.Padding(0);
            this.lblStoryNoDataForCalc.Name = "lblStoryNoDataForCalc";
            this.lblStoryNoDataForCalc.Size = new System.Drawing.Size(59, 26);
            this.lblStoryNoDataForCalc.TabIndex = 10073;
            this.lblStoryNoDataForCalc.Text = "話№計算用デ-タ";
            // 
            // Label38
            // 
            this.Label38.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label38.ForeColor = System.Drawing.Color.DarkBlue;
            this.Label38.Location = new System.Drawing.Point(443, 22);
            this.Label38.Margin = new System.Windows.Forms.Padding(0);
            this.Label38.Name = "Label38";
            this.Label38.Size = new System.Drawing.Size(16, 24);
            this.Label38.TabIndex = 10078;
            this.Label38.Text = "休数";
            // 
            // Label36
            // 
            this.Label36.AutoSize = true;
            this.Label36.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Label36.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label36.ForeColor = System.Drawing.Color.DarkBlue;
            this.Label36.Location = new System.Drawing.Point(163, 26);
            this.Label36.Margin = new System.Windows.Forms.Padding(0);
            this.Label36.Name = "Label36";
            this.Label36.Size = new System.Drawing.Size(95, 12);
            this.Label36.TabIndex = 10075;
            this.Label36.Text = "keyword  sort：";
            // 
            // Label39
            // 
            this.Label39.AutoSize = true;
            this.Label39.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label39.ForeColor = System.Drawing.Color.DarkBlue;
            this.Label39.Location = new System.Drawing.Point(460, 26);
            this.Label39.Name = "Label39";
            this.Label39.Size = new System.Drawing.Size(44, 12);
            this.Label39.TabIndex = 10083;
            this.Label39.Text = "初回年";
            // 
            // lblStartupPath
            // 
            this.lblStartupPath.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
            this.lblStartupPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStartupPath.Location = new System.Drawing.Point(1, 937);
            this.lblStartupPath.Margin = new System.Windows.Forms.Padding(0);
            this.lblStartupPath.Name = "lblStartupPath";
            this.lblStartupPath.Size = new System.Drawing.Size(589, 12);
            this.lblStartupPath.TabIndex = 10098;
            this.lblStartupPath.Text = "null";
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Label9.ForeColor = System.Drawing.Color.DarkGreen;
            this.Label9.Location = new System.Drawing.Point(592, 922);
            this.Label9.Margin = new System.Windows.Forms.Padding(0);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(42, 11);
            this.Label9.TabIndex = 10097;
            this.Label9.Text = "のpath:";
            // 
            // label50
            // 
            this.label50.BackColor = System.Drawing.Color.Snow;
            this.label50.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label50.ForeColor = System.Drawing.Color.DarkGreen;
            this.label50.Location = new System.Drawing.Point(1, 923);
            this.label50.Margin = new System.Windows.Forms.Padding(0);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(590, 11);
            this.label50.TabIndex = 10096;
            this.label50.Text = "TotalProgramListMakerForTTRec.exe,FilesSetting.txt,ChNameAndID.txt,Memo1.txt,Sto" +
    "ry.txt,Schedule.txt";
            // 
            // FmStory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Snow;
            this.ClientSize = new System.Drawing.Size(650, 954);
            this.Controls.Add(this.lblStartupPath);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.dGV1);
            this.Controls.Add(this.ButtonPrint);
            this.Controls.Add(this.cmdStoryCheck);
            this.Controls.Add(this.cmdStoryRead);
            this.Controls.Add(this.cmdMakeInitial);
            this.Controls.Add(this.Label33);
            this.Controls.Add(this.Label32);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.Label34);
            this.Controls.Add(this.cmdSortByName);
            this.Controls.Add(this.Label46);
            this.Controls.Add(this.Label31);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdStoryClear);
            this.Controls.Add(this.Label45);
            this.Controls.Add(this.cmdStoryColorDisp);
            this.Controls.Add(this.cmdStoryExport);
            this.Controls.Add(this.Label44);
            this.Controls.Add(this.Label26);
            this.Controls.Add(this.StoryExportName);
            this.Controls.Add(this.cmdSortByFirstDay);
            this.Controls.Add(this.Label43);
            this.Controls.Add(this.Label42);
            this.Controls.Add(this.Label41);
            this.Controls.Add(this.Label40);
            this.Controls.Add(this.Label37);
            this.Controls.Add(this.cmdSortByWeekday);
            this.Controls.Add(this.cmdStoryWrite);
            this.Controls.Add(this.lblStoryNoDataForCalc);
            this.Controls.Add(this.Label14);
            this.Controls.Add(this.Label36);
            this.Controls.Add(this.Label39);
            this.Controls.Add(this.Label38);
            this.MaximumSize = new System.Drawing.Size(666, 993);
            this.MinimumSize = new System.Drawing.Size(666, 200);
            this.Name = "FmStory";
            this.Text = "～Story Data～ Total Program List Maker for TTRec Version 1.027 made by Mr.lanleren ";
            this.Load += new System.EventHandler(this.FormStoryData_Load);
            this.Resize += new System.EventHandler(this.FormStoryResized);
            ((System.ComponentModel.ISupportInitialize)(this.dGV1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Replaced in Load. Handlers set Interval to 500 so the next tick restores a button
        /// colour, and cmdClose_Click disposes the timer.
        /// </summary>
        internal Timer tmrClock;
        /// <summary>
        /// Column1 to Column20 are grid indices 0 to 19. Column2, Column4, Column6, Column19 and
        /// Column20 are check boxes, at indices 1, 3, 5, 18 and 19.
        /// </summary>
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewCheckBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewCheckBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewCheckBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column16;
        private DataGridViewTextBoxColumn Column17;
        private DataGridViewTextBoxColumn Column18;
        private DataGridViewCheckBoxColumn Column19;
        private DataGridViewCheckBoxColumn Column20;
    }
}
