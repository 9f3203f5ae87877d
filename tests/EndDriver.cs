using System;
using System.Windows.Forms;
using static TTRec録画予約表作成ソフト.Tests.TestFiles;

namespace TTRec録画予約表作成ソフト.Tests
{
    /// <summary>
    /// End ends the whole process, so its test starts this exe: it types the memo given as the
    /// argument, presses End and answers Yes to the save question.
    /// </summary>
    static class EndDriver
    {
        [STAThread]
        static int Main(string[] args)
        {
            var form = new Form1();
            form.Show();
            Get<TextBox>(form, "txtMemo1").Text = args[0];
            Answer(DialogResult.Yes, () => Call(form, "ButtonEND_Click"));
            return 3;
        }
    }
}
