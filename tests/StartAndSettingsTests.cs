/*
 * Checks start-up and the FmSet form: one Form1 tick with the shipped files must leave a 150-line
 * Story.txt and a 75-line Files_Setting.txt. The FmSet tests save rows and reload them in a second
 * window, and check that each view button writes its tuner number file and opens its list.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TTRec録画予約表作成ソフト.Tests.TestFiles;

namespace TTRec録画予約表作成ソフト.Tests
{
    public class StartAndSettingsTests : IDisposable
    {
        public StartAndSettingsTests() => Reset();
        public void Dispose() => CloseAll();

        [Fact]
        public void Form1_starts_with_the_shipped_files_and_its_minute_tick_runs()
        {
            var form = new Form1();
            form.Show();
            Call(form, "tmrClock_Tick");
            Assert.Equal(150, File.ReadAllLines(Path.Combine(Dir, "Story.txt")).Length);
            // 75 lines is the 25-path, 25-flag and 25-service layout that FmSet reads and writes.
            Assert.Equal(75, File.ReadAllLines(Path.Combine(Dir, "Files_Setting.txt")).Length);
        }

        [Fact]
        public void FmSet_Write_saves_the_rows_that_the_next_FmSet_loads()
        {
            var set = new FmSet();
            set.Show();
            Get<TextBox[]>(set, "txtTTRecPath")[3].Text = "/rec/tuner3.tvtp";
            Get<CheckBox[]>(set, "cbxTotalView")[3].Checked = true;
            Get<ComboBox[]>(set, "cmbTvService")[3].SelectedItem = "Multi";
            Call(set, "cmdWrite_Click");

            var lines = File.ReadAllLines(Path.Combine(Dir, "Files_Setting.txt"), Sjis);
            Assert.Equal(75, lines.Length);
            Assert.Equal(new[] { "/rec/tuner3.tvtp", "True", "Multi" }, new[] { lines[3], lines[28], lines[53] });

            var again = new FmSet();
            again.Show();
            Assert.Equal("/rec/tuner3.tvtp", Get<TextBox[]>(again, "txtTTRecPath")[3].Text);
            Assert.True(Get<CheckBox[]>(again, "cbxTotalView")[3].Checked);
            // Row 2 stays unticked, so only the edited row changes across the save.
            Assert.False(Get<CheckBox[]>(again, "cbxTotalView")[2].Checked);
            Assert.Equal("Multi", Get<ComboBox[]>(again, "cmbTvService")[3].SelectedItem);
        }

        [Fact]
        public void FmSet_view_buttons_write_the_tuner_file_and_open_the_lists()
        {
            Settings(2);
            Tuner(0, Reserve("2026-12-20T21:00:00", "00:30:00", "ドラマ 第2話"));
            Tuner(1, Reserve("2026-12-20T20:00:00", "01:00:00", "音楽番組"), queries: "1\t0x7FE8\t0x7FE0\t0x0400\t-1\tT.....T\t21:00:00\t00:30:00\t0\tドラマ\tドラマ枠\t-1\t-1\t0\t0\t0\t0\t0\t0\r\n");
            var set = new FmSet();
            set.Show();
            // Tuner 1 is chosen, so the reservation list must show only tuner 1's programme.
            Get<TextBox>(set, "txtTunerNo").Text = "1";

            Call(set, "cmdReserveView_Click");
            Assert.Equal("1", Read("Reserves_TunerNo.txt"));
            var list = Opened<FmRV0>();
            // The list fills its grid on its tick, so the test calls it before reading the rows.
            Call(list, "tmrClock_Tick");
            var grid = Get<DataGridView>(list, "dataGridView1");
            // The new-row line and rows with no name are dropped before comparing.
            var names = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["EventName"].Value?.ToString()).Where(n => !string.IsNullOrEmpty(n)).ToList();
            Assert.Equal(new[] { "音楽番組" }, names);

            Call(set, "cmdDuplicateView_Click");
            Assert.NotNull(Opened<FmRVD>());

            Get<TextBox>(set, "txtTunerNo").Text = "";
            Call(set, "cmdQueryView_Click");
            // An empty box writes an empty file, and the query list still opens.
            Assert.Equal("", Read("Queries_TunerNo.txt"));
            Assert.NotNull(Opened<FmQV>());
        }
    }
}
