/*
 * Lays out 25 tuner rows in code, each with a number label, a path box, a 表示 check box and a
 * service list, and fills them from Files_Setting.txt in the start-up folder. The Write button
 * saves the rows back in the same 75-line Shift-JIS layout, so the two methods must keep the same
 * line order. The three view buttons each write the tuner number box to a small file and then open
 * a list window. The row arrays exist only after FmSet_Load has run, so Write and the view buttons
 * depend on the form having loaded first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TTRec録画予約表作成ソフト
{
    public partial class FmSet : Form
    {
        /// <summary>
        /// Index i is tuner i in all four arrays; they stay null until FmSet_Load builds them.
        /// </summary>
        private Label[] lblTunerNo;
        private TextBox[] txtTTRecPath;
        private CheckBox[] cbxTotalView;
        private ComboBox[] cmbTvService;

        public FmSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the 25 tuner rows in code and fills them from Files_Setting.txt: lines 0-24 the
        /// .tvtp paths, 25-49 the True/False table flags, 50-74 the services.
        /// </summary>
        private void FmSet_Load(object sender, EventArgs e)
        {
            DesktopLocation = new Point(0, 0);
            // This label's text is also the folder for every file the form reads and writes, so
            // changing it moves those files.
            lblStartupPath.Text = Application.StartupPath;
            lblTunerNo = new Label[25];
            txtTTRecPath = new TextBox[25];
            cbxTotalView = new CheckBox[25];
            cmbTvService = new ComboBox[25];
            // Rows sit 21 pixels apart under the fixed top controls: row 0 starts at y 50 and row
            // 24 at 50 + 24 × 21 = 554, which fits the 580-pixel client height.
            for (int i = 0; i <= 24; i++)
            {
                lblTunerNo[i] = new Label();
                lblTunerNo[i].AutoSize = false;
                lblTunerNo[i].Font = new Font("MS UI Gothic", 9F);
                // The two-digit format gives "00" to "24".
                lblTunerNo[i].Text = i.ToString("00");
                lblTunerNo[i].Location = new Point(8, 53 + i * 21);
                lblTunerNo[i].Size = new Size(22, 16);

                txtTTRecPath[i] = new TextBox();
                txtTTRecPath[i].Font = new Font("MS UI Gothic", 9F);
                txtTTRecPath[i].Location = new Point(32, 50 + i * 21);
                txtTTRecPath[i].Size = new Size(520, 19);

                cbxTotalView[i] = new CheckBox();
                cbxTotalView[i].Font = new Font("MS UI Gothic", 9F);
                cbxTotalView[i].Text = "表示";
                cbxTotalView[i].Location = new Point(558, 51 + i * 21);
                cbxTotalView[i].Size = new Size(52, 16);

                cmbTvService[i] = new ComboBox();
                cmbTvService[i].Font = new Font("MS UI Gothic", 9F);
                // DropDownList allows only the three items, and index 0 is preset, so a row with
                // no service line in the file shows DTT and Write's SelectedItem is never null.
                cmbTvService[i].DropDownStyle = ComboBoxStyle.DropDownList;
                cmbTvService[i].Items.AddRange(new object[] { "DTT", "BS/CS110", "Multi" });
                cmbTvService[i].SelectedIndex = 0;
                cmbTvService[i].Location = new Point(612, 50 + i * 21);
                cmbTvService[i].Size = new Size(80, 20);

                Controls.Add(lblTunerNo[i]);
                Controls.Add(txtTTRecPath[i]);
                Controls.Add(cbxTotalView[i]);
                Controls.Add(cmbTvService[i]);
            }

            // The setting file is optional; with no file, every row keeps its empty path, unticked
            // box and DTT.
            string s = lblStartupPath.Text + "/Files_Setting.txt";
            if (File.Exists(s))
            {
                StreamReader sr = new StreamReader(s, Encoding.GetEncoding("shift_jis"));
                // The loop stops at the end of the file or after 75 lines, so a shorter file
                // leaves the remaining rows at their defaults and extra lines are ignored.
                for (int i = 0; sr.Peek() >= 0 & i <= 74; i++)
                {
                    string line = sr.ReadLine();
                    if (i <= 24)
                    {
                        txtTTRecPath[i].Text = line;
                    }
                    else if (i <= 49)
                    {
                        // bool.Parse accepts only True or False, ignoring case and surrounding
                        // spaces; any other text, an empty line included, throws and ends the load
                        // at that line.
                        cbxTotalView[i - 25].Checked = bool.Parse(line);
                    }
                    else if (cmbTvService[i - 50].Items.Contains(line))
                    {
                        cmbTvService[i - 50].SelectedItem = line;
                    }
                }
                sr.Close();
            }
        }

        /// <summary>
        /// Saves the 25 rows to Files_Setting.txt in the same 75-line layout.
        /// </summary>
        private void cmdWrite_Click(object sender, EventArgs e)
        {
            // Passing false overwrites the file; the three loops write 25 paths, then 25 flags,
            // then 25 services, which matches the 0-24, 25-49 and 50-74 ranges that Load reads.
            StreamWriter sw = new StreamWriter(lblStartupPath.Text + "/Files_Setting.txt", false, Encoding.GetEncoding("shift_jis"));
            for (int i = 0; i <= 24; i++)
            {
                sw.WriteLine(txtTTRecPath[i].Text);
            }
            for (int i = 0; i <= 24; i++)
            {
                sw.WriteLine(cbxTotalView[i].Checked.ToString());
            }
            for (int i = 0; i <= 24; i++)
            {
                sw.WriteLine(cmbTvService[i].SelectedItem.ToString());
            }
            sw.Close();
        }

        /// <summary>
        /// Writes the tuner number with no newline, since the lists compare the whole file with
        /// "n" or "0n". An empty box shows every ticked tuner.
        /// </summary>
        private void WriteTunerNo(string name)
        {
            // The file is overwritten each time, so an empty box leaves an empty file.
            StreamWriter sw = new StreamWriter(lblStartupPath.Text + "/" + name, false, Encoding.GetEncoding("shift_jis"));
            sw.Write(txtTunerNo.Text);
            sw.Close();
        }

        private void cmdReserveView_Click(object sender, EventArgs e)
        {
            // Both reservation lists share Reserves_TunerNo.txt, while the query list reads its
            // own Queries_TunerNo.txt.
            WriteTunerNo("Reserves_TunerNo.txt");
            FmRV0 frmRV0 = new FmRV0();
            // Show opens the list without blocking, so several lists can be open at once next to
            // this form.
            frmRV0.Show();
        }

        private void cmdDuplicateView_Click(object sender, EventArgs e)
        {
            WriteTunerNo("Reserves_TunerNo.txt");
            FmRVD frmRVD = new FmRVD();
            frmRVD.Show();
        }

        private void cmdQueryView_Click(object sender, EventArgs e)
        {
            WriteTunerNo("Queries_TunerNo.txt");
            FmQV frmQV = new FmQV();
            frmQV.Show();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
