using System.Windows.Forms;
namespace Post
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.CopyButton = new System.Windows.Forms.Button();
            this.MoveButton = new System.Windows.Forms.Button();
            this.OpenButton = new System.Windows.Forms.Button();
            this.SuccessLabelB = new System.Windows.Forms.Label();
            this.FailLabelB = new System.Windows.Forms.Label();
            this.TopCheckBox = new System.Windows.Forms.CheckBox();
            this.ReloadLabel2 = new System.Windows.Forms.Label();
            this.ReloadLabel1 = new System.Windows.Forms.Label();
            this.OverwriteGroupBox = new System.Windows.Forms.GroupBox();
            this.OverwriteRadioButton3 = new System.Windows.Forms.RadioButton();
            this.OverwriteRadioButton2 = new System.Windows.Forms.RadioButton();
            this.OverwriteRadioButton1 = new System.Windows.Forms.RadioButton();
            this.SkipLabelB = new System.Windows.Forms.Label();
            this.SkipLabelA = new System.Windows.Forms.Label();
            this.SuccessLabelA = new System.Windows.Forms.Label();
            this.FailLabelA = new System.Windows.Forms.Label();
            this.GearButton = new System.Windows.Forms.Button();
            this.QButton = new System.Windows.Forms.Button();
            this.FileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.FileSystemWatcher2 = new System.IO.FileSystemWatcher();
            this.OverwriteGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FileSystemWatcher1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileSystemWatcher2)).BeginInit();
            this.SuspendLayout();
            // 
            // CopyButton
            // 
            this.CopyButton.ForeColor = System.Drawing.Color.Black;
            this.CopyButton.Location = new System.Drawing.Point(10, 62);
            this.CopyButton.Name = "CopyButton";
            this.CopyButton.Size = new System.Drawing.Size(117, 44);
            this.CopyButton.TabIndex = 3;
            this.CopyButton.Text = "Copy";
            this.CopyButton.UseVisualStyleBackColor = true;
            this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
            // 
            // MoveButton
            // 
            this.MoveButton.ForeColor = System.Drawing.Color.Black;
            this.MoveButton.Location = new System.Drawing.Point(10, 12);
            this.MoveButton.Name = "MoveButton";
            this.MoveButton.Size = new System.Drawing.Size(117, 44);
            this.MoveButton.TabIndex = 2;
            this.MoveButton.Text = "Move / Rename";
            this.MoveButton.UseVisualStyleBackColor = true;
            this.MoveButton.Click += new System.EventHandler(this.MoveButton_Click);
            // 
            // OpenButton
            // 
            this.OpenButton.BackColor = System.Drawing.Color.Transparent;
            this.OpenButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OpenButton.ForeColor = System.Drawing.Color.Black;
            this.OpenButton.Location = new System.Drawing.Point(133, 62);
            this.OpenButton.Name = "OpenButton";
            this.OpenButton.Size = new System.Drawing.Size(117, 44);
            this.OpenButton.TabIndex = 669;
            this.OpenButton.Text = "Post 1.utf8\r\nPost 2.utf8";
            this.OpenButton.UseVisualStyleBackColor = false;
            this.OpenButton.Click += new System.EventHandler(this.OpenButton_Click);
            // 
            // SuccessLabelB
            // 
            this.SuccessLabelB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(255)))));
            this.SuccessLabelB.Location = new System.Drawing.Point(176, 148);
            this.SuccessLabelB.Name = "SuccessLabelB";
            this.SuccessLabelB.Size = new System.Drawing.Size(74, 14);
            this.SuccessLabelB.TabIndex = 673;
            this.SuccessLabelB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FailLabelB
            // 
            this.FailLabelB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.FailLabelB.Location = new System.Drawing.Point(176, 160);
            this.FailLabelB.Name = "FailLabelB";
            this.FailLabelB.Size = new System.Drawing.Size(74, 14);
            this.FailLabelB.TabIndex = 674;
            this.FailLabelB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TopCheckBox
            // 
            this.TopCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TopCheckBox.AutoSize = true;
            this.TopCheckBox.Location = new System.Drawing.Point(139, 214);
            this.TopCheckBox.Name = "TopCheckBox";
            this.TopCheckBox.Size = new System.Drawing.Size(58, 16);
            this.TopCheckBox.TabIndex = 675;
            this.TopCheckBox.Text = "On top";
            this.TopCheckBox.UseVisualStyleBackColor = true;
            this.TopCheckBox.CheckedChanged += new System.EventHandler(this.TopCheckBox_CheckedChanged);
            // 
            // ReloadLabel2
            // 
            this.ReloadLabel2.ForeColor = System.Drawing.Color.Black;
            this.ReloadLabel2.Location = new System.Drawing.Point(133, 109);
            this.ReloadLabel2.Name = "ReloadLabel2";
            this.ReloadLabel2.Size = new System.Drawing.Size(117, 30);
            this.ReloadLabel2.TabIndex = 683;
            this.ReloadLabel2.Text = "0";
            this.ReloadLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ReloadLabel1
            // 
            this.ReloadLabel1.ForeColor = System.Drawing.Color.Black;
            this.ReloadLabel1.Location = new System.Drawing.Point(10, 109);
            this.ReloadLabel1.Name = "ReloadLabel1";
            this.ReloadLabel1.Size = new System.Drawing.Size(117, 30);
            this.ReloadLabel1.TabIndex = 682;
            this.ReloadLabel1.Text = "0";
            this.ReloadLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OverwriteGroupBox
            // 
            this.OverwriteGroupBox.Controls.Add(this.OverwriteRadioButton3);
            this.OverwriteGroupBox.Controls.Add(this.OverwriteRadioButton2);
            this.OverwriteGroupBox.Controls.Add(this.OverwriteRadioButton1);
            this.OverwriteGroupBox.Location = new System.Drawing.Point(12, 148);
            this.OverwriteGroupBox.Name = "OverwriteGroupBox";
            this.OverwriteGroupBox.Size = new System.Drawing.Size(119, 84);
            this.OverwriteGroupBox.TabIndex = 686;
            this.OverwriteGroupBox.TabStop = false;
            this.OverwriteGroupBox.Text = "If already exists";
            // 
            // OverwriteRadioButton3
            // 
            this.OverwriteRadioButton3.Location = new System.Drawing.Point(6, 62);
            this.OverwriteRadioButton3.Name = "OverwriteRadioButton3";
            this.OverwriteRadioButton3.Size = new System.Drawing.Size(103, 16);
            this.OverwriteRadioButton3.TabIndex = 3;
            this.OverwriteRadioButton3.Text = "Skip";
            this.OverwriteRadioButton3.UseVisualStyleBackColor = true;
            // 
            // OverwriteRadioButton2
            // 
            this.OverwriteRadioButton2.Location = new System.Drawing.Point(6, 40);
            this.OverwriteRadioButton2.Name = "OverwriteRadioButton2";
            this.OverwriteRadioButton2.Size = new System.Drawing.Size(103, 16);
            this.OverwriteRadioButton2.TabIndex = 2;
            this.OverwriteRadioButton2.Text = "Rename";
            this.OverwriteRadioButton2.UseVisualStyleBackColor = true;
            // 
            // OverwriteRadioButton1
            // 
            this.OverwriteRadioButton1.Location = new System.Drawing.Point(6, 18);
            this.OverwriteRadioButton1.Name = "OverwriteRadioButton1";
            this.OverwriteRadioButton1.Size = new System.Drawing.Size(103, 16);
            this.OverwriteRadioButton1.TabIndex = 0;
            this.OverwriteRadioButton1.Text = "Overwrite";
            this.OverwriteRadioButton1.UseVisualStyleBackColor = true;
            // 
            // SkipLabelB
            // 
            this.SkipLabelB.ForeColor = System.Drawing.Color.LimeGreen;
            this.SkipLabelB.Location = new System.Drawing.Point(176, 172);
            this.SkipLabelB.Name = "SkipLabelB";
            this.SkipLabelB.Size = new System.Drawing.Size(74, 14);
            this.SkipLabelB.TabIndex = 687;
            this.SkipLabelB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SkipLabelA
            // 
            this.SkipLabelA.AutoSize = true;
            this.SkipLabelA.ForeColor = System.Drawing.Color.LimeGreen;
            this.SkipLabelA.Location = new System.Drawing.Point(131, 172);
            this.SkipLabelA.Name = "SkipLabelA";
            this.SkipLabelA.Size = new System.Drawing.Size(0, 12);
            this.SkipLabelA.TabIndex = 690;
            this.SkipLabelA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SuccessLabelA
            // 
            this.SuccessLabelA.AutoSize = true;
            this.SuccessLabelA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(255)))));
            this.SuccessLabelA.Location = new System.Drawing.Point(131, 148);
            this.SuccessLabelA.Name = "SuccessLabelA";
            this.SuccessLabelA.Size = new System.Drawing.Size(0, 12);
            this.SuccessLabelA.TabIndex = 688;
            this.SuccessLabelA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FailLabelA
            // 
            this.FailLabelA.AutoSize = true;
            this.FailLabelA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.FailLabelA.Location = new System.Drawing.Point(131, 160);
            this.FailLabelA.Name = "FailLabelA";
            this.FailLabelA.Size = new System.Drawing.Size(0, 12);
            this.FailLabelA.TabIndex = 689;
            this.FailLabelA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GearButton
            // 
            this.GearButton.Image = ((System.Drawing.Image)(resources.GetObject("GearButton.Image")));
            this.GearButton.Location = new System.Drawing.Point(203, 210);
            this.GearButton.Name = "GearButton";
            this.GearButton.Size = new System.Drawing.Size(22, 22);
            this.GearButton.TabIndex = 691;
            this.GearButton.UseVisualStyleBackColor = true;
            this.GearButton.Click += new System.EventHandler(this.GearButton_Click);
            // 
            // QButton
            // 
            this.QButton.Image = ((System.Drawing.Image)(resources.GetObject("QButton.Image")));
            this.QButton.Location = new System.Drawing.Point(228, 210);
            this.QButton.Name = "QButton";
            this.QButton.Size = new System.Drawing.Size(22, 22);
            this.QButton.TabIndex = 692;
            this.QButton.UseVisualStyleBackColor = true;
            this.QButton.Click += new System.EventHandler(this.QButton_Click);
            // 
            // FileSystemWatcher1
            // 
            this.FileSystemWatcher1.EnableRaisingEvents = true;
            this.FileSystemWatcher1.Filter = "Post 1.utf8";
            this.FileSystemWatcher1.NotifyFilter = System.IO.NotifyFilters.LastWrite;
            this.FileSystemWatcher1.SynchronizingObject = this;
            this.FileSystemWatcher1.Changed += new System.IO.FileSystemEventHandler(this.FileSystemWatcher1_Changed);
            // 
            // FileSystemWatcher2
            // 
            this.FileSystemWatcher2.EnableRaisingEvents = true;
            this.FileSystemWatcher2.Filter = "Post 2.utf8";
            this.FileSystemWatcher2.NotifyFilter = System.IO.NotifyFilters.LastWrite;
            this.FileSystemWatcher2.SynchronizingObject = this;
            this.FileSystemWatcher2.Changed += new System.IO.FileSystemEventHandler(this.FileSystemWatcher2_Changed);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(260, 244);
            this.Controls.Add(this.ReloadLabel2);
            this.Controls.Add(this.ReloadLabel1);
            this.Controls.Add(this.OpenButton);
            this.Controls.Add(this.QButton);
            this.Controls.Add(this.GearButton);
            this.Controls.Add(this.SkipLabelA);
            this.Controls.Add(this.SuccessLabelA);
            this.Controls.Add(this.FailLabelA);
            this.Controls.Add(this.SkipLabelB);
            this.Controls.Add(this.OverwriteGroupBox);
            this.Controls.Add(this.SuccessLabelB);
            this.Controls.Add(this.FailLabelB);
            this.Controls.Add(this.TopCheckBox);
            this.Controls.Add(this.MoveButton);
            this.Controls.Add(this.CopyButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "Post";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.OverwriteGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FileSystemWatcher1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileSystemWatcher2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private Button CopyButton;
        private Button MoveButton;
        private Button OpenButton;
        private Label SuccessLabelB;
        private Label FailLabelB;
        private CheckBox TopCheckBox;
        private Label ReloadLabel2;
        private Label ReloadLabel1;
        private GroupBox OverwriteGroupBox;
        private RadioButton OverwriteRadioButton2;
        private RadioButton OverwriteRadioButton1;
        private RadioButton OverwriteRadioButton3;
        private Label SkipLabelB;
        private Label SkipLabelA;
        private Label SuccessLabelA;
        private Label FailLabelA;
        private Button GearButton;
        private Button QButton;
        private System.IO.FileSystemWatcher FileSystemWatcher1;
        private System.IO.FileSystemWatcher FileSystemWatcher2;
    }
}
