/*
 * HWork's own message box (Global.MessageBox): the MSGBOX03 picture, the text and an OK button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HWork
{
    public class HW_MsgBox : Form
    {
        private PictureBox picture;
        private Label label_text;
        private Button but_ok;

        public HW_MsgBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the text and caption, then shows the box modally. Its single button returns OK,
        /// while closing it from the title bar returns Cancel, because no CancelButton is set.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, string text, string caption)
        {
            this.label_text.Text = text;
            this.Text = caption;
            return this.ShowDialog(owner);
        }

        private void InitializeComponent()
        {
            this.picture = new PictureBox();
            this.label_text = new Label();
            this.but_ok = new Button();
            this.picture.Image = HWork.Properties.Resources.MSGBOX03;
            this.picture.Location = new Point(12, 12);
            this.picture.Size = new Size(32, 32);
            this.picture.SizeMode = PictureBoxSizeMode.StretchImage;
            this.label_text.Location = new Point(56, 12);
            this.label_text.Size = new Size(300, 48);
            this.label_text.Name = "label_text";
            this.but_ok.DialogResult = DialogResult.OK;
            this.but_ok.Location = new Point(144, 68);
            this.but_ok.Size = new Size(75, 23);
            this.but_ok.Name = "but_ok";
            this.but_ok.Text = "OK";
            this.AcceptButton = this.but_ok;
            this.ClientSize = new Size(368, 103);
            this.Controls.Add(this.picture);
            this.Controls.Add(this.label_text);
            this.Controls.Add(this.but_ok);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "HW_MsgBox";
        }
    }
}
