/*
 * Shows a fixed-size progress dialog with a bar, a pause/resume toggle and a cancel button.
 * Pausing only flips a shared static flag. Resuming clears the flag and signals Form1.autoEvent,
 * so code waiting on that event can go on.
 */
using System;
using System.Windows.Forms;

namespace Post
{
    // 進捗ダイアログ（Form1.ProgressDialogが別スレッドで表示する）
    public class Form2 : Form
    {
        /// <summary>
        /// Static, so it outlives each dialog: a new Form2 labels its button Resume if an earlier
        /// one was left paused.
        /// </summary>
        public static bool _Form2Pause_ = false;
        public ProgressBar ProgressBar1;
        public new Button CancelButton;
        private Button PauseButton;

        public Form2()
            : base()
        { InitializeComponent(); }

        private void InitializeComponent()
        {
            this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
            this.PauseButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.Location = new System.Drawing.Point(12, 12);
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new System.Drawing.Size(236, 20);
            this.ProgressBar1.TabIndex = 0;
            // 
            // PauseButton
            // 
            this.PauseButton.Location = new System.Drawing.Point(12, 42);
            this.PauseButton.Name = "PauseButton";
            this.PauseButton.Size = new System.Drawing.Size(113, 26);
            this.PauseButton.TabIndex = 1;
            this.PauseButton.Text = _Form2Pause_ ? "Resume" : "Pause";
            this.PauseButton.UseVisualStyleBackColor = true;
            this.PauseButton.Click += new System.EventHandler(this.PauseButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(135, 42);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(113, 26);
            this.CancelButton.TabIndex = 2;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // Form2
            // 
            this.ClientSize = new System.Drawing.Size(260, 80);
            this.Controls.Add(this.ProgressBar1);
            this.Controls.Add(this.PauseButton);
            this.Controls.Add(this.CancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        //Monoのモーダルループはハンドルが破棄されても終わらず、Form1も無効のままになるので、表示中のDisposeは閉じることにする（破棄はProgressDialog.RunのDispose）
        private bool __Disposing_ = false;

        protected override void Dispose(bool disposing)
        {
            // A Dispose while the dialog is shown modally only marks the close and sets
            // DialogResult, which ends ShowDialog; base disposal is skipped on this call.
            if (disposing && Modal && Visible) { __Disposing_ = true; DialogResult = DialogResult.OK; return; }
            base.Dispose(disposing);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            // Overrides any cancel set by Closing handlers, so a close started from Dispose always
            // goes through.
            if (__Disposing_) { e.Cancel = false; }
        }

        private void PauseButton_Click(object sender, EventArgs e)
        {
            if (!_Form2Pause_) { _Form2Pause_ = true; PauseButton.Text = "Resume"; return; }
            _Form2Pause_ = false; PauseButton.Text = "Pause";
            // Any exception from Set is swallowed, so the click itself cannot fail.
            try { Form1.autoEvent.Set(); }
            catch { }
        }
    }
}
