using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Post.Tests
{
    // A temp folder laid out like the one beside Post.exe, and Form1 shown in it. Form1_Load first changes to
    // Application.StartupPath (under dotnet test, the SDK's folder), so its Load runs here what Form1_Load runs after that.
    public abstract class PostFolder : IDisposable
    {
        /// <summary>
        /// Reaches the private and static fields that Get and Set read and write.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        protected const string English = "MoveButton\tMove / Rename\nCopyButton\tCopy\nF91_OpenCheckBox1\tOpen Post 1.utf8\n";
        /// <summary>
        /// A fresh folder for each test. Dispose deletes it.
        /// </summary>
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "post-test-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured here because Start changes the process-wide working directory, and Dispose must
        /// restore it.
        /// </summary>
        readonly string WorkingDirectory = Directory.GetCurrentDirectory();
        protected Form1 Form;

        protected PostFolder()
        {
            Write("ini.utf8", Ini());
            Write("Language/English.utf8", English);
            Lists(new string[0], new string[0]);
            // This pause is static and outlives a test, so each test starts it cleared. That
            // shared state is also why parallel runs are off.
            Form2._Form2Pause_ = false;
        }

        public void Dispose()
        {
            if (Form != null) { Form.Dispose(); }
            // The directory is restored before the folder is deleted, so nothing later resolves
            // relative paths inside a deleted folder.
            Directory.SetCurrentDirectory(WorkingDirectory);
            Directory.Delete(Dir, true);
        }

        /// <summary>
        /// Closing writes ini.utf8 back and is compared to this text exactly, so keys, order and
        /// "\r\n" must match what Form1 writes.
        /// </summary>
        protected static string Ini(string left = "0", string top = "0", string topMost = "False", string overwrite = "1", string backColor = "245,245,245", string wait = "0", string open3 = "False", string language = "English")
        {
            return "\r\n[FormClosing]\r\nLeft\t" + left + "\r\nTop\t" + top + "\r\nTopMost\t" + topMost + "\r\nOverwrite\t" + overwrite + "\r\nBackColor\t" + backColor + "\r\nWait\t" + wait
                + "\r\nOpen1\tTrue\r\nOpen2\tTrue\r\nOpen3\t" + open3 + "\r\nStartup\tFalse\r\nLanguage\t" + language;
        }

        protected string PathOf(string name) { return Path.Combine(Dir, name); }

        // a full path as the user writes it in a list, with "\" as on Windows
        protected string Win(string name) { return PathOf(name).Replace('/', '\\'); }

        protected string Read(string name) { return File.ReadAllText(PathOf(name)); }

        protected void Write(string name, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(PathOf(name)));
            File.WriteAllText(PathOf(name), text);
        }

        protected void Lists(string[] post1, string[] post2)
        {
            // An empty array writes an empty list file.
            Write("Post 1.utf8", string.Join("\r\n", post1));
            Write("Post 2.utf8", string.Join("\r\n", post2));
        }

        protected void Start()
        {
            Directory.SetCurrentDirectory(Dir);
            Form = new Form1();
            // This must be swapped before Show, because Show raises Load. The replacement skips
            // the change to StartupPath.
            Form.Load -= Form.Form1_Load;
            Form.Load += (sender, e) =>
            {
                // The watchers are pointed at Dir so that edits to the list files are noticed
                // while the test runs.
                Set(typeof(Form1), "_Starting_", true);
                ((List<char>)Get(Form, "__CharList_")).AddRange("abcdefghijklmnopqrstuvwxyz");
                ((FileSystemWatcher)Get(Form, "FileSystemWatcher1")).Path = Dir;
                ((FileSystemWatcher)Get(Form, "FileSystemWatcher2")).Path = Dir;
                Form.ReadConfig(); Form.ControlFormat2();
                Form.ReadPost1(); Form.ReadPost2();
                Set(typeof(Form1), "_Starting_", false);
            };
            Form.Show();
        }

        // a notepad that records what it is asked to open into opened.log; its folder, to go first on PATH
        protected string RecordingNotepad()
        {
            // A shell script, so it only runs on Unix-like systems. Each call appends its
            // arguments as one line.
            Write("bin/notepad", "#!/bin/sh\necho \"$*\" >> \"" + PathOf("opened.log") + "\"\n");
            // The script is made executable before any test puts its folder on PATH.
            Process.Start("chmod", "+x \"" + PathOf("bin/notepad") + "\"").WaitForExit();
            return PathOf("bin");
        }

        /// <summary>
        /// Searches nested controls too. An unknown name throws here rather than returning null.
        /// </summary>
        protected Control Find(string name) { return Form.Controls.Find(name, true)[0]; }

        protected void Click(string button) { ((Button)Find(button)).PerformClick(); }

        protected static object Get(object owner, string field) { return owner.GetType().GetField(field, Any).GetValue(owner); }

        static void Set(Type type, string field, object value) { type.GetField(field, Any).SetValue(null, value); }

        // the counts After() shows: Success, Failure, Skip
        protected string Counts() { return Find("SuccessLabelB").Text + "/" + Find("FailLabelB").Text + "/" + Find("SkipLabelB").Text; }

        /// <summary>
        /// Polls for at most 500 × 20 ms = 10 s. It pumps messages so the form's watcher and timer
        /// events run on this thread.
        /// </summary>
        protected static void Until(Func<bool> condition)
        {
            for (int i = 0; i < 500 && !condition(); i++) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.True(condition());
        }

        // acts on the window of type T from another thread, as soon as it is open (the caller's thread is held by it)
        protected static Thread OnWindow<T>(Action<T> act) where T : Form
        {
            Thread thread = new Thread(() =>
            {
                T window = null;
                // Enumerating OpenForms can throw while the UI thread changes it, so it is
                // retried. Only a visible window counts.
                for (int i = 0; i < 500 && window == null; i++) { Thread.Sleep(20); try { window = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible); } catch (InvalidOperationException) { } }
                try { window.Invoke(new MethodInvoker(() => act(window))); }
                catch (Exception) { }//what act saw is asserted by the test itself
            });
            // A thread still waiting does not keep the test process alive.
            thread.IsBackground = true;
            thread.Start();
            return thread;
        }
    }
}
