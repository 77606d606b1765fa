/*
 * Runs a progress window on its own STA thread so that it keeps responding while the main form's
 * thread is busy with a batch. Show starts that thread and waits until the window is first
 * activated. After that, every property set is pushed to the window through Invoke; values set
 * earlier are only stored, and Run copies them in when it builds the window. Pressing the window's
 * cancel button or closing it does not close it: it sets Canceled, clears Form2._Form2Pause_ and
 * signals Form1.autoEvent so that a waiting Pause returns. Only Close ends the window, and Dispose
 * removes it otherwise.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Alphaleonis.Win32;
using Alphaleonis.Win32.Filesystem;

namespace Post
{
    partial class Form1 : Form
    {
        public class ProgressDialog : IDisposable
        {
            /// <summary>
            /// Written on the caller's thread and read on the dialog thread, inside Invoke
            /// callbacks and in Run; volatile makes each write visible to the other thread.
            /// </summary>
            private volatile int _minimum;
            private volatile int _maximum;
            private volatile int _value;
            private volatile string _title = "";
            private volatile bool _canceled;
            private volatile Form2 form;
            private ManualResetEvent startEvent;
            /// <summary>
            /// Set only by Close, so form_Closing can let that close through while turning any
            /// other close into a cancel.
            /// </summary>
            private volatile bool closing;
            private Form ownerForm;
            private Thread thread;
            /// <summary>
            /// Each setter stores the value and, once the window exists, applies it with a
            /// synchronous Invoke. Before Show only the field changes, and Run copies it in.
            /// </summary>
            public string Title { get { return _title; } set { _title = value; if (form != null) { form.Invoke(new MethodInvoker(SetTitle)); } } }
            public int Minimum { get { return _minimum; } set { _minimum = value; if (form != null) { form.Invoke(new MethodInvoker(SetProgressMinimum)); } } }
            public int Maximum { get { return _maximum; } set { _maximum = value; if (form != null) { form.Invoke(new MethodInvoker(SetProgressMaximun)); } } }
            public int Value { get { return _value; } set { _value = value; if (form != null) { form.Invoke(new MethodInvoker(SetProgressValue)); } } }
            public bool Canceled { get { return _canceled; } }
            public void Show(Form owner)
            {
                _canceled = false;
                startEvent = new ManualResetEvent(false);
                ownerForm = owner;
                thread = new Thread(new ThreadStart(Run));
                thread.IsBackground = true;
                thread.ApartmentState = ApartmentState.STA;
                thread.Start();
                // Blocks until the window's first activation. By then form is set and its handle
                // exists, so setter Invokes made right after Show reach a live window.
                startEvent.WaitOne();
                startEvent.Close();
            }
            public void Show()
            {
                Show(null);
            }
            private void Run()
            {
                form = new Form2();
                form.Text = _title;
                form.CancelButton.Click += new System.EventHandler(CancelButton_Click);
                form.Closing += new System.ComponentModel.CancelEventHandler(form_Closing);
                form.Activated += new System.EventHandler(form_Activated);
                form.ProgressBar1.Minimum = _minimum;
                form.ProgressBar1.Maximum = _maximum;
                form.ProgressBar1.Value = _value;
                if (ownerForm != null)
                {
                    form.StartPosition = FormStartPosition.Manual;
                    // Centres the dialog over the owner: an owner at Left 100 that is 300 wide,
                    // with a dialog 200 wide, puts the dialog at 100 + 50 = 150.
                    form.Left = ownerForm.Left + (ownerForm.Width - form.Width) / 2;
                    form.Top = ownerForm.Top + (ownerForm.Height - form.Height) / 2;
                }
                // ShowDialog runs this thread's message loop until the window closes, and Run then
                // disposes it.
                form.ShowDialog();
                form.Dispose();
            }
            public void Close()
            {
                closing = true;
                // Invoke is needed because the window belongs to the dialog thread.
                form.Invoke(new MethodInvoker(form.Close));
            }
            public void Dispose()
            {
                if (form != null && !closing) { form.Invoke(new MethodInvoker(form.Dispose)); }//Close後はRunが破棄する
            }
            private void SetProgressValue()
            {
                if (form != null && !form.IsDisposed)
                {
                    form.ProgressBar1.Value = _value;
                }
            }
            private void SetTitle()
            {
                if (form != null && !form.IsDisposed)
                {
                    form.Text = _title;
                }
            }
            private void SetProgressMaximun()
            {
                if (form != null && !form.IsDisposed)
                {
                    form.ProgressBar1.Maximum = _maximum;
                }
            }
            private void SetProgressMinimum()
            {
                if (form != null && !form.IsDisposed)
                {
                    form.ProgressBar1.Minimum = _minimum;
                }
            }
            private void CancelButton_Click(object sender, EventArgs e)
            {
                _canceled = true;
                Form2._Form2Pause_ = false;
                // autoEvent is null until a Pause has waited once; the empty catch absorbs the
                // failed call in that case.
                try { Form1.autoEvent.Set(); }
                catch { }
            }
            private void form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
            {
                if (!closing)
                {
                    // Keeps the window open and only signals the cancel; the batch loop notices
                    // Canceled after its next pair and then disposes the dialog.
                    e.Cancel = true;
                    _canceled = true;
                    Form2._Form2Pause_ = false;
                    try { Form1.autoEvent.Set(); }
                    catch { }
                }
            }
            private void form_Activated(object sender, EventArgs e)
            {
                // Unsubscribes so that only the first activation sets startEvent, which Show
                // closes right after its wait.
                form.Activated -= form_Activated;
                startEvent.Set();
            }
        }
    }
}
