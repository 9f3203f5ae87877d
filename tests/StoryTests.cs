/*
 * Checks FmStory and FmRC against Story.txt, a 150-row comma file that the tests build from Row
 * and pad with Empty. Open reaches FmStory the way a user does, through a Form1 button and a tick.
 * Grid columns differ from file fields: in a row built by Row, the keyword is field 0 but grid
 * column 8, and the year, month and day are fields 3 to 5 but columns 12 to 14. The tests cover
 * read and write round trips, export, clearing, initials, the three sorts and the list of rows
 * still to reserve.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TTRec録画予約表作成ソフト.Tests.TestFiles;

namespace TTRec録画予約表作成ソフト.Tests
{
    public class StoryTests : IDisposable
    {
        /// <summary>
        /// An empty row still has all 19 fields, with False in fields 8, 9, 15, 16 and 17 and 1 in
        /// the last field.
        /// </summary>
        const string Empty = ",,,,,,,,False,False,,,,,,False,False,False,1";

        public StoryTests() => Reset();
        public void Dispose() => CloseAll();

        /// <summary>Story.txt with the given rows first and empty rows after them.</summary>
        static void StoryFile(params string[] rows) =>
            Write("Story.txt", string.Concat(rows.Concat(Enumerable.Repeat(Empty, 150 - rows.Length)).Select(r => r + "\r\n")));

        /// <summary>A Story.txt row: keyword, episodes, date and the five reserved flags.</summary>
        static string Row(string keyword, int y, int m, int d, bool ch1 = false, bool bd = false, string initial = "") =>
            $"{keyword},12,0,{y},{m},{d},21,0,{ch1},{bd},101,T01,,,{initial},False,False,False,1";

        /// <summary>Opens FmStory with Form1's 話№計算用デ-タ button and its short tick.</summary>
        static FmStory Open()
        {
            var form1 = new Form1();
            form1.Show();
            Call(form1, "cmdStoryData_Click");
            Call(form1, "tmrClock_Tick");
            return Opened<FmStory>();
        }

        static DataGridView Grid(FmStory story) => Get<DataGridView>(story, "dGV1");

        static string Cell(FmStory story, int column, int row) => Grid(story)[column, row].Value?.ToString() ?? "";

        static string[] Exported(FmStory story, string name)
        {
            Get<TextBox>(story, "StoryExportName").Text = name;
            Call(story, "Button23_Click");
            return File.ReadAllLines(Path.Combine(Dir, name + ".txt"), Sjis);
        }

        [Fact]
        public void Read_fills_the_grid_from_Story_txt_and_Write_writes_the_same_150_rows()
        {
            StoryFile(Row("ドラマ", 2024, 4, 9, ch1: true, initial: "ド"));
            var before = File.ReadAllLines(Path.Combine(Dir, "Story.txt"), Sjis);
            var story = Open();
            // The pairs show the file-to-grid mapping, and column 17 gets the weekday: 2024-04-09
            // is a Tuesday, 火.
            Assert.Equal(new[] { "ドラマ", "2024", "4", "9", "True", "101", "ド", "火" }, new[] { 8, 12, 13, 14, 1, 0, 7, 17 }.Select(c => Cell(story, c, 0)));
            Call(story, "cmdStoryWrite_Click");
            // An unchanged grid must write back exactly the lines it read.
            Assert.Equal(before, File.ReadAllLines(Path.Combine(Dir, "Story.txt"), Sjis));
        }

        [Fact]
        public void Export_writes_each_row_with_its_weekday_and_refuses_the_programs_own_files()
        {
            StoryFile(Row("A", 2024, 4, 7), Row("B", 2024, 4, 8));
            var story = Open();
            var lines = Exported(story, "story1");
            // 151 lines are the header plus all 150 rows; fields 5, 14 and 15 are keyword, weekday
            // and weekday number, with Sunday as 0.
            Assert.Equal(151, lines.Length);
            Assert.StartsWith("ch1,ch2,ch3,T#,頭,Event Keyword", lines[0]);
            Assert.Equal(new[] { "A", "日", "0" }, new[] { 5, 14, 15 }.Select(i => lines[1].Split(',')[i]));
            Assert.Equal(new[] { "B", "月", "1" }, new[] { 5, 14, 15 }.Select(i => lines[2].Split(',')[i]));

            string before = Read("Story.txt");
            Get<TextBox>(story, "StoryExportName").Text = "Story";
            // An export named after the program's Story file is refused with a message, and
            // Story.txt stays as it was.
            Answer(DialogResult.OK, () => Call(story, "Button23_Click"));
            Assert.Equal(before, Read("Story.txt"));
            File.Delete(Path.Combine(Dir, "story.txt"));
            Get<TextBox>(story, "StoryExportName").Text = "story";
            Answer(DialogResult.OK, () => Call(story, "Button23_Click"));
            // The lower-case name is refused too, so the refusal ignores case even where the file
            // system does not.
            Assert.False(File.Exists(Path.Combine(Dir, "story.txt")));
        }

        [Fact]
        public void Write_keeps_a_keyword_comma_and_a_stray_minus_from_shifting_or_stopping_the_save()
        {
            StoryFile(Row("A", 2024, 4, 7));
            var story = Open();
            // A comma in the keyword and a lone minus in the year cell must not shift the fields
            // or stop the save.
            Grid(story)[8, 0].Value = "A,B";
            Grid(story)[12, 0].Value = "-";
            Grid(story)[11, 0].Value = "-1";
            Call(story, "cmdStoryWrite_Click");
            var fields = Read("Story.txt").Split('\n')[0].TrimEnd().Split(',');
            // The comma is saved as a full-width comma, the minus year as an empty field, and the
            // last field is still 1.
            Assert.Equal(new[] { "A，B", "-1", "", "4", "False", "1" }, new[] { fields[0], fields[2], fields[3], fields[4], fields[8], fields[18] });
        }

        [Fact]
        public void Export_after_a_date_edit_writes_the_new_weekday()
        {
            StoryFile(Row("A", 2024, 4, 7));
            var story = Open();
            // Changing the day to 9 makes the date 2024-04-09, so the export must give 火 and 2.
            Grid(story)[14, 0].Value = "9";
            var fields = Exported(story, "story2")[1].Split(',');
            Assert.Equal(new[] { "火", "2" }, new[] { fields[14], fields[15] });
        }

        [Fact]
        public void Clear_resets_only_the_rows_without_a_keyword()
        {
            // The second row has no keyword but a 2020-01-05 date, so Clear must reset it while
            // keeping row A.
            StoryFile(Row("A", 2024, 4, 7), Empty.Replace(",,,,,,,,", ",,,2020,1,5,,,"));
            var story = Open();
            Call(story, "ButtonStoryClear_Click");
            Assert.Equal("A", Cell(story, 8, 0));
            Assert.Equal("2024", Cell(story, 12, 0));
            // A reset row gets the current year and month and an empty day.
            Assert.Equal(new[] { DateTime.Now.Year.ToString(), DateTime.Now.Month.ToString(), "" }, new[] { 12, 13, 14 }.Select(c => Cell(story, c, 1)));
        }

        [Fact]
        public void Initial_fills_empty_initials_from_the_keyword_and_Close_then_asks_to_save()
        {
            StoryFile(Row("ドラマ", 2024, 4, 7), Row("アニメ", 2024, 4, 8, initial: "X"));
            var story = Open();
            Call(story, "cmdMakeInitial_Click");
            // The empty initial takes the keyword's first character, while the set initial X
            // stays.
            Assert.Equal(new[] { "ド", "X" }, new[] { Cell(story, 7, 0), Cell(story, 7, 1) });
            Answer(DialogResult.Yes, () => Call(story, "cmdClose_Click"));
            Assert.Equal("ド", Read("Story.txt").Split('\n')[0].Split(',')[14]);
        }

        [Fact]
        public void The_sorts_order_by_first_day_by_initial_and_by_weekday()
        {
            // C is on Wednesday the 10th, A on Friday the 12th and B on Sunday the 7th, with
            // initials a, b and c.
            StoryFile(Row("C", 2024, 4, 10, initial: "c"), Row("A", 2024, 4, 12, initial: "a"), Row("B", 2024, 4, 7, initial: "b"));
            var story = Open();
            string Order() => string.Concat(Enumerable.Range(0, 3).Select(r => Cell(story, 8, r)));
            Call(story, "cmdSortByFirstDay_Click");
            // By first day: 7, 10, 12 gives B, C, A.
            Assert.Equal("BCA", Order());
            Call(story, "cmdSortByName_Click");
            Assert.Equal("ABC", Order());
            Call(story, "cmdSortByWeekday_Click");
            // By weekday: Sunday, Wednesday, Friday gives B, C, A again, shown as 日, 水, 金.
            Assert.Equal("BCA", Order());
            Assert.Equal(new[] { "日", "水", "金" }, Enumerable.Range(0, 3).Select(r => Cell(story, 17, r)));
        }

        [Fact]
        public void Reservation_check_writes_Story_txt_and_lists_the_dated_rows_not_yet_reserved()
        {
            // Rows: no flags, both flags, ch1 only, no date, and a date next year; only the dated
            // rows lacking a flag and not in the future are expected in the list.
            StoryFile(Row("未予約", 2024, 4, 7), Row("録画済", 2024, 4, 8, ch1: true, bd: true), Row("BD待ち", 2024, 4, 9, ch1: true), "日付なし,12,0,,,,,,False,False,,,,,,False,False,False,1", Row("先の話", DateTime.Now.Year + 1, 1, 1));
            var story = Open();
            Grid(story)[8, 5].Value = "追加";
            Grid(story)[12, 5].Value = "2024";
            Grid(story)[13, 5].Value = "5";
            Grid(story)[14, 5].Value = "1";
            Grid(story)[15, 5].Value = "20";
            Grid(story)[16, 5].Value = "0";
            Call(story, "cmdStoryCheck_Click");
            Assert.StartsWith("追加,", Read("Story.txt").Split('\n')[5]);
            Call(story, "tmrClock_Tick");
            var check = Opened<FmRC>();
            var listed = Get<TextBox[,]>(check, "StoryP");
            // StoryP column 6 holds each listed keyword; unused boxes are null and are skipped.
            Assert.Equal(new[] { "未予約", "BD待ち", "追加" }, Enumerable.Range(1, listed.GetLength(1) - 1).Select(n => listed[6, n]).Where(t => t != null).Select(t => t.Text));
        }

        [Fact]
        public void The_unreserved_list_opens_on_a_Story_txt_of_fewer_than_150_lines()
        {
            // The file has only two lines instead of 150, and only the row with no flags should be
            // listed.
            Write("Story.txt", Row("未予約", 2024, 4, 7) + "\r\n" + Row("録画済", 2024, 4, 8, ch1: true, bd: true) + "\r\n");
            var check = new FmRC();
            check.Show();
            var listed = Get<TextBox[,]>(check, "StoryP");
            Assert.Equal(new[] { "未予約" }, Enumerable.Range(1, listed.GetLength(1) - 1).Select(n => listed[6, n]).Where(t => t != null).Select(t => t.Text));
            // Load ran to its end, where the panel is sized to the one row (its least height, 200).
            Assert.Equal(200, Get<Panel>(check, "pnlStory").Height);
        }

        [Fact]
        public void Export_right_after_opening_gives_each_row_its_own_weekday()
        {
            StoryFile(Row("A", 2024, 4, 7), Row("B", 2024, 4, 9));
            // Row 0 is dated Sunday the 7th, and row 1 Tuesday the 9th must not change row 0's
            // weekday.
            var fields = Exported(Open(), "story3")[1].Split(',');
            Assert.Equal(new[] { "日", "0" }, new[] { fields[14], fields[15] });
        }

        [Fact]
        public void Name_sort_recolours_a_single_programme_moved_up()
        {
            // Rows 0 and 1 are empty and row 2 holds A, so the name sort moves A to the top.
            StoryFile(Empty, Empty, Row("A", 2024, 4, 7, initial: "a"));
            var story = Open();
            Call(story, "cmdSortByName_Click");
            Assert.Equal(new[] { "A", "日" }, new[] { Cell(story, 8, 0), Cell(story, 17, 0) });
            // The moved row turns yellow, while row 2, now empty, loses its weekday and turns
            // white.
            Assert.Equal(Color.Yellow, Grid(story)[8, 0].Style.BackColor);
            Assert.Equal("", Cell(story, 17, 2));
            Assert.Equal(Color.White, Grid(story)[8, 2].Style.BackColor);
        }
    }
}
