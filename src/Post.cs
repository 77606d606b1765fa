/*
 * Moves or copies each path listed in Post 1.utf8 to the path on the same line of Post 2.utf8.
 * ReadPost1 and ReadPost2 run at start and whenever a watcher reports a write; they fill the raw
 * lists and enable Move and Copy only while both lists hold entries. A click copies the raw lists
 * into working lists and calls one of six batch methods, chosen by the overwrite mode. Each batch
 * method cleans the pairs, shows a ProgressDialog, handles the pairs one by one and counts
 * successes, failures and skips for After to display. Settings come from ini.utf8 and a language
 * file and are saved back on close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Alphaleonis.Win32;
using Alphaleonis.Win32.Filesystem;
using System.Text.RegularExpressions;
using System.IO;

namespace Post
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Shared random source: it picks the pale background of the count labels and the letters
        /// of temporary name suffixes.
        /// </summary>
        Random RAN = new Random();
        /// <summary>
        /// Characters a file name may not contain; the reload methods test each line against them
        /// after stripping the root and every backslash.
        /// </summary>
        char[] InvalidFileNameChars = Alphaleonis.Win32.Filesystem.Path.GetInvalidFileNameChars();
        /// <summary>
        /// True until Form1_Load has applied the ini. While it is true, ControlFormat2 reads
        /// settings from the ini text; afterwards it reads them from the settings dialog instance.
        /// </summary>
        static bool _Starting_ = true;
        /// <summary>
        /// Replaced by each Pause that has to wait, and signalled from the progress dialog's thread
        /// when the user cancels or closes that window.
        /// </summary>
        public static AutoResetEvent autoEvent;

        /// <summary>
        /// Whole text of ini.utf8 as loaded. It is empty when the file could not be read, which
        /// makes Form1_Load close the window and Form1_FormClosing skip saving.
        /// </summary>
        public static string __FormClosingAllText_;
        /// <summary>
        /// Language name without extension; the interface text is read from the Language folder,
        /// from this name plus .utf8.
        /// </summary>
        public static string __Language_;
        static string __LanguageAllText_ = "";
        /// <summary>
        /// Five captions for the settings dialog, added by ControlFormat2 in a fixed order, so
        /// readers must index them by that order.
        /// </summary>
        public static List<string> __LanguageForm91_ = new List<string>();
        /// <summary>
        /// Which files OpenButton_Click opens, in this order: Post 1, Post 2, then Post 1 again.
        /// </summary>
        static bool __Open1_;
        static bool __Open2_;
        static bool __Open3_;
        /// <summary>
        /// When set, Form1_Load clicks OpenButton as soon as both lists are read.
        /// </summary>
        static bool __Startup_;
        /// <summary>
        /// Delay in milliseconds that OpenButton_Click inserts between two openings.
        /// </summary>
        static int __Wait_;
        /// <summary>
        /// Per-batch counts: reset by the click handlers, raised by the batch methods and shown by
        /// After.
        /// </summary>
        static int _Success_;
        static int _Fail_;
        static int _Skip_;
        List<string> __TempStList0_ = new List<string>();
        /// <summary>
        /// Scratch array of file lines, shared by ReadPost1 and ReadPost2.
        /// </summary>
        string[] __StArray_ = null;
        /// <summary>
        /// Non-blank lines of the two files as last read. A batch never changes them, because it
        /// works on copies.
        /// </summary>
        List<string> __List1Raw_ = new List<string>();
        List<string> __List2Raw_ = new List<string>();
        /// <summary>
        /// Working sources and destinations of one batch, paired by index. Every removal takes the
        /// same index out of both lists so the pairing holds.
        /// </summary>
        List<string> __List1_ = new List<string>();
        List<string> __List2_ = new List<string>();
        /// <summary>
        /// In the move batches, the suffix each source was renamed with to clear a name collision,
        /// or an empty string if the source keeps its own name; indexed like the working lists.
        /// </summary>
        List<string> __TempList_ = new List<string>();
        /// <summary>
        /// Kind of each kept source, 1 for a file and 2 for a folder, recorded in the first pass of
        /// a batch.
        /// </summary>
        List<int> __FileOrDirectoryList_ = new List<int>();
        /// <summary>
        /// The letters a to z, filled in Form1_Load, from which temporary suffixes are drawn.
        /// </summary>
        List<char> __CharList_ = new List<char>();
        /// <summary>
        /// Loop counters shared by every method of the class. Because they are fields, a method
        /// that called another method using them inside its loop would lose its own count. Loops
        /// here count from 1 and index with counter - 1.
        /// </summary>
        static int _1_;
        static int _2_;
        static int _0_;
        static int _01_;
        /// <summary>
        /// Scratch string used by the reload methods and by Form1_FormClosing.
        /// </summary>
        static string _st1_;
        /// <summary>
        /// Set at the first bad line of the matching file so that only that line is reported;
        /// cleared on every reload.
        /// </summary>
        static bool _Invalid1_ = false;
        static bool _Invalid2_ = false;
        /// <summary>
        /// In the move batches, set when renaming a source out of the way fails.
        /// </summary>
        static bool _Bool2_ = false;
        /// <summary>
        /// Temporary suffix being built.
        /// </summary>
        static string _Temp_;

        public Form1()
            : base()
        { InitializeComponent(); }

        public void Form1_Load(object sender, EventArgs e)
        {
            // Making the program folder current lets the relative names ini.utf8, Post 1.utf8,
            // Post 2.utf8 and Language resolve there, both here and later when OpenButton_Click
            // starts the files.
            System.IO.Directory.SetCurrentDirectory(Application.StartupPath);
            if (Alphaleonis.Win32.Filesystem.Directory.Exists("Languages"))
            {
                // Deleting an existing Language folder first keeps the move from colliding with
                // it, so the contents of Languages replace it.
                if (Alphaleonis.Win32.Filesystem.Directory.Exists("Language")) { Alphaleonis.Win32.Filesystem.Directory.Delete("Language", true); }
                Alphaleonis.Win32.Filesystem.Directory.Move("Languages", "Language", Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);//旧の"Languages"を"Language"に変更
            }
            // The designer already limits each watcher to its own file name and to LastWrite
            // changes; only the folder is set here.
            FileSystemWatcher1.Path = Application.StartupPath;//監視対象フォルダを指定
            FileSystemWatcher2.Path = Application.StartupPath;//監視対象フォルダを指定



            // The suffix alphabet; RAN.Next(1, Count + 1) - 1 later yields an index from 0 to 25
            // into it.
            __CharList_.Add('a');
            __CharList_.Add('b');
            __CharList_.Add('c');
            __CharList_.Add('d');
            __CharList_.Add('e');
            __CharList_.Add('f');
            __CharList_.Add('g');
            __CharList_.Add('h');
            __CharList_.Add('i');
            __CharList_.Add('j');
            __CharList_.Add('k');
            __CharList_.Add('l');
            __CharList_.Add('m');
            __CharList_.Add('n');
            __CharList_.Add('o');
            __CharList_.Add('p');
            __CharList_.Add('q');
            __CharList_.Add('r');
            __CharList_.Add('s');
            __CharList_.Add('t');
            __CharList_.Add('u');
            __CharList_.Add('v');
            __CharList_.Add('w');
            __CharList_.Add('x');
            __CharList_.Add('y');
            __CharList_.Add('z');

            // ReadConfig must run first: it loads the ini text that both the test below and
            // ControlFormat2 depend on.
            ReadConfig();
            // Closing here also skips saving, since Form1_FormClosing returns at once on an empty
            // ini text.
            if (__FormClosingAllText_ == "") { this.Close(); return; }
            // ControlFormat2 must run while _Starting_ is still true so that it reads the ini.
            // Clearing the flag afterwards makes later calls, made from the settings dialog, read
            // that dialog instead.
            ControlFormat2(); ReadPost1(); ReadPost2(); _Starting_ = false;
            // Startup opening goes through PerformClick, which runs OpenButton_Click.
            if (__Startup_) { OpenButton.PerformClick(); }
        }

        /// <summary>
        /// Loads ini.utf8 and applies the window position, the on-top setting and the overwrite
        /// mode. A value that fails to parse resets all four to defaults, and an unreadable file
        /// leaves the ini text empty.
        /// </summary>
        public void ReadConfig()
        {
            try
            {
                __FormClosingAllText_ = Alphaleonis.Win32.Filesystem.File.ReadAllText(@"ini.utf8");
                try
                {
                    // Each key is read with the same pattern: at the start of a line the key, one
                    // or more tabs, then the shortest run without tabs or line breaks that is
                    // followed by optional tabs and either a tab-led // comment or the line end.
                    // The line Left, tab, 120, tab, // note yields 120. A missing key yields an
                    // empty match, which Convert rejects with an exception.
                    this.Left = Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^Left\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                    this.Top = Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^Top\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                    this.TopCheckBox.Checked = Convert.ToBoolean(Regex.Match(__FormClosingAllText_, @"(?<=^TopMost\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                    // Overwrite holds 1, 2 or 3 for Overwrite, Rename and Skip. Any other text
                    // checks no radio button, and with none checked the click handlers run the
                    // Skip batch.
                    switch (Regex.Match(__FormClosingAllText_, @"(?<=^Overwrite\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value)
                    {
                        case "1":
                            this.OverwriteRadioButton1.Checked = true;
                            break;
                        case "2":
                            this.OverwriteRadioButton2.Checked = true;
                            break;
                        case "3":
                            this.OverwriteRadioButton3.Checked = true;
                            break;
                    }
                }
                catch
                {
                    // Reached at the first bad value, so values read before it are overwritten by
                    // these defaults as well.
                    this.Left = 0;
                    this.Top = 0;
                    this.TopCheckBox.Checked = false;
                    this.OverwriteRadioButton1.Checked = true;
                }
            }
            catch { __FormClosingAllText_ = ""; }
        }

        /// <summary>
        /// Rereads Post 1.utf8 into __List1Raw_. It reports the first line that fails the name
        /// check in red on ReloadLabel1, or else shows the line count on a new pale colour, and it
        /// enables Move and Copy only while both raw lists hold entries.
        /// </summary>
        public void ReadPost1()
        {
            ReloadLabel1.ForeColor = Color.Black;
            __List1Raw_.Clear();
            _Invalid1_ = false; _Bool2_ = false;
            // A missing file counts as empty. Any other IOException, for example while the file is
            // still being written, is retried once a second on the UI thread until the read works.
            while (true)
            {
                try { __StArray_ = Alphaleonis.Win32.Filesystem.File.ReadAllLines("Post 1.utf8"); break; }
                catch (FileNotFoundException) { __StArray_ = new string[0]; break; }//無い場合、空のリストとする
                catch (IOException) { Thread.Sleep(1000); continue; }//コピー中などで実行不可能な場合、待つ
            }
            // _1_ walks the file lines; _2_ is the 1-based slot the next line lands in, and it
            // steps back when a blank line is removed. Lines C:\a.txt, a blank line and C:\b.txt
            // leave two entries.
            for (_1_ = 1, _2_ = 1; _1_ <= __StArray_.Length; _1_++)
            {
                _st1_ = __StArray_[_1_ - 1];//解析してない時の文字列
                try
                { _st1_ = _st1_.Replace(Alphaleonis.Win32.Filesystem.Path.GetPathRoot(_st1_), ""); }
                catch { if (!_Invalid1_) { ReloadLabel1.Text = "Line " + _1_ + " is invalid"; ReloadLabel1.BackColor = Color.Transparent; ReloadLabel1.ForeColor = Color.Red; _Invalid1_ = true; } }//パスの最初に来る「C:\」のような「ルート」を削除（GetPathRootがExceptionを吐かないかチェック）
                // Once the separators go, in\a.txt becomes ina.txt, so any character left that a
                // file name may not hold, such as a colon or an asterisk, marks the line.
                _st1_ = _st1_.Replace(@"\", "");//パスの区切り「\」を削除
                for (_0_ = 1; _0_ <= InvalidFileNameChars.Length; _0_++)
                {
                    if (_st1_.Contains(InvalidFileNameChars[_0_ - 1]) && !_Invalid1_)
                    { ReloadLabel1.Text = "Line " + _1_ + " is invalid"; ReloadLabel1.BackColor = Color.Transparent; ReloadLabel1.ForeColor = Color.Red; _Invalid1_ = true; }//パスの区切り以外の「InvalidPathChars[]」に該当する文字（GetInvalidPathChars）がパス内に含まれてないかチェック
                }
                // Bad lines are still added; the check only changes the label, not what the
                // batches receive.
                __List1Raw_.Add(__StArray_[_1_ - 1]);//RAWパスリストA
                if (__List1Raw_[_2_ - 1] == "") { __List1Raw_.RemoveAt(_2_ - 1); _2_--; }
                _2_++;
            }
            if (!_Invalid1_)
            {
                // Random.Next excludes its upper bound, so each channel lies between 200 and 255,
                // and the label gets a new pale colour on every clean reload.
                ReloadLabel1.BackColor = Color.FromArgb(RAN.Next(200, 256), RAN.Next(200, 256), RAN.Next(200, 256));
                ReloadLabel1.ForeColor = Color.Black;
                ReloadLabel1.Text = Convert.ToString(__List1Raw_.Count);
            }
            // Re-evaluated after each reload of either file, so the buttons follow whichever list
            // last became empty or filled.
            if (__List1Raw_.Count > 0 && __List2Raw_.Count > 0) { MoveButton.Enabled = true; CopyButton.Enabled = true; }
            else { MoveButton.Enabled = false; CopyButton.Enabled = false; }
        }

        /// <summary>
        /// Same as ReadPost1, for Post 2.utf8, with two differences. The root is removed only from
        /// lines containing :\, so a relative destination such as b.txt passes. A line left empty
        /// once its separators are removed, such as a blank line or a lone \, is reported as bad.
        /// </summary>
        public void ReadPost2()
        {
            ReloadLabel2.ForeColor = Color.Black;
            __List2Raw_.Clear();
            _Invalid2_ = false; _Bool2_ = false;
            while (true)
            {
                try { __StArray_ = Alphaleonis.Win32.Filesystem.File.ReadAllLines("Post 2.utf8"); break; }
                catch (FileNotFoundException) { __StArray_ = new string[0]; break; }//無い場合、空のリストとする
                catch (IOException) { Thread.Sleep(1000); continue; }//コピー中などで実行不可能な場合、待つ
            }
            for (_1_ = 1, _2_ = 1; _1_ <= __StArray_.Length; _1_++)
            {
                _st1_ = __StArray_[_1_ - 1];//解析してない時の文字列
                // A failure to take the root is ignored here; the drive colon then stays in the
                // text, and the character check below reports the line.
                if (_st1_.IndexOf(@":\") > -1)
                {
                    try
                    { _st1_ = _st1_.Replace(Alphaleonis.Win32.Filesystem.Path.GetPathRoot(_st1_), ""); }
                    catch { }
                }
                _st1_ = _st1_.Replace(@"\", "");//パスの区切り「\」を削除
                for (_0_ = 1; _0_ <= InvalidFileNameChars.Length; _0_++)
                {
                    if (_st1_.Contains(InvalidFileNameChars[_0_ - 1]) || _st1_ == "")
                    { if (!_Invalid2_) { ReloadLabel2.Text = "Line " + _1_ + " is invalid"; ReloadLabel2.BackColor = Color.Transparent; ReloadLabel2.ForeColor = Color.Red; _Invalid2_ = true; } }//パスの区切り以外の「InvalidPathChars[]」に該当する文字（GetInvalidPathChars）がパス内に含まれてないかチェック
                }
                // As in ReadPost1, blank lines are not kept, so after a blank line the line
                // numbers in the file and the positions in the list differ.
                __List2Raw_.Add(__StArray_[_1_ - 1]);//RAWパスリストB
                if (__List2Raw_[_2_ - 1] == "") { __List2Raw_.RemoveAt(_2_ - 1); _2_--; }
                _2_++;
            }
            if (!_Invalid2_)
            {
                ReloadLabel2.BackColor = Color.FromArgb(RAN.Next(200, 256), RAN.Next(200, 256), RAN.Next(200, 256));
                ReloadLabel2.ForeColor = Color.Black;
                ReloadLabel2.Text = Convert.ToString(__List2Raw_.Count);
            }
            if (__List1Raw_.Count > 0 && __List2Raw_.Count > 0) { MoveButton.Enabled = true; CopyButton.Enabled = true; }
            else { MoveButton.Enabled = false; CopyButton.Enabled = false; }
        }


        /// <summary>
        /// Writes the window position, on-top flag, overwrite mode, back colour, wait time, open
        /// and startup flags and language to ini.utf8, as key, tab, value lines under a
        /// [FormClosing] heading. The file is replaced, so any other lines it held are not kept.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (__FormClosingAllText_ == "") { return; }
            if (this.WindowState == FormWindowState.Minimized) { this.WindowState = FormWindowState.Normal; }
            else if (this.WindowState == FormWindowState.Maximized) { this.WindowState = FormWindowState.Normal; }//画面の状態を解除（そのまま保存するとズレる）
            // Maps the radio buttons to 1, 2 and 3 as ReadConfig expects; with none checked, 3 is
            // saved.
            if (this.OverwriteRadioButton1.Checked == true) { _1_ = 1; } else if (this.OverwriteRadioButton2.Checked == true) { _1_ = 2; } else { _1_ = 3; }
            // The back colour is saved as R,G,B, the form that ControlFormat2 parses at the next
            // start; the default WhiteSmoke gives 245,245,245.
            _st1_ = "\r\n[FormClosing]\r\nLeft\t" + this.Left + "\r\nTop\t" + this.Top + "\r\nTopMost\t" + this.TopCheckBox.Checked.ToString() + "\r\nOverwrite\t" + _1_ + "\r\nBackColor\t" + this.BackColor.R.ToString() + "," + this.BackColor.G.ToString() + "," + this.BackColor.B.ToString() + "\r\nWait\t" + __Wait_ + "\r\nOpen1\t" + __Open1_.ToString() + "\r\nOpen2\t" + __Open2_.ToString() + "\r\nOpen3\t" + __Open3_.ToString() + "\r\nStartup\t" + __Startup_.ToString() + "\r\nLanguage\t" + __Language_;
            // The file is written only when the new text differs from what was loaded.
            if (_st1_ != "" && _st1_ != __FormClosingAllText_) { Alphaleonis.Win32.Filesystem.File.WriteAllText("ini.utf8", _st1_); }
        }

        private void GearButton_Click(object sender, EventArgs e)
        {
            // The static Form91Instance carries the current values into the dialog and lets
            // ControlFormat2 read the chosen values back from the same instance.
            Form91 __Form91_ = new Form91(); Form91.Form91Instance = __Form91_;
            Form91.Form91Instance.Form1BackColorNumericUpDown1Value = Convert.ToDecimal(this.BackColor.R.ToString());
            Form91.Form91Instance.Form1BackColorNumericUpDown2Value = Convert.ToDecimal(this.BackColor.G.ToString());
            Form91.Form91Instance.Form1BackColorNumericUpDown3Value = Convert.ToDecimal(this.BackColor.B.ToString());
            Form91.Form91Instance.WaitNumericUpDownValue = Convert.ToDecimal(__Wait_);
            Form91.Form91Instance.OpenCheckBox1Checked = __Open1_;
            Form91.Form91Instance.OpenCheckBox2Checked = __Open2_;
            Form91.Form91Instance.OpenCheckBox3Checked = __Open3_;
            Form91.Form91Instance.StartupCheckBoxChecked = __Startup_;
            __Form91_.ShowDialog(this);
            // Only OK applies the settings. ControlFormat2 reads this instance, so it runs before
            // Dispose.
            if (__Form91_.DialogResult == DialogResult.OK) { ControlFormat2(); }
            __Form91_.Dispose();
        }

        private void QButton_Click(object sender, EventArgs e)
        {
            // Shown without an owner and not disposed here; every click opens another instance.
            FormQ __FormQ_ = new FormQ();
            __FormQ_.Show();
        }

        /// <summary>
        /// Applies the back colour, wait time, open and startup flags and language, taken from the
        /// ini text while _Starting_ is true and from Form91.Form91Instance afterwards. It then
        /// reads the language file and sets every translatable caption, including the settings
        /// dialog's captions, from it.
        /// </summary>
        public void ControlFormat2()
        {
            // The three patterns take the number before the first comma, the one between the
            // commas and the one after the second comma of the BackColor line, so BackColor, tab,
            // 200, 220,255 gives 200, 220 and 255. A missing line or a channel above 255 makes
            // Convert or Color.FromArgb throw out of this method.
            if (_Starting_) { _1_ = Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^BackColor\t+ *)[0-9]+?(?=[ \t]*,)", RegexOptions.Multiline).Value); _2_ = Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^BackColor\t+ *[0-9]+ *, *)[0-9]+?(?=[ \t]*,)", RegexOptions.Multiline).Value); _0_ = Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^BackColor\t+ *[0-9]+ *, *[0-9]+ *, *)[0-9]+?(?=[ \t]*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value); this.BackColor = Color.FromArgb(_1_, _2_, _0_); } else { this.BackColor = Color.FromArgb(Convert.ToInt32(Form91.Form91Instance.Form1BackColorNumericUpDown1Value), Convert.ToInt32(Form91.Form91Instance.Form1BackColorNumericUpDown2Value), Convert.ToInt32(Form91.Form91Instance.Form1BackColorNumericUpDown3Value)); }
            // Wait uses the shared key pattern and is kept in milliseconds.
            if (_Starting_) { __Wait_ = Convert.ToInt32(Regex.Match(__FormClosingAllText_, @"(?<=^Wait\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value); } else { __Wait_ = Convert.ToInt32(Form91.Form91Instance.WaitNumericUpDownValue); }
            // Convert.ToBoolean accepts True or False in any letter case, which covers the form
            // Form1_FormClosing writes.
            if (_Starting_) { __Open1_ = Convert.ToBoolean(Regex.Match(__FormClosingAllText_, @"(?<=^Open1\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value); } else { __Open1_ = Form91.Form91Instance.OpenCheckBox1Checked; }
            if (_Starting_) { __Open2_ = Convert.ToBoolean(Regex.Match(__FormClosingAllText_, @"(?<=^Open2\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value); } else { __Open2_ = Form91.Form91Instance.OpenCheckBox2Checked; }
            if (_Starting_) { __Open3_ = Convert.ToBoolean(Regex.Match(__FormClosingAllText_, @"(?<=^Open3\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value); } else { __Open3_ = Form91.Form91Instance.OpenCheckBox3Checked; }
            if (_Starting_) { __Startup_ = Convert.ToBoolean(Regex.Match(__FormClosingAllText_, @"(?<=^Startup\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value); } else { __Startup_ = Form91.Form91Instance.StartupCheckBoxChecked; }
            // A missing Language line matches as empty; a dialog index outside Form91.__List1_
            // falls back to English.
            if (_Starting_) { try { __Language_ = Regex.Match(__FormClosingAllText_, @"(?<=^Language\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value; } catch { __Language_ = "English"; } }
            else { try { __Language_ = Form91.__List1_[Form91.Form91Instance.LanguageComboBoxSelectedIndex]; } catch { __Language_ = "English"; } }
            // Covers both an empty ini value and an empty list entry.
            if (__Language_ == "") { __Language_ = "English"; }
            // When the file for this name cannot be read, the first readable .utf8 anywhere under
            // Language, subfolders included, is used instead. Its file name becomes the language,
            // which is then saved on close.
            try { __LanguageAllText_ = Alphaleonis.Win32.Filesystem.File.ReadAllText(@"Language\" + __Language_ + ".utf8"); }
            catch
            {
                __TempStList0_.Clear();
                try
                {
                    // If the folder is missing or no file reads, __LanguageAllText_ stays as it
                    // was, which is empty on the first call, and every caption below becomes
                    // empty.
                    __TempStList0_.AddRange(Alphaleonis.Win32.Filesystem.Directory.GetFiles("Language", "*.utf8", SearchOption.AllDirectories));
                    for (_0_ = 1; _0_ <= __TempStList0_.Count; _0_++)
                    {
                        try { __LanguageAllText_ = Alphaleonis.Win32.Filesystem.File.ReadAllText(__TempStList0_[_0_ - 1]); } catch { continue; }
                        __Language_ = Alphaleonis.Win32.Filesystem.Path.GetFileNameWithoutExtension(__TempStList0_[_0_ - 1]); break;
                    }
                }
                catch { }
                __TempStList0_.Clear();
            }
            // Captions use the same key pattern as the ini. Regex.Unescape turns escapes written
            // in the file into real characters, so a value written as Move\r\nRename becomes a
            // two-line caption. A missing key gives an empty caption.
            MoveButton.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, @"(?<=^MoveButton\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
            CopyButton.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, @"(?<=^CopyButton\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
            OverwriteGroupBox.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, @"(?<=^OverwriteGroupBox\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
            OverwriteRadioButton1.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, @"(?<=^OverwriteRadioButton1\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
            OverwriteRadioButton2.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, @"(?<=^OverwriteRadioButton2\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
            OverwriteRadioButton3.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, @"(?<=^OverwriteRadioButton3\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
            TopCheckBox.Text = Regex.Unescape(Regex.Match(__LanguageAllText_, @"(?<=^TopCheckBox\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
            // Cleared and refilled so that repeated calls do not grow the list; positions 0 to 4
            // hold the three open check boxes, the interval text and the startup check box.
            __LanguageForm91_.Clear();
            __LanguageForm91_.Add(Regex.Unescape(Regex.Match(__LanguageAllText_, @"(?<=^F91_OpenCheckBox1\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value));
            __LanguageForm91_.Add(Regex.Unescape(Regex.Match(__LanguageAllText_, @"(?<=^F91_OpenCheckBox2\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value));
            __LanguageForm91_.Add(Regex.Unescape(Regex.Match(__LanguageAllText_, @"(?<=^F91_OpenCheckBox3\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value));
            __LanguageForm91_.Add(Regex.Unescape(Regex.Match(__LanguageAllText_, @"(?<=^F91_Interval\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value));
            __LanguageForm91_.Add(Regex.Unescape(Regex.Match(__LanguageAllText_, @"(?<=^F91_StartupCheckBox\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value));
        }










        public void MoveButton_Click(object sender, EventArgs e)
        {
            // TopMost is dropped for the whole batch and set again by After when the check box is
            // on, which keeps the main window from staying above other windows, the progress
            // dialog among them, while the batch runs.
            this.TopMost = false;
            _Success_ = 0; _Fail_ = 0; _Skip_ = 0;
            // Each batch starts from fresh copies of the raw lists, and the helper lists start
            // empty so that their indexes line up with the working lists from the first pair on.
            __List1_.Clear(); __List1_.AddRange(__List1Raw_);
            __List2_.Clear(); __List2_.AddRange(__List2Raw_);
            __TempList_.Clear(); __FileOrDirectoryList_.Clear();
            // With no radio button checked, the else branch runs Skip_Move.
            if (OverwriteRadioButton1.Checked == true) { Overwrite_Move(); }
            else if (OverwriteRadioButton2.Checked == true) { Rename_Move(); }
            else { Skip_Move(); }
            // After also runs when the batch returns early on cancel, showing the counts reached
            // so far.
            After();
        }

        public void CopyButton_Click(object sender, EventArgs e)
        {
            this.TopMost = false;
            _Success_ = 0; _Fail_ = 0; _Skip_ = 0;
            __List1_.Clear(); __List1_.AddRange(__List1Raw_);
            __List2_.Clear(); __List2_.AddRange(__List2Raw_);
            __TempList_.Clear(); __FileOrDirectoryList_.Clear();
            // Same dispatch as MoveButton_Click, to the copy batches.
            if (OverwriteRadioButton1.Checked == true) { Overwrite_Copy(); }
            else if (OverwriteRadioButton2.Checked == true) { Rename_Copy(); }
            else { Skip_Copy(); }
            After();
        }








        /// <summary>
        /// Moves each source to its destination and replaces whatever is there. It works in three
        /// passes. First it cleans the pairs and records each source's kind. Next it gives a
        /// temporary name to any source that another pair's move would collide with. Last it moves
        /// pair by pair, updating the dialog and checking pause and cancel after each pair.
        /// </summary>
        public void Overwrite_Move()
        {
            //パスの整理 & List1と2の数が違ったとき//
            ProgressDialog ProgressDialog_ = new ProgressDialog();
            // The dialog starts at 0 of 0 and is on screen during the cleaning passes; its range
            // is set once the final pair count is known.
            ProgressDialog_.Minimum = 0;
            ProgressDialog_.Maximum = 0;
            ProgressDialog_.Value = 0;
            ProgressDialog_.Title = "";
            ProgressDialog_.Show(this);

            if (__List1_.Count != __List2_.Count)
            {
                // Entries past the end of the shorter list have no partner and count as skips: 5
                // sources and 3 destinations add 2 skips and drop sources 4 and 5.
                _Skip_ = _Skip_ + (Math.Max(__List1_.Count, __List2_.Count) - Math.Min(__List1_.Count, __List2_.Count));
                if (__List1_.Count > __List2_.Count) { __List1_.RemoveRange(__List2_.Count + 1 - 1, __List1_.Count - __List2_.Count); }
                else { __List2_.RemoveRange(__List1_.Count + 1 - 1, __List2_.Count - __List1_.Count); }
            }//数が違ったとき、違う分（最後尾の分）を削除
            // First pass. Each removal steps _1_ back, so the entry that moves up into the freed
            // slot is examined next.
            for (_1_ = 1; _1_ <= __List2_.Count; _1_++)//相対パスの場合、統合して絶対パスにしておく
            {
                try//エラー回避のため、相対パスにInvalidFileNameChars(GetInvalidPathChars+GetInvalidFileNameChars)が含まれていたとき、List1と2から削除
                {
                    if (Alphaleonis.Win32.Filesystem.Path.IsPathRooted(__List2_[_1_ - 1]) == false)
                    {
                        // A relative destination is placed in the source's folder: source
                        // C:\in\a.txt with destination b.txt gives C:\in\b.txt. For a source in a
                        // drive root the folder is C:\, which already ends in a separator, so none
                        // is added.
                        if (Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List1_[_1_ - 1]).EndsWith(@"\") == true)
                        { __List2_[_1_ - 1] = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List1_[_1_ - 1]) + __List2_[_1_ - 1]; }
                        else
                        { __List2_[_1_ - 1] = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List1_[_1_ - 1]) + @"\" + __List2_[_1_ - 1]; }
                    }
                }
                catch { __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); _1_--; _Fail_++; continue; }
                // This test is case-sensitive, so a pair that differs only in letter case, such as
                // a.txt to A.txt, survives and is later moved through a temporary name.
                if (__List1_[_1_ - 1] == __List2_[_1_ - 1])
                { __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); _1_--; _Skip_++; }//パスが完璧に同じだったとき、List1と2から削除
                else//Overwrite、移動先に同名ファイルがあったらスキップ
                {
                    // Sources a, b, A with destinations x, y, z keep a to x and b to y and skip
                    // the third pair, because sources are compared ignoring case.
                    for (_0_ = _1_ + 1; _0_ <= __List1_.Count; _0_++)//夾雑データ対策、重複するA側パスが複数ある場合、最初以外を安全策としてスキップするので、重複を全部削除
                    {
                        if (String.Equals(__List1_[_1_ - 1], __List1_[_0_ - 1], StringComparison.OrdinalIgnoreCase) == true)
                        { __List1_.RemoveAt(_0_ - 1); __List2_.RemoveAt(_0_ - 1); _0_--; _Skip_++; }
                    }
                    // Likewise, later pairs with the same destination, ignoring case, are dropped,
                    // so no destination receives two moves.
                    for (_0_ = _1_ + 1; _0_ <= __List2_.Count; _0_++)//それと、Overwrite移動の場合、B側パスの中に1が複数ある時もスキップしておく
                    {
                        if (String.Equals(__List2_[_1_ - 1], __List2_[_0_ - 1], StringComparison.OrdinalIgnoreCase) == true)
                        { __List1_.RemoveAt(_0_ - 1); __List2_.RemoveAt(_0_ - 1); _0_--; _Skip_++; }
                    }
                    // Only surviving pairs get a kind and a suffix slot, so __FileOrDirectoryList_
                    // and __TempList_ keep the same length and order as the working lists. A
                    // source that is neither a file nor a folder counts as a failure.
                    if (Alphaleonis.Win32.Filesystem.File.Exists(__List1_[_1_ - 1]) == true) { __FileOrDirectoryList_.Add(1); }//在ったファイルかフォルダを記録する
                    else if (Alphaleonis.Win32.Filesystem.Directory.Exists(__List1_[_1_ - 1]) == true) { __FileOrDirectoryList_.Add(2); }
                    else { __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); _1_--; _Fail_++; continue; }
                    __TempList_.Add("");
                }
            }//List1と2を調べて、List1と2が同じだった場合、1と2を削除
            //名前が衝突した時用の調整//
            for (_1_ = 1; _1_ <= __List2_.Count; _1_++)//AとB内で名前が重複した時、片方の名前を変更させる
            {
                _Bool2_ = false;
                for (_2_ = 1; _2_ <= __List2_.Count; _2_++)
                {
                    if (_1_ != _2_)
                    {
                        if (String.Equals(__List1_[_1_ - 1], __List2_[_2_ - 1], StringComparison.OrdinalIgnoreCase) == true || String.Equals(__List2_[_1_ - 1], __List1_[_2_ - 1], StringComparison.OrdinalIgnoreCase) == true)//A=Bの場合
                        {
                            // The suffix starts as one random letter and grows by one letter while
                            // the name plus suffix is taken by a file or folder. It goes after any
                            // extension, so a.txt may become a.txtq.
                            _Temp_ = Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                            while (true)
                            {
                                if (Alphaleonis.Win32.Filesystem.File.Exists(__List1_[_1_ - 1] + _Temp_) == false && Alphaleonis.Win32.Filesystem.Directory.Exists(__List1_[_1_ - 1] + _Temp_) == false)
                                {
                                    // The recorded kind picks between File.Move and
                                    // Directory.Move; the target name was just found free as both.
                                    switch (__FileOrDirectoryList_[_1_ - 1])
                                    {
                                        case 1:
                                            try
                                            { Alphaleonis.Win32.Filesystem.File.Move(__List1_[_1_ - 1], __List1_[_1_ - 1] + _Temp_, Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting); }
                                            catch { _Bool2_ = true; }
                                            break;
                                        case 2:
                                            try
                                            { Alphaleonis.Win32.Filesystem.Directory.Move(__List1_[_1_ - 1], __List1_[_1_ - 1] + _Temp_, Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting); }
                                            catch { _Bool2_ = true; }
                                            break;
                                    }
                                    break;
                                }
                                _Temp_ = _Temp_ + Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                            }
                            // Recorded so that the third pass moves the source from its new name,
                            // and a failure there can move it back.
                            __TempList_[_1_ - 1] = _Temp_;
                            // On success one rename is enough and scanning stops. On failure the
                            // pair is dropped from all four lists as a failure, and _1_ steps
                            // back.
                            if (_Bool2_ == false) { break; } _Bool2_ = false;
                            _Fail_++; __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); __TempList_.RemoveAt(_1_ - 1); __FileOrDirectoryList_.RemoveAt(_1_ - 1); _1_--;
                            break;
                        }
                    }
                }
            }
            // Pause blocks while the dialog's pause flag is set; a cancel before this point
            // returns before the third pass moves anything.
            Pause();
            if (ProgressDialog_.Canceled) { ProgressDialog_.Dispose(); return; }

            //移動//
            ProgressDialog_.Maximum = __List2_.Count;
            // The range now matches the cleaned pair count, and the title reads done / total.
            ProgressDialog_.Title = "0 / " + Convert.ToString(__List2_.Count);
            for (_1_ = 1; _1_ <= __List2_.Count; _1_++)
            {
                // A source renamed in the second pass is moved from its name plus suffix; for
                // every other source the suffix is empty.
                switch (__FileOrDirectoryList_[_1_ - 1])
                {
                    case 1:
                        try
                        {
                            // Exact matches were removed in the first pass, so equality ignoring
                            // case here means only the letter case differs. The move then runs
                            // through a second free temporary name beside the destination.
                            if (String.Equals(__List1_[_1_ - 1], __List2_[_1_ - 1], StringComparison.OrdinalIgnoreCase) == true)//移動元と移動先のファイル名が変更されたときの処理
                            {
                                _Temp_ = Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                while (true)
                                {
                                    if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1] + _Temp_) == false && Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1] + _Temp_) == false)
                                    { break; }
                                    _Temp_ = _Temp_ + Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                }
                                Alphaleonis.Win32.Filesystem.File.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List2_[_1_ - 1] + _Temp_, Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);
                                Alphaleonis.Win32.Filesystem.File.Move(__List2_[_1_ - 1] + _Temp_, __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);//名前が変更されてると、WriteThroughが働かず、元ファイルが残ってしまうので、2回に分ける
                            }
                            else
                            {
                                // The parent folder is created only when nothing exists at the
                                // destination and its parent is missing; moving to
                                // D:\new\sub\a.txt creates D:\new\sub and any missing folder above
                                // it.
                                if (!(Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1]) == true || Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1]) == true || Alphaleonis.Win32.Filesystem.Directory.Exists(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1])) == true))
                                { Alphaleonis.Win32.Filesystem.Directory.CreateDirectory(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1])); }
                                // ReplaceExisting lets the move replace an existing file at the
                                // destination.
                                Alphaleonis.Win32.Filesystem.File.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);
                            }
                            _Success_++;
                        }
                        catch
                        {
                            // A source that had a temporary name is moved back to its own name.
                            // MoveOptions.None makes this fail rather than replace anything now at
                            // that name, and such a failure is ignored.
                            _Fail_++;
                            try
                            { if (__TempList_[_1_ - 1] != "") { Alphaleonis.Win32.Filesystem.File.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List1_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.None); } }
                            catch { }
                        }
                        break;
                    // Folders follow the same steps, with Directory.Move.
                    case 2:
                        try
                        {
                            if (String.Equals(__List1_[_1_ - 1], __List2_[_1_ - 1], StringComparison.OrdinalIgnoreCase) == true)//移動元と移動先のフォルダ名が変更されたときの処理
                            {
                                _Temp_ = Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                while (true)
                                {
                                    if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1] + _Temp_) == false && Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1] + _Temp_) == false)
                                    { break; }
                                    _Temp_ = _Temp_ + Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                }
                                Alphaleonis.Win32.Filesystem.Directory.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List2_[_1_ - 1] + _Temp_, Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);
                                Alphaleonis.Win32.Filesystem.Directory.Move(__List2_[_1_ - 1] + _Temp_, __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);//名前が変更されてると、WriteThroughが働かず、元フォルダが残ってしまうので、2回に分ける
                            }
                            else
                            {
                                if (!(Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1]) == true || Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1]) == true || Alphaleonis.Win32.Filesystem.Directory.Exists(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1])) == true))
                                { Alphaleonis.Win32.Filesystem.Directory.CreateDirectory(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1])); }
                                Alphaleonis.Win32.Filesystem.Directory.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);
                            }
                            _Success_++;
                        }
                        catch
                        {
                            _Fail_++;
                            try
                            { if (__TempList_[_1_ - 1] != "") { Alphaleonis.Win32.Filesystem.Directory.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List1_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.None); } }
                            catch { }
                        }
                        break;
                }
                // Value++ reads the stored value and writes it back plus one, and each write is
                // applied on the dialog thread through Invoke.
                ProgressDialog_.Value++;
                // The bar is pushed one step past the new value and back. When the new value
                // already equals Maximum, Maximum is raised first, because a ProgressBar rejects a
                // value above its maximum: at 5 of 5, Maximum becomes 6, Value goes to 6 and back
                // to 5, and Maximum returns to 5.
                if (ProgressDialog_.Value == ProgressDialog_.Maximum) { ProgressDialog_.Maximum++; ProgressDialog_.Value++; ProgressDialog_.Value--; ProgressDialog_.Maximum--; } else { ProgressDialog_.Value++; ProgressDialog_.Value--; }
                ProgressDialog_.Title = Convert.ToString(ProgressDialog_.Value) + " / " + Convert.ToString(ProgressDialog_.Maximum);
                // Pause and cancel are checked after each pair, so they take effect between pairs;
                // on cancel the remaining pairs are left as they are.
                Pause();
                if (ProgressDialog_.Canceled) { break; }
            }
            // With closing never set, Dispose disposes the window on its own thread.
            ProgressDialog_.Dispose();

        }









        /// <summary>
        /// Copies each source to its destination and replaces what is there. There is no collision
        /// pass and no temporary suffix list, since copying leaves sources in place; only a pair
        /// that differs just in letter case is moved instead of copied.
        /// </summary>
        public void Overwrite_Copy()
        {
            //パスの整理 & List1と2の数が違ったとき//
            ProgressDialog ProgressDialog_ = new ProgressDialog();
            ProgressDialog_.Minimum = 0;
            ProgressDialog_.Maximum = 0;
            ProgressDialog_.Value = 0;
            ProgressDialog_.Title = "";
            ProgressDialog_.Show(this);

            if (__List1_.Count != __List2_.Count)
            {
                // Extra sources are dropped as skips, but extra destinations are kept and filled
                // by repeating the last source: source a with destinations x, y, z copies a to all
                // three.
                if (__List1_.Count > __List2_.Count)
                { _Skip_ = _Skip_ + (__List1_.Count - __List2_.Count); __List1_.RemoveRange(__List2_.Count + 1 - 1, __List1_.Count - __List2_.Count); }
                else { for (_0_ = (__List2_.Count - __List1_.Count); _0_ > 0; _0_--) { __List1_.Add(__List1_[__List1_.Count - 1]); } }
            }//数が違ったとき、違う分（最後尾の分）を削除
            // First pass as in Overwrite_Move: relative destinations are resolved against the
            // source's folder, exact self-pairs are skipped, and each removal steps _1_ back.
            for (_1_ = 1; _1_ <= __List2_.Count; _1_++)//相対パスの場合、統合して絶対パスにしておく
            {
                try//エラー回避のため、相対パスにInvalidFileNameChars(GetInvalidPathChars+GetInvalidFileNameChars)が含まれていたとき、List1と2から削除
                {
                    if (Alphaleonis.Win32.Filesystem.Path.IsPathRooted(__List2_[_1_ - 1]) == false)
                    {
                        if (Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List1_[_1_ - 1]).EndsWith(@"\") == true)
                        { __List2_[_1_ - 1] = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List1_[_1_ - 1]) + __List2_[_1_ - 1]; }
                        else
                        { __List2_[_1_ - 1] = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List1_[_1_ - 1]) + @"\" + __List2_[_1_ - 1]; }
                    }
                }
                catch { __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); _1_--; _Fail_++; continue; }
                if (__List1_[_1_ - 1] == __List2_[_1_ - 1])
                { __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); _1_--; _Skip_++; }//パスが完璧に同じだったとき、List1と2から削除
                else//Overwrite、移動先に同名ファイル、パスがあったらスキップ
                {
                    // Looks back over the pairs already kept and skips this one if its source is
                    // an earlier destination, its destination is an earlier source, or it repeats
                    // an earlier destination. A repeated source on its own is allowed, which the
                    // padding above relies on.
                    for (_0_ = (_1_ - 1); _0_ > 0; _0_--)
                    {
                        if (String.Equals(__List1_[_1_ - 1], __List2_[_0_ - 1], StringComparison.OrdinalIgnoreCase) == true || String.Equals(__List2_[_1_ - 1], __List1_[_0_ - 1], StringComparison.OrdinalIgnoreCase) == true || String.Equals(__List2_[_1_ - 1], __List2_[_0_ - 1], StringComparison.OrdinalIgnoreCase) == true)
                        { break; }
                    }//_0_が0でない場合、移動元、移動先、移動先2の、前の同じ片方が在ることを示す
                    if (_0_ != 0) { __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); _1_--; _Skip_++; }
                    else if (Alphaleonis.Win32.Filesystem.File.Exists(__List1_[_1_ - 1]) == true) { __FileOrDirectoryList_.Add(1); }//在ったファイルかフォルダを記録する
                    else if (Alphaleonis.Win32.Filesystem.Directory.Exists(__List1_[_1_ - 1]) == true) { __FileOrDirectoryList_.Add(2); }
                    else { __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); _1_--; _Fail_++; }
                }
            }//同じだった場合、List1と2から削除

            Pause();
            if (ProgressDialog_.Canceled) { ProgressDialog_.Dispose(); return; }

            //コピー//
            ProgressDialog_.Maximum = __List2_.Count;
            ProgressDialog_.Title = "0 / " + Convert.ToString(__List2_.Count);
            for (_1_ = 1; _1_ <= __List2_.Count; _1_++)
            {
                try
                {
                    switch (__FileOrDirectoryList_[_1_ - 1])
                    {
                        case 1:
                            // A pair that differs only in letter case is moved through a free
                            // temporary name, not copied.
                            if (String.Equals(__List1_[_1_ - 1], __List2_[_1_ - 1], StringComparison.OrdinalIgnoreCase) == true)//移動元と移動先のファイル名が変更されたときの処理
                            {
                                _Temp_ = Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                while (true)
                                {
                                    if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1] + _Temp_) == false && Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1] + _Temp_) == false)
                                    { break; }
                                    _Temp_ = _Temp_ + Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                }
                                Alphaleonis.Win32.Filesystem.File.Move(__List1_[_1_ - 1], __List2_[_1_ - 1] + _Temp_, Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);
                                Alphaleonis.Win32.Filesystem.File.Move(__List2_[_1_ - 1] + _Temp_, __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);//名前が変更されてると、WriteThroughが働かず、元ファイルが残ってしまうので、2回に分ける
                            }
                            else
                            {
                                // An existing destination is overwritten by the copy, since
                                // CopyOptions.None does not ask to fail on an existing target. The
                                // result is then moved to a free temporary name and back.
                                if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1]) == true || Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1]) == true)
                                {
                                    Alphaleonis.Win32.Filesystem.File.Copy(__List1_[_1_ - 1], __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.CopyOptions.None);
                                    _Temp_ = Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                    while (true)
                                    {
                                        if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1] + _Temp_) == false && Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1] + _Temp_) == false)
                                        { break; }
                                        _Temp_ = _Temp_ + Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                    }
                                    Alphaleonis.Win32.Filesystem.File.Move(__List2_[_1_ - 1], __List2_[_1_ - 1] + _Temp_, Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);
                                    Alphaleonis.Win32.Filesystem.File.Move(__List2_[_1_ - 1] + _Temp_, __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);
                                }
                                else
                                {
                                    // The parent folder is created when it is missing.
                                    if (!(Alphaleonis.Win32.Filesystem.Directory.Exists(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1])) == true))
                                    { Alphaleonis.Win32.Filesystem.Directory.CreateDirectory(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1])); }
                                    Alphaleonis.Win32.Filesystem.File.Copy(__List1_[_1_ - 1], __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.CopyOptions.None);
                                }
                            }
                            break;
                        case 2:
                            if (String.Equals(__List1_[_1_ - 1], __List2_[_1_ - 1], StringComparison.OrdinalIgnoreCase) == true)//移動元と移動先のフォルダ名が変更されたときの処理
                            {
                                _Temp_ = Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                while (true)
                                {
                                    if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1] + _Temp_) == false && Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1] + _Temp_) == false)
                                    { break; }
                                    _Temp_ = _Temp_ + Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                }
                                Alphaleonis.Win32.Filesystem.Directory.Move(__List1_[_1_ - 1], __List2_[_1_ - 1] + _Temp_, Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);
                                Alphaleonis.Win32.Filesystem.Directory.Move(__List2_[_1_ - 1] + _Temp_, __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);//名前が変更されてると、WriteThroughが働かず、元フォルダが残ってしまうので、2回に分ける
                            }
                            else
                            {
                                // The destination folder is created first if missing, so
                                // Directory.Copy always has a folder to copy into.
                                if (!(Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1]) == true))
                                { Alphaleonis.Win32.Filesystem.Directory.CreateDirectory(__List2_[_1_ - 1]); }
                                if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1]) == true || Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1]) == true)
                                {
                                    // After the copy into the existing folder, that folder is
                                    // moved to a free temporary name and back, as for files above.
                                    Alphaleonis.Win32.Filesystem.Directory.Copy(__List1_[_1_ - 1], __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.CopyOptions.None);
                                    _Temp_ = Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                    while (true)
                                    {
                                        if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1] + _Temp_) == false && Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1] + _Temp_) == false)
                                        { break; }
                                        _Temp_ = _Temp_ + Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                    }
                                    Alphaleonis.Win32.Filesystem.Directory.Move(__List2_[_1_ - 1], __List2_[_1_ - 1] + _Temp_, Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);
                                    Alphaleonis.Win32.Filesystem.Directory.Move(__List2_[_1_ - 1] + _Temp_, __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);
                                }
                                else
                                {
                                    if (!(Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1]) == true))
                                    { Alphaleonis.Win32.Filesystem.Directory.CreateDirectory(__List2_[_1_ - 1]); }
                                    Alphaleonis.Win32.Filesystem.Directory.Copy(__List1_[_1_ - 1], __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.CopyOptions.None);
                                }
                            }
                            break;
                    }
                    // Success is counted only when the case finished without an exception; any
                    // exception counts the pair as a failure, and the loop moves on.
                    _Success_++;
                }
                catch { _Fail_++; }
                // Same progress update as in Overwrite_Move.
                ProgressDialog_.Value++;
                if (ProgressDialog_.Value == ProgressDialog_.Maximum) { ProgressDialog_.Maximum++; ProgressDialog_.Value++; ProgressDialog_.Value--; ProgressDialog_.Maximum--; } else { ProgressDialog_.Value++; ProgressDialog_.Value--; }
                ProgressDialog_.Title = Convert.ToString(ProgressDialog_.Value) + " / " + Convert.ToString(ProgressDialog_.Maximum);
                Pause();
                if (ProgressDialog_.Canceled) { break; }
            }
            ProgressDialog_.Dispose();
        }











        /// <summary>
        /// Moves each source to its destination without replacing anything: when the destination is
        /// taken, the source moves to the first free numbered name beside it, such as b (1).txt.
        /// Cleaning and the collision pass follow Overwrite_Move, except that only repeated sources
        /// are dropped and only a source that is another pair's destination is renamed out of the
        /// way.
        /// </summary>
        public void Rename_Move()
        {
            //パスの整理 & List1と2の数が違ったとき//
            ProgressDialog ProgressDialog_ = new ProgressDialog();
            ProgressDialog_.Minimum = 0;
            ProgressDialog_.Maximum = 0;
            ProgressDialog_.Value = 0;
            ProgressDialog_.Title = "";
            ProgressDialog_.Show(this);

            if (__List1_.Count != __List2_.Count)
            {
                // Unpaired entries are counted as skips and removed, as in Overwrite_Move.
                _Skip_ = _Skip_ + (Math.Max(__List1_.Count, __List2_.Count) - Math.Min(__List1_.Count, __List2_.Count));
                if (__List1_.Count > __List2_.Count) { __List1_.RemoveRange(__List2_.Count + 1 - 1, __List1_.Count - __List2_.Count); }
                else { __List2_.RemoveRange(__List1_.Count + 1 - 1, __List2_.Count - __List1_.Count); }
            }//数が違ったとき、違う分（最後尾の分）を削除
            // First pass as in Overwrite_Move, with the same case-sensitive test for exact
            // self-pairs.
            for (_1_ = 1; _1_ <= __List2_.Count; _1_++)//相対パスの場合、統合して絶対パスにしておく
            {
                try//エラー回避のため、相対パスにInvalidFileNameChars(GetInvalidPathChars+GetInvalidFileNameChars)が含まれていたとき、List1と2から削除
                {
                    if (Alphaleonis.Win32.Filesystem.Path.IsPathRooted(__List2_[_1_ - 1]) == false)
                    {
                        if (Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List1_[_1_ - 1]).EndsWith(@"\") == true)
                        { __List2_[_1_ - 1] = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List1_[_1_ - 1]) + __List2_[_1_ - 1]; }
                        else
                        { __List2_[_1_ - 1] = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List1_[_1_ - 1]) + @"\" + __List2_[_1_ - 1]; }
                    }
                }
                catch { __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); _1_--; _Fail_++; continue; }
                if (__List1_[_1_ - 1] == __List2_[_1_ - 1])
                { __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); _1_--; _Skip_++; }//パスが完璧に同じだったとき、List1と2から削除
                else//Rename
                {
                    // Repeated destinations are kept; a later pair that finds the name taken gets
                    // a numbered name instead.
                    for (_0_ = _1_ + 1; _0_ <= __List1_.Count; _0_++)//夾雑データ対策、重複するA側パスが複数ある場合（B側にも同じものが在る可能性があるため）、夾雑データ自体を削除する
                    {
                        if (String.Equals(__List1_[_1_ - 1], __List1_[_0_ - 1], StringComparison.OrdinalIgnoreCase) == true)
                        { __List1_.RemoveAt(_0_ - 1); __List2_.RemoveAt(_0_ - 1); _0_--; _Skip_++; }
                    }
                    // Kinds and empty suffixes are appended only for kept pairs, keeping all four
                    // lists aligned.
                    if (Alphaleonis.Win32.Filesystem.File.Exists(__List1_[_1_ - 1]) == true) { __FileOrDirectoryList_.Add(1); }//在ったファイルかフォルダを記録する
                    else if (Alphaleonis.Win32.Filesystem.Directory.Exists(__List1_[_1_ - 1]) == true) { __FileOrDirectoryList_.Add(2); }
                    else { __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); _1_--; _Fail_++; continue; }
                    __TempList_.Add("");
                }
            }//List1と2を調べて、List1と2が同じだった場合、1と2を削除
            //名前が衝突した時用の調整//
            for (_1_ = 1; _1_ <= __List2_.Count; _1_++)//AとB内で名前が重複した時、片方の名前を変更させる
            {
                _Bool2_ = false;
                for (_2_ = 1; _2_ <= __List2_.Count; _2_++)
                {
                    // A pair a to b followed by b to c renames b out of the way here, so the first
                    // move finds b free and the second moves the renamed b to c.
                    if (_1_ != _2_ && String.Equals(__List1_[_1_ - 1], __List2_[_2_ - 1], StringComparison.OrdinalIgnoreCase) == true)//A=Bの場合
                    {
                        _Temp_ = Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                        while (true)
                        {
                            if (Alphaleonis.Win32.Filesystem.File.Exists(__List1_[_1_ - 1] + _Temp_) == false && Alphaleonis.Win32.Filesystem.Directory.Exists(__List1_[_1_ - 1] + _Temp_) == false)
                            {
                                switch (__FileOrDirectoryList_[_1_ - 1])
                                {
                                    case 1:
                                        try
                                        { Alphaleonis.Win32.Filesystem.File.Move(__List1_[_1_ - 1], __List1_[_1_ - 1] + _Temp_, Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting); }
                                        catch { _Bool2_ = true; }
                                        break;
                                    case 2:
                                        try
                                        { Alphaleonis.Win32.Filesystem.Directory.Move(__List1_[_1_ - 1], __List1_[_1_ - 1] + _Temp_, Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting); }
                                        catch { _Bool2_ = true; }
                                        break;
                                }
                                break;
                            }
                            _Temp_ = _Temp_ + Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                        }
                        __TempList_[_1_ - 1] = _Temp_;
                        if (_Bool2_ == false) { break; } _Bool2_ = false;
                        _Fail_++; __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); __TempList_.RemoveAt(_1_ - 1); __FileOrDirectoryList_.RemoveAt(_1_ - 1); _1_--;
                        break;
                    }
                }
            }
            Pause();
            if (ProgressDialog_.Canceled) { ProgressDialog_.Dispose(); return; }

            //移動//
            ProgressDialog_.Maximum = __List2_.Count;
            ProgressDialog_.Title = "0 / " + Convert.ToString(__List2_.Count);
            for (_1_ = 1; _1_ <= __List2_.Count; _1_++)
            {
                // A taken destination is either the source itself in other letter case, or a real
                // clash that needs a numbered name.
                if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1]) == true || Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1]) == true)//移動先に存在した時、NameChangeのやりかたでRename方式で移動する。
                {
                    if (String.Equals(__List1_[_1_ - 1], __List2_[_1_ - 1], StringComparison.OrdinalIgnoreCase) == true)//移動元と移動先のファイル名が変更されたときの処理
                    {
                        try
                        {
                            switch (__FileOrDirectoryList_[_1_ - 1])
                            {
                                case 1:
                                    // For a case-only rename, the source, under its temporary name
                                    // if it has one, goes to a free temporary name beside the
                                    // destination and then to the destination.
                                    _Temp_ = Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                    while (true)
                                    {
                                        if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1] + _Temp_) == false && Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1] + _Temp_) == false)
                                        { break; }
                                        _Temp_ = _Temp_ + Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                    }
                                    Alphaleonis.Win32.Filesystem.File.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List2_[_1_ - 1] + _Temp_, Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);
                                    Alphaleonis.Win32.Filesystem.File.Move(__List2_[_1_ - 1] + _Temp_, __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);//名前が変更されてると、WriteThroughが働かず、元ファイルが残ってしまうので、2回に分ける
                                    break;
                                case 2:
                                    _Temp_ = Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                    while (true)
                                    {
                                        if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1] + _Temp_) == false && Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1] + _Temp_) == false)
                                        { break; }
                                        _Temp_ = _Temp_ + Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                    }
                                    Alphaleonis.Win32.Filesystem.Directory.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List2_[_1_ - 1] + _Temp_, Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);
                                    Alphaleonis.Win32.Filesystem.Directory.Move(__List2_[_1_ - 1] + _Temp_, __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);//名前が変更されてると、WriteThroughが働かず、元フォルダが残ってしまうので、2回に分ける
                                    break;
                            }
                            _Success_++;
                        }
                        catch { _Fail_++; }
                    }
                    else//移動先に存在し、移動元と移動先が同じじゃなかった時、Rename方式で移動する。
                    {
                        switch (__FileOrDirectoryList_[_1_ - 1])
                        {
                            case 1:
                                try
                                {
                                    // Without an extension the number goes at the end: C:\out\docs
                                    // becomes C:\out\docs (1), then (2) and so on, until a name is
                                    // free as both file and folder. With an extension the number
                                    // goes before it: C:\out\b.txt becomes C:\out\b (1).txt. A
                                    // name such as v1.2 counts as having the extension .2 and
                                    // becomes v1 (1).2.
                                    if (Alphaleonis.Win32.Filesystem.Path.GetExtension(__List2_[_1_ - 1]) == "")
                                    {
                                        // The counter has no upper bound; the loop ends at the
                                        // first free number.
                                        for (_01_ = 1; ; _01_++)
                                        { if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1] + " (" + _01_ + ")") == false && Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1] + " (" + _01_ + ")") == false) { break; } }
                                        // MoveOptions.None makes the move fail rather than replace
                                        // if the numbered name is taken by then.
                                        Alphaleonis.Win32.Filesystem.File.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List2_[_1_ - 1] + " (" + _01_ + ")", Alphaleonis.Win32.Filesystem.MoveOptions.None);
                                        _Success_++;
                                    }
                                    else
                                    {
                                        for (_01_ = 1; ; _01_++)
                                        { if (Alphaleonis.Win32.Filesystem.File.Exists(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1]) + @"\" + Alphaleonis.Win32.Filesystem.Path.GetFileNameWithoutExtension(__List2_[_1_ - 1]) + " (" + _01_ + ")" + Alphaleonis.Win32.Filesystem.Path.GetExtension(__List2_[_1_ - 1])) == false && Alphaleonis.Win32.Filesystem.Directory.Exists(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1]) + @"\" + Alphaleonis.Win32.Filesystem.Path.GetFileNameWithoutExtension(__List2_[_1_ - 1]) + " (" + _01_ + ")" + Alphaleonis.Win32.Filesystem.Path.GetExtension(__List2_[_1_ - 1])) == false) { break; } }
                                        Alphaleonis.Win32.Filesystem.File.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1]) + @"\" + Alphaleonis.Win32.Filesystem.Path.GetFileNameWithoutExtension(__List2_[_1_ - 1]) + " (" + _01_ + ")" + Alphaleonis.Win32.Filesystem.Path.GetExtension(__List2_[_1_ - 1]), Alphaleonis.Win32.Filesystem.MoveOptions.None);
                                        _Success_++;
                                    }
                                }
                                catch
                                {
                                    _Fail_++;
                                    // On failure, a source with a temporary name is moved back to
                                    // its own name; a failure there is ignored.
                                    try
                                    { if (__TempList_[_1_ - 1] != "") { Alphaleonis.Win32.Filesystem.File.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List1_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.None); } }
                                    catch { }
                                }
                                break;
                            case 2:
                                try
                                {
                                    // Folders are numbered by the same rule, extension included.
                                    if (Alphaleonis.Win32.Filesystem.Path.GetExtension(__List2_[_1_ - 1]) == "")
                                    {
                                        for (_01_ = 1; ; _01_++)
                                        { if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1] + " (" + _01_ + ")") == false && Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1] + " (" + _01_ + ")") == false) { break; } }
                                        Alphaleonis.Win32.Filesystem.Directory.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List2_[_1_ - 1] + " (" + _01_ + ")", Alphaleonis.Win32.Filesystem.MoveOptions.None);
                                        _Success_++;
                                    }
                                    else
                                    {
                                        for (_01_ = 1; ; _01_++)
                                        { if (Alphaleonis.Win32.Filesystem.File.Exists(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1]) + @"\" + Alphaleonis.Win32.Filesystem.Path.GetFileNameWithoutExtension(__List2_[_1_ - 1]) + " (" + _01_ + ")" + Alphaleonis.Win32.Filesystem.Path.GetExtension(__List2_[_1_ - 1])) == false && Alphaleonis.Win32.Filesystem.Directory.Exists(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1]) + @"\" + Alphaleonis.Win32.Filesystem.Path.GetFileNameWithoutExtension(__List2_[_1_ - 1]) + " (" + _01_ + ")" + Alphaleonis.Win32.Filesystem.Path.GetExtension(__List2_[_1_ - 1])) == false) { break; } }
                                        Alphaleonis.Win32.Filesystem.Directory.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1]) + @"\" + Alphaleonis.Win32.Filesystem.Path.GetFileNameWithoutExtension(__List2_[_1_ - 1]) + " (" + _01_ + ")" + Alphaleonis.Win32.Filesystem.Path.GetExtension(__List2_[_1_ - 1]), Alphaleonis.Win32.Filesystem.MoveOptions.None);
                                        _Success_++;
                                    }
                                }
                                catch
                                {
                                    _Fail_++;
                                    try
                                    { if (__TempList_[_1_ - 1] != "") { Alphaleonis.Win32.Filesystem.Directory.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List1_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.None); } }
                                    catch { }
                                }
                                break;
                        }
                    }
                }
                else//移動先に存在しなかったら、そのまま移動する。
                {
                    // Destination free: the parent folder is created if missing, and the source is
                    // moved straight there.
                    switch (__FileOrDirectoryList_[_1_ - 1])
                    {
                        case 1:
                            try
                            {
                                if (!(Alphaleonis.Win32.Filesystem.Directory.Exists(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1])) == true))
                                { Alphaleonis.Win32.Filesystem.Directory.CreateDirectory(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1])); }
                                Alphaleonis.Win32.Filesystem.File.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);
                                _Success_++;
                            }
                            catch
                            {
                                _Fail_++;
                                try
                                { if (__TempList_[_1_ - 1] != "") { Alphaleonis.Win32.Filesystem.File.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List1_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.None); } }
                                catch { }
                            }
                            break;
                        case 2:
                            try
                            {
                                if (!(Alphaleonis.Win32.Filesystem.Directory.Exists(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1])) == true))
                                { Alphaleonis.Win32.Filesystem.Directory.CreateDirectory(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1])); }
                                Alphaleonis.Win32.Filesystem.Directory.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);
                                _Success_++;
                            }
                            catch
                            {
                                _Fail_++;
                                try
                                { if (__TempList_[_1_ - 1] != "") { Alphaleonis.Win32.Filesystem.Directory.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List1_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.None); } }
                                catch { }
                            }
                            break;
                    }
                }
                ProgressDialog_.Value++;
                if (ProgressDialog_.Value == ProgressDialog_.Maximum) { ProgressDialog_.Maximum++; ProgressDialog_.Value++; ProgressDialog_.Value--; ProgressDialog_.Maximum--; } else { ProgressDialog_.Value++; ProgressDialog_.Value--; }
                ProgressDialog_.Title = Convert.ToString(ProgressDialog_.Value) + " / " + Convert.ToString(ProgressDialog_.Maximum);
                Pause();
                if (ProgressDialog_.Canceled) { break; }
            }
            ProgressDialog_.Dispose();

        }










        /// <summary>
        /// Copies each source to its destination or, when the destination is taken, to the first
        /// free numbered name instead, so nothing is overwritten. The first pass only resolves
        /// paths, skips exact self-pairs and drops missing sources, so repeated sources and
        /// destinations are all kept. Source a.txt with destinations x.txt and x.txt becomes two
        /// pairs after padding: the first copies to x.txt, and the second finds it taken and writes
        /// x (1).txt.
        /// </summary>
        public void Rename_Copy()
        {
            //パスの整理 & List1と2の数が違ったとき//
            ProgressDialog ProgressDialog_ = new ProgressDialog();
            ProgressDialog_.Minimum = 0;
            ProgressDialog_.Maximum = 0;
            ProgressDialog_.Value = 0;
            ProgressDialog_.Title = "";
            ProgressDialog_.Show(this);

            if (__List1_.Count != __List2_.Count)
            {
                // As in Overwrite_Copy, a shorter source list is padded with its last entry, and a
                // longer one is trimmed with skips.
                if (__List1_.Count > __List2_.Count)
                { _Skip_ = _Skip_ + (__List1_.Count - __List2_.Count); __List1_.RemoveRange(__List2_.Count + 1 - 1, __List1_.Count - __List2_.Count); }
                else { for (_0_ = (__List2_.Count - __List1_.Count); _0_ > 0; _0_--) { __List1_.Add(__List1_[__List1_.Count - 1]); } }
            }//数が違ったとき、違う分（最後尾の分）を削除
            // Relative destinations are resolved against the source's folder as in the other
            // batches.
            for (_1_ = 1; _1_ <= __List2_.Count; _1_++)//相対パスの場合、統合して絶対パスにしておく
            {
                try//エラー回避のため、相対パスにInvalidFileNameChars(GetInvalidPathChars+GetInvalidFileNameChars)が含まれていたとき、List1と2から削除
                {
                    if (Alphaleonis.Win32.Filesystem.Path.IsPathRooted(__List2_[_1_ - 1]) == false)
                    {
                        if (Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List1_[_1_ - 1]).EndsWith(@"\") == true)
                        { __List2_[_1_ - 1] = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List1_[_1_ - 1]) + __List2_[_1_ - 1]; }
                        else
                        { __List2_[_1_ - 1] = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List1_[_1_ - 1]) + @"\" + __List2_[_1_ - 1]; }
                    }
                }
                catch { __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); _1_--; _Fail_++; continue; }
                // No duplicate check here; a later pair aiming at a taken name is numbered in the
                // copy pass.
                if (__List1_[_1_ - 1] == __List2_[_1_ - 1])
                { __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); _1_--; _Skip_++; }//パスが完璧に同じだったとき、List1と2から削除
                else if (Alphaleonis.Win32.Filesystem.File.Exists(__List1_[_1_ - 1]) == true) { __FileOrDirectoryList_.Add(1); }//在ったファイルかフォルダを記録する
                else if (Alphaleonis.Win32.Filesystem.Directory.Exists(__List1_[_1_ - 1]) == true) { __FileOrDirectoryList_.Add(2); }
                else { __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); _1_--; _Fail_++; }
            }

            Pause();
            if (ProgressDialog_.Canceled) { ProgressDialog_.Dispose(); return; }

            //コピー//
            ProgressDialog_.Maximum = __List2_.Count;
            ProgressDialog_.Title = "0 / " + Convert.ToString(__List2_.Count);
            for (_1_ = 1; _1_ <= __List2_.Count; _1_++)
            {
                // Any file or folder at the destination sends the pair to a numbered name, built
                // by the same rule as in Rename_Move.
                if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1]) == true || Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1]) == true)//移動先に存在した時、NameChangeのやりかたでRename方式で移動する。
                {
                    switch (__FileOrDirectoryList_[_1_ - 1])
                    {
                        case 1:
                            try
                            {
                                if (Alphaleonis.Win32.Filesystem.Path.GetExtension(__List2_[_1_ - 1]) == "")
                                {
                                    for (_01_ = 1; ; _01_++)
                                    { if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1] + " (" + _01_ + ")") == false && Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1] + " (" + _01_ + ")") == false) { break; } }
                                    // FailIfExists makes the copy fail rather than replace if the
                                    // numbered name is taken by then.
                                    Alphaleonis.Win32.Filesystem.File.Copy(__List1_[_1_ - 1], __List2_[_1_ - 1] + " (" + _01_ + ")", Alphaleonis.Win32.Filesystem.CopyOptions.FailIfExists);
                                    _Success_++;
                                }
                                else
                                {
                                    for (_01_ = 1; ; _01_++)
                                    { if (Alphaleonis.Win32.Filesystem.File.Exists(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1]) + @"\" + Alphaleonis.Win32.Filesystem.Path.GetFileNameWithoutExtension(__List2_[_1_ - 1]) + " (" + _01_ + ")" + Alphaleonis.Win32.Filesystem.Path.GetExtension(__List2_[_1_ - 1])) == false && Alphaleonis.Win32.Filesystem.Directory.Exists(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1]) + @"\" + Alphaleonis.Win32.Filesystem.Path.GetFileNameWithoutExtension(__List2_[_1_ - 1]) + " (" + _01_ + ")" + Alphaleonis.Win32.Filesystem.Path.GetExtension(__List2_[_1_ - 1])) == false) { break; } }
                                    Alphaleonis.Win32.Filesystem.File.Copy(__List1_[_1_ - 1], Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1]) + @"\" + Alphaleonis.Win32.Filesystem.Path.GetFileNameWithoutExtension(__List2_[_1_ - 1]) + " (" + _01_ + ")" + Alphaleonis.Win32.Filesystem.Path.GetExtension(__List2_[_1_ - 1]), Alphaleonis.Win32.Filesystem.CopyOptions.FailIfExists);
                                    _Success_++;
                                }
                            }
                            catch
                            { _Fail_++; }
                            break;
                        case 2:
                            try
                            {
                                if (Alphaleonis.Win32.Filesystem.Path.GetExtension(__List2_[_1_ - 1]) == "")
                                {
                                    for (_01_ = 1; ; _01_++)
                                    { if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1] + " (" + _01_ + ")") == false && Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1] + " (" + _01_ + ")") == false) { break; } }
                                    // The numbered folder is created before the copy goes into it.
                                    Alphaleonis.Win32.Filesystem.Directory.CreateDirectory(__List2_[_1_ - 1] + " (" + _01_ + ")");
                                    Alphaleonis.Win32.Filesystem.Directory.Copy(__List1_[_1_ - 1], __List2_[_1_ - 1] + " (" + _01_ + ")", Alphaleonis.Win32.Filesystem.CopyOptions.None);
                                    _Success_++;
                                }
                                else
                                {
                                    for (_01_ = 1; ; _01_++)
                                    { if (Alphaleonis.Win32.Filesystem.File.Exists(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1]) + @"\" + Alphaleonis.Win32.Filesystem.Path.GetFileNameWithoutExtension(__List2_[_1_ - 1]) + " (" + _01_ + ")" + Alphaleonis.Win32.Filesystem.Path.GetExtension(__List2_[_1_ - 1])) == false && Alphaleonis.Win32.Filesystem.Directory.Exists(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1]) + @"\" + Alphaleonis.Win32.Filesystem.Path.GetFileNameWithoutExtension(__List2_[_1_ - 1]) + " (" + _01_ + ")" + Alphaleonis.Win32.Filesystem.Path.GetExtension(__List2_[_1_ - 1])) == false) { break; } }
                                    Alphaleonis.Win32.Filesystem.Directory.CreateDirectory(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1]) + @"\" + Alphaleonis.Win32.Filesystem.Path.GetFileNameWithoutExtension(__List2_[_1_ - 1]) + " (" + _01_ + ")" + Alphaleonis.Win32.Filesystem.Path.GetExtension(__List2_[_1_ - 1]));
                                    Alphaleonis.Win32.Filesystem.Directory.Copy(__List1_[_1_ - 1], Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1]) + @"\" + Alphaleonis.Win32.Filesystem.Path.GetFileNameWithoutExtension(__List2_[_1_ - 1]) + " (" + _01_ + ")" + Alphaleonis.Win32.Filesystem.Path.GetExtension(__List2_[_1_ - 1]), Alphaleonis.Win32.Filesystem.CopyOptions.None);
                                    _Success_++;
                                }
                            }
                            catch
                            { _Fail_++; }
                            break;
                    }
                }
                else//移動先に存在しなかったら、そのままコピーする。
                {
                    switch (__FileOrDirectoryList_[_1_ - 1])
                    {
                        case 1:
                            try
                            {
                                // The parent folder is created when it is missing.
                                if (!(Alphaleonis.Win32.Filesystem.Directory.Exists(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1])) == true))
                                { Alphaleonis.Win32.Filesystem.Directory.CreateDirectory(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1])); }
                                Alphaleonis.Win32.Filesystem.File.Copy(__List1_[_1_ - 1], __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.CopyOptions.None);
                                _Success_++;
                            }
                            catch
                            { _Fail_++; }
                            break;
                        case 2:
                            try
                            {
                                // CreateDirectory also creates missing parent folders, and
                                // Directory.Copy then copies into the new folder.
                                Alphaleonis.Win32.Filesystem.Directory.CreateDirectory(__List2_[_1_ - 1]);
                                Alphaleonis.Win32.Filesystem.Directory.Copy(__List1_[_1_ - 1], __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.CopyOptions.None);
                                _Success_++;
                            }
                            catch
                            { _Fail_++; }
                            break;
                    }
                }
                ProgressDialog_.Value++;
                if (ProgressDialog_.Value == ProgressDialog_.Maximum) { ProgressDialog_.Maximum++; ProgressDialog_.Value++; ProgressDialog_.Value--; ProgressDialog_.Maximum--; } else { ProgressDialog_.Value++; ProgressDialog_.Value--; }
                ProgressDialog_.Title = Convert.ToString(ProgressDialog_.Value) + " / " + Convert.ToString(ProgressDialog_.Maximum);
                Pause();
                if (ProgressDialog_.Canceled) { break; }
            }
            ProgressDialog_.Dispose();
        }










        /// <summary>
        /// Moves each source only when its destination is free; a taken destination counts as a
        /// skip, and the source stays where it is. Cleaning and the collision pass match
        /// Overwrite_Move, so a source renamed out of the way gets its own name back when its pair
        /// is skipped.
        /// </summary>
        public void Skip_Move()
        {
            //パスの整理 & List1と2の数が違ったとき//
            ProgressDialog ProgressDialog_ = new ProgressDialog();
            ProgressDialog_.Minimum = 0;
            ProgressDialog_.Maximum = 0;
            ProgressDialog_.Value = 0;
            ProgressDialog_.Title = "";
            ProgressDialog_.Show(this);

            if (__List1_.Count != __List2_.Count)
            {
                // Unpaired entries are counted as skips and removed, as in Overwrite_Move.
                _Skip_ = _Skip_ + (Math.Max(__List1_.Count, __List2_.Count) - Math.Min(__List1_.Count, __List2_.Count));
                if (__List1_.Count > __List2_.Count) { __List1_.RemoveRange(__List2_.Count + 1 - 1, __List1_.Count - __List2_.Count); }
                else { __List2_.RemoveRange(__List1_.Count + 1 - 1, __List2_.Count - __List1_.Count); }
            }//数が違ったとき、違う分（最後尾の分）を削除
            // First pass as in Overwrite_Move, including the case-sensitive self-pair test.
            for (_1_ = 1; _1_ <= __List2_.Count; _1_++)//相対パスの場合、統合して絶対パスにしておく
            {
                try//エラー回避のため、相対パスにInvalidFileNameChars(GetInvalidPathChars+GetInvalidFileNameChars)が含まれていたとき、List1と2から削除
                {
                    if (Alphaleonis.Win32.Filesystem.Path.IsPathRooted(__List2_[_1_ - 1]) == false)
                    {
                        if (Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List1_[_1_ - 1]).EndsWith(@"\") == true)
                        { __List2_[_1_ - 1] = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List1_[_1_ - 1]) + __List2_[_1_ - 1]; }
                        else
                        { __List2_[_1_ - 1] = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List1_[_1_ - 1]) + @"\" + __List2_[_1_ - 1]; }
                    }
                }
                catch { __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); _1_--; _Fail_++; continue; }
                if (__List1_[_1_ - 1] == __List2_[_1_ - 1])
                { __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); _1_--; _Skip_++; }//パスが完璧に同じだったとき、List1と2から削除
                else//Skip
                {
                    // Later pairs that repeat this source are dropped as skips, as in
                    // Overwrite_Move.
                    for (_0_ = _1_ + 1; _0_ <= __List1_.Count; _0_++)//夾雑データ対策、重複するA側パスが複数ある場合、最初以外を安全策としてスキップするので、重複を全部削除
                    {
                        if (String.Equals(__List1_[_1_ - 1], __List1_[_0_ - 1], StringComparison.OrdinalIgnoreCase) == true)
                        { __List1_.RemoveAt(_0_ - 1); __List2_.RemoveAt(_0_ - 1); _0_--; _Skip_++; }
                    }
                    // Later pairs that repeat this destination are dropped as well.
                    for (_0_ = _1_ + 1; _0_ <= __List2_.Count; _0_++)//それと、Skip移動の場合、B側パスの中に1が複数ある時もスキップしておく
                    {
                        if (String.Equals(__List2_[_1_ - 1], __List2_[_0_ - 1], StringComparison.OrdinalIgnoreCase) == true)
                        { __List1_.RemoveAt(_0_ - 1); __List2_.RemoveAt(_0_ - 1); _0_--; _Skip_++; }
                    }
                    if (Alphaleonis.Win32.Filesystem.File.Exists(__List1_[_1_ - 1]) == true) { __FileOrDirectoryList_.Add(1); }//在ったファイルかフォルダを記録する
                    else if (Alphaleonis.Win32.Filesystem.Directory.Exists(__List1_[_1_ - 1]) == true) { __FileOrDirectoryList_.Add(2); }
                    else { __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); _1_--; _Fail_++; continue; }
                    __TempList_.Add("");
                }
            }//List1と2を調べて、List1と2が同じだった場合、1と2を削除
            //名前が衝突した時用の調整//
            for (_1_ = 1; _1_ <= __List2_.Count; _1_++)//AとB内で名前が重複した時、片方の名前を変更させる
            {
                _Bool2_ = false;
                for (_2_ = 1; _2_ <= __List2_.Count; _2_++)
                {
                    if (_1_ != _2_)
                    {
                        // Same collision test as in Overwrite_Move: either side of this pair
                        // meeting the other side of another pair.
                        if (String.Equals(__List1_[_1_ - 1], __List2_[_2_ - 1], StringComparison.OrdinalIgnoreCase) == true || String.Equals(__List2_[_1_ - 1], __List1_[_2_ - 1], StringComparison.OrdinalIgnoreCase) == true)//A=Bの場合
                        {
                            _Temp_ = Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                            while (true)
                            {
                                if (Alphaleonis.Win32.Filesystem.File.Exists(__List1_[_1_ - 1] + _Temp_) == false && Alphaleonis.Win32.Filesystem.Directory.Exists(__List1_[_1_ - 1] + _Temp_) == false)
                                {
                                    switch (__FileOrDirectoryList_[_1_ - 1])
                                    {
                                        case 1:
                                            try
                                            { Alphaleonis.Win32.Filesystem.File.Move(__List1_[_1_ - 1], __List1_[_1_ - 1] + _Temp_, Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting); }
                                            catch { _Bool2_ = true; }
                                            break;
                                        case 2:
                                            try
                                            { Alphaleonis.Win32.Filesystem.Directory.Move(__List1_[_1_ - 1], __List1_[_1_ - 1] + _Temp_, Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting); }
                                            catch { _Bool2_ = true; }
                                            break;
                                    }
                                    break;
                                }
                                _Temp_ = _Temp_ + Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                            }
                            __TempList_[_1_ - 1] = _Temp_;
                            if (_Bool2_ == false) { break; } _Bool2_ = false;
                            _Fail_++; __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); __TempList_.RemoveAt(_1_ - 1); __FileOrDirectoryList_.RemoveAt(_1_ - 1); _1_--;
                            break;
                        }
                    }
                }
            }
            Pause();
            if (ProgressDialog_.Canceled) { ProgressDialog_.Dispose(); return; }

            //移動//
            ProgressDialog_.Maximum = __List2_.Count;
            ProgressDialog_.Title = "0 / " + Convert.ToString(__List2_.Count);
            for (_1_ = 1; _1_ <= __List2_.Count; _1_++)
            {
                try
                {
                    switch (__FileOrDirectoryList_[_1_ - 1])
                    {
                        case 1:
                            if (String.Equals(__List1_[_1_ - 1], __List2_[_1_ - 1], StringComparison.OrdinalIgnoreCase) == true)//移動元と移動先のファイル名が変更されたときの処理
                            {
                                _Temp_ = Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                while (true)
                                {
                                    if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1] + _Temp_) == false && Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1] + _Temp_) == false)
                                    { break; }
                                    _Temp_ = _Temp_ + Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                }
                                Alphaleonis.Win32.Filesystem.File.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List2_[_1_ - 1] + _Temp_, Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);
                                Alphaleonis.Win32.Filesystem.File.Move(__List2_[_1_ - 1] + _Temp_, __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);//名前が変更されてると、WriteThroughが働かず、元ファイルが残ってしまうので、2回に分ける
                            }
                            else
                            {
                                // For a taken destination, the source first gets its own name back
                                // if it was renamed. continue then goes straight to the next pair,
                                // so the success count, the progress update and Pause below are
                                // not reached for this pair.
                                if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1]) == true || Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1]) == true)
                                {
                                    _Skip_++;
                                    if (__TempList_[_1_ - 1] != "") { Alphaleonis.Win32.Filesystem.File.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List1_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting); }
                                    continue;
                                }
                                // The parent folder is created when it is missing.
                                if (!(Alphaleonis.Win32.Filesystem.Directory.Exists(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1])) == true))
                                { Alphaleonis.Win32.Filesystem.Directory.CreateDirectory(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1])); }
                                Alphaleonis.Win32.Filesystem.File.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);
                            }
                            break;
                        case 2:
                            if (String.Equals(__List1_[_1_ - 1], __List2_[_1_ - 1], StringComparison.OrdinalIgnoreCase) == true)//移動元と移動先のフォルダ名が変更されたときの処理
                            {
                                _Temp_ = Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                while (true)
                                {
                                    if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1] + _Temp_) == false && Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1] + _Temp_) == false)
                                    { break; }
                                    _Temp_ = _Temp_ + Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                }
                                Alphaleonis.Win32.Filesystem.Directory.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List2_[_1_ - 1] + _Temp_, Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);
                                Alphaleonis.Win32.Filesystem.Directory.Move(__List2_[_1_ - 1] + _Temp_, __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);//名前が変更されてると、WriteThroughが働かず、元フォルダが残ってしまうので、2回に分ける
                            }
                            else
                            {
                                // Folders are skipped and restored the same way.
                                if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1]) == true || Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1]) == true)
                                {
                                    _Skip_++;
                                    if (__TempList_[_1_ - 1] != "") { Alphaleonis.Win32.Filesystem.Directory.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List1_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting); }
                                    continue;
                                }
                                if (!(Alphaleonis.Win32.Filesystem.Directory.Exists(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1])) == true))
                                { Alphaleonis.Win32.Filesystem.Directory.CreateDirectory(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1])); }
                                Alphaleonis.Win32.Filesystem.Directory.Move(__List1_[_1_ - 1] + __TempList_[_1_ - 1], __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);
                            }
                            break;
                    }
                    // Reached only by pairs that were moved.
                    _Success_++;
                }
                catch { _Fail_++; }
                ProgressDialog_.Value++;
                if (ProgressDialog_.Value == ProgressDialog_.Maximum) { ProgressDialog_.Maximum++; ProgressDialog_.Value++; ProgressDialog_.Value--; ProgressDialog_.Maximum--; } else { ProgressDialog_.Value++; ProgressDialog_.Value--; }
                ProgressDialog_.Title = Convert.ToString(ProgressDialog_.Value) + " / " + Convert.ToString(ProgressDialog_.Maximum);
                Pause();
                if (ProgressDialog_.Canceled) { break; }
            }
            ProgressDialog_.Dispose();
        }








        /// <summary>
        /// Copies each source only where the destination is free, and skips taken ones. Cleaning
        /// matches Overwrite_Copy, including padding a shorter source list with its last entry and
        /// dropping pairs that clash with an earlier kept pair.
        /// </summary>
        public void Skip_Copy()
        {
            //パスの整理 & List1と2の数が違ったとき//
            ProgressDialog ProgressDialog_ = new ProgressDialog();
            ProgressDialog_.Minimum = 0;
            ProgressDialog_.Maximum = 0;
            ProgressDialog_.Value = 0;
            ProgressDialog_.Title = "";
            ProgressDialog_.Show(this);

            if (__List1_.Count != __List2_.Count)
            {
                if (__List1_.Count > __List2_.Count)
                { _Skip_ = _Skip_ + (__List1_.Count - __List2_.Count); __List1_.RemoveRange(__List2_.Count + 1 - 1, __List1_.Count - __List2_.Count); }
                else { for (_0_ = (__List2_.Count - __List1_.Count); _0_ > 0; _0_--) { __List1_.Add(__List1_[__List1_.Count - 1]); } }
            }//数が違ったとき、違う分（最後尾の分）を削除
            // First pass as in Overwrite_Copy: paths are resolved, then exact self-pairs and
            // missing sources are removed.
            for (_1_ = 1; _1_ <= __List2_.Count; _1_++)//相対パスの場合、統合して絶対パスにしておく
            {
                try//エラー回避のため、相対パスにInvalidFileNameChars(GetInvalidPathChars+GetInvalidFileNameChars)が含まれていたとき、List1と2から削除
                {
                    if (Alphaleonis.Win32.Filesystem.Path.IsPathRooted(__List2_[_1_ - 1]) == false)
                    {
                        if (Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List1_[_1_ - 1]).EndsWith(@"\") == true)
                        { __List2_[_1_ - 1] = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List1_[_1_ - 1]) + __List2_[_1_ - 1]; }
                        else
                        { __List2_[_1_ - 1] = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List1_[_1_ - 1]) + @"\" + __List2_[_1_ - 1]; }
                    }
                }
                catch { __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); _1_--; _Fail_++; continue; }
                if (__List1_[_1_ - 1] == __List2_[_1_ - 1])
                { __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); _1_--; _Skip_++; }//パスが完璧に同じだったとき、List1と2から削除
                else//Skip
                {
                    // Same look-back as in Overwrite_Copy: a repeated source is allowed, a clash
                    // with an earlier kept destination or source is not.
                    for (_0_ = (_1_ - 1); _0_ > 0; _0_--)
                    {
                        if (String.Equals(__List1_[_1_ - 1], __List2_[_0_ - 1], StringComparison.OrdinalIgnoreCase) == true || String.Equals(__List2_[_1_ - 1], __List1_[_0_ - 1], StringComparison.OrdinalIgnoreCase) == true || String.Equals(__List2_[_1_ - 1], __List2_[_0_ - 1], StringComparison.OrdinalIgnoreCase) == true)
                        { break; }
                    }//_0_が0でない場合、移動元、移動先、移動先2の、前の同じ片方が在ることを示す
                    if (_0_ != 0) { __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); _1_--; _Skip_++; }
                    else if (Alphaleonis.Win32.Filesystem.File.Exists(__List1_[_1_ - 1]) == true) { __FileOrDirectoryList_.Add(1); }//在ったファイルかフォルダを記録する
                    else if (Alphaleonis.Win32.Filesystem.Directory.Exists(__List1_[_1_ - 1]) == true) { __FileOrDirectoryList_.Add(2); }
                    else { __List1_.RemoveAt(_1_ - 1); __List2_.RemoveAt(_1_ - 1); _1_--; _Fail_++; }
                }
            }

            Pause();
            if (ProgressDialog_.Canceled) { ProgressDialog_.Dispose(); return; }

            //コピー//
            ProgressDialog_.Maximum = __List2_.Count;
            ProgressDialog_.Title = "0 / " + Convert.ToString(__List2_.Count);
            for (_1_ = 1; _1_ <= __List2_.Count; _1_++)
            {
                try
                {
                    switch (__FileOrDirectoryList_[_1_ - 1])
                    {
                        case 1:
                            // A pair that differs only in letter case is moved through a temporary
                            // name, as in Overwrite_Copy.
                            if (String.Equals(__List1_[_1_ - 1], __List2_[_1_ - 1], StringComparison.OrdinalIgnoreCase) == true)//移動元と移動先のファイル名が変更されたときの処理
                            {
                                _Temp_ = Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                while (true)
                                {
                                    if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1] + _Temp_) == false && Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1] + _Temp_) == false)
                                    { break; }
                                    _Temp_ = _Temp_ + Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                }
                                Alphaleonis.Win32.Filesystem.File.Move(__List1_[_1_ - 1], __List2_[_1_ - 1] + _Temp_, Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);
                                Alphaleonis.Win32.Filesystem.File.Move(__List2_[_1_ - 1] + _Temp_, __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);//名前が変更されてると、WriteThroughが働かず、元ファイルが残ってしまうので、2回に分ける
                            }
                            else
                            {
                                // A taken destination is a skip. As in Skip_Move, continue
                                // bypasses the success count, the progress update and Pause.
                                if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1]) == true || Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1]) == true)
                                { _Skip_++; continue; }
                                if (!(Alphaleonis.Win32.Filesystem.Directory.Exists(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1])) == true))
                                { Alphaleonis.Win32.Filesystem.Directory.CreateDirectory(Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(__List2_[_1_ - 1])); }
                                Alphaleonis.Win32.Filesystem.File.Copy(__List1_[_1_ - 1], __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.CopyOptions.None);
                            }
                            break;
                        case 2:
                            if (String.Equals(__List1_[_1_ - 1], __List2_[_1_ - 1], StringComparison.OrdinalIgnoreCase) == true)//移動元と移動先のフォルダ名が変更されたときの処理
                            {
                                _Temp_ = Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                while (true)
                                {
                                    if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1] + _Temp_) == false && Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1] + _Temp_) == false)
                                    { break; }
                                    _Temp_ = _Temp_ + Convert.ToString(__CharList_[RAN.Next(1, __CharList_.Count + 1) - 1]);
                                }
                                Alphaleonis.Win32.Filesystem.Directory.Move(__List1_[_1_ - 1], __List2_[_1_ - 1] + _Temp_, Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);
                                Alphaleonis.Win32.Filesystem.Directory.Move(__List2_[_1_ - 1] + _Temp_, __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.MoveOptions.ReplaceExisting);//名前が変更されてると、WriteThroughが働かず、元フォルダが残ってしまうので、2回に分ける
                            }
                            else
                            {
                                if (Alphaleonis.Win32.Filesystem.File.Exists(__List2_[_1_ - 1]) == true || Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1]) == true)
                                { _Skip_++; continue; }
                                // The test above found the destination absent, so the folder is
                                // created here before copying into it.
                                if (!(Alphaleonis.Win32.Filesystem.Directory.Exists(__List2_[_1_ - 1]) == true))
                                { Alphaleonis.Win32.Filesystem.Directory.CreateDirectory(__List2_[_1_ - 1]); }
                                Alphaleonis.Win32.Filesystem.Directory.Copy(__List1_[_1_ - 1], __List2_[_1_ - 1], Alphaleonis.Win32.Filesystem.CopyOptions.None);
                            }
                            break;
                    }
                    _Success_++;
                }
                catch { _Fail_++; }
                ProgressDialog_.Value++;
                if (ProgressDialog_.Value == ProgressDialog_.Maximum) { ProgressDialog_.Maximum++; ProgressDialog_.Value++; ProgressDialog_.Value--; ProgressDialog_.Maximum--; } else { ProgressDialog_.Value++; ProgressDialog_.Value--; }
                ProgressDialog_.Title = Convert.ToString(ProgressDialog_.Value) + " / " + Convert.ToString(ProgressDialog_.Maximum);
                Pause();
                if (ProgressDialog_.Canceled) { break; }
            }
            ProgressDialog_.Dispose();
        }




















        /// <summary>
        /// Shows the batch counts: a label pair stays blank when its count is zero, except that
        /// when all three counts are zero every label shows 0, so a run that changed nothing still
        /// reports.
        /// </summary>
        public void After()
        {
            if (_Success_ == 0) { SuccessLabelA.Text = ""; SuccessLabelB.Text = ""; } else { SuccessLabelA.Text = "Success"; SuccessLabelB.Text = Convert.ToString(_Success_); }
            if (_Fail_ == 0) { FailLabelA.Text = ""; FailLabelB.Text = ""; } else { FailLabelA.Text = "Failure"; FailLabelB.Text = Convert.ToString(_Fail_); }
            if (_Skip_ == 0) { SkipLabelA.Text = ""; SkipLabelB.Text = ""; } else { SkipLabelA.Text = "Skip"; SkipLabelB.Text = Convert.ToString(_Skip_); }
            if (_Success_ == 0 && _Fail_ == 0 && _Skip_ == 0) { SuccessLabelA.Text = "Success"; SuccessLabelB.Text = "0"; FailLabelA.Text = "Failure"; FailLabelB.Text = "0"; SkipLabelA.Text = "Skip"; SkipLabelB.Text = "0"; }
            // Clears the pale reload colour, so it appears again only after the next reload of
            // that file.
            ReloadLabel1.BackColor = Color.Transparent; ReloadLabel2.BackColor = Color.Transparent;
            // Restores the TopMost that the click handler turned off.
            if (this.TopCheckBox.Checked == true) { this.TopMost = true; }
        }

        public void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on for this form, so F1 and F2 reach here even when a child control
            // has focus. PerformClick does nothing on a disabled button, so the keys have no
            // effect while either list is empty.
            switch (e.KeyCode)
            {
                case Keys.F1:
                    MoveButton.PerformClick();
                    break;
                case Keys.F2:
                    CopyButton.PerformClick();
                    break;
            }
        }

        /// <summary>
        /// Opens the files chosen by the three flags in order, Post 1, Post 2, then Post 1 again,
        /// each with its associated program, or with Notepad if that start throws. The UI thread
        /// sleeps __Wait_ milliseconds after an opening only when another opening follows: with
        /// Open1 and Open3 set and a wait of 500, Post 1 opens, 500 ms pass, and Post 1 opens
        /// again.
        /// </summary>
        private void OpenButton_Click(object sender, EventArgs e)
        {
            if (__Open1_ == true)
            {
                try { System.Diagnostics.Process.Start("Post 1.utf8"); } catch { System.Diagnostics.Process.Start("notepad", "Post 1.utf8"); }
                if (__Open2_ == true || __Open3_ == true) { Thread.Sleep(__Wait_); }
            }
            if (__Open2_ == true)
            {
                try { System.Diagnostics.Process.Start("Post 2.utf8"); } catch { System.Diagnostics.Process.Start("notepad", "Post 2.utf8"); }
                if (__Open3_ == true) { Thread.Sleep(__Wait_); }
            }
            if (__Open3_ == true)
            {
                try { System.Diagnostics.Process.Start("Post 1.utf8"); } catch { System.Diagnostics.Process.Start("notepad", "Post 1.utf8"); }
            }
        }

        private void TopCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Also runs when ReadConfig checks the box at start, so the saved on-top setting takes
            // effect.
            if (TopCheckBox.Checked == true) { this.TopMost = true; }
            else if (TopCheckBox.Checked == false) { this.TopMost = false; }
        }

        private void FileSystemWatcher1_Changed(object sender, FileSystemEventArgs e)
        {
            // The designer gives this watcher the form as its SynchronizingObject, so this runs on
            // the UI thread; every LastWrite notification rereads the whole file.
            ReadPost1();
        }

        private void FileSystemWatcher2_Changed(object sender, FileSystemEventArgs e)
        {
            // Same as above, for Post 2.utf8.
            ReadPost2();
        }

        public void Pause()
        {
            // Blocks the UI thread while the dialog's pause flag is set, on a new AutoResetEvent
            // that the dialog's cancel and close handlers signal. The dialog runs on its own
            // thread, so it stays usable while this thread waits.
            if (Form2._Form2Pause_ == true)
            {
                autoEvent = new AutoResetEvent(false);
                autoEvent.WaitOne();
            }
        }





    }

}
