/*
 * Opens a help window with one label that fills the form inside an 8-pixel padding. The label
 * holds a fixed English text covering the two list files, the overwrite, rename and skip choices,
 * the F1 and F2 actions and the settings.
 */
using System.Windows.Forms;

namespace Post
{
    // ヘルプ（Form1.QButton_Clickが開く）
    public class FormQ : Form
    {
        public FormQ()
            : base()
        {
            // Kept only in the form's Controls collection, which disposes it together with the
            // form.
            Label HelpLabel = new Label();
            HelpLabel.Dock = DockStyle.Fill;
            HelpLabel.Padding = new Padding(8);
            // English only; unlike the Form91 check boxes, this text is not read from Form1's
            // language table.
            HelpLabel.Text = "How to use Post\r\n\r\n"
                + "1. Write the paths of the files and folders to move or copy into \"Post 1.utf8\", one a line, as full paths (C:\\Folder\\File.txt).\r\n"
                + "2. Write their destinations into \"Post 2.utf8\", on the matching lines: a full path, or a new name alone to rename it beside the source.\r\n"
                + "   The Open button opens the two files; Post reads them again whenever they are saved, and shows how many lines each holds.\r\n"
                + "3. Choose what happens if the destination already exists:\r\n"
                + "   Overwrite - the destination is replaced (a folder is merged).\r\n"
                + "   Rename - the new one is named \"name (1).ext\", \"name (2).ext\", ...\r\n"
                + "   Skip - the pair is left as it is.\r\n"
                + "4. Press Move / Rename (F1) or Copy (F2). The progress window can pause and cancel.\r\n"
                + "   Afterwards Post shows how many pairs succeeded, failed and were skipped.\r\n\r\n"
                + "The gear button opens the settings: back color, which files the Open button opens, the wait between them, opening them at start-up, and the language.";
            this.Controls.Add(HelpLabel);
            // The default sizable border stays, so the docked label rewraps its text when the
            // window is resized.
            this.ClientSize = new System.Drawing.Size(440, 300);
            this.Text = "Post - Help";
        }
    }
}
