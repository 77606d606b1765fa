/*
 * Shows a fixed-size settings dialog and exposes its control values as public properties. OK and
 * Cancel set DialogResult, and Enter and Escape map to them. The constructor takes the check-box
 * and interval texts from Form1's language table. It fills the language list from the *.utf8 file
 * names in the Language folder and preselects the current language.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Post
{
    // 設定ダイアログ（Form1.GearButton_Clickが開く）
    public class Form91 : Form
    {
        public static Form91 Form91Instance;
        /// <summary>
        /// Static and rebuilt by each constructor, so its order matches the combo box of the dialog
        /// built last; an index from LanguageComboBoxSelectedIndex maps to a name through it.
        /// </summary>
        public static List<string> __List1_ = new List<string>();//言語名（LanguageComboBoxの順）
        private Label BackColorLabel;
        private NumericUpDown Form1BackColorNumericUpDown1;
        private NumericUpDown Form1BackColorNumericUpDown2;
        private NumericUpDown Form1BackColorNumericUpDown3;
        private CheckBox OpenCheckBox1;
        private CheckBox OpenCheckBox2;
        private CheckBox OpenCheckBox3;
        private Label IntervalLabel;
        private NumericUpDown WaitNumericUpDown;
        private CheckBox StartupCheckBox;
        private Label LanguageLabel;
        private ComboBox LanguageComboBox;
        private Button OKButton;
        private Button CancelButton1;

        /// <summary>
        /// Limited to 0–255 by the control's Maximum; as with any NumericUpDown, setting a value
        /// outside Minimum–Maximum throws.
        /// </summary>
        public decimal Form1BackColorNumericUpDown1Value { get { return Form1BackColorNumericUpDown1.Value; } set { Form1BackColorNumericUpDown1.Value = value; } }
        public decimal Form1BackColorNumericUpDown2Value { get { return Form1BackColorNumericUpDown2.Value; } set { Form1BackColorNumericUpDown2.Value = value; } }
        public decimal Form1BackColorNumericUpDown3Value { get { return Form1BackColorNumericUpDown3.Value; } set { Form1BackColorNumericUpDown3.Value = value; } }
        /// <summary>
        /// Ranges from the NumericUpDown default minimum of 0 up to int.MaxValue.
        /// </summary>
        public decimal WaitNumericUpDownValue { get { return WaitNumericUpDown.Value; } set { WaitNumericUpDown.Value = value; } }
        public bool OpenCheckBox1Checked { get { return OpenCheckBox1.Checked; } set { OpenCheckBox1.Checked = value; } }
        public bool OpenCheckBox2Checked { get { return OpenCheckBox2.Checked; } set { OpenCheckBox2.Checked = value; } }
        public bool OpenCheckBox3Checked { get { return OpenCheckBox3.Checked; } set { OpenCheckBox3.Checked = value; } }
        public bool StartupCheckBoxChecked { get { return StartupCheckBox.Checked; } set { StartupCheckBox.Checked = value; } }
        /// <summary>
        /// Gives -1 when nothing is selected, as when the current language had no matching file.
        /// </summary>
        public int LanguageComboBoxSelectedIndex { get { return LanguageComboBox.SelectedIndex; } set { LanguageComboBox.SelectedIndex = value; } }

        public Form91()
            : base()
        {
            InitializeComponent();
            // Form1.__LanguageForm91_ must hold at least five entries, read at indexes 0 to 4.
            OpenCheckBox1.Text = Form1.__LanguageForm91_[0];
            OpenCheckBox2.Text = Form1.__LanguageForm91_[1];
            OpenCheckBox3.Text = Form1.__LanguageForm91_[2];
            IntervalLabel.Text = Form1.__LanguageForm91_[3];
            StartupCheckBox.Text = Form1.__LanguageForm91_[4];
            // Cleared first so that building a second dialog does not list each language twice.
            __List1_.Clear();
            try
            {
                // The path is relative, so the folder is looked up from the current working
                // directory; an error such as a missing folder is swallowed and leaves the list
                // empty.
                foreach (string file in Alphaleonis.Win32.Filesystem.Directory.GetFiles("Language", "*.utf8", System.IO.SearchOption.TopDirectoryOnly))
                { __List1_.Add(Alphaleonis.Win32.Filesystem.Path.GetFileNameWithoutExtension(file)); }
            }
            catch { }
            // Sorting fixes the combo box order, and so each index, however the file system lists
            // the files.
            __List1_.Sort(StringComparer.OrdinalIgnoreCase);
            LanguageComboBox.Items.AddRange(__List1_.ToArray());
            // IndexOf is case-sensitive, so a name that differs from its file name only in case,
            // or that has no file, gives -1 and an empty selection.
            LanguageComboBox.SelectedIndex = __List1_.IndexOf(Form1.__Language_);
        }

        private void InitializeComponent()
        {
            this.BackColorLabel = new System.Windows.Forms.Label();
            this.Form1BackColorNumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.Form1BackColorNumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.Form1BackColorNumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.OpenCheckBox1 = new System.Windows.Forms.CheckBox();
            this.OpenCheckBox2 = new System.Windows.Forms.CheckBox();
            this.OpenCheckBox3 = new System.Windows.Forms.CheckBox();
            this.IntervalLabel = new System.Windows.Forms.Label();
            this.WaitNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.StartupCheckBox = new System.Windows.Forms.CheckBox();
            this.LanguageLabel = new System.Windows.Forms.Label();
            this.LanguageComboBox = new System.Windows.Forms.ComboBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelButton1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BackColorLabel
            // 
            this.BackColorLabel.Location = new System.Drawing.Point(12, 14);
            this.BackColorLabel.Size = new System.Drawing.Size(122, 16);
            this.BackColorLabel.Text = "Back color (R, G, B)";
            // 
            // Form1BackColorNumericUpDown1, 2, 3
            // 
            this.Form1BackColorNumericUpDown1.Location = new System.Drawing.Point(140, 12);
            this.Form1BackColorNumericUpDown1.Size = new System.Drawing.Size(48, 20);
            this.Form1BackColorNumericUpDown1.Maximum = 255;
            this.Form1BackColorNumericUpDown2.Location = new System.Drawing.Point(190, 12);
            this.Form1BackColorNumericUpDown2.Size = new System.Drawing.Size(48, 20);
            this.Form1BackColorNumericUpDown2.Maximum = 255;
            this.Form1BackColorNumericUpDown3.Location = new System.Drawing.Point(240, 12);
            this.Form1BackColorNumericUpDown3.Size = new System.Drawing.Size(48, 20);
            this.Form1BackColorNumericUpDown3.Maximum = 255;
            // 
            // OpenCheckBox1, 2, 3
            // 
            this.OpenCheckBox1.Location = new System.Drawing.Point(12, 40);
            this.OpenCheckBox1.Size = new System.Drawing.Size(276, 18);
            this.OpenCheckBox2.Location = new System.Drawing.Point(12, 62);
            this.OpenCheckBox2.Size = new System.Drawing.Size(276, 18);
            this.OpenCheckBox3.Location = new System.Drawing.Point(12, 84);
            this.OpenCheckBox3.Size = new System.Drawing.Size(276, 18);
            // 
            // IntervalLabel, WaitNumericUpDown
            // 
            this.IntervalLabel.Location = new System.Drawing.Point(12, 110);
            this.IntervalLabel.Size = new System.Drawing.Size(180, 16);
            this.WaitNumericUpDown.Location = new System.Drawing.Point(200, 108);
            this.WaitNumericUpDown.Size = new System.Drawing.Size(88, 20);
            this.WaitNumericUpDown.Maximum = int.MaxValue;
            // 
            // StartupCheckBox
            // 
            this.StartupCheckBox.Location = new System.Drawing.Point(12, 136);
            this.StartupCheckBox.Size = new System.Drawing.Size(276, 18);
            // 
            // LanguageLabel, LanguageComboBox
            // 
            this.LanguageLabel.Location = new System.Drawing.Point(12, 164);
            this.LanguageLabel.Size = new System.Drawing.Size(84, 16);
            this.LanguageLabel.Text = "Language";
            this.LanguageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LanguageComboBox.Location = new System.Drawing.Point(100, 160);
            this.LanguageComboBox.Size = new System.Drawing.Size(188, 20);
            // 
            // OKButton, CancelButton1
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(128, 196);
            this.OKButton.Size = new System.Drawing.Size(75, 26);
            this.OKButton.Text = "OK";
            this.CancelButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton1.Location = new System.Drawing.Point(213, 196);
            this.CancelButton1.Size = new System.Drawing.Size(75, 26);
            this.CancelButton1.Text = "Cancel";
            // 
            // Form91
            // 
            this.AcceptButton = this.OKButton;
            this.CancelButton = this.CancelButton1;
            this.ClientSize = new System.Drawing.Size(300, 234);
            this.Controls.AddRange(new Control[] { this.BackColorLabel, this.Form1BackColorNumericUpDown1, this.Form1BackColorNumericUpDown2, this.Form1BackColorNumericUpDown3, this.OpenCheckBox1, this.OpenCheckBox2, this.OpenCheckBox3, this.IntervalLabel, this.WaitNumericUpDown, this.StartupCheckBox, this.LanguageLabel, this.LanguageComboBox, this.OKButton, this.CancelButton1 });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form91";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.ResumeLayout(false);
        }
    }
}
