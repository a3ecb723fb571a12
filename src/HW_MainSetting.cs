/*
 * Program settings dialog (menu Настройки → Изменить настройки…): the eight values that
 * MainSetting.Save writes. OK puts them into MainSetting; the caller saves them and reopens the
 * port.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HWork
{
    /// <summary>
    /// Dialog that copies the eight MainSetting values into its controls when built and copies them
    /// back only on OK. Cancel has no handler, so it closes the dialog with DialogResult.Cancel and
    /// leaves MainSetting as it was.
    /// </summary>
    public class HW_MainSetting : Form
    {
        private TextBox text_port;
        private NumericUpDown num_truncation;
        private NumericUpDown num_answertimeout;
        private NumericUpDown num_gaptimeout;
        private NumericUpDown num_attempt;
        private NumericUpDown num_preamble;
        private NumericUpDown num_timerepeat;
        private CheckBox check_log;
        private Button but_ok;
        private Button but_cancel;

        public HW_MainSetting()
        {
            InitializeComponent();
            text_port.Text = MainSetting.SerialPort_Name;
            // NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside
            // Minimum..Maximum. A stored value beyond its row's range, such as a Num_Truncation of
            // 8 against the maximum of 7, therefore stops the dialog from being built.
            num_truncation.Value = MainSetting.Num_Truncation;
            num_answertimeout.Value = MainSetting.AnswerTimeout;
            num_gaptimeout.Value = MainSetting.GapTimeout;
            num_attempt.Value = MainSetting.Num_Attempt;
            num_preamble.Value = MainSetting.Num_Preamble;
            num_timerepeat.Value = MainSetting.Time_Repeat;
            check_log.Checked = MainSetting.Use_LogFile;
        }

        private void but_ok_Click(object sender, EventArgs e)
        {
            MainSetting.SerialPort_Name = text_port.Text;
            // The controls keep the default of zero decimal places and have maxima of at most
            // 100000, so each decimal-to-int cast is whole and fits.
            MainSetting.Num_Truncation = (int)num_truncation.Value;
            MainSetting.AnswerTimeout = (int)num_answertimeout.Value;
            MainSetting.GapTimeout = (int)num_gaptimeout.Value;
            MainSetting.Num_Attempt = (int)num_attempt.Value;
            MainSetting.Num_Preamble = (int)num_preamble.Value;
            MainSetting.Time_Repeat = (int)num_timerepeat.Value;
            MainSetting.Use_LogFile = check_log.Checked;
            // Setting DialogResult on a modally shown form closes it, so the caller's ShowDialog
            // returns OK only after all eight values are stored.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Places one labelled number row. Row r puts the label at y = 15 + 27r and the box at y =
        /// 12 + 27r, so row 6 gives 177 and 174. Row 0 is the port text box, which is built by hand
        /// in InitializeComponent.
        /// </summary>
        private NumericUpDown AddRow(string label, int row, int min, int max)
        {
            Label l = new Label();
            l.Text = label;
            l.Location = new Point(12, 15 + row * 27);
            l.AutoSize = true;
            NumericUpDown n = new NumericUpDown();
            n.Minimum = min;
            n.Maximum = max;
            n.Location = new Point(220, 12 + row * 27);
            n.Size = new Size(120, 20);
            this.Controls.Add(l);
            this.Controls.Add(n);
            return n;
        }

        /// <summary>
        /// Rows 1 to 6 are numbers, row 7 is the log check box and row 8 holds the buttons, so the
        /// client height is 12 + 9·27 + 4 = 259. AcceptButton makes Enter click OK and run its
        /// handler, and CancelButton makes Esc cancel.
        /// </summary>
        private void InitializeComponent()
        {
            Label label_port = new Label();
            label_port.Text = "Последовательный порт:";
            label_port.Location = new Point(12, 15);
            label_port.AutoSize = true;
            this.text_port = new TextBox();
            this.text_port.Location = new Point(220, 12);
            this.text_port.Size = new Size(120, 20);
            this.text_port.Name = "text_port";
            this.Controls.Add(label_port);
            this.Controls.Add(this.text_port);
            this.num_truncation = AddRow("Знаков после запятой:", 1, 0, 7);
            this.num_answertimeout = AddRow("Ожидание ответа, мс:", 2, 0, 100000);
            this.num_gaptimeout = AddRow("Пауза конца ответа, мс:", 3, 0, 100000);
            this.num_attempt = AddRow("Число повторов:", 4, 0, 100);
            this.num_preamble = AddRow("Число преамбул:", 5, 0, 255);
            this.num_timerepeat = AddRow("Время повтора, мс:", 6, 0, 100000);
            this.check_log = new CheckBox();
            this.check_log.Text = "Вести файл лога";
            this.check_log.Location = new Point(12, 12 + 7 * 27);
            this.check_log.Size = new Size(200, 20);
            this.check_log.Name = "check_log";
            this.but_ok = new Button();
            this.but_ok.Text = "OK";
            this.but_ok.Location = new Point(184, 12 + 8 * 27);
            this.but_ok.Size = new Size(75, 23);
            this.but_ok.Name = "but_ok";
            this.but_ok.Click += new EventHandler(this.but_ok_Click);
            this.but_cancel = new Button();
            this.but_cancel.Text = "Отмена";
            this.but_cancel.DialogResult = DialogResult.Cancel;
            this.but_cancel.Location = new Point(265, 12 + 8 * 27);
            this.but_cancel.Size = new Size(75, 23);
            this.but_cancel.Name = "but_cancel";
            this.Controls.Add(this.check_log);
            this.Controls.Add(this.but_ok);
            this.Controls.Add(this.but_cancel);
            this.AcceptButton = this.but_ok;
            this.CancelButton = this.but_cancel;
            this.ClientSize = new Size(352, 12 + 9 * 27 + 4);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "HW_MainSetting";
            this.Text = "Настройки";
        }
    }
}
