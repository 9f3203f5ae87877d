/*
 * Runs Form1 from xUnit, reaching its private fields and handlers by name through the TestFiles
 * helpers and answering its message boxes through Answer. Every test starts from Reset in the
 * constructor and closes its windows in Dispose. Reservations are placed tomorrow, so the expected
 * power-off times follow from programme times plus margins whatever the hour of the run. The table
 * helpers read and write the grid of time boxes as DateTime values, so most tests assert on whole
 * times instead of single boxes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TTRec録画予約表作成ソフト.Tests.TestFiles;

namespace TTRec録画予約表作成ソフト.Tests
{
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Tomorrow keeps every reservation in the future, so no reservation has already ended when
        /// the test runs.
        /// </summary>
        static readonly DateTime Tomorrow = DateTime.Today.AddDays(1);
        /// <summary>
        /// At(21, 50) gives tomorrow's date followed by "T21:50:00".
        /// </summary>
        static string At(int hour, int minute) => Tomorrow.AddHours(hour).AddMinutes(minute).ToString("yyyy-MM-ddTHH:mm:ss");

        public Form1Tests()
        {
            Reset();
            // ScheduleAnaly is cleared before each test; the Form1 built for this is not kept.
            Set(new Form1(), "ScheduleAnaly", false);
        }

        public void Dispose() => CloseAll();

        static Form1 Start()
        {
            var form = new Form1();
            form.Show();
            return form;
        }

        static TextBox[,] Rows(Form1 form) => Get<TextBox[,]>(form, "txtPower");
        static RadioButton[,] Actions(Form1 form) => Get<RadioButton[,]>(form, "rbtPower");

        /// <summary>
        /// Columns 1 to 6 of a row hold year, month, day, hour, minute and second; a row with any
        /// empty box counts as no time, and a non-numeric box throws in int.Parse.
        /// </summary>
        static DateTime? Row(Form1 form, int row)
        {
            var t = Rows(form);
            if (Enumerable.Range(1, 6).Any(c => t[row, c].Text == "")) return null;
            var v = Enumerable.Range(1, 6).Select(c => int.Parse(t[row, c].Text)).ToArray();
            return new DateTime(v[0], v[1], v[2], v[3], v[4], v[5]);
        }

        /// <summary>
        /// Only rows 1 to 24 are read; row 0 is left out, and one test reads it directly to check
        /// where Calculate shows its own time.
        /// </summary>
        static DateTime?[] Table(Form1 form) => Enumerable.Range(1, 24).Select(r => Row(form, r)).ToArray();

        static void SetRow(Form1 form, int row, DateTime time)
        {
            var t = Rows(form);
            var v = new[] { time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second };
            // The day first: a row whose date is not whole falls back to this year and month.
            foreach (int c in new[] { 3, 1, 2, 4, 5, 6 }) t[row, c].Text = v[c - 1].ToString();
        }

        /// <summary>計算 as the user presses it: the click, then the short tick that runs it and ticks 実行.</summary>
        static void Calculate(Form1 form)
        {
            Call(form, "cmdTimeAutoEXE_Click");
            // The tick shows a message box, which is answered OK so the test does not wait on it.
            Answer(DialogResult.OK, () => Call(form, "tmrClock_Tick"));
        }

        /// <summary>
        /// The four arguments fill the four timing boxes in order, and the last defaults to 12.
        /// </summary>
        static void Timing(Form1 form, string gap, string after, string pre, string interval = "12")
        {
            Get<TextBox>(form, "txtTimeAutoKankakuMinutes").Text = gap;
            Get<TextBox>(form, "txtTimeAutoXhungoMinutes").Text = after;
            Get<TextBox>(form, "txtTimePreRecMinutes").Text = pre;
            Get<TextBox>(form, "txtTimeIntervalHour").Text = interval;
        }

        [Fact]
        public void Memo_Write_saves_Memo1_txt()
        {
            var form = Start();
            Get<TextBox>(form, "txtMemo1").Text = "録画メモ";
            Call(form, "button16_Click");
            Assert.Equal("録画メモ", Read("Memo1.txt"));
        }

        [Fact]
        public void End_saves_the_changed_memo_when_answered_Yes_and_ends_the_program()
        {
            // The test exe contains EndDriver, which returns 3 if End lets Main run on; exit code
            // 0 therefore shows that End ended the process itself.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TTRec録画予約表作成ソフト.Tests.exe");
            string memo = Path.Combine(Path.GetDirectoryName(exe), "Memo1.txt");
            // The memo file is deleted first, so finding it afterwards proves End wrote it.
            File.Delete(memo);
            var p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" 終了前のメモ") { UseShellExecute = false });
            // Waits at most 60 seconds for the child process under mono.
            Assert.True(p.WaitForExit(60000));
            Assert.Equal(0, p.ExitCode);
            Assert.Equal("終了前のメモ", File.ReadAllText(memo, Sjis));
        }

        [Fact]
        public void Schedule_Write_is_loaded_by_the_next_start()
        {
            var form = Start();
            // Row 2, its second action, the number 25 and check box 7 cover the time rows, the
            // radio buttons, the text boxes and the check boxes of the saved schedule.
            var time = new DateTime(2030, 5, 6, 7, 8, 9);
            SetRow(form, 2, time);
            Actions(form)[2, 2].Checked = true;
            Get<TextBox>(form, "txtTimeAutoKankakuMinutes").Text = "25";
            Get<CheckBox[]>(form, "cbxScdCalc")[7].Checked = true;
            Call(form, "ButtonScheduleWrite_Click");

            var again = Start();
            Assert.Equal(time, Row(again, 2));
            Assert.True(Actions(again)[2, 2].Checked);
            Assert.Equal("25", Get<TextBox>(again, "txtTimeAutoKankakuMinutes").Text);
            Assert.True(Get<CheckBox[]>(again, "cbxScdCalc")[7].Checked);

            // A second save from a form that itself loaded the file must round-trip as well.
            SetRow(again, 3, time);
            Call(again, "ButtonScheduleWrite_Click");
            Assert.Equal(time, Row(Start(), 3));
        }

        [Fact]
        public void Clear_empties_the_rows_and_today_off_disables_the_rows_of_today()
        {
            var form = Start();
            // Row 1 lies later today and row 2 two days ahead, so the two clicks can be checked to
            // treat them differently.
            SetRow(form, 1, DateTime.Now.AddHours(1));
            SetRow(form, 2, DateTime.Now.AddDays(2));
            Call(form, "lblPowerDown_Click");
            Call(form, "cmdTodayMukou_Click");
            Assert.True(Actions(form)[1, 1].Checked);
            Assert.True(Actions(form)[2, 4].Checked);

            Call(form, "ButtonClear_Click");
            Assert.All(Table(form), r => Assert.Null(r));
            // Clear fills the year box again, yet every row still reads as null, so it empties at
            // least one of the other boxes in each row.
            Assert.Equal(DateTime.Now.Year.ToString(), Rows(form)[5, 1].Text);
            Assert.False(Actions(form)[2, 4].Checked);
        }

        [Fact]
        public void Calculate_merges_overlapping_and_close_recordings_and_acts_after_the_block()
        {
            Settings(2);
            // With the ini's margins (60 s before, 30 s after): 19:59:00-21:00:30 and
            // 20:29:00-21:30:30 overlap; 21:49:00-22:20:30 starts 18.5 minutes after, within 30.
            Tuner(0, Reserve(At(21, 50), "00:30:00", "C") + Reserve(At(20, 0), "01:00:00", "A"));
            // Tomorrow C is listed before A in tuner 0's file, so the merge cannot rely on the
            // order of the lines.
            Tuner(1, Reserve(At(20, 30), "01:00:00", "B"));
            var form = Start();
            Timing(form, "30", "10", "10");
            Calculate(form);
            var table = Table(form);
            // The merged block ends at 22:20:30, and 10 minutes after that gives 22:30:30; the
            // ends of A (21:10:30) and of B (21:40:30) must not get their own rows.
            Assert.Contains(Tomorrow.AddHours(22).AddMinutes(30).AddSeconds(30), table);
            Assert.DoesNotContain(Tomorrow.AddHours(21).AddMinutes(10).AddSeconds(30), table);
            Assert.DoesNotContain(Tomorrow.AddHours(21).AddMinutes(40).AddSeconds(30), table);
            Assert.True(Get<CheckBox>(form, "chkScheduleEXE").Checked);
        }

        [Fact]
        public void Run_starts_shutdown_when_a_shutdown_row_is_due()
        {
            // The stubs folder is four levels above the test output folder.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            string bin = Path.Combine(TTRecDir, "bin"), log = Path.Combine(TTRecDir, "shutdown.log");
            Directory.CreateDirectory(bin);
            // A shell script named shutdown.exe runs the stub with the same arguments and sends
            // its output to shutdown.log; putting its folder first in PATH makes the form's
            // shutdown call find it.
            File.WriteAllText(Path.Combine(bin, "shutdown.exe"), $"#!/bin/sh\n\"{stubs}/shutdown.exe\" \"$@\" > \"{log}\"\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "shutdown.exe")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                var form = Start();
                // A shutdown row due in 30 seconds, action column 4, with Run ticked, is what the
                // tick should act on.
                SetRow(form, 1, DateTime.Now.AddSeconds(30));
                Actions(form)[1, 4].Checked = true;
                Answer(DialogResult.OK, () => Get<CheckBox>(form, "chkScheduleEXE").Checked = true);
                Call(form, "tmrClock_Tick");
                // Polls for up to 100 × 100 ms = 10 seconds, then waits 200 ms more so the stub
                // can finish writing the log.
                for (int i = 0; i < 100 && !File.Exists(log); i++) System.Threading.Thread.Sleep(100);
                System.Threading.Thread.Sleep(200);
                Assert.Contains("shutdown.exe /s /f", File.ReadAllText(log));
            }
            finally
            {
                // PATH is restored even when an assert fails, so the tests after this one see the
                // usual commands.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void A_written_settings_file_counts_as_a_change_only_once()
        {
            // Calculate first records the state, then the setting file is rewritten and back-dated
            // 5 minutes, so the first tick sees one change.
            Settings(1);
            Tuner(0, Reserve(At(20, 0), "01:00:00", "A"));
            var form = Start();
            Calculate(form);
            Settings(1);
            File.SetLastWriteTime(Path.Combine(Dir, "Files_Setting.txt"), DateTime.Now.AddMinutes(-5));
            Call(form, "tmrClock_Tick");
            // "1999" marks row 0; if the second tick recalculated again it would overwrite the
            // mark.
            Rows(form)[0, 1].Text = "1999";
            Call(form, "tmrClock_Tick");
            Assert.Equal("1999", Rows(form)[0, 1].Text);
        }

        [Fact]
        public void Ticked_tuners_keep_their_file_time_after_a_quiet_tick()
        {
            Settings(1);
            Tuner(0, Reserve(At(20, 0), "01:00:00", "A"));
            var form = Start();
            Call(form, "tmrClock_Tick");
            // The check box text is expected to be ⓪ followed by the reserve file's write time to
            // the minute.
            string time = File.GetLastWriteTime(Path.Combine(TTRecDir, "tuner00_Reserves.txt")).ToString("yyyy/MM/dd HH:mm");
            Assert.Equal("⓪" + time, Get<CheckBox[]>(form, "cbxScdCalc")[0].Text);
        }

        [Fact]
        public void The_tick_and_Calculate_pass_over_tuners_without_a_path_and_read_LF_only_reserve_files()
        {
            // The setting file has one line, the path of tuner 0, so tuners 1 to 24 have no path
            // and the flag and service lines are missing.
            Write("Files_Setting.txt", Path.Combine(TTRecDir, "tuner00.tvtp") + "\r\n");
            Tuner(0, (Reserve(At(20, 0), "01:00:00", "A") + Reserve(At(23, 0), "00:30:00", "C")).Replace("\r\n", "\n"), 0, 0);
            var form = Start();
            Call(form, "tmrClock_Tick");
            Timing(form, "30", "10", "10");
            Calculate(form);
            // A ends at 21:00 and C at 23:30; they are two hours apart, beyond the 30-minute gap,
            // so each gets its own end plus 10 minutes.
            Assert.Contains(Tomorrow.AddHours(21).AddMinutes(10), Table(form));
            Assert.Contains(Tomorrow.AddHours(23).AddMinutes(40), Table(form));
        }

        [Fact]
        public void The_gap_rule_merges_recordings_listed_in_time_order()
        {
            Settings(1);
            // A ends at 21:00 and B starts at 21:25, a 25-minute gap under the 30 set below, so
            // the two merge into one block ending at 22:00.
            Tuner(0, Reserve(At(20, 0), "01:00:00", "A") + Reserve(At(21, 25), "00:35:00", "B"), 0, 0);
            var form = Start();
            Timing(form, "30", "10", "10");
            Calculate(form);
            Assert.DoesNotContain(Tomorrow.AddHours(21).AddMinutes(10), Table(form));
            Assert.Contains(Tomorrow.AddHours(22).AddMinutes(10), Table(form));
        }

        [Fact]
        public void Calculate_with_no_reservations_shows_its_time_in_row_0()
        {
            var form = Start();
            Calculate(form);
            // With no reservations, row 0 still receives the current year.
            Assert.Equal(DateTime.Now.Year.ToString(), Rows(form)[0, 1].Text);
        }

        [Fact]
        public void A_reserve_change_recalculates_from_now_after_Run_was_ticked_by_hand()
        {
            Settings(1);
            Tuner(0, Reserve(At(20, 0), "01:00:00", "A"));
            var form = Start();
            // Row 1 is set five hours ahead, and Run is ticked by hand before the reserve file
            // changes.
            SetRow(form, 1, DateTime.Now.AddHours(5));
            Answer(DialogResult.OK, () => Get<CheckBox>(form, "chkScheduleEXE").Checked = true);
            Tuner(0, Reserve(At(20, 0), "01:30:00", "A"));
            // Setting the write time one minute ahead makes the next tick see the lengthened
            // reservation as a change.
            File.SetLastWriteTime(Path.Combine(TTRecDir, "tuner00_Reserves.txt"), DateTime.Now.AddMinutes(1));
            var watch = Stopwatch.StartNew();
            Call(form, "tmrClock_Tick");
            // The tick must finish within 5 seconds, so the recalculation may not wait on the old
            // row 1 time.
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(5), watch.Elapsed.ToString());
            // The new end of 21:30, plus the 30-second margin and 10 minutes, gives 21:40:30.
            Assert.Contains(Tomorrow.AddHours(21).AddMinutes(40).AddSeconds(30), Table(form));
        }

        [Fact]
        public void Calculate_arms_the_schedule_when_Run_is_already_ticked()
        {
            Settings(1);
            Tuner(0, Reserve(At(20, 0), "01:00:00", "A"));
            var form = Start();
            Answer(DialogResult.OK, () => Get<CheckBox>(form, "chkScheduleEXE").Checked = true);
            // Ticking Run alone leaves the schedule unarmed; only Calculate sets it.
            Assert.False(Get<bool>(form, "ScheduleAnaly"));
            Calculate(form);
            Assert.True(Get<bool>(form, "ScheduleAnaly"));
        }

        [Fact]
        public void Calculate_with_the_after_hours_box_empty_or_a_minus_sign_uses_0()
        {
            // Both the empty text and a lone minus sign must come back as "0" after Calculate.
            var form = Start();
            foreach (var text in new[] { "", "-" })
            {
                Get<TextBox>(form, "txtTimeAfterHour").Text = text;
                Calculate(form);
                Assert.Equal("0", Get<TextBox>(form, "txtTimeAfterHour").Text);
            }
        }
    }
}
