/*
 * Checks Form1 end to end in the temp folder PostFolder builds. Each test writes ini.utf8, a
 * language file and the two lists (Post 1.utf8 for sources, Post 2.utf8 for destinations), shows
 * the form with Start, presses buttons, then reads back the files and the Success/Failure/Skip
 * counts. Dialogs that hold the test thread (Form91 settings, Form2 progress) are answered from
 * OnWindow's background thread, which has to be queued before the click that opens them. Two tests
 * put a recording notepad first on PATH, and one runs Post.exe under mono as a separate process.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Post.Tests
{
    public class PostTests : PostFolder
    {
        [Fact]
        public void Start_AppliesIniAndLanguage_AndCountsBothLists()
        {
            Write("ini.utf8", Ini(left: "30", top: "40", topMost: "True", overwrite: "3", backColor: "1,2,3", language: "Test"));
            // The C# escape "\\t" writes a backslash and a t into the file, and the assertion
            // below expects Form1 to turn that pair into a real tab.
            Write("Language/Test.utf8", "MoveButton\tMove it\nTopCheckBox\tAlways on top\nF91_Interval\tWait\\tms\n");
            // ReloadLabel1 and ReloadLabel2 show the line counts of the two lists, here 2 and 1.
            Lists(new[] { Win("a.txt"), Win("b.txt") }, new[] { "c.txt" });
            Start();
            Assert.Equal(new Point(30, 40), Form.Location);
            Assert.True(Form.TopMost && ((CheckBox)Find("TopCheckBox")).Checked);
            Assert.True(((RadioButton)Find("OverwriteRadioButton3")).Checked);
            Assert.Equal(Color.FromArgb(1, 2, 3), Form.BackColor);
            Assert.Equal("Move it", Find("MoveButton").Text);
            Assert.Equal("Always on top", Find("TopCheckBox").Text);
            Assert.Equal("Wait\tms", Form1.__LanguageForm91_[3]);
            Assert.Equal("2", Find("ReloadLabel1").Text);
            Assert.Equal("1", Find("ReloadLabel2").Text);
        }

        // Form1_Load itself, as a user starts it: Post.exe run from a copy of its folder
        [Fact]
        public void Start_RenamesAnOldLanguagesFolder_ClosesWithoutIni_AndStartsWithoutListsOrLanguages()
        {
            string app = PathOf("app");
            Write("app/Languages/English.utf8", English);
            // Post.exe and every .dll from the test output go into app, so Post starts from a
            // folder that holds only the old Languages folder and no ini.utf8.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory).Where(f => f.EndsWith(".dll") || Path.GetFileName(f).StartsWith("Post.exe")))
            { File.Copy(file, Path.Combine(app, Path.GetFileName(file))); }
            ProcessStartInfo start = new ProcessStartInfo("mono", "Post.exe") { WorkingDirectory = app, UseShellExecute = false, RedirectStandardOutput = true };
            using (Process post = Process.Start(start))
            {
                // The run is given 60 seconds and killed if it has not exited, so a hung Post
                // fails the test instead of outliving it.
                bool closed = post.WaitForExit(60000);
                if (!closed) { post.Kill(); }
                Assert.True(closed && post.ExitCode == 0);
                // The run is expected to write nothing to standard output.
                Assert.Equal("", post.StandardOutput.ReadToEnd());
            }
            Assert.Equal(English, Read("app/Language/English.utf8"));
            Assert.False(Directory.Exists(PathOf("app/Languages")));
            // with ini.utf8 but no list file and no language, Post starts and opens the lists at start-up
            Directory.Delete(PathOf("app/Language"), true);
            // With Startup True and the Ini defaults Open1 True, Open2 True and Open3 False,
            // start-up should open two lists, which is why two logged lines are awaited below.
            Write("app/ini.utf8", Ini().Replace("Startup\tFalse", "Startup\tTrue"));
            // PATH is changed only in the start info, so the recording notepad is seen by the
            // child process alone.
            start.EnvironmentVariables["PATH"] = RecordingNotepad() + ":" + start.EnvironmentVariables["PATH"];
            using (Process post = Process.Start(start))
            {
                // With an ini present Post stays open, so it is killed in finally whether or not
                // the wait succeeds.
                try { Until(() => File.Exists(PathOf("opened.log")) && File.ReadAllLines(PathOf("opened.log")).Length == 2); }
                finally { if (!post.HasExited) { post.Kill(); } }
            }
        }

        [Fact]
        public void Lists_AreReadAgainWhenEdited_ShowBadLines_AndDisableWhileEmpty()
        {
            Lists(new[] { Win("a.txt"), "relative.txt" }, new string[0]);
            Start();
            Assert.Equal("Line 2 is invalid", Find("ReloadLabel1").Text);
            Assert.False(Find("MoveButton").Enabled || Find("CopyButton").Enabled);
            // The list is rewritten while the form runs, and Until pumps messages so the watcher's
            // change event can reload it.
            Write("Post 2.utf8", "b.txt\r\nc.txt");
            Until(() => Find("ReloadLabel2").Text == "2");
            // The buttons come back once list 2 has lines, even though list 1 still reports its
            // invalid line.
            Assert.True(Find("MoveButton").Enabled && Find("CopyButton").Enabled);
        }

        // a file renamed beside its source onto an existing file, and a folder onto an existing folder
        [Theory]
        [InlineData("MoveButton", "1", "a/y.txt", "b/d", "2//")]
        [InlineData("MoveButton", "2", "a/y (1).txt", "b/d (1)", "2//")]
        [InlineData("MoveButton", "3", null, null, "//2")]
        [InlineData("CopyButton", "1", "a/y.txt", "b/d", "2//")]
        [InlineData("CopyButton", "2", "a/y (1).txt", "b/d (1)", "2//")]
        [InlineData("CopyButton", "3", null, null, "//2")]
        public void MoveAndCopy_InEachIfAlreadyExistsChoice(string button, string choice, string file, string folder, string counts)
        {
            // The columns are the button, the overwrite choice, where the new file and folder end
            // up (null when skipped) and the expected counts, with blank labels for zero. Choice 1
            // overwrites, 2 adds " (1)", 3 skips.
            Write("ini.utf8", Ini(overwrite: choice));
            Write("a/x.txt", "new x"); Write("a/d/f.txt", "new f");
            Write("a/y.txt", "old y"); Write("b/d/f.txt", "old f"); Write("b/d/g.txt", "g");
            // A bare name in list 2 renames beside its source (a/x.txt to a/y.txt), while a full
            // path sends a/d onto b/d.
            Lists(new[] { Win("a/x.txt"), Win("a/d") }, new[] { "y.txt", Win("b/d") });
            Start();
            Click(button);
            Assert.Equal(counts, Counts());
            if (file != null) { Assert.Equal("new x", Read(file)); Assert.Equal("new f", Read(folder + "/f.txt")); }
            Assert.Equal(choice == "1" ? "new x" : "old y", Read("a/y.txt"));
            Assert.Equal(choice == "1" ? "new f" : "old f", Read("b/d/f.txt"));
            // g.txt survives every choice, so overwriting merges into the existing folder rather
            // than replacing it.
            Assert.Equal("g", Read("b/d/g.txt"));
            bool moved = button == "MoveButton" && file != null;
            // Sources vanish only after a move that did something; copies and skips leave them.
            Assert.Equal(moved, !File.Exists(PathOf("a/x.txt")) && !Directory.Exists(PathOf("a/d")));
        }

        [Fact]
        public void Move_TwoPairsThatSwapNames_BothArrive()
        {
            Write("a/p.txt", "p"); Write("a/q.txt", "q");
            // Each destination is the other's current name, yet the counts and the two remaining
            // files show no " (1)" copy was made.
            Lists(new[] { Win("a/p.txt"), Win("a/q.txt") }, new[] { "q.txt", "p.txt" });
            Start();
            Click("MoveButton");
            Assert.Equal("2//", Counts());
            Assert.Equal("q", Read("a/p.txt"));
            Assert.Equal("p", Read("a/q.txt"));
            Assert.Equal(2, Directory.GetFiles(PathOf("a")).Length);
        }

        [Fact]
        public void Move_SkipsExtraLinesAndSamePaths_AndFailsMissingSources()
        {
            Write("a/x.txt", "x"); Write("a/same.txt", "s"); Write("a/extra.txt", "e");
            Lists(new[] { Win("a/missing.txt"), Win("a/same.txt"), Win("a/x.txt"), Win("a/extra.txt") }, new[] { "m.txt", "same.txt", "z.txt" });
            Start();
            Click("MoveButton");
            // Success 1 is x to z, Failure 1 is the missing source, and Skip 2 is the same-path
            // pair plus the extra fourth source with no destination.
            Assert.Equal("1/1/2", Counts());
            Assert.Equal("x", Read("a/z.txt"));
            Assert.Equal("s", Read("a/same.txt"));
            Assert.True(File.Exists(PathOf("a/extra.txt")));
        }

        [Fact]
        public void Copy_OneSourceToEachExtraDestination()
        {
            Write("a/x.txt", "x");
            // A list 2 longer than list 1 reuses the single source for each extra destination.
            Lists(new[] { Win("a/x.txt") }, new[] { "y.txt", "z.txt" });
            Start();
            Click("CopyButton");
            Assert.Equal("2//", Counts());
            Assert.Equal("x", Read("a/y.txt"));
            Assert.Equal("x", Read("a/z.txt"));
        }

        // a recording notepad first on PATH stands in for the editor
        [Fact]
        public void OpenButton_HandsTheListsToNotepad_InOrder()
        {
            // Open3 True opens list 1 a third time, with a 300 ms wait between opens.
            Write("ini.utf8", Ini(wait: "300", open3: "True"));
            string path = Environment.GetEnvironmentVariable("PATH");
            // Form1 starts notepad from this process, so PATH is changed here and restored in
            // finally.
            Environment.SetEnvironmentVariable("PATH", RecordingNotepad() + ":" + path);
            try
            {
                Start();
                Click("OpenButton");
                Until(() => File.Exists(PathOf("opened.log")) && File.ReadAllLines(PathOf("opened.log")).Length == 3);
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
            Assert.Equal(new[] { "Post 1.utf8", "Post 2.utf8", "Post 1.utf8" }, File.ReadAllLines(PathOf("opened.log")));
        }

        [Fact]
        public void Settings_OkAppliesThem_CancelAppliesNothing()
        {
            Write("Language/Other.utf8", "MoveButton\tBouger\n");
            Start();
            // ShowDialog holds this thread, so the answer is queued on another thread before the
            // gear is clicked.
            OnWindow<Form91>(f => { f.Form1BackColorNumericUpDown1Value = 99; f.CancelButton.PerformClick(); });
            Click("GearButton");
            // ToArgb is compared because Color equality also compares the known-colour name, and
            // the ini's 245,245,245 is not the named WhiteSmoke.
            Assert.Equal(Color.WhiteSmoke.ToArgb(), Form.BackColor.ToArgb());
            OnWindow<Form91>(f =>
            {
                f.Form1BackColorNumericUpDown1Value = 10; f.Form1BackColorNumericUpDown2Value = 20; f.Form1BackColorNumericUpDown3Value = 30;
                f.WaitNumericUpDownValue = 50; f.OpenCheckBox1Checked = false; f.OpenCheckBox3Checked = true; f.StartupCheckBoxChecked = true;
                f.LanguageComboBoxSelectedIndex = Form91.__List1_.IndexOf("Other");
                f.AcceptButton.PerformClick();
            });
            Click("GearButton");
            Assert.Equal(Color.FromArgb(10, 20, 30), Form.BackColor);
            Assert.Equal("Bouger", Find("MoveButton").Text);
            // Closing the form writes ini.utf8, which is where the chosen settings are checked.
            Form.Close();
            Assert.EndsWith("Wait\t50\r\nOpen1\tFalse\r\nOpen2\tTrue\r\nOpen3\tTrue\r\nStartup\tTrue\r\nLanguage\tOther", Read("ini.utf8"));
        }

        [Fact]
        public void Closing_WritesPositionChoicesAndLanguage()
        {
            Start();
            Form.Location = new Point(50, 60);
            ((RadioButton)Find("OverwriteRadioButton2")).Checked = true;
            ((CheckBox)Find("TopCheckBox")).Checked = true;
            Form.Close();
            // The whole file must match Ini char for char, including the leading line break and no
            // trailing one.
            Assert.Equal(Ini(left: "50", top: "60", topMost: "True", overwrite: "2"), Read("ini.utf8"));
        }

        // set before a run, the pause holds it at its first Pause(); the dialog's buttons are pressed from another thread
        [Fact]
        public void ProgressDialog_PauseHoldsTheRunUntilResumed_CancelStopsIt()
        {
            Write("a/x.txt", "x");
            Lists(new[] { Win("a/x.txt") }, new[] { "y.txt" });
            Start();
            // This starts true, so the assertion fails if the callback never ran while the dialog
            // was open.
            bool copiedWhileHeld = true;
            // The pause is set before the click so the run halts at its first Pause() with the
            // dialog showing and nothing copied.
            Form2._Form2Pause_ = true;
            OnWindow<Form2>(dialog => { copiedWhileHeld = File.Exists(PathOf("a/y.txt")); ((Button)dialog.Controls["PauseButton"]).PerformClick(); });
            Click("CopyButton");
            Assert.False(copiedWhileHeld);
            Assert.Equal("x", Read("a/y.txt"));
            Assert.Equal("1//", Counts());
            // The copy is removed so the cancelled run would have to create it again.
            File.Delete(PathOf("a/y.txt"));
            Form2._Form2Pause_ = true;
            OnWindow<Form2>(dialog => dialog.CancelButton.PerformClick());
            Click("CopyButton");
            Assert.False(File.Exists(PathOf("a/y.txt")));
            // A cancelled run leaves every label at 0, unlike a finished run, whose zero counts
            // show as blank.
            Assert.Equal("0/0/0", Counts());
            Assert.Empty(Application.OpenForms.OfType<Form2>());
            new Form1.ProgressDialog().Dispose();//a dialog never shown is disposed quietly
        }
    }
}
