/*
 * Settings of the diagnostics of one device (Диагностика → Одно устройство → Настройка…): the
 * alarm minimum and maximum and the file of the current device's DIAGNOST, the number of
 * measurements DIAGNOST_kol_izm and their interval in seconds DIAGNOST_time_izm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HWork
{
    public class HW_DiagSetting : Form
    {
        private TextBox text_min;
        private TextBox text_max;
        private TextBox text_file;
        private TextBox text_kol_izm;
        private TextBox text_time_izm;
        private Button but_ok;
        private Button but_cancel;

        public HW_DiagSetting()
        {
            InitializeComponent();
            // With no current device the boxes stay empty, and OK then closes without saving.
            if (MainSetting.Cur_Device == -1) return;
            // Until settings were confirmed once, the device gets range 0 to 100 and a file in the
            // root of drive C named after its ID; these are stored right away, but edityes stays
            // false.
            if (MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.edityes == false)
            {
                MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.max = 100;
                MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.min = 0;
                MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.file = "C:\\Device_" + MainSetting.DEVICES[MainSetting.Cur_Device].ID + ".txt";
            }
            text_min.Text = MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.min.ToString();
            text_max.Text = MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.max.ToString();
            text_file.Text = MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.file;
            text_kol_izm.Text = MainSetting.DIAGNOST_kol_izm.ToString();
            text_time_izm.Text = MainSetting.DIAGNOST_time_izm.ToString();
        }

        private void but_ok_Click(object sender, EventArgs e)
        {
            if (MainSetting.Cur_Device == -1) { this.Close(); return; }
            // All four numbers are parsed before anything is stored, so one bad entry changes
            // nothing, shows a message and leaves the dialog open; the file text is taken
            // unchecked.
            try
            {
                int min = Convert.ToInt32(text_min.Text);
                int max = Convert.ToInt32(text_max.Text);
                int kol = Convert.ToInt32(text_kol_izm.Text);
                int time = Convert.ToInt32(text_time_izm.Text);
                MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.min = min;
                MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.max = max;
                MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.file = text_file.Text;
                MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.edityes = true;
                MainSetting.DIAGNOST_kol_izm = kol;
                MainSetting.DIAGNOST_time_izm = time;
                // Setting DialogResult closes the modal dialog; Cancel closes it without storing
                // anything.
                this.DialogResult = DialogResult.OK;
            }
            catch { MessageBox.Show("Неверные данные", "HWork"); }
        }

        /// <summary>
        /// Adds a label and a box in one row, rows 27 pixels apart: row 3 puts its box at y = 12 +
        /// 81 = 93.
        /// </summary>
        private TextBox AddRow(string label, int row, int width)
        {
            Label l = new Label();
            l.Text = label;
            l.Location = new Point(12, 15 + row * 27);
            l.AutoSize = true;
            TextBox t = new TextBox();
            t.Location = new Point(190, 12 + row * 27);
            t.Size = new Size(width, 20);
            this.Controls.Add(l);
            this.Controls.Add(t);
            return t;
        }

        private void InitializeComponent()
        {
            this.text_min = AddRow("Минимальное значение ПП:", 0, 100);
            this.text_max = AddRow("Максимальное значение ПП:", 1, 100);
            this.text_file = AddRow("Файл:", 2, 250);
            this.text_kol_izm = AddRow("Количество измерений:", 3, 100);
            this.text_time_izm = AddRow("Интервал, с:", 4, 100);
            this.but_ok = new Button();
            this.but_ok.Text = "OK";
            this.but_ok.Location = new Point(284, 12 + 5 * 27);
            this.but_ok.Size = new Size(75, 23);
            this.but_ok.Name = "but_ok";
            this.but_ok.Click += new EventHandler(this.but_ok_Click);
            this.but_cancel = new Button();
            this.but_cancel.Text = "Отмена";
            this.but_cancel.DialogResult = DialogResult.Cancel;
            this.but_cancel.Location = new Point(365, 12 + 5 * 27);
            this.but_cancel.Size = new Size(75, 23);
            this.but_cancel.Name = "but_cancel";
            this.Controls.Add(this.but_ok);
            this.Controls.Add(this.but_cancel);
            this.AcceptButton = this.but_ok;
            this.CancelButton = this.but_cancel;
            this.ClientSize = new Size(452, 12 + 6 * 27 + 4);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "HW_DiagSetting";
            this.Text = "Настройка диагностики";
        }
    }
}
