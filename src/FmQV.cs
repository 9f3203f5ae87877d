/*
 * Builds a read-only list of recording reservations from one or more tuners' query files and shows
 * it in one grid when the form loads. FmQV_Load reads three setting files from the startup folder:
 * per-tuner paths, flags and service names; a comma-separated channel table; and a tuner number.
 * It then picks the tuners to show and reads each one's ini margins and tab-separated query lines
 * into the shared 1-based array TSr. The rows are sorted on a key taken from field 6, turned into
 * cell texts held in TSp labels, and copied into dataGridView1 with per-tuner colors. LineDown,
 * set while the path labels are laid out, is shared with FmQV_SizeChanged, which keeps the grid
 * fitted to the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace TTRec録画予約表作成ソフト
{
    public partial class FmQV : Form
    {
        // ********************************
        // TTRec(TV TUNER視聴録画プログラム)の「Import」、「Export、「Query+」等の機能で使うファイル(拡張子が .tvpi、.tvpj、.tvpk、.tvqu、.tvtp)は
        // Shift_JIS または EUC でテキスト化できます
        // 各ファイルの第 1 行目はバージョン情報です
        // 第 2 行目から各行は
        // 参照IDテキストの末尾半角文字列が.tvtp なら録画予約情報
        // 参照IDテキストの末尾半角文字列が.tvtq なら Skip情報（次回予約禁止個所情報）
        // 参照IDテキストの末尾半角文字列が.tvpj なら 番組名自動予約情報
        // 参照IDテキストの末尾半角文字列が.tvpi なら 番組名自動予約情報
        // を Tab 文字で項目区切りしたものです
        // ***********************************
        private Label[,] TSp;
        /// <summary>
        /// Collects the characters of the field being split, both for the channel table and for
        /// query lines; it is reset to "" after each stored field.
        /// </summary>
        string InsQ = "";
        /// <summary>
        /// Total number of query lines over all shown tuners, and so the number of data rows in
        /// TSr, DaWe, TSp and the grid.
        /// </summary>
        int QueriesGN = 0;
        /// <summary>
        /// Outer and inner indexes of the sort loop; y is reused afterwards as the row index into
        /// the channel table.
        /// </summary>
        int x = 0;
        int y = 0;
        /// <summary>
        /// Field index (from 1) and row index (from 1) shared by several parsing and building
        /// loops; each loop sets its own start value first.
        /// </summary>
        int iQ = 0;
        int jQ = 0;
        /// <summary>
        /// Number of path labels shown so far; its parity and half choose the column and row of the
        /// next one.
        /// </summary>
        int TunerViewN = 0;
        /// <summary>
        /// Largest Top of any shown path label, or 0 if none is shown; the grid position and both
        /// size formulas subtract or add it.
        /// </summary>
        int LineDown = 0;
        /// <summary>
        /// Form height: 988 for the first sizing in Load, then recomputed from the row count and
        /// capped at 997.
        /// </summary>
        int FormTateSize = 988;
        /// <summary>
        /// Query fields as [field 1..20, row]; field 20 is overwritten with the two-digit tuner
        /// index, and row QueriesGN + 1 is the swap slot of the sort.
        /// </summary>
        string[,] TSr;
        /// <summary>
        /// Sort key per row, parsed from field 6, indexed like the rows of TSr.
        /// </summary>
        int[] DaWe;
        /// <summary>
        /// Margins read from the ini of the tuner currently being read.
        /// </summary>
        string StartMargin;
        string EndMargin;
        /// <summary>
        /// One slot per tuner index 0..24, filled from the three blocks of Files_Setting.txt.
        /// </summary>
        Label[] lblTTRecPath = null;
        CheckBox[] cbxTotalView = null;
        string[] TvService = null;

        public FmQV()
        {
            InitializeComponent();
        }


        // この Form [FmQV] を(TotalProgramListMakerForTTRec機能を)開いた時、
        private void FmQV_Load(object sender, EventArgs e)
        {
            // The form starts at the top-left of the desktop with the starting height; the real
            // height is set after the rows are counted.
            DesktopLocation = new Point(0, 0);
            this.Size = new Size(1004, FormTateSize);
            this.AutoScroll = false;
            lblStartupPath.Text = Application.StartupPath;
            Label17.Visible = false;     // TunerNo
            LabelTunerNo.Visible = false;
            Label24.Visible = false;     // File Name
            lblStartupPath.Visible = true;
            Label28.Visible = false;     // GN
            Label29.Visible = false;     // TTRecの(Queries)ファイルの予約数
            Label_CH_Name_and_ID.Visible = false;
            lblTTRecPath = new Label[25];
            cbxTotalView = new CheckBox[25];
            TvService = new string[25];
            cmdClose.Size = new Size(56, 19);
            // With width 1004 the button's Left is 1004 - 56 - 17 = 931, which keeps it at the
            // right edge.
            cmdClose.Location = new Point(Size.Width - cmdClose.Size.Width - 17, 1);
            lblStartupPath.Text = Application.StartupPath;
            //  それぞれの Tuner の (Export) 予約情報ファイル「Queries.txt」
            // の絶対アドレスの入っている lblTTRecPath要素
            // の Visible プロパティ を False にしている
            // ラベルのインスタンス化とプロパティの初期化
            for (var Lc2 = 0; Lc2 <= 24; Lc2++)
            {
                // Path labels are added to the form but hidden; only those of shown tuners become
                // visible. The check boxes are never added to Controls and only hold checked
                // state.
                lblTTRecPath[Lc2] = new Label();
                lblTTRecPath[Lc2].AutoSize = false;
                lblTTRecPath[Lc2].Font = new Font("MS UI Gothic", 8);
                lblTTRecPath[Lc2].Size = new Size(500, 12);
                lblTTRecPath[Lc2].TabStop = false;
                lblTTRecPath[Lc2].Visible = false;
                lblTTRecPath[Lc2].BackColor = Color.White;
                cbxTotalView[Lc2] = new CheckBox();
                lblTTRecPath[Lc2].Name = "lblTTRecPath " + Convert.ToString(Lc2);
                this.Controls.Add(lblTTRecPath[Lc2]);
            }
            // 「.tvtp」等拡張子付き予約情報ファイル(Export形式ファイル)の絶対アドレスの
            // 保存ファイル「Files_Setting.txt」から、各 TTRec 関連ファイル[Files]を
            // 順次ロードして、対応する「lblTTRecPath」(ラベル)プロパティに書き込む
            var enc = Encoding.GetEncoding("shift_jis");
            // Files_Setting.txt holds up to 75 lines in three blocks of 25: paths, show flags,
            // then service names.
            string FilesSettingPath = lblStartupPath.Text + "/Files_Setting.txt";
            var objSr = new StreamReader(FilesSettingPath, Encoding.GetEncoding("shift_jis"));
            // Ends at end of file or after 75 lines. The three ranges do not overlap, so each pass
            // reads exactly one line, and lines missing from a short file leave empty text, an
            // unchecked box or a null service.
            for (int cnt = 0; !(objSr.Peek() < 0 | cnt > 24 + 25 + 25); cnt++)
            {
                // 第 1 ～ 25 番目の行
                if (cnt <= lblTTRecPath.Length - 1)
                {
                    lblTTRecPath[cnt].Text = objSr.ReadLine();   // ラベルに拡張子付き予約情報ファイルの絶対アドレスを指定する
                    // A path such as "C:\TV\tuner05.tvtp" becomes "C:\TV\tuner05_Queries.txt", the
                    // query list that is read later.
                    lblTTRecPath[cnt].Text = lblTTRecPath[cnt].Text.Replace(".tvtp", "_Queries.txt");   // 換装子付き予約情報ファイルの絶対アドレスを置換する
                }

                // DTT 用 Tuner の視聴録画ソフト TTRec の Queries ファイルを格納する Tuner の指定
                if (cnt >= 25 & cnt <= 25 + 24)
                {
                    // bool.Parse accepts "True" or "False" in any letter case; any other text
                    // throws FormatException and ends the load.
                    cbxTotalView[cnt - 25].Checked = bool.Parse(objSr.ReadLine());   // ファイル(アドレス)指定
                }

                // DTT 用 Tuner の視聴録画ソフト TTRec の取得可能放送の文字想を格納する
                if (cnt >= 25 + 25 & cnt <= 25 + 25 + 24)
                {
                    // Compared later with "DTT", "BS/CS110" and "Multi"; any other value gives
                    // that tuner no color and no suffix.
                    TvService[cnt - 50] = objSr.ReadLine();   // TVチューナー指定
                }
            }
            objSr.Close();
            string ChNamePath = lblStartupPath.Text + "/Ch_Name_and_ID.txt";
            // 「Ch_Name_and_ID.txt」ファイルの行数を調べ、
            // 普通一行ずつダウンロードしているのを２時元配列に一気にコピーする
            var objSrCh_Name_and_ID = new StreamReader(ChNamePath, Encoding.GetEncoding("shift_jis"));
            string valueCh_Name_and_ID = "";
            int Ch_TableGN1 = 0;
            while (objSrCh_Name_and_ID.Peek() >= 0)
            {
                valueCh_Name_and_ID = objSrCh_Name_and_ID.ReadLine();
                Ch_TableGN1 = Ch_TableGN1 + 1;
            }
            objSrCh_Name_and_ID.Close();
            // ----------------
            string[,] Ch_TableR = new string[3 + 1, Ch_TableGN1 + 1];
            var objSrCh_Name_and_ID2 = new StreamReader(ChNamePath, Encoding.GetEncoding("shift_jis"));
            string valueCh_Name_and_ID2 = "";
            jQ = 0;
            while (objSrCh_Name_and_ID2.Peek() >= 0)   // テキストを末尾まで読み込む(２次元配列に挿入していく)
            {
                valueCh_Name_and_ID2 = objSrCh_Name_and_ID2.ReadLine();
                jQ = jQ + 1;
                InsQ = "";
                iQ = 0;
                // Splits on commas: "x,y,z" stores x, y and z as fields 1 to 3. Consecutive commas
                // store an empty field, a trailing comma stores no empty last field, and a fourth
                // field would index past 3 and throw.
                for (int c = 0; c <= valueCh_Name_and_ID2.Length - 1; c++)
                {
                    if (Convert.ToChar(valueCh_Name_and_ID2.Substring(c, 1)) == ',')
                    {
                        iQ = iQ + 1;
                        Ch_TableR[iQ, jQ] = InsQ.ToString();
                        InsQ = "";
                    }
                    else
                    {
                        InsQ = InsQ + valueCh_Name_and_ID2.Substring(c, 1);
                        if (c == valueCh_Name_and_ID2.Length - 1)
                        {
                            iQ = iQ + 1;
                            Ch_TableR[iQ, jQ] = InsQ.ToString();
                            InsQ = "";
                        }
                    }
                }
            }
            objSrCh_Name_and_ID2.Close();
            // Default title; it is replaced below when the tuner number matches a tuner index.
            this.Text = "TTRec's Queries List" + System.DateTime.Now.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");
            // Path形成
            string TunerNopath = lblStartupPath.Text + "/Queries_TunerNo.txt";
            // The whole file text is compared, so it must hold only the number, such as "5" or
            // "05", with no trailing newline.
            LabelTunerNo.Text = File.ReadAllText(TunerNopath, enc);
            for (int cnt = 0; cnt <= 25 - 1; cnt++)
            {

                // 「Queries_TunerNo.txt」ファイルに書かれていたチューナー番号(0～24のいずれか)と
                // 「Files_Setting.txt」ファイルの「Queries.txtの 絶対アドレスをを格納するLabelのIndex」(0～24のいずれか)と
                // を比較して、同じならその Queries.txtを TunerView することを確定する。
                if (("0" + Convert.ToString(cnt)) == LabelTunerNo.Text | Convert.ToString(cnt) == LabelTunerNo.Text)
                {
                    this.Text = "[Tuner" + LabelTunerNo.Text + " " + TvService[cnt] + " TTRec's Queries List" + System.DateTime.Now.ToString("  yyyy年MM月dd日(dddd)tthh時mm分作成");

                    // 全ての cbxTotalView チェックボックスの TvService を false にしてから…
                    for (int cnt2 = 0; cnt2 <= 25 - 1; cnt2++)
                    {
                        cbxTotalView[cnt2].Checked = false;
                    }

                    // cbxTotalView[cnt].Checked をtrue にする
                    cbxTotalView[cnt].Checked = true;

                    // Sets the form's ForeColor, which controls without a color of their own
                    // inherit.
                    switch (TvService[cnt])
                    {
                        case ("DTT"):
                            {
                                // TTRec本体の文字色はDTTなら赤色である
                                ForeColor = Color.Red;
                                break;
                            }

                        case ("BS/CS110"):
                            {
                                ForeColor = Color.Navy;
                                break;
                            }

                        case "Multi":
                            {
                                ForeColor = Color.DarkGreen;
                                break;
                            }
                    }
                }
            }
            // チューナーのテキストボックスを表示している行の第１ラベルを Top  が 11+11 になるように整列する
            TunerViewN = 0;
            for (int c = 0; c <= 25 - 1; c++)
            {
                // チューナーが選択されていたら、TTRecのQueriesを格納してあたラベルの絶対パスを表示させる
                if (cbxTotalView[c].Checked)
                {
                    lblTTRecPath[c].Visible = true;
                    // Two labels per row: TunerViewN 0 goes to (1, 22), 1 to (502, 22), and 2 to
                    // (1, 33).
                    lblTTRecPath[c].Top = 22 + (11 * (TunerViewN / 2));
                    if (lblTTRecPath[c].Top > LineDown)
                        LineDown = lblTTRecPath[c].Top;
                    lblTTRecPath[c].Left = 1 + (501 * (TunerViewN % 2));
                    TunerViewN = TunerViewN + 1;
                }
                else
                {
                    lblTTRecPath[c].Visible = false;
                }
            }

            // ここで TunerViewN は Tunerの個数となる
            // ここで QueriesGN は Queries本来の大きさの読み込み
            QueriesGN = 0;
            for (int cnt = 0; cnt <= 25 - 1; cnt++)
            {
                // A tuner without its ini file is passed over, here and where its queries are read.
                if (cbxTotalView[cnt].Checked && File.Exists(lblTTRecPath[cnt].Text.Substring(0, lblTTRecPath[cnt].Text.Length - 12) + ".ini"))
                {
                    var sr = File.ReadAllLines(lblTTRecPath[cnt].Text, enc);
                    // Each line counts as one query, as ReadLine reads them below. This count
                    // sizes TSr, DaWe and TSp.
                    QueriesGN = QueriesGN + sr.Length;
                }
            }

            // 録画予約ファイルを配列にコピーして表を作成する

            Label29.Text = Convert.ToString(QueriesGN);
            // Example: with LineDown 22 and 10 queries, 22 + 46 + 11 × 18 + 58 = 324. Each row
            // counts 18 pixels, the row height set on the grid below.
            FormTateSize = LineDown + 46 + ((QueriesGN + 1) * 18) + 3 + 38 + 7 + 10;
            if (FormTateSize > 997)
            {
                FormTateSize = 997;
            }

            // 最下部のDataGridはこのサイズにする
            this.Size = new Size(1004, FormTateSize);
            // Same formula as FmQV_SizeChanged: a height of 324 with LineDown 22 gives a grid
            // height of 324 - 22 - 56 = 246.
            this.dataGridView1.Size = new Size(this.Size.Width - 18, this.Size.Height - LineDown - 3 - 38 - 15);

            // *********************************
            // Queriesの読み込み部分
            // では、一つずつの tunerview の Queries 部分をロードしてすべてを配列にする
            // つまり録画予約ファイルの一行ずつを文字列配列に格納するのである
            // *********************************
            TSr = new string[21, QueriesGN + 2];
            DaWe = new int[QueriesGN + 2];

            // jQ is not reset per tuner, so each tuner's rows follow those of the tuners before
            // it.
            jQ = 0;
            for (int cnt = 0; cnt <= 25 - 1; cnt++)
            {
                // チューナーーの Queries データ(e.g. tuner05.tvpk_IdPtn_Queries.txt)
                //  を格納する配列要素の数だけループを繰り返す
                if (cbxTotalView[cnt].Checked && File.Exists(lblTTRecPath[cnt].Text.Substring(0, lblTTRecPath[cnt].Text.Length - 12) + ".ini"))
                {

                    // 録画予約情報ファイルのパスを Ini ファイルのいパスに置き換え中
                    var objSrIni = new StreamReader(lblTTRecPath[cnt].Text.Substring(0, lblTTRecPath[cnt].Text.Length - 12) + ".ini", Encoding.GetEncoding("shift_jis"));
                    string value = "";
                    // StartMargin and EndMargin hold this tuner's ini values while its rows are
                    // read, and fill each of its rows whose margin is "-1".
                    while (objSrIni.Peek() >= 0)
                    {
                        value = objSrIni.ReadLine();
                        // "StartMargin=30" yields "30": the prefix must match exactly, and the
                        // character after it is skipped. If a key is missing, the value from the
                        // previous tuner's ini stays, or null before any.
                        if (value.Length >= 12)
                        {
                            if (value.Substring(0, 11) == "StartMargin")
                                StartMargin = value.Substring(12, value.Length - 12);
                        }

                        if (value.Length >= 10)
                        {
                            if (value.Substring(0, 9) == "EndMargin")
                                EndMargin = value.Substring(10, value.Length - 10);
                        }
                    }
                    objSrIni.Close();

                    // *********************************
                    // Queriesの内容の配列への代入部分
                    // *********************************
                    iQ = 0;
                    InsQ = "";
                    var objSr2 = new StreamReader(lblTTRecPath[cnt].Text, Encoding.GetEncoding("shift_jis"));
                    string value2 = "";
                    while (objSr2.Peek() >= 0)
                    {
                        value2 = objSr2.ReadLine();
                        iQ = 0;
                        jQ = jQ + 1;
                        InsQ = "";
                        // Splits on tabs and numbers fields from 1. A line with more than 20
                        // fields would index past TSr's first dimension.
                        for (int c2 = 0; c2 <= value2.Length - 1; c2++)
                        {
                            if (Convert.ToChar(value2.Substring(c2, 1)) == '\t')
                            {
                                iQ = iQ + 1;
                                TSr[iQ, jQ] = InsQ;
                                InsQ = "";
                                if (TSr[iQ, jQ].Length >= 2)
                                {
                                    // A field of two or more characters that begins with character
                                    // code 17 loses that first character; this is checked only for
                                    // fields ended by a tab, not for the last field.
                                    if (Convert.ToChar(TSr[iQ, jQ].Substring(0, 1)) == 17)
                                    {
                                        TSr[iQ, jQ] = TSr[iQ, jQ].Substring(1, TSr[iQ, jQ].Length - 1);
                                    }
                                }
                            }
                            else
                            {
                                InsQ = InsQ + value2.Substring(c2, 1);
                                if (c2 == value2.Length - 1)
                                {
                                    iQ = iQ + 1;
                                    TSr[iQ, jQ] = InsQ;
                                    InsQ = "";
                                }
                            }
                        }
                        // Tuner index as two digits: 5 becomes "05", 12 stays "12"; the tuner
                        // column and its color lookup use this.
                        if (cnt <= 9)
                        {
                            TSr[20, jQ] = "0" + Convert.ToString(cnt);
                        }

                        if (cnt >= 10)
                        {
                            TSr[20, jQ] = Convert.ToString(cnt);
                        }
                        // A margin of "-1" is replaced by this tuner's ini margin.
                        if (TSr[12, jQ] == "-1")
                        {
                            TSr[12, jQ] = StartMargin;
                        }
                        if (TSr[13, jQ] == "-1")
                        {
                            TSr[13, jQ] = EndMargin;
                        }
                    }

                    objSr2.Close();
                }
            }

            // *********************************
            // 番組名をTab文字で分割して二次元文字列配列に格納する ここまで
            // *********************************

            jQ = 1;
            while (jQ <= QueriesGN)
            {
                // Narrows full-width letters, digits and the listed symbols in field 10, the event
                // name.
                TSr[10, jQ] = abc123ToHankaku(TSr[10, jQ]);
                jQ = jQ + 1;
            }


            // 放送日時の文字列と日時の数字を整合性のとれた文字列に変換して
            // DaWe配列に入れて日時の比較をできるようにする
            jQ = 1;
            // Each 'T' becomes 1 and each '.' becomes 0: "T.T...." gives 1010000. Any other
            // character makes int.Parse throw, and a value over int.MaxValue throws
            // OverflowException.
            for (; jQ <= QueriesGN; jQ++)
                DaWe[jQ] = int.Parse(TSr[6, jQ].Replace('T', '1').Replace('.', '0'));

            // Exchange sort: for each x, any later row with a larger key swaps places with it, so
            // rows end in descending key order. For example, "1000000" comes before "0100000".
            x = 1;
            for (; x <= QueriesGN; x++)
            {
                y = x + 1;
                for (; y <= QueriesGN; y++)
                {
                    if (DaWe[x] < DaWe[y])
                    {
                        int i = 1;
                        while (i <= 20)
                        {
                            // All 20 fields move together, tuner column included, through the swap
                            // slot at row QueriesGN + 1.
                            TSr[i, QueriesGN + 1] = TSr[i, x];
                            TSr[i, x] = TSr[i, y];
                            TSr[i, y] = TSr[i, QueriesGN + 1];
                            i = i + 1;
                        }
                        DaWe[QueriesGN + 1] = DaWe[x];
                        DaWe[x] = DaWe[y];
                        DaWe[y] = DaWe[QueriesGN + 1];
                    }
                }
            }

            // *********************************
            // 録画予約の世分良いの放送時間の早い順への並び変え ここまで
            // *********************************


            // *********************************
            // 予約一覧表を織り成すラベルのインスタンス化とプロパティの初期設定 ここから
            // *********************************
            TSp = new Label[11 + 1, QueriesGN + 1];
            jQ = 1;
            for (; jQ <= QueriesGN; jQ++)
            {
                iQ = 1;
                for (; iQ <= 11; iQ++)
                {
                    TSp[iQ, jQ] = new Label();
                    // Rows are stacked 20 pixels apart, starting 40 pixels below the lowest path
                    // label.
                    TSp[iQ, jQ].Top = 40 + LineDown + (jQ * 20);
                    TSp[iQ, jQ].Font = new Font("Arial", 8);
                    if ((iQ == 5))
                    {
                        // The clipboard is cleared once per row, and each event-name label gets
                        // the double-click handler that copies its text.
                        Clipboard.Clear();
                        TSp[iQ, jQ].DoubleClick += new System.EventHandler(this.TSp_Click);
                    }
                }

                // TSr(番組表二次元文字列配列)の値(文字列)をTSp(特定日のタイムテーブル表示用一次元ラベル)に代入する
                // TSp(3 ~ 5)は TSr(6 , jQ)から取った文字列を使って代入する
                TSp[1, jQ].Text = jQ.ToString("000");

                // Values other than "1" or "0" leave the SW cell empty.
                if (TSr[1, jQ] == "1")
                {
                    TSp[2, jQ].Text = "ON";
                }
                else if (TSr[1, jQ] == "0")
                {
                    TSp[2, jQ].Text = "OFF";
                    TSp[2, jQ].BackColor = Color.Yellow;
                }
                // Each of the first seven characters of field 6 that is 'T' becomes a weekday from
                // 日 to 土, and others stay as they are: "T.T...." shows "日.火....". Field 6 must
                // hold at least seven characters.
                TSp[3, jQ].Text = TSr[6, jQ].Substring(0, 1).Replace('T', '日') + TSr[6, jQ].Substring(1, 1).Replace('T', '月') + TSr[6, jQ].Substring(2, 1).Replace('T', '火') + TSr[6, jQ].Substring(3, 1).Replace('T', '水') + TSr[6, jQ].Substring(4, 1).Replace('T', '木') + TSr[6, jQ].Substring(5, 1).Replace('T', '金') + TSr[6, jQ].Substring(6, 1).Replace('T', '土');
                // Looks up the channel name by matching fields 3 and 4 against the first two table
                // fields; the last matching line wins, and no match leaves the cell empty.
                for (y = 0; y <= Ch_TableGN1; y++)
                {
                    if (Ch_TableR[1, y] == TSr[3, jQ] & Ch_TableR[2, y] == TSr[4, jQ])
                    {
                        TSp[4, jQ].Text = Ch_TableR[3, y].ToString();
                    }
                }
                TSp[5, jQ].Text = TSr[10, jQ];
                // Start and end times joined by "～".
                TSp[6, jQ].Text = TSr[7, jQ] + "～" + TSr[8, jQ];
                TSp[7, jQ].Text = TSr[12, jQ] ;
                TSp[8, jQ].Text = TSr[13, jQ] ;
                TSp[9, jQ].Text = TSr[18, jQ];
                TSp[10, jQ].Text = TSr[19, jQ];
                TSp[11, jQ].BackColor = Color.Snow;
                // Tuner cell: the two-digit index plus T, S or M with a color by service; a tuner
                // with another service name gets empty text.
                for (int cnt = 0; cnt <= 24; cnt++)
                {
                    if ((TSr[20, jQ].ToString() == "0" + Convert.ToString(cnt)) | (TSr[20, jQ].ToString() == Convert.ToString(cnt)))
                    {

                        // 取得可能放送がDTTか、BS/CS110(Skyperfectpv)か、Multi(3つが混在する)かで
                        // 表示を(末尾:T, 末尾:S, 末尾:M)にして色を(赤色, 青色, 緑色)にする
                        switch (TvService[cnt])
                        {
                            case ("DTT"):
                                {
                                    TSp[11, jQ].Text = TSr[20, jQ].ToString() + "T";
                                    TSp[11, jQ].ForeColor = Color.Red;
                                    break;
                                }

                            case ("BS/CS110"):
                                {
                                    TSp[11, jQ].Text = TSr[20, jQ].ToString() + "S";
                                    TSp[11, jQ].ForeColor = Color.MediumBlue;
                                    break;
                                }

                            case "Multi":
                                {
                                    TSp[11, jQ].Text = TSr[20, jQ].ToString() + "M";
                                    TSp[11, jQ].ForeColor = Color.Green;
                                    break;
                                }
                        }
                    }
                }
            }

            // *********************************
            // 予約一覧表を織り成すラベル配列TSp(1 ~ 8 , QueriesGN)を癒すラベルのインスタンス化とプロパティの初期設定 ここまで
            // *********************************


            // *********************************
            // 予約一覧表を織り成すラベルを第一予約日時前提でName・Size・Locatin・Color等を初期設定 ここから
            // *********************************
            Label1.Left = 0;
            Label2.Left = 27;
            Label3.Left = 57;
            Label4.Left = 147;
            Label5.Left = 242;
            Label6.Left = 667;
            Label7.Left = 782;
            Label8.Left = 819;
            Label9.Left = 856;
            Label10.Left = 893;
            Label11.Left = 930;
            for (var Lc = 1; Lc <= QueriesGN; Lc++)
            {
                TSp[1, Lc].Left = 0;
                TSp[2, Lc].Left = 27;
                TSp[3, Lc].Left = 57;
                TSp[4, Lc].Left = 147;
                TSp[5, Lc].Left = 242;
                TSp[6, Lc].Left = 667;
                TSp[7, Lc].Left = 782;
                TSp[8, Lc].Left = 819;
                TSp[9, Lc].Left = 856;
                TSp[10, Lc].Left = 893;
                TSp[11, Lc].Left = 930;
                TSp[1, Lc].Size = new Size(27, 20);
                TSp[2, Lc].Size = new Size(30, 20);
                TSp[3, Lc].Size = new Size(90, 20);
                TSp[4, Lc].Size = new Size(95, 20);
                TSp[5, Lc].Size = new Size(425, 20);
                TSp[6, Lc].Size = new Size(115, 20);
                TSp[7, Lc].Size = new Size(37, 20);
                TSp[8, Lc].Size = new Size(37, 20);
                TSp[9, Lc].Size = new Size(37, 20);
                TSp[10, Lc].Size = new Size(37, 20);
                TSp[11, Lc].Size = new Size(33, 20);
                for (int cnt2 = 1; cnt2 <= 11; cnt2++)
                {
                    // Lc行の各 TSr 要素のForeColor に Black を代入する
                    if (cnt2 <= 10)
                    {
                        TSp[cnt2, Lc].ForeColor = Color.Black;
                    }
                    TSp[cnt2, Lc].BorderStyle = BorderStyle.Fixed3D;
                    // Text columns are left-aligned, and the four seconds columns are
                    // right-aligned.
                    if (((cnt2 == 1) | (cnt2 == 2) | (cnt2 == 3) | (cnt2 == 4) | (cnt2 == 5) | (cnt2 == 6) | (cnt2 == 11)))
                    {
                        TSp[cnt2, Lc].TextAlign = ContentAlignment.MiddleLeft;
                    }
                    if (((cnt2 == 7) | (cnt2 == 8) | (cnt2 == 9) | (cnt2 == 10) | (cnt2 == 20)))
                    {
                        TSp[cnt2, Lc].TextAlign = ContentAlignment.MiddleRight;
                    }
                }
            }

            // *********************************
            // 予約一覧表を織り成すラベルを第一予約日時前提でName・Size・Locatin・Color等を初期設定 ここまで
            // *********************************

            // ***  以下DataGridViewプロパティ設定部分 ここから
            dataGridView1.Top = LineDown + 11;
            dataGridView1.Left = 1;
            dataGridView1.Visible = true;

            // ***  以下DataGridViewプロパティ設定部分 ここまで


            // *********************************
            // 予約一覧表を織り成すラベルを表示するテスト ここから
            // *********************************
            Label1.Visible = false;
            Label2.Visible = false;
            Label3.Visible = false;
            Label4.Visible = false;
            Label5.Visible = false;
            Label6.Visible = false;
            Label7.Visible = false;
            Label8.Visible = false;
            Label9.Visible = false;
            Label10.Visible = false;
            Label11.Visible = false;

            // ***  以下DataGridViewプロパティ設定部分 ここから
            dataGridView1.ColumnCount = 11;
            // Row height 18 matches the per-row term in the form height formula.
            dataGridView1.RowTemplate.Height = 18;
            // *** Clearメソッドで全行削除する
            dataGridView1.Rows.Clear();
            // ***  以下DataGridViewプロパティ設定部分 ここまで
            for (long Lc = 1; Lc <= QueriesGN; Lc++)
            {

                // ***行追加
                dataGridView1.Rows.Add(new object[] {
                    TSp[1, Lc].Text,
                    TSp[2, Lc].Text,
                    TSp[3, Lc].Text,
                    TSp[4, Lc].Text,
                    TSp[5, Lc].Text,
                    TSp[6, Lc].Text,
                    TSp[7, Lc].Text,
                    TSp[8, Lc].Text,
                    TSp[9, Lc].Text,
                    TSp[10, Lc].Text,
                    TSp[11, Lc].Text
                });
            }

            // Cell colors are applied in a second pass, because the grid rows exist only after the
            // adding loop; grid column 10 is Tuner and column 1 is SW.
            for (int Lc = 1; Lc <= QueriesGN; Lc++)
            {
                TSp[11, Lc].BackColor = Color.Snow;
                for (int cnt = 0; cnt <= 24; cnt++)
                {
                    if ((TSr[20, Lc].ToString() == "0" + Convert.ToString(cnt)) | (TSr[20, Lc].ToString() == Convert.ToString(cnt)))
                    {

                        // 取得可能放送がDTTか、BS/CS110(Skyperfectpv)か、Multi(3つが混在する)かで
                        // 表示を(末尾:T, 末尾:S, 末尾:M)にして色を(赤色, 青色, 緑色)にする
                        switch (TvService[cnt])
                        {
                            case ("DTT"):
                                {
                                    TSp[11, Lc].Text = TSr[20, Lc].ToString() + "T";
                                    dataGridView1[10, Lc - 1].Style.ForeColor = Color.Red;
                                    break;
                                }

                            case ("BS/CS110"):
                                {
                                    TSp[11, Lc].Text = TSr[20, Lc].ToString() + "S";
                                    dataGridView1[10, Lc - 1].Style.ForeColor = Color.MediumBlue;
                                    break;
                                }

                            case "Multi":
                                {
                                    TSp[11, Lc].Text = TSr[20, Lc].ToString() + "M";
                                    dataGridView1[10, Lc - 1].Style.ForeColor = Color.Green;
                                    break;
                                }
                        }
                    }
                }

                if (TSp[2, Lc].Text == "OFF")
                {
                    dataGridView1[1, Lc - 1].Style.BackColor = Color.Yellow;
                }
            }
            // *********************************
            // 予約一覧表を織り成すラベルを表示するテスト ここまで
            // *********************************
        }

        /// <summary>
        /// Keeps the grid's bottom fixed against the form edge. If this runs during Load before the
        /// path labels are laid out, LineDown is still 0.
        /// </summary>
        private void FmQV_SizeChanged(object sender, EventArgs e)
        {
            dataGridView1.Size = new Size(this.Size.Width - 18, this.Size.Height - LineDown - 3 - 38 - 15);
        }
        private static string abc123ToHankaku(string s)
        {
            // Matches runs of full-width digits, Latin letters, colon, hyphen-minus and
            // ideographic space; each run goes to myReplacer, so "ＡＢ１２" becomes "AB12".
            var r = new System.Text.RegularExpressions.Regex("[０-９Ａ-Ｚａ-ｚ：－" + '　' + "]+");
            string s2 = r.Replace(s, myReplacer);
            return s2;
        }

        /// <summary>
        /// StrConv with Narrow turns wide characters into their narrow forms; locale 0 is passed.
        /// </summary>
        private static string myReplacer(System.Text.RegularExpressions.Match m)
        {
            // 全角から半角へ変換する
            return Strings.StrConv(m.Value, VbStrConv.Narrow, 0);
        }

        // 「終了」ボタンクリック
        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        // ダブルクリックでイベント名をクリップボードにコピーする
        private void TSp_Click(object sender, EventArgs e)
        {
            // The sender is cast to Label; the handler is attached only to the event-name labels.
            Clipboard.SetText(((Label)sender).Text);
        }
    }
}
