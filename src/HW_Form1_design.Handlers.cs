/*
 * Event handlers of the main form that start device work and keep track of edits. Long operations
 * are started by setting CommandManager.RunWork from -1 (idle) to a procedure number, with any
 * value in RunWork_Param. Single device commands are added instead to CommandManager.Commands
 * under CommandsLock, after waiting until CommandManager.Work is false. Each handler that starts
 * work refuses while RunWork is not -1. Edit handlers colour their control and set a flag in
 * Global.Changed, and the write buttons pass those flags to Global.HWrite_Changed.
 */
using System.Windows.Forms;
namespace HWork
{
    public partial class HW_Form1_design : Form
    {
        //-------------------------------------------------
        void but_diag_multi_start_Click(object sender, System.EventArgs e)
        {
            // b records whether any device was checked; with none, no series starts and a message
            // is shown.
            bool b = false;
            // The same button starts and stops the series: while RunWork is 5 a click stops it,
            // and while any other procedure runs it only shows a message.
            if (CommandManager.RunWork != 5)
            {
                if (CommandManager.RunWork == -1)
                {
                    // List item i stands for DEVICES[i], so the checked list must hold the devices
                    // in the same order as DEVICES.
                    for (int i = 0; i < checked_diag_multi_device.Items.Count; i++)
                    {
                        if (checked_diag_multi_device.GetItemChecked(i))
                        {
                            // A device whose settings were never given gets range 0 to 100 and a
                            // file named after its ID, as in HW_DiagSetting, but here edityes is
                            // also set, so these values count as given from now on.
                            if (!MainSetting.DEVICES[i].DIAGNOST.edityes)
                            {
                                MainSetting.DEVICES[i].DIAGNOST.max = 100;
                                MainSetting.DEVICES[i].DIAGNOST.min = 0;
                                MainSetting.DEVICES[i].DIAGNOST.file = "C:\\Device_" + MainSetting.DEVICES[i].ID + ".txt";
                                MainSetting.DEVICES[i].DIAGNOST.edityes = true;
                            }
                            // Each checked device starts a fresh series with its four lists
                            // emptied together, so their indexes stay aligned; unchecked devices
                            // are switched off, which also keeps them out of the saved file.
                            MainSetting.DEVICES[i].PROCESSMULTI.process_enabled = true;
                            MainSetting.DEVICES[i].PROCESSMULTI.Error.Clear();
                            MainSetting.DEVICES[i].PROCESSMULTI.Date.Clear();
                            MainSetting.DEVICES[i].PROCESSMULTI.Current.Clear();
                            MainSetting.DEVICES[i].PROCESSMULTI.Variable1.Clear();
                            b = true;
                        }
                        else
                            MainSetting.DEVICES[i].PROCESSMULTI.process_enabled = false;
                    }
                    // If either box fails to parse, both values fall back to 100 measurements
                    // every 3 seconds; e.g. count "50" with interval "x" still gives 100 and 3,
                    // because the catch resets both.
                    try
                    {
                        MainSetting.DIAGNOSTmult_kol_izm = System.Convert.ToInt32(text_diag_multi_kol_izm.Text);
                        MainSetting.DIAGNOSTmult_time_izm = System.Convert.ToInt32(text_diag_multi_time_izm.Text);
                    }
                    catch
                    {
                        MainSetting.DIAGNOSTmult_kol_izm = 100;
                        MainSetting.DIAGNOSTmult_time_izm = 3;
                    }
                    // Parsed values out of range are replaced one by one: a negative count becomes
                    // 100 and an interval under 1 second becomes 3, while a count of 0 is kept.
                    if (MainSetting.DIAGNOSTmult_kol_izm < 0)
                        MainSetting.DIAGNOSTmult_kol_izm = 100;
                    if (MainSetting.DIAGNOSTmult_time_izm < 1)
                        MainSetting.DIAGNOSTmult_time_izm = 3;
                    // The values actually used are written back, so the boxes show what the series
                    // runs with.
                    text_diag_multi_kol_izm.Text = MainSetting.DIAGNOSTmult_kol_izm.ToString();
                    text_diag_multi_time_izm.Text = MainSetting.DIAGNOSTmult_time_izm.ToString();
                    if (!b)
                        System.Windows.Forms.MessageBox.Show("Не выбрано устройство", "HWork");
                    else
                    {
                        // Old rows are cleared before RunWork 5 hands the series to
                        // CommandManager; the settings, the save button and both boxes stay
                        // disabled until the series is stopped.
                        list_diag_multi_data.Rows.Clear();
                        CommandManager.RunWork = 5;
                        group_diag_multi_setting.Enabled = false;
                        but_diag_multi_start.Text = "Остановить";
                        but_diag_multi_save.Enabled = false;
                        text_diag_multi_kol_izm.Enabled = false;
                        text_diag_multi_time_izm.Enabled = false;
                    }
                }
                else
                    System.Windows.Forms.MessageBox.Show("Завершите другие опросы", "HWork");
            }
            else
            {
                // Stop is set and RunWork returned to -1 to end the series; the lists filled so
                // far are kept, so the save button, enabled again, can write them.
                CommandManager.Stop = true;
                CommandManager.RunWork = -1;
                group_diag_multi_setting.Enabled = true;
                but_diag_multi_start.Text = "Начать";
                but_diag_multi_save.Enabled = true;
                text_diag_multi_kol_izm.Enabled = true;
                text_diag_multi_time_izm.Enabled = true;
            }
        }
        //-------------------------------------------------
        void but_diag_multi_save_Click(object sender, System.EventArgs e)
        {
            try
            {
                string s;
                // The proposed name holds the day, month, year, hour and minute without zero
                // padding or seconds, so two saves within one minute propose the same name.
                string file = "C:\\DEVICES";
                file += "_";
                file = file + System.DateTime.Now.Day + "_" + System.DateTime.Now.Month + "_" + System.DateTime.Now.Year + "_" + System.DateTime.Now.Hour + "_" + System.DateTime.Now.Minute;
                file += ".txt";
                savefile.Filter = "TXT файл|*.txt";
                savefile.FilterIndex = 0;
                savefile.FileName = file;
                // Cancelling the save dialog writes nothing and shows no message.
                if (savefile.ShowDialog() != DialogResult.OK)
                    return;
                file = savefile.FileName;
                int i;
                System.IO.FileStream fstr_out;
                System.IO.StreamWriter sw;
                // FileMode.Create replaces an existing file of that name; the text is written as
                // UTF-16 with its byte order mark.
                fstr_out = new System.IO.FileStream(file, System.IO.FileMode.Create);
                // The writer closes the file also when a write fails.
                using (sw = new System.IO.StreamWriter(fstr_out, System.Text.Encoding.Unicode))
                {
                    sw.WriteLine("HWork, ООО 'Пример'");
                    // Only devices taking part in the last series are written, each as a heading
                    // line, a line with its limits, one line per poll and a blank line.
                    for (i = 0; i < MainSetting.Num_Device; i++)
                    {
                        if (MainSetting.DEVICES[i].PROCESSMULTI.process_enabled)
                        {
                            s = "Датчик - " + MainSetting.DEVICES[i].ADDRkor_ID;
                            sw.WriteLine(s);
                            s = "Минимальное значение ПП: " + MainSetting.DEVICES[i].DIAGNOST.min + " " + Global.GetUnits1Str() + " , Максимальное значение ПП: " + MainSetting.DEVICES[i].DIAGNOST.max + " " + Global.GetUnits1Str();
                            sw.WriteLine(s);
                            // The length of Current sets the number of rows, and Date, Variable1
                            // and Error are read at the same index, so all four lists must grow
                            // together.
                            for (int j = 0; j < MainSetting.DEVICES[i].PROCESSMULTI.Current.Count; j++)
                            {
                                s = "Дата и время: " + MainSetting.DEVICES[i].PROCESSMULTI.Date[j] + " , Ток: " + MainSetting.DEVICES[i].PROCESSMULTI.Current[j] + " , ПП: " + MainSetting.DEVICES[i].PROCESSMULTI.Variable1[j];
                                // Error holds boxed bools; a true entry adds the error mark to
                                // that poll's line.
                                if ((bool)MainSetting.DEVICES[i].PROCESSMULTI.Error[j])
                                    s += " , Ошибка";
                                sw.WriteLine(s);
                            }
                            sw.WriteLine(" ");
                        }
                    }
                }
                MessageBox.Show("Данные сохранены: " + file, "HWork");
            }
            catch (System.Exception ex)
            {
                // Any exception, from creating the file or from a write, is shown with its message
                // in place of the success message.
                MessageBox.Show("Данные не сохранены: " + ex.Message, "HWork");
            }
        }
        void but_nast_sig_setngd_Click(object sender, System.EventArgs e)
        {
            if (CommandManager.RunWork == -1)
            {
                // The dialog is prepared, RunWork set to 6 and only then ShowDialog called; it
                // blocks until the dialog closes, and the dialog's FormClosed handler returns
                // RunWork to -1.
                HW_Dialog.HW_Dialog_Init("Нижняя граница диапазона", "Текущее давление", true);
                CommandManager.RunWork = 6;
                HW_Dialog.ShowDialog();
            }
            else
                MessageBox.Show("Завершите другие опросы", "HWork");
        }
        void but_nast_sig_setvgd_Click(object sender, System.EventArgs e)
        {
            if (CommandManager.RunWork == -1)
            {
                // Same sequence as the lower limit, with procedure 7.
                HW_Dialog.HW_Dialog_Init("Верхняя граница диапазона", "Текущее давление", true);
                CommandManager.RunWork = 7;
                HW_Dialog.ShowDialog();
            }
            else
                MessageBox.Show("Завершите другие опросы", "HWork");
        }
        void but_nast_cap_setoutput_Click(object sender, System.EventArgs e)
        {
            // val stays 0 when no radio button is checked, and the clamp below turns that into 4.
            float val = 0;
            try
            {
                if (CommandManager.RunWork == -1)
                {
                    HW_Dialog.HW_Dialog_Init("Фиксированный выход", "Текущее значение", false);
                    if (rbut_nast_cap_4.Checked)
                        val = 4;
                    else
                        if (rbut_nast_cap_20.Checked)
                        val = 20;
                    else
                        if (rbut_nast_cap_other.Checked)
                        val = System.Convert.ToSingle(text_nast_cap_other.Text);
                    // The output is clamped to 4..20: e.g. 2.5 becomes 4 and 23 becomes 20.
                    if (val < 4)
                        val = 4;
                    if (val > 20)
                        val = 20;
                    CommandManager.RunWork_Param = val;
                    CommandManager.RunWork = 8;
                    HW_Dialog.ShowDialog();
                }
                else
                    MessageBox.Show("Завершите другие опросы", "HWork");
            }
            catch
            {
                // A value Convert.ToSingle cannot read (parsed with the current culture's decimal
                // separator) ends here; RunWork is set only after parsing, so nothing starts.
                Global.MessageBox("Неправильное значение", "HWork");
            }
        }
        void text_nast_cap_other_TextChanged(object sender, System.EventArgs e)
        {
            // Typing a value selects the other radio button, so the typed value is the one used.
            rbut_nast_cap_other.Checked = true;
        }
        void but_nast_cap_nast4_Click(object sender, System.EventArgs e)
        {
            if (CommandManager.RunWork == -1)
            {
                if (MessageBox.Show("Внимание! Это действие повлияет на калибровку ЦАП. Продолжить?", "HWork", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;
                // Procedure 9 runs with 4 in RunWork_Param; the 20 button differs only in that
                // value.
                CommandManager.RunWork_Param = 4;
                CommandManager.RunWork = 9;
            }
            else
                MessageBox.Show("Завершите другие опросы", "HWork");
        }
        void but_nast_cap_nast20_Click(object sender, System.EventArgs e)
        {
            if (CommandManager.RunWork == -1)
            {
                if (MessageBox.Show("Внимание! Это действие повлияет на калибровку ЦАП. Продолжить?", "HWork", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;
                CommandManager.RunWork_Param = 20;
                CommandManager.RunWork = 9;
            }
            else
                MessageBox.Show("Завершите другие опросы", "HWork");
        }
        void but_nast_sens_zero_Click(object sender, System.EventArgs e)
        {
            if (CommandManager.RunWork == -1)
            {
                if (MessageBox.Show("Внимание! Это действие повлияет на калибровку ЦАП. Продолжить?", "HWork", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;
                // Procedure 10 takes no parameter and starts only after the warning is confirmed.
                CommandManager.RunWork = 10;
            }
            else
                MessageBox.Show("Завершите другие опросы", "HWork");
        }
        void but_nast_sens_npi_Click(object sender, System.EventArgs e)
        {
            float val = 0;
            try
            {
                if (CommandManager.RunWork == -1)
                {
                    if (MessageBox.Show("Внимание! Это действие повлияет на калибровку ЦАП. Продолжить?", "HWork", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        return;
                    // The text is parsed only after the warning is confirmed; a bad number then
                    // shows a message and RunWork stays -1.
                    val = System.Convert.ToSingle(text_nast_sens_npi.Text);
                    CommandManager.RunWork_Param = val;
                    CommandManager.RunWork = 11;
                }
                else
                    MessageBox.Show("Завершите другие опросы", "HWork");
            }
            catch
            {
                Global.MessageBox("Неправильное значение", "HWork");
            }
        }
        void but_nast_sens_vpi_Click(object sender, System.EventArgs e)
        {
            float val = 0;
            try
            {
                if (CommandManager.RunWork == -1)
                {
                    if (MessageBox.Show("Внимание! Это действие повлияет на калибровку ЦАП. Продолжить?", "HWork", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        return;
                    // Same as the lower limit, with procedure 12.
                    val = System.Convert.ToSingle(text_nast_sens_vpi.Text);
                    CommandManager.RunWork_Param = val;
                    CommandManager.RunWork = 12;
                }
                else
                    MessageBox.Show("Завершите другие опросы", "HWork");
            }
            catch
            {
                Global.MessageBox("Неправильное значение", "HWork");
            }
        }
        void menu_com_reset_Click(object sender, System.EventArgs e)
        {
            // Without a found device and a selected one the menu does nothing.
            if (MainSetting.Num_Device == 0)
                return;
            if (MainSetting.Cur_Device == -1)
                return;
            if (CommandManager.RunWork == -1)
            {
                // Polls on the UI thread, 1 ms at a time, until CommandManager.Work is false; the
                // form does not respond meanwhile.
                while (CommandManager.Work)
                    System.Threading.Thread.Sleep(1);
                // The lock makes the store at Commandsi and its increment one step for any code
                // taking CommandsLock.
                lock (CommandManager.CommandsLock)
                {
                    CommandManager.Commands[CommandManager.Commandsi] = 42;
                    CommandManager.Commandsi++;
                }
            }
            else
                MessageBox.Show("Завершите другие опросы", "HWork");
        }
        void menu_com_sbrosconf_Click(object sender, System.EventArgs e)
        {
            if (MainSetting.Num_Device == 0)
                return;
            if (MainSetting.Cur_Device == -1)
                return;
            if (CommandManager.RunWork == -1)
            {
                while (CommandManager.Work)
                    System.Threading.Thread.Sleep(1);
                lock (CommandManager.CommandsLock)
                {
                    // Same queueing as the reset menu, with command 38.
                    CommandManager.Commands[CommandManager.Commandsi] = 38;
                    CommandManager.Commandsi++;
                }
            }
            else
                MessageBox.Show("Завершите другие опросы", "HWork");
        }
        void menu_com_preambul_Click(object sender, System.EventArgs e)
        {
            string num;
            byte num_pre;
            if (MainSetting.Num_Device == 0)
                return;
            if (MainSetting.Cur_Device == -1)
                return;
            if (CommandManager.RunWork == -1)
            {
                try
                {
                    // The device's current preamble count is offered as the default; an empty
                    // answer leaves without a message.
                    num = Global.InputBox("Введите количество преамбул", "Количество преамбул в ответе", MainSetting.DEVICES[MainSetting.Cur_Device].num_preambule.ToString());
                    if (num == "")
                        return;
                    // Convert.ToByte accepts only 0 to 255; other text throws and shows the
                    // message before anything is queued.
                    num_pre = System.Convert.ToByte(num);
                    while (CommandManager.Work)
                        System.Threading.Thread.Sleep(1);
                    lock (CommandManager.CommandsLock)
                    {
                        // The count goes into Commands_Param59 inside the same lock as command 59,
                        // so the command is queued together with its value.
                        CommandManager.Commands[CommandManager.Commandsi] = 59;
                        CommandManager.Commands_Param59 = num_pre;
                        CommandManager.Commandsi++;
                    }
                }
                catch
                {
                    Global.MessageBox("Неправильное значение", "HWork");
                }
            }
            else
                MessageBox.Show("Завершите другие опросы", "HWork");
        }
        void text_nast_sig_vgd_TextChanged(object sender, System.EventArgs e)
        {
            // While Global.ChangedNo is true the edit is ignored; otherwise the box turns yellow
            // and its flag is set until Changedstruct.Reset clears both.
            if (Global.ChangedNo)
                return;
            text_nast_sig_vgd.BackColor = System.Drawing.Color.Yellow;
            Global.Changed.text_nast_sig_vgd = true;
        }
        void text_nast_sig_ngd_TextChanged(object sender, System.EventArgs e)
        {
            if (Global.ChangedNo)
                return;
            text_nast_sig_ngd.BackColor = System.Drawing.Color.Yellow;
            Global.Changed.text_nast_sig_ngd = true;
        }
        void combo_nast_sig_perfunc_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // For combo boxes any change of the selected index counts, including one made in code
            // while ChangedNo is false.
            if (Global.ChangedNo)
                return;
            combo_nast_sig_perfunc.BackColor = System.Drawing.Color.Yellow;
            Global.Changed.combo_nast_sig_perfunc = true;
        }
        void combo_nast_sig_sigavar_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (Global.ChangedNo)
                return;
            combo_nast_sig_sigavar.BackColor = System.Drawing.Color.Yellow;
            Global.Changed.combo_nast_sig_sigavar = true;
        }
        void text_nast_sig_timeusred_TextChanged(object sender, System.EventArgs e)
        {
            if (Global.ChangedNo)
                return;
            text_nast_sig_timeusred.BackColor = System.Drawing.Color.Yellow;
            Global.Changed.text_nast_sig_timeusred = true;
        }
        void text_nast_param_tag_TextChanged(object sender, System.EventArgs e)
        {
            if (Global.ChangedNo)
                return;
            text_nast_param_tag.BackColor = System.Drawing.Color.Yellow;
            Global.Changed.text_nast_param_tag = true;
        }
        void text_nast_param_date_TextChanged(object sender, System.EventArgs e)
        {
            if (Global.ChangedNo)
                return;
            text_nast_param_date.BackColor = System.Drawing.Color.Yellow;
            Global.Changed.text_nast_param_date = true;
        }
        void text_nast_param_descript_TextChanged(object sender, System.EventArgs e)
        {
            if (Global.ChangedNo)
                return;
            text_nast_param_descript.BackColor = System.Drawing.Color.Yellow;
            Global.Changed.text_nast_param_descript = true;
        }
        void text_nast_param_number_TextChanged(object sender, System.EventArgs e)
        {
            if (Global.ChangedNo)
                return;
            text_nast_param_number.BackColor = System.Drawing.Color.Yellow;
            Global.Changed.text_nast_param_number = true;
        }
        void text_nast_param_message_TextChanged(object sender, System.EventArgs e)
        {
            if (Global.ChangedNo)
                return;
            text_nast_param_message.BackColor = System.Drawing.Color.Yellow;
            Global.Changed.text_nast_param_message = true;
        }
        void but_nast_param_write_Click(object sender, System.EventArgs e)
        {
            // All three write buttons call HWrite_Changed, so every flagged field is written, not
            // only those near the pressed button.
            Global.HWrite_Changed();
        }
        void combo_nast_sig_per1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (Global.ChangedNo)
                return;
            combo_nast_sig_per1.BackColor = System.Drawing.Color.Yellow;
            Global.Changed.combo_nast_sig_per1 = true;
        }
        void combo_nast_sig_per2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (Global.ChangedNo)
                return;
            combo_nast_sig_per2.BackColor = System.Drawing.Color.Yellow;
            Global.Changed.combo_nast_sig_per2 = true;
        }
        void combo_nast_sig_per3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (Global.ChangedNo)
                return;
            combo_nast_sig_per3.BackColor = System.Drawing.Color.Yellow;
            Global.Changed.combo_nast_sig_per3 = true;
        }
        void combo_nast_sig_per4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (Global.ChangedNo)
                return;
            combo_nast_sig_per4.BackColor = System.Drawing.Color.Yellow;
            Global.Changed.combo_nast_sig_per4 = true;
        }
        void but_nast_sig_writesig_Click(object sender, System.EventArgs e)
        {
            Global.HWrite_Changed();
        }
        void but_nast_sig_writeedizm_Click(object sender, System.EventArgs e)
        {
            Global.HWrite_Changed();
        }
        void but_nast_diagnost_diagnost_Click(object sender, System.EventArgs e)
        {
            Global.HRead_Diagnos();
        }
        //-------------------------------------------------
        private void menu_com_default_Click(object sender, System.EventArgs e)
        {
            if (MainSetting.Num_Device == 0)
                return;
            if (MainSetting.Cur_Device == -1)
                return;
            if (CommandManager.RunWork == -1)
            {
                while (CommandManager.Work)
                    System.Threading.Thread.Sleep(1);
                lock (CommandManager.CommandsLock)
                {
                    // Same queueing as the reset menu, with command 129.
                    CommandManager.Commands[CommandManager.Commandsi] = 129;
                    CommandManager.Commandsi++;
                }
            }
            else
                MessageBox.Show("Завершите другие опросы", "HWork");
        }
        //-------------------------------------------------
        void menu_about_Click(object sender, System.EventArgs e)
        {
            // A new about box is made on each click, and ShowDialog blocks until it closes.
            HW_AboutBox aboutbox = new HW_AboutBox();
            aboutbox.ShowDialog();
        }
        void menu_nast_viewlog_Click(object sender, System.EventArgs e)
        {
            // Each click makes a new log window and replaces the form's reference; it is shown
            // before LogRefresh fills it.
            HW_ViewLog = new HW_ViewLog_design();
            HW_ViewLog.Show();
            HW_ViewLog.LogRefresh();
        }
        void menu_help_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            // The file name is appended to MainPath as is, so MainPath must end with a path
            // separator.
            process.StartInfo = new System.Diagnostics.ProcessStartInfo(MainSetting.MainPath + "HWork.pdf");
            process.Start();
            // Close frees the Process object; the started program keeps running.
            process.Close();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-made components and is null when none were made.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
