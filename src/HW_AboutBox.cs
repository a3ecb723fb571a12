/*
 * About box (menu Помощь → О программе): name, version and company of the program.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HWork
{
    /// <summary>
    /// Modal dialog whose OK button, also the accept button, closes it with DialogResult.OK.
    /// </summary>
    public class HW_AboutBox : Form
    {
        private Label label_text;
        private Button but_ok;

        public HW_AboutBox()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates the label; name, version and company
            // come from the assembly through Application.
            this.label_text.Text = Application.ProductName + "\nВерсия " + Application.ProductVersion +
                "\n" + Application.CompanyName + "\n\nКонфигуратор HART-устройств";
        }

        private void InitializeComponent()
        {
            this.label_text = new Label();
            this.label_text.Location = new Point(12, 12);
            this.label_text.AutoSize = true;
            this.label_text.Name = "label_text";
            this.but_ok = new Button();
            this.but_ok.Text = "OK";
            this.but_ok.DialogResult = DialogResult.OK;
            this.but_ok.Location = new Point(108, 100);
            this.but_ok.Size = new Size(75, 23);
            this.but_ok.Name = "but_ok";
            this.Controls.Add(this.label_text);
            this.Controls.Add(this.but_ok);
            this.AcceptButton = this.but_ok;
            this.ClientSize = new Size(292, 135);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "HW_AboutBox";
            this.Text = "О программе";
        }
    }
}
