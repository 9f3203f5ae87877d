/*
 * Drives the reservation, duplicate and query list windows through FmSet's buttons, using tuner
 * files built by TestFiles. It then reads the grid or label cells back and checks names, order,
 * margins, overlap times, exports and printing. Each test starts from what the constructor lays
 * down: a channel table with two services, a 150-line Story.txt whose first line belongs to XYZ,
 * and settings that show tuners 0 and 1. Dispose closes every open form so no window reaches the
 * next test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TTRec録画予約表作成ソフト.Tests.TestFiles;

namespace TTRec録画予約表作成ソフト.Tests
{
    public class TablesTests : IDisposable
    {
        /// <summary>
        /// Blank Story.txt line, used as padding after the XYZ line.
        /// </summary>
        const string EmptyStory = ",,,,,,,,False,False,,,,,,False,False,False,1\r\n";

        public TablesTests()
        {
            // Reset runs first so the shipped files and an empty TTRecDir are in place before this
            // test's own files overwrite them.
            Reset();
            // Each line maps two ids to a name; reserves carrying 0x7FE0 and service 0x0400 are
            // expected to show NHK総合.
            Write("Ch_Name_and_ID.txt", "0x7FE0,0x0400,NHK総合\r\n0x7FE1,0x0408,BS朝日\r\n");
            // One XYZ line plus 149 blank ones gives Story.txt 150 lines; the short-Story tests
            // below overwrite it with a single line.
            Write("Story.txt", "XYZ,24,0,2024,4,1,22,0,False,False,,,,,,False,False,False,2\r\n" + string.Concat(Enumerable.Repeat(EmptyStory, 149)));
            // Only tuners 0 and 1 point into TTRecDir and are ticked; the other 23 of the 25 slots
            // stay hidden.
            Settings(2);
        }

        /// <summary>
        /// Disposing every open form, FmSet included, keeps Application.OpenForms clear, so
        /// Opened&lt;T&gt; in the next test finds only that test's own window.
        /// </summary>
        public void Dispose() => CloseAll();

        /// <summary>Opens a list from FmSet as the user does, with the tuner box holding tunerNo.</summary>
        static T Open<T>(string button, string tunerNo = "") where T : Form
        {
            var set = new FmSet();
            set.Show();
            // An empty box stands for all ticked tuners, while "01" or "0" picks one tuner.
            Get<TextBox>(set, "txtTunerNo").Text = tunerNo;
            Call(set, button);
            // Opened returns the last open form of the type, so a second list of the same type
            // opened in one test is the one returned.
            var list = Opened<T>();
            // Every list but FmQV gets one clock tick before its grid is read; FmQV is read from
            // its label grid straight away.
            if (!(list is FmQV)) Call(list, "tmrClock_Tick");
            return list;
        }

        /// <summary>
        /// Column 6 holds the programme name in every assertion; rows without it, hidden rows and
        /// the grid's new-row placeholder are dropped, and null cells read as empty strings.
        /// </summary>
        static List<string[]> Shown(Form list) =>
            Get<DataGridView>(list, "dataGridView1").Rows.Cast<DataGridViewRow>()
                .Where(r => !r.IsNewRow && r.Visible && r.Cells[6].Value != null)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString() ?? "").ToArray()).ToList();

        /// <summary>
        /// Single throws when no shown row, or more than one, carries the name, so each test gives
        /// its reservations distinct names.
        /// </summary>
        static string[] Row(Form list, string name) => Shown(list).Single(r => r[6] == name);

        [Fact]
        public void Reservation_list_shows_every_ticked_tuner_by_start_with_margins_service_episode_and_overlap()
        {
            // Tuner 0 lists XYZ before ニュース, but the grid is expected in start order: 映画 20:00,
            // ニュース 21:00, XYZ 22:00. XYZ's -1 margins take the ini's 60 and 30, while ニュース keeps
            // its own 10 and 20.
            Tuner(0, Reserve("2024-05-06T22:00:00", "00:30:00", "XYZ 第6話") + Reserve("2024-05-06T21:00:00", "01:30:00", "ニュース", "10", "20"));
            Tuner(1, Reserve("2024-05-06T20:00:00", "01:00:00", "映画", sid: "0x0408"), 30, 10);
            var list = Open<FmRV0>("cmdReserveView_Click");
            Assert.Equal(new[] { "映画", "ニュース", "XYZ 第6話" }, Shown(list).Select(r => r[6]));
            var xyz = Row(list, "XYZ 第6話");
            // Columns 12 and 13 show the margins in use.
            Assert.Equal(new[] { "60", "30", "00" }, new[] { xyz[12], xyz[13], xyz[16].Substring(0, 2) });
            Assert.Equal(new[] { "10", "20" }, new[] { Row(list, "ニュース")[12], Row(list, "ニュース")[13] });
            Assert.Equal("NHK総合", xyz[5]);
            Assert.Equal("11/24", xyz[7]);
            // With margins, XYZ runs 21:59:00 to 22:30:30 and ニュース 20:59:50 to 22:30:20; their
            // shared span, 21:59:00 to 22:30:20, is 31 minutes 20 seconds.
            Assert.Equal("00:31:20", xyz[17]);
            // 映画 on tuner 1 runs 19:59:30 to 21:00:10, touching ニュース's span for 20 seconds. Yet
            // 00:00:00 is expected, so overlap is only counted between reservations of the same
            // tuner.
            Assert.Equal("00:00:00", Row(list, "映画")[17]);
        }

        [Fact]
        public void One_tuner_number_shows_that_tuner_only()
        {
            Tuner(0, Reserve("2024-05-06T22:00:00", "00:30:00", "A"));
            Tuner(1, Reserve("2024-05-06T20:00:00", "01:00:00", "B"));
            var list = Open<FmRV0>("cmdReserveView_Click", "01");
            Assert.Equal(new[] { "B" }, Shown(list).Select(r => r[6]));
        }

        [Fact]
        public void AutoView_rebuilds_when_a_reserve_file_changes()
        {
            Tuner(0, Reserve("2024-05-06T22:00:00", "00:30:00", "A"));
            var list = Open<FmRV0>("cmdReserveView_Click");
            Tuner(0, Reserve("2024-05-06T22:00:00", "00:30:00", "A") + Reserve("2024-05-07T22:00:00", "00:30:00", "B"));
            // The write time is moved a minute ahead so it differs from the one the list saw when
            // it was built.
            File.SetLastWriteTime(Path.Combine(TTRecDir, "tuner00_Reserves.txt"), DateTime.Now.AddMinutes(1));
            // No button is pressed: the clock tick alone is expected to rebuild the list with B
            // added.
            Call(list, "tmrClock_Tick");
            Assert.Equal(new[] { "A", "B" }, Shown(list).Select(r => r[6]));
        }

        [Fact]
        public void Duplicate_list_shows_only_the_overlapping_reservations()
        {
            // With zero margins, A (20:00-21:00) and B (20:30-21:30) share 30 minutes, while C at
            // 23:00 touches neither, so only A and B are expected.
            Tuner(0, Reserve("2024-05-06T20:00:00", "01:00:00", "A", "0", "0") + Reserve("2024-05-06T20:30:00", "01:00:00", "B", "0", "0") + Reserve("2024-05-06T23:00:00", "00:30:00", "C", "0", "0"));
            var list = Open<FmRVD>("cmdDuplicateView_Click");
            Assert.Equal(new[] { "A", "B" }, Shown(list).Select(r => r[6]));
        }

        [Fact]
        public void Duplicate_list_exports_only_the_rows_it_shows()
        {
            Tuner(0, Reserve("2024-05-06T20:00:00", "01:00:00", "A", "0", "0") + Reserve("2024-05-06T20:30:00", "01:00:00", "B", "0", "0") + Reserve("2024-05-06T23:00:00", "00:30:00", "C", "0", "0"));
            var list = Open<FmRVD>("cmdDuplicateView_Click");
            // The text box gives the export's base name; Button2_Click is expected to write
            // list2.txt into Dir.
            Get<TextBox>(list, "TextBoxExport").Text = "list2";
            Call(list, "Button2_Click");
            // The first three lines are title and header, so rows start at index 3, and C must be
            // absent just as it is on screen.
            Assert.Equal(new[] { "A", "B" }, File.ReadAllLines(Path.Combine(Dir, "list2.txt"), Sjis).Skip(3).Select(l => l.Split(',')[6]));
        }

        [Fact]
        public void Queries_list_shows_the_ticked_tuners_queries()
        {
            // The first field 1 is expected as ON, the day pattern T.....T as 日 and 土 marked, and
            // the -1 margins as tuner 0's ini values 60 and 30.
            Tuner(0, "", queries: "1\t0x7FE8\t0x7FE0\t0x0400\t-1\tT.....T\t21:00:00\t00:30:00\t0\tドラマ\tドラマ枠\t-1\t-1\t0\t0\t0\t0\t0\t0\r\n");
            // Tuner 1's query carries its own margins 45 and 15, which are expected unchanged.
            Tuner(1, "", 30, 10, "0\t0x7FE8\t0x7FE1\t0x0408\t-1\t.TTTTT.\t19:00:00\t01:00:00\t0\tニュース\tニュース枠\t45\t15\t0\t0\t0\t0\t0\t0\r\n");
            var list = Open<FmQV>("cmdQueryView_Click");
            // TSp is a label grid indexed [column, row], with row 1 holding the first query.
            var cells = Get<Label[,]>(list, "TSp");
            Assert.Equal(new[] { "ON", "日_____土", "NHK総合", "ドラマ", "60", "30" }, new[] { 2, 3, 4, 5, 7, 8 }.Select(c => cells[c, 1].Text.Replace(".", "_")));
            Assert.Equal(new[] { "OFF", "BS朝日", "ニュース", "45", "15" }, new[] { 2, 4, 5, 7, 8 }.Select(c => cells[c, 2].Text));
        }

        [Fact]
        public void Export_writes_the_table_and_refuses_the_programs_own_files()
        {
            Tuner(0, Reserve("2024-05-06T22:00:00", "00:30:00", "A"));
            // Writing Schedule.txt first lets the later refusal show up as unchanged content.
            Write("Schedule.txt", "kept");
            var list = Open<FmRV0>("cmdReserveView_Click");
            Get<TextBox>(list, "TextBoxExport").Text = "list1";
            Call(list, "Button2_Click");
            var lines = File.ReadAllLines(Path.Combine(Dir, "list1.txt"), Sjis);
            Assert.StartsWith(list.Text + ",,,,,,", lines[0]);
            Assert.Equal("No", lines[2].Split(',')[0]);
            Assert.Equal("A", lines[3].Split(',')[6]);

            // Exporting under the name Schedule must leave the existing Schedule.txt as it was.
            Get<TextBox>(list, "TextBoxExport").Text = "Schedule";
            Call(list, "Button2_Click");
            Assert.Equal("kept", Read("Schedule.txt"));
        }

        [Fact]
        public void Print_hands_the_printer_a_copy_of_the_window()
        {
            Tuner(0, Reserve("2024-05-06T22:00:00", "00:30:00", "A"));
            var list = Open<FmRV0>("cmdReserveView_Click");
            // Refresh and DoEvents let the window paint before it is captured, so memoryImage
            // holds the drawn window.
            list.Refresh();
            Application.DoEvents();
            Set(list, "memoryImage", list.CaptureControl(list));
            using (var page = new Bitmap(list.ClientSize.Width, list.ClientSize.Height))
            using (var g = Graphics.FromImage(page))
            {
                // The page starts black, so any drawing by the handler shows up as a changed
                // pixel.
                g.Clear(Color.Black);
                var args = new PrintPageEventArgs(g, new Rectangle(Point.Empty, page.Size), new Rectangle(Point.Empty, page.Size), new PageSettings());
                // The handler is private, so it is called by reflection with a null sender.
                list.GetType().GetMethod("PrintDocument1_PrintPage", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(list, new object[] { null, args });
                // The image for the printer must match the client area's size, and the page centre
                // must no longer be black.
                Assert.Equal(list.ClientSize, Get<Bitmap>(list, "memoryImage").Size);
                Assert.NotEqual(Color.Black.ToArgb(), page.GetPixel(page.Width / 2, page.Height / 2).ToArgb());
            }
        }

        [Fact]
        public void Overlap_with_a_reservation_ending_at_the_same_moment_counts_once_and_disabled_ones_not_at_all()
        {
            // The test name takes C's trailing # as disabled. A (20:00-21:00) and B (20:30-21:00)
            // end together, and each is expected to show 30 minutes of overlap; C's ten minutes
            // inside A are not added.
            Tuner(0, Reserve("2024-05-06T20:00:00", "01:00:00", "A", "0", "0") + Reserve("2024-05-06T20:30:00", "00:30:00", "B", "0", "0") + Reserve("2024-05-06T20:10:00", "00:10:00#", "C", "0", "0"));
            // Both list types are opened before the loop, and each must meet the same
            // expectations.
            foreach (var list in new Form[] { Open<FmRV0>("cmdReserveView_Click"), Open<FmRVD>("cmdDuplicateView_Click") })
            {
                Assert.Equal("00:30:00", Row(list, "B")[17]);
                Assert.Equal("00:30:00", Row(list, "A")[17]);
            }
        }

        [Fact]
        public void Day_column_takes_date_and_weekday_from_the_same_moment()
        {
            // A's 30-second start margin moves its span back to 23:59:30 on Sunday 31 December
            // 2023. The day column must still read 2024/01/01 月 from the reservation's own start.
            // B overlaps A, so A also appears in the duplicate list.
            Tuner(0, Reserve("2024-01-01T00:00:00", "00:30:00", "A", "30", "0") + Reserve("2024-01-01T00:10:00", "00:30:00", "B", "0", "0"));
            foreach (var list in new Form[] { Open<FmRV0>("cmdReserveView_Click"), Open<FmRVD>("cmdDuplicateView_Click") })
                Assert.Equal("2024/01/01 月", Row(list, "A")[1]);
        }

        [Fact]
        public void Two_episodes_a_week_step_three_and_a_half_days()
        {
            // XYZ 再 at 22:30 with no margins overlaps the 30-second end margin of 第11話, which puts
            // both in the duplicate list.
            Tuner(0, Reserve("2024-05-06T22:00:00", "00:30:00", "XYZ 第11話") + Reserve("2024-05-06T22:30:00", "00:30:00", "XYZ 再", "0", "0"));
            foreach (var list in new Form[] { Open<FmRV0>("cmdReserveView_Click"), Open<FmRVD>("cmdDuplicateView_Click") })
            {
                var row = Row(list, "XYZ 第11話");
                // Thirteen more episodes after the eleventh, at three and a half days each, put
                // column 11 45.5 days after 6 May, which is 20 June.
                Assert.Equal(new[] { "11/24", "2024/06/20" }, new[] { row[7], row[11] });
            }
        }

        [Fact]
        public void A_rebuild_shows_its_own_time_in_the_title()
        {
            Tuner(0, Reserve("2024-05-06T22:00:00", "00:30:00", "A"));
            foreach (var list in new Form[] { Open<FmRV0>("cmdReserveView_Click"), Open<FmRVD>("cmdDuplicateView_Click") })
            {
                // A title still showing 2000年 after the rebuild would mean the rebuild did not
                // write its own time.
                Set(list, "TableMakedTime", new DateTime(2000, 1, 1));
                Call(list, "cmdListView_Click");
                Assert.DoesNotContain("2000年", list.Text);
            }
        }

        [Fact]
        public void One_tuner_keeps_its_service_colour()
        {
            Tuner(0, Reserve("2024-05-06T22:00:00", "00:30:00", "A"));
            // Files_Setting gives every tuner the service DTT; with only tuner 0 picked, both
            // lists are expected in DarkRed.
            Assert.Equal(Color.DarkRed, Open<FmRV0>("cmdReserveView_Click", "0").ForeColor);
            Assert.Equal(Color.DarkRed, Open<FmRVD>("cmdDuplicateView_Click", "0").ForeColor);
        }

        [Fact]
        public void A_rebuild_replaces_the_path_labels()
        {
            Tuner(0, Reserve("2024-05-06T22:00:00", "00:30:00", "A"));
            foreach (var list in new Form[] { Open<FmRV0>("cmdReserveView_Click"), Open<FmRVD>("cmdDuplicateView_Click") })
            {
                Call(list, "cmdListView_Click");
                // There is one label per tuner slot in Files_Setting, so after a rebuild the count
                // must still be 25.
                Assert.Equal(25, list.Controls.Cast<Control>().Count(c => c.Name.StartsWith("LblTTRecPath")));
            }
        }

        [Fact]
        public void Ticking_AutoView_again_rebuilds_what_changed_while_it_was_off()
        {
            Tuner(0, Reserve("2024-05-06T22:00:00", "00:30:00", "A"));
            foreach (var list in new Form[] { Open<FmRV0>("cmdReserveView_Click"), Open<FmRVD>("cmdDuplicateView_Click") })
            {
                var auto = Get<CheckBox>(list, "chkAutoView");
                // While auto view is off the tick is expected to leave the list alone; the tick
                // after it is ticked again must bring in B.
                auto.Checked = false;
                Tuner(0, Reserve("2024-05-06T22:00:00", "00:30:00", "A") + Reserve("2024-05-06T22:10:00", "00:30:00", "B"));
                File.SetLastWriteTime(Path.Combine(TTRecDir, "tuner00_Reserves.txt"), DateTime.Now.AddMinutes(list is FmRV0 ? 1 : 2));
                Call(list, "tmrClock_Tick");
                auto.Checked = true;
                Call(list, "tmrClock_Tick");
                Assert.Contains("B", Shown(list).Select(r => r[6]));
                // Tuner 0 goes back to A alone, so the next list starts from the content it was
                // built with.
                Tuner(0, Reserve("2024-05-06T22:00:00", "00:30:00", "A"));
            }
        }

        [Fact]
        public void Lists_read_a_last_line_without_a_line_break_a_short_Story_and_pass_over_a_tuner_without_ini_or_path()
        {
            // Story.txt is cut to a single line with an empty third field.
            Write("Story.txt", "XYZ,24,,2024,4,1,22,0,False,False,,,,,,False,False,False,2\r\n");
            // Removing tuner24.tvtp leaves tuner 24 with an empty path line.
            Write("Files_Setting.txt", Read("Files_Setting.txt").Replace("tuner24.tvtp", ""));
            // TrimEnd drops the last CRLF, so B is the final line with no break; the queries use
            // bare LF and also end without one.
            Tuner(0, Reserve("2024-05-06T22:00:00", "00:30:00", "XYZ 第11話", "0", "0") + Reserve("2024-05-06T22:10:00", "00:30:00", "B", "0", "0").TrimEnd(),
                queries: "1\t0x7FE8\t0x7FE0\t0x0400\t-1\tT.....T\t21:00:00\t00:30:00\t0\tA\tA\t-1\t-1\t0\t0\t0\t0\t0\t0\n1\t0x7FE8\t0x7FE0\t0x0400\t-1\t.T.....\t21:00:00\t00:30:00\t0\tB\tB\t-1\t-1\t0\t0\t0\t0\t0\t0");
            Tuner(1, Reserve("2024-05-06T20:00:00", "01:00:00", "C"));
            // Tuner 1 loses its ini, and only tuner 0's reservations are expected, with C nowhere.
            File.Delete(Path.Combine(TTRecDir, "tuner01.ini"));
            foreach (var list in new Form[] { Open<FmRV0>("cmdReserveView_Click"), Open<FmRVD>("cmdDuplicateView_Click") })
            {
                Assert.Equal(new[] { "XYZ 第11話", "B" }, Shown(list).Select(r => r[6]));
                Assert.Equal("11/24", Row(list, "XYZ 第11話")[7]);
            }
            var cells = Get<Label[,]>(Open<FmQV>("cmdQueryView_Click"), "TSp");
            // Both query lines, including the last one without a break, must appear.
            Assert.Equal(new[] { "A", "B" }, new[] { cells[5, 1].Text, cells[5, 2].Text });
        }

        [Fact]
        public void The_18_tuner_copy_reads_a_last_line_without_a_break_a_short_Story_and_passes_over_missing_files()
        {
            Write("Reserves_TunerNo.txt", "0");
            // A first Form3 is shown while Reserves_TunerNo.txt holds 0, and its auto view is
            // switched off; it stays open beside the list checked below.
            var locked = new Form3();
            locked.Show();
            Get<CheckBox>(locked, "chkAutoView").Checked = false;

            Write("Reserves_TunerNo.txt", "");
            Write("Story.txt", "XYZ,24,,2024,4,1,22,0,False,False,,,,,,False,False,False,2\r\n");
            // Eighteen path lines, eighteen flags with only tuners 0 to 2 ticked, and eighteen
            // service names; tuner 2's files are never written.
            Write("Files_Setting.txt", string.Join("\r\n", Enumerable.Range(0, 18).Select(i => Path.Combine(TTRecDir, $"tuner{i:00}.tvtp"))
                .Concat(Enumerable.Range(0, 18).Select(i => (i < 3).ToString())).Concat(Enumerable.Repeat("DTT", 18))) + "\r\n");
            Tuner(0, Reserve("2024-05-06T22:00:00", "00:30:00", "XYZ 第11話", "0", "0") + Reserve("2024-05-06T22:10:00", "00:30:00", "B", "0", "0").TrimEnd());
            Tuner(1, Reserve("2024-05-06T20:00:00", "01:00:00", "C"));
            File.Delete(Path.Combine(TTRecDir, "tuner01.ini"));
            var list = new Form3();
            list.Show();
            // Form3 is not opened through Open, so its rebuild is started by calling the button
            // handler.
            Call(list, "cmdListView_Click");
            Assert.Equal(new[] { "XYZ 第11話", "B" }, Shown(list).Select(r => r[6]));
            Assert.Equal("11/24", Row(list, "XYZ 第11話")[7]);
        }

        [Fact]
        public void Queries_take_minus_1_margins_from_their_own_tuners_ini()
        {
            // Both queries carry -1 margins, and each is expected to show its own tuner's ini
            // pair: 60 and 30 for tuner 0, 30 and 10 for tuner 1.
            Tuner(0, "", 60, 30, "1\t0x7FE8\t0x7FE0\t0x0400\t-1\tT.....T\t21:00:00\t00:30:00\t0\tA\tA\t-1\t-1\t0\t0\t0\t0\t0\t0\r\n");
            Tuner(1, "", 30, 10, "1\t0x7FE8\t0x7FE1\t0x0408\t-1\tT.....T\t21:00:00\t00:30:00\t0\tB\tB\t-1\t-1\t0\t0\t0\t0\t0\t0\r\n");
            var cells = Get<Label[,]>(Open<FmQV>("cmdQueryView_Click"), "TSp");
            Assert.Equal(new[] { "60", "30", "30", "10" }, new[] { cells[7, 1].Text, cells[8, 1].Text, cells[7, 2].Text, cells[8, 2].Text });
        }
    }
}
