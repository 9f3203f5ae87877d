/*
 * Lays out the input files the program reads, builds TTRec reserve, query and ini files in a
 * temporary directory, and reaches the forms' private fields and handlers through reflection.
 * Reset runs before each test, Settings and Tuner then write what that test needs, and CloseAll
 * disposes the forms afterwards. Every test writes the same files in Application.StartupPath and
 * TTRecDir and inspects Application.OpenForms, so parallel running is turned off.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TTRec録画予約表作成ソフト.Tests
{
    /// <summary>
    /// The program reads and writes its files in Application.StartupPath, so the tests put their
    /// input there. Reset lays out the shipped files again and removes what earlier tests wrote.
    /// </summary>
    static class TestFiles
    {
        /// <summary>
        /// All test files are written and read as Shift_JIS, and exports are read back in it too.
        /// </summary>
        public static readonly Encoding Sjis = Encoding.GetEncoding("shift_jis");
        public static string Dir => Application.StartupPath;
        /// <summary>
        /// Files_Setting's tuner paths point into this directory; Reset deletes and recreates it,
        /// so no tuner files carry over.
        /// </summary>
        public static string TTRecDir => Path.Combine(Path.GetTempPath(), "ttrec-tests");

        public static void Reset()
        {
            // Copying from the test's base directory undoes any earlier test's changes to the
            // three shipped files.
            foreach (var name in new[] { "Files_Setting.txt", "Story.txt", "Ch_Name_and_ID.txt" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(Dir, name), true);
            // File.Delete does nothing for a missing file, so this also holds on a first run.
            foreach (var name in new[] { "Schedule.txt", "Memo1.txt", "Reserves_TunerNo.txt", "Queries_TunerNo.txt" })
                File.Delete(Path.Combine(Dir, name));
            if (Directory.Exists(TTRecDir)) Directory.Delete(TTRecDir, true);
            Directory.CreateDirectory(TTRecDir);
        }

        /// <summary>
        /// Relative names are placed in Dir, while rooted paths are written as given.
        /// </summary>
        public static void Write(string path, string text) =>
            File.WriteAllText(Path.IsPathRooted(path) ? path : Path.Combine(Dir, path), text, Sjis);

        public static string Read(string path) =>
            File.ReadAllText(Path.IsPathRooted(path) ? path : Path.Combine(Dir, path), Sjis);

        /// <summary>Points tuners 0..n-1 at tunerNN.tvtp in TTRecDir, all shown, the rest hidden.</summary>
        public static void Settings(int shown, string service = "DTT")
        {
            // Writes 25 path lines, then 25 True/False flags, then 25 service names; hidden tuners
            // get a bare file name with no directory.
            var lines = Enumerable.Range(0, 25).Select(i => i < shown ? Path.Combine(TTRecDir, $"tuner{i:00}.tvtp") : $"tuner{i:00}.tvtp")
                .Concat(Enumerable.Range(0, 25).Select(i => i < shown ? "True" : "False"))
                .Concat(Enumerable.Repeat(service, 25));
            Write("Files_Setting.txt", string.Join("\r\n", lines) + "\r\n");
        }

        /// <summary>TTRec's reserve line: TAB-separated, CRLF after each line.</summary>
        public static string Reserve(string start, string length, string name, string startMargin = "-1", string endMargin = "-1", string sid = "0x0400") =>
            $"0x7FE8\t0x7FE0\t{sid}\t0x1001\t{start}\t{length}\t{name}\t{startMargin}\t{endMargin}\t0\t0\t*\t*\t0\t0\r\n";

        /// <summary>
        /// Writes all three files for the tuner, so each call also replaces its queries and ini;
        /// leaving queries out writes an empty file.
        /// </summary>
        public static void Tuner(int no, string reserves, int startMargin = 60, int endMargin = 30, string queries = "")
        {
            Write(Path.Combine(TTRecDir, $"tuner{no:00}_Reserves.txt"), reserves);
            Write(Path.Combine(TTRecDir, $"tuner{no:00}_Queries.txt"), queries);
            Write(Path.Combine(TTRecDir, $"tuner{no:00}.ini"), $"[Settings]\r\nStartMargin={startMargin}\r\nEndMargin={endMargin}\r\nResumeMargin=5\r\nSuspendMargin=3\r\n");
        }

        /// <summary>
        /// Finds instance or static fields of any access on the runtime type; an unknown name
        /// yields a null FieldInfo and so a NullReferenceException.
        /// </summary>
        public static object Get(object o, string name) =>
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        public static T Get<T>(object o, string name) => (T)Get(o, name);

        public static void Set(object o, string name, object value) =>
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);

        /// <summary>Calls an event handler as its control would.</summary>
        public static void Call(object o, string name) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, new object[] { o, EventArgs.Empty });

        /// <summary>Runs the action and gives every message box it opens the answer.</summary>
        public static void Answer(DialogResult answer, Action action)
        {
            // A Windows Forms timer ticks on the UI thread, so it only fires while the action
            // pumps messages, as a modal message box does.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The boxes are copied to a list first, since setting DialogResult closes them
                // while the forms are being walked.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    box.DialogResult = answer;
            };
            timer.Start();
            // Disposing the timer stops it even when the action throws.
            try { action(); } finally { timer.Dispose(); }
        }

        /// <summary>
        /// Last throws when no form of the type is open.
        /// </summary>
        public static T Opened<T>() where T : Form => Application.OpenForms.OfType<T>().Last();

        public static void CloseAll()
        {
            // The forms are copied first because disposing one removes it from OpenForms.
            foreach (var f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        }
    }
}
