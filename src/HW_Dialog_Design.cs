/*
 * Live value dialog of the main form (HW_Form1_design.HW_Dialog): CommandManager's procedures
 * Proc_Set_NGD, Proc_Set_VGD and Proc_SetOutput show the present value in it through Fill_Text
 * and run while it is open. Closing it sets Global.HW_Dialog_Result (true only when the confirm
 * button closed it) and CommandManager.RunWork = -1, which ends those procedures.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HWork
{
    public class HW_Dialog_Design : Form
    {
        private Label label_name;
        private TextBox text_value;
        private Label label_units;
        private Button but_ok;
        private Button but_close;

        public HW_Dialog_Design()
        {
            InitializeComponent();
        }

        /// <summary>
        /// confirm adds the button that accepts the shown value.
        /// </summary>
        public void HW_Dialog_Init(string title, string label, bool confirm)
        {
            this.Text = title;
            this.label_name.Text = label;
            this.text_value.Text = "";
            this.label_units.Text = "";
            this.but_ok.Visible = confirm;
            this.but_close.Text = confirm ? "Отмена" : "Закрыть";
            Global.HW_Dialog_Result = false;
        }

        /// <summary>
        /// units 255 is the loop current in mA, any other a units code of the primary variable.
        /// </summary>
        public void Fill_Text(float value, byte units)
        {
            // Called by the procedures' thread; the dialog is drawn on the UI thread. Before
            // ShowDialog has made its window, or once it is closed, there is nothing to show (and
            // BeginInvoke throws): the next pass shows the value.
            if (InvokeRequired)
            {
                try { BeginInvoke(new Action<float, byte>(Fill_Text), value, units); }
                catch (InvalidOperationException) { }
                return;
            }
            this.text_value.Text = Global.FloatToString(value);
            this.label_units.Text = units == 255 ? "мА" : Global.GetUnitsStr(0, units);
        }

        private void HW_Dialog_Design_FormClosed(object sender, FormClosedEventArgs e)
        {
            Global.HW_Dialog_Result = this.DialogResult == DialogResult.OK;
            CommandManager.RunWork = -1;
        }

        private void InitializeComponent()
        {
            this.label_name = new Label();
            this.text_value = new TextBox();
            this.label_units = new Label();
            this.but_ok = new Button();
            this.but_close = new Button();
            this.label_name.Location = new Point(12, 15);
            this.label_name.AutoSize = true;
            this.label_name.Name = "label_name";
            this.text_value.Location = new Point(138, 12);
            this.text_value.Size = new Size(100, 20);
            this.text_value.ReadOnly = true;
            this.text_value.Name = "text_value";
            this.label_units.Location = new Point(244, 15);
            this.label_units.AutoSize = true;
            this.label_units.Name = "label_units";
            this.but_ok.DialogResult = DialogResult.OK;
            this.but_ok.Location = new Point(72, 48);
            this.but_ok.Size = new Size(75, 23);
            this.but_ok.Name = "but_ok";
            this.but_ok.Text = "Установить";
            this.but_close.DialogResult = DialogResult.Cancel;
            this.but_close.Location = new Point(160, 48);
            this.but_close.Size = new Size(75, 23);
            this.but_close.Name = "but_close";
            this.CancelButton = this.but_close;
            this.ClientSize = new Size(310, 83);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.text_value);
            this.Controls.Add(this.label_units);
            this.Controls.Add(this.but_ok);
            this.Controls.Add(this.but_close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "HW_Dialog_Design";
            this.FormClosed += new FormClosedEventHandler(this.HW_Dialog_Design_FormClosed);
        }
    }
}
