/*
 * One test a job of shared/JOBS.md, run from the main window against the device stand-in, in
 * the order of their names: a later job works on the devices the search found.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HWork;
using Xunit;
using static HWork.Tests.Session;

namespace HWork.Tests
{
    /// <summary>
    /// The xUnit collection "HWork" stops these tests from running in parallel with other classes
    /// in that collection, since they share one window F, one port and the static MainSetting
    /// state. Each test depends on what the earlier ones left behind, mostly device index 1 being
    /// selected.
    /// </summary>
    [Collection("HWork")]
    public class Jobs
    {
        /// <summary>
        /// Changes the device list's selection on the window's thread, then waits until
        /// MainSetting.Cur_Device has followed it. That way the form's selection handling has run
        /// before the caller asserts on the newly read device.
        /// </summary>
        static void Select(int index)
        {
            Ui(() => F.list_net_device.SelectedIndex = index);
            Until(() => MainSetting.Cur_Device == index);
            Idle();
        }

        [Fact]
        public void J01_Start_loads_settings_opens_port_runs_threads()
        {
            Assert.True(F.Visible);
            Assert.True(SerialPort.OpenYes);
            Assert.Equal(Port, MainSetting.SerialPort_Name);
            // GapTimeout is the end-of-reply pause that SerialPort.Thread_SP switches to after the
            // first byte. The 20 asserted here is whatever the loaded settings hold.
            Assert.Equal(20, MainSetting.GapTimeout);
            Assert.StartsWith(Port, F.status_SerialPort.Text);
            // All three loops must be running: Thread_SP reads replies, and CommandManager's
            // threads queue and send the requests.
            Assert.True(SerialPort.Thread_SP.IsAlive && CommandManager.Thread_CM.IsAlive && CommandManager.Thread_Command.IsAlive);
        }

        [Fact]
        public void J02_Settings_are_saved_and_the_port_reopened()
        {
            Click(Get<ToolStripMenuItem>(F, "menu_nast_set"));
            Form d = Dialog(f => f is HW_MainSetting);
            d.Invoke((Action)(() =>
            {
                // Replacing "/tmp/" with "/tmp/./" turns "/tmp/x" into "/tmp/./x". That is a
                // different name, so the wait below can tell that the setting changed and the port
                // was reopened, yet it is the same file, so the devices still answer.
                Get<TextBox>(d, "text_port").Text = Port.Replace("/tmp/", "/tmp/./");
                Get<NumericUpDown>(d, "num_answertimeout").Value = 1200;
            }));
            Press(d, "OK");
            Until(() => MainSetting.SerialPort_Name != Port && SerialPort.OpenYes);
            string[] ini = null;
            Until(() => (ini = File.ReadAllLines(Path.Combine(Dir, "HWork.ini"))).Length == 8 && ini[0] != Port);
            Assert.Equal(MainSetting.SerialPort_Name, ini[0]);
            Assert.Equal("1200", ini[2]);
            Assert.Equal(1200, MainSetting.AnswerTimeout);
        }

        [Fact]
        public void J03_Search_lists_the_devices_and_a_second_press_stops_it()
        {
            // The devices answer at poll addresses 1-3; the search is stopped on its way to 63
            // (which, at the answer timeout per empty address, would take a minute).
            Click(F.but_net_search);
            // Three list entries mean the devices at poll addresses 1 to 3 have all answered. The
            // search is still running at that point, and the second click stops it.
            Until(() => F.list_net_device.Items.Count == 3);
            Assert.Equal("Остановить опрос...", F.but_net_search.Text);
            Click(F.but_net_search);
            Idle();
            Assert.Equal(3, MainSetting.Num_Device);
            Assert.Equal("1 = 3A01001001=HARTDEV-5 pressure transmitter stand-in", F.list_net_device.Items[0]);
            Assert.Equal("2 = 3A01001002=HARTDEV-7 pressure transmitter stand-in", F.list_net_device.Items[1]);
            Assert.Equal("Поиск устройств...", F.but_net_search.Text);
            // Stopping the search also resets the progress bar to 0.
            Assert.Equal(0, F.status_progress_opros.Value);

            // With no device selected yet, a one-device series (its tab reached by Ctrl+Tab on
            // Windows) does not start.
            Ui(() => { F.pageall.SelectedIndex = 4; F.but_diag_one_start.PerformClick(); F.pageall.SelectedIndex = 0; });
            // RunWork stays -1, which shows the one-device series never started while no device
            // was selected.
            Assert.Equal(-1, CommandManager.RunWork);
        }

        [Fact]
        public void J04_Selecting_a_device_fills_its_information()
        {
            // Index 1 is the second list entry, the device at poll address 2. Numbers such as
            // "400,000" show that the values are formatted with a comma decimal separator and
            // three decimals.
            Select(1);
            Assert.Equal("PT-2", F.text_net_tag.Text.Trim());
            Assert.Equal("HWORK DEVICE STAND-IN", F.text_nast_param_message.Text.Trim());
            Assert.Equal("101", F.text_nast_param_number.Text);
            Assert.Equal("HWork stand-in (stubs/native/hartdev)", F.info_dev_data_device.Rows[0].Cells[1].Value);
            Assert.Equal("HD-7", F.info_dev_data_device.Rows[1].Cells[1].Value);
            Assert.Equal("Bell 202 Current", F.info_dev_data_device.Rows[6].Cells[1].Value);
            Assert.Equal("400,000", F.info_dev_data_sensor.Rows[1].Cells[1].Value);
            Assert.Equal("kPa", F.info_dev_data_sensor.Rows[4].Cells[1].Value);
            Assert.Equal("250,000", F.text_nast_sig_vgd.Text);
            Assert.Equal(98, F.pageall.ItemSize.Width);
            Assert.Equal(F.list_net_device.Items[1], F.status_label_currentdevice.Text);

            // The reference tables it read are closed again.
            foreach (string table in Directory.GetFiles(Path.Combine(Dir, "INI")))
                new FileStream(table, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }
    
        [Fact]
        public void J05_A_new_poll_address_is_set_and_a_bad_one_refused()
        {
            Click(F.but_net_new);
            // Address 70 is refused and 5 is accepted. The list entry for device index 1 is then
            // rewritten with the new address in front of the same identifier.
            Input("70");
            Assert.Equal("Неправильно введен адрес", MsgBox());
            Click(F.but_net_new);
            Input("5");
            Assert.Equal("Новый адрес установлен", MsgBox());
            Idle();
            Assert.Equal(5, MainSetting.DEVICES[1].ADDRkor);
            Assert.StartsWith("5 = 3A01001002", (string)F.list_net_device.Items[1]);
            // Selecting the device again reloads its fields, which is how text_net_addr comes to
            // show the new address.
            Select(1);
            Assert.Equal("5", F.text_net_addr.Text);
        }

        [Fact]
        public void J06_Information_tab_reads_variables_output_and_sensor()
        {
            Ui(() => F.pageall.SelectedIndex = 1);
            Idle();
            Assert.Equal("kPa", F.info_dev_data_per.Rows[2].Cells[2].Value);
            Assert.Equal("°C", F.info_dev_data_per.Rows[3].Cells[2].Value);
            Assert.Equal("26,500", F.info_dev_data_per.Rows[3].Cells[1].Value);
            Assert.Equal("mA", F.info_dev_data_per.Rows[5].Cells[2].Value);
            Assert.NotEqual("", F.info_dev_data_per.Rows[0].Cells[1].Value);

            // The completion flags and the two cells are cleared first. The waits that follow then
            // pass only on fresh reads, not on the values J04 already filled in.
            MainSetting.DEVICES[1].sensorcomplete = MainSetting.DEVICES[1].outputcomplete = false;
            Ui(() => { F.info_dev_data_sensor.Rows[0].Cells[1].Value = ""; F.info_dev_data_diapazon.Rows[0].Cells[1].Value = ""; });
            Click(F.but_info_sens_readsens);
            Click(F.but_info_dev_readpi);
            Until(() => MainSetting.DEVICES[1].sensorcomplete && MainSetting.DEVICES[1].outputcomplete);
            Idle();
            Assert.Equal("4098", F.info_dev_data_sensor.Rows[0].Cells[1].Value);
            Assert.Equal("250,000", F.info_dev_data_diapazon.Rows[0].Cells[1].Value);
            Assert.Equal("kPa", F.info_dev_data_diapazon.Rows[0].Cells[2].Value);
        }

        [Fact]
        public void J07_Output_signal_is_written_and_read_back()
        {
            Ui(() => F.pageall.SelectedIndex = 2);
            Ui(() => F.nast2.SelectedIndex = 0);
            Idle();
            Assert.True(F.group_nast_sig_per1.Visible);
            Assert.Equal("kPa", F.combo_nast_sig_per1.Text);

            Ui(() =>
            {
                F.combo_nast_sig_per1.SelectedIndex = F.combo_nast_sig_per1.Items.IndexOf("bar");
                F.combo_nast_sig_perfunc.SelectedIndex = 1;
                F.text_nast_sig_timeusred.Text = "2,5";
                F.text_nast_sig_vgd.Text = "300";
            });
            // The yellow background marks an edited value that has not been written yet. After the
            // read-back it returns to SystemColors.Window.
            Assert.Equal(System.Drawing.Color.Yellow, F.text_nast_sig_vgd.BackColor);
            Click(F.but_nast_sig_writesig);
            Until(() => CommandManager.Commandsi > 0);
            Idle();
            Click(F.but_nast_sig_readsig);
            Until(() => CommandManager.Commandsi > 0);
            Idle();
            // The values read back come from the device, not from the text boxes. The upper value
            // is shown in the bar units that were just chosen, and the damping is shown with three
            // decimals.
            Assert.Equal("3,000", F.text_nast_sig_vgd.Text);
            Assert.Equal("bar", F.label_nast_sig_vgdedizm.Text);
            Assert.Equal("2,500", F.text_nast_sig_timeusred.Text);
            Assert.Equal("Square Root", F.combo_nast_sig_perfunc.Text);
            Assert.Equal(System.Drawing.SystemColors.Window, F.text_nast_sig_vgd.BackColor);
        }

        /// <summary>
        /// Opens a range-setting dialog, reads the value it shows in bar and confirms it. Clicking
        /// Установить is posted with BeginInvoke so the test thread is not held by the dialog's
        /// loop. The output information is read again afterwards, so OUTPUT.lower and OUTPUT.upper
        /// hold what the device now reports.
        /// </summary>
        static float Confirmed(Button button)
        {
            Click(button);
            Until(() => F.HW_Dialog.Visible && Find(F.HW_Dialog, c => c.Name == "label_units").Text != "");
            // Convert.ToSingle uses the current culture, so the comma form shown, such as
            // "12,000", parses to 12.
            float shown = Convert.ToSingle(Find(F.HW_Dialog, c => c.Name == "text_value").Text);
            Assert.Equal("bar", Find(F.HW_Dialog, c => c.Name == "label_units").Text);
            // One click: the dialog's loop runs. Mono may show the answer's box in that loop before
            // it hides the dialog, so the box is looked for at once.
            Button set = (Button)Find(F.HW_Dialog, c => c.Text == "Установить");
            F.HW_Dialog.BeginInvoke((Action)(() => set.PerformClick()));
            Assert.EndsWith("граница диапазона установлена", MsgBox());
            Idle();
            Global.HRead_OutputInfo();
            Idle();
            return shown;
        }

        [Fact]
        public void J08_Range_values_are_set_from_the_applied_process()
        {
            float shown = Confirmed(F.but_nast_sig_setngd);
            // A tolerance of ±0.05 allows for the three-decimal rounding of the displayed value
            // against the float the device returns.
            Assert.InRange(MainSetting.DEVICES[1].OUTPUT.lower, shown - 0.05f, shown + 0.05f);
            shown = Confirmed(F.but_nast_sig_setvgd);
            Assert.InRange(MainSetting.DEVICES[1].OUTPUT.upper, shown - 0.05f, shown + 0.05f);
            Assert.True(MainSetting.DEVICES[1].OUTPUT.lower > 0.5f);
        }

        [Fact]
        public void J09_User_parameters_are_written_and_read_back()
        {
            Ui(() => F.nast2.SelectedIndex = 1);
            Ui(() =>
            {
                F.text_nast_param_tag.Text = "NEWTAG";
                F.text_nast_param_descript.Text = "LINE 7";
                // The date is typed as "050321" and comes back formatted as "05.03.21". The text
                // fields are compared after Trim because the values read back may carry padding.
                F.text_nast_param_date.Text = "050321";
                F.text_nast_param_message.Text = "HELLO HART";
                F.text_nast_param_number.Text = "123456";
            });
            Click(F.but_nast_param_write);
            Until(() => CommandManager.Commandsi > 0);
            Idle();
            // These fields are cleared so that only the read can refill them.
            Ui(() => { F.text_nast_param_tag.Text = ""; F.text_nast_param_message.Text = ""; F.text_nast_param_number.Text = ""; });
            Click(F.but_nast_param_read);
            Until(() => CommandManager.Commandsi > 0);
            Idle();
            Assert.Equal("NEWTAG", F.text_nast_param_tag.Text.Trim());
            Assert.Equal("NEWTAG", F.text_net_tag.Text.Trim());
            Assert.Equal("LINE 7", F.text_nast_param_descript.Text.Trim());
            Assert.Equal("05.03.21", F.text_nast_param_date.Text);
            Assert.Equal("HELLO HART", F.text_nast_param_message.Text.Trim());
            Assert.Equal("123456", F.text_nast_param_number.Text);
        }

        /// <summary>
        /// Runs command 1, the HART read of the primary variable, and returns the value that reply
        /// stored.
        /// </summary>
        static float PV()
        {
            Command(1);
            return MainSetting.PROCESS.Variable1;
        }

        [Fact]
        public void J10_Sensor_zero_and_lower_and_upper_trim()
        {
            Ui(() => F.nast2.SelectedIndex = 2);
            Click(Get<Button>(F, "but_nast_sens_zero"));
            Confirm();
            Assert.Equal("Действие выполнено", MsgBox());
            Idle();
            // After the zero trim the primary variable must read within 0.1 of zero. The lower and
            // upper trims that follow are checked the same way against 0,5 and 1,5.
            Assert.InRange(PV(), -0.1f, 0.1f);

            Ui(() => Get<TextBox>(F, "text_nast_sens_npi").Text = "0,5");
            Click(Get<Button>(F, "but_nast_sens_npi"));
            Confirm();
            Assert.Equal("Действие выполнено", MsgBox());
            Idle();
            Assert.InRange(PV(), 0.4f, 0.6f);

            Ui(() => Get<TextBox>(F, "text_nast_sens_vpi").Text = "1,5");
            Click(Get<Button>(F, "but_nast_sens_vpi"));
            Confirm();
            Assert.Equal("Действие выполнено", MsgBox());
            Idle();
            Assert.InRange(PV(), 1.4f, 1.6f);
        }

        [Fact]
        public void J11_Fixed_output_and_DAC_trim()
        {
            Ui(() => { F.nast2.SelectedIndex = 3; F.text_nast_cap_other.Text = "12"; });
            Click(F.but_nast_cap_setoutput);
            Assert.Equal("Аналоговый выход зафиксирован", MsgBox());
            Until(() => Find(F.HW_Dialog, c => c.Name == "text_value").Text == "12,000");
            Assert.Equal("мА", Find(F.HW_Dialog, c => c.Name == "label_units").Text);
            // Bit 0x08 of the HART device status byte means the loop current is fixed. It must be
            // set while the 12 mA output is held and clear after command 2 once the dialog is
            // closed.
            Assert.NotEqual(0, MainSetting.Current_Status[1] & 0x08);
            Press(F.HW_Dialog, "Закрыть");
            Assert.Equal("Аналоговый выход в рабочем состоянии", MsgBox());
            Idle();
            Command(2);
            Assert.Equal(0, MainSetting.Current_Status[1] & 0x08);

            Click(F.but_nast_cap_nast4);
            Confirm();
            Assert.Equal("Аналоговый выход зафиксирован", MsgBox());
            Assert.Equal("Выход установлен в 4мА", MsgBox());
            Assert.Equal("Подключите образцовый прибор", MsgBox());
            Input("4,02");
            Assert.Equal("Аналоговый выход в рабочем состоянии", MsgBox());
            Idle();
            Assert.True(F.Enabled);
            // "2D04" is command 0x2D (45, trim loop current zero) followed by a byte count of 4.
            // The four bytes after it are the reading 4,02 as a HART float, so the log shows that
            // the typed value was sent.
            Assert.Contains("2D04" + string.Concat(Global.ToFloatHART(4.02f).Select(Global.ToHEX)), Log());
        }

        [Fact]
        public void J12_Self_diagnostics_names_the_set_bits()
        {
            Ui(() => F.nast2.SelectedIndex = 4);
            Click(F.but_nast_diagnost_diagnost);
            Until(() => CommandManager.Commandsi > 0);
            Idle();
            Assert.Contains("Configuration changed", F.list_nast_diagnost.Items.Cast<string>());
        }
    
        [Fact]
        public void J13_Measurement_shows_values_and_charts_until_stopped()
        {
            Ui(() => F.pageall.SelectedIndex = 3);
            Click(F.but_meas_start);
            // At least two points in each chart shows that at least two measurement rounds reached
            // the display before the stop.
            Until(() => F.chart_meas_current.Points.Count >= 2 && F.chart_meas_variable1.Points.Count >= 2);
            Assert.Equal("Остановить", F.but_meas_start.Text);
            Assert.NotEqual("", F.text_meas_var1.Text);
            Assert.NotEqual("", F.text_meas_current.Text);
            Click(F.but_meas_start);
            Idle();
            Assert.Equal("Начать", F.but_meas_start.Text);
        }

        [Fact]
        public void J14_Diagnostics_of_one_device_marks_and_saves_the_series()
        {
            string file = Path.Combine(Path.GetTempPath(), "hwork-diag-one.txt");
            // Earlier saved series are deleted so that the Single() call below finds exactly this
            // run's file. The file name gets a suffix, which is why the pattern is used.
            foreach (string old in Directory.GetFiles(Path.GetTempPath(), "hwork-diag-one_*.txt")) File.Delete(old);
            Ui(() => F.pageall.SelectedIndex = 4);
            Click(F.but_diag_one_nast);
            Form d = Dialog(f => f is HW_DiagSetting);
            d.Invoke((Action)(() =>
            {
                // A maximum of 0 puts every reading out of limits. Each of the two measurements is
                // therefore marked "!!!" and saved with ", Ошибка".
                Get<TextBox>(d, "text_max").Text = "0";
                Get<TextBox>(d, "text_file").Text = file;
                Get<TextBox>(d, "text_kol_izm").Text = "2";
                Get<TextBox>(d, "text_time_izm").Text = "1";
            }));
            Press(d, "OK");
            Click(F.but_diag_one_start);
            Confirm();
            Idle();
            Assert.Equal(2, F.list_diag_one_data.Rows.Count);
            Assert.Equal("!!!", F.list_diag_one_data.Rows[0].Cells[0].Value);
            string saved = Directory.GetFiles(Path.GetTempPath(), "hwork-diag-one_*.txt").Single();
            string[] lines = File.ReadAllLines(saved);
            File.Delete(saved);
            Assert.Equal("Датчик - " + MainSetting.DEVICES[1].ADDRkor_ID, lines[1]);
            Assert.Equal(2, lines.Count(l => l.StartsWith("Дата и время: ") && l.EndsWith(" , Ошибка")));
        }

        /// <summary>
        /// Starts a five-measurement series three seconds apart and stops it after the first row.
        /// It then checks that selecting device index 2, never read before, still runs every
        /// command its selection queues. The closing Select(1) restores the device the later jobs
        /// expect.
        /// </summary>
        [Fact]
        public void J14_Stop_in_the_wait_leaves_the_next_job_all_its_commands()
        {
            Click(F.but_diag_one_nast);
            Form d = Dialog(f => f is HW_DiagSetting);
            d.Invoke((Action)(() => { Get<TextBox>(d, "text_kol_izm").Text = "5"; Get<TextBox>(d, "text_time_izm").Text = "3"; }));
            Press(d, "OK");
            Click(F.but_diag_one_start);
            Until(() => F.list_diag_one_data.Rows.Count == 1);
            Click(F.but_diag_one_start);

            // Device 3 was never read: its selection queues 13, 12, 14, 15, 16, 41 and 48, all to run.
            Select(2);
            Assert.Equal("4099", F.info_dev_data_sensor.Rows[0].Cells[1].Value);
            Assert.True(MainSetting.DEVICES[2].outputcomplete && MainSetting.DEVICES[2].messagecomplete);
            Select(1);
        }

        [Fact]
        public void J15_Diagnostics_of_several_devices_checks_each_against_its_own_limits()
        {
            CheckedListBox list = F.checked_diag_multi_device;
            Ui(() => Get<TabControl>(F, "diag_devices").SelectedIndex = 1);
            // Each device gets its own limits: a maximum of 1000 for index 0 and 0 for index 1.
            // The expected error lists are therefore all false for the first device and all true
            // for the second.
            foreach (int i in new[] { 0, 1 })
            {
                Ui(() => { list.SelectedIndex = i; list.SetItemChecked(i, true); });
                Ui(() =>
                {
                    Get<TextBox>(F, "text_diag_multi_min").Text = "0";
                    Get<TextBox>(F, "text_diag_multi_max").Text = i == 0 ? "1000" : "0";
                    Get<TextBox>(F, "text_diag_multi_kol_izm").Text = "2";
                    Get<TextBox>(F, "text_diag_multi_time_izm").Text = "1";
                });
                Click(Get<Button>(F, "but_diag_multi_savesetting"));
            }
            Click(F.but_diag_multi_start);
            // The test waits for RunWork to reach 5 and then checks that the start button reads
            // Начать again.
            Until(() => CommandManager.RunWork == 5);
            Idle();
            Assert.Equal("Начать", F.but_diag_multi_start.Text);
            Assert.Equal(new object[] { false, false }, MainSetting.DEVICES[0].PROCESSMULTI.Error.ToArray());
            Assert.Equal(new object[] { true, true }, MainSetting.DEVICES[1].PROCESSMULTI.Error.ToArray());
            Assert.Equal(2, F.list_diag_multi_data.Rows.Count);
            Assert.Equal("!!!", F.list_diag_multi_data.Rows[0].Cells[0].Value);
        }

        [Fact]
        public void J16_Device_commands_of_the_Network_menu()
        {
            Click(Get<ToolStripMenuItem>(F, "menu_com_reset"));
            Assert.Equal("Перезагрузка микропроцессора выполнена", MsgBox());
            Idle();
            // After the reset, bit 0x20 (cold start) is set. After the configuration flag is
            // reset, bit 0x40 (configuration changed) is clear.
            Assert.NotEqual(0, MainSetting.Current_Status[1] & 0x20);

            Click(Get<ToolStripMenuItem>(F, "menu_com_sbrosconf"));
            Assert.Equal("Флаг изменения конфигурации сброшен", MsgBox());
            Idle();
            Assert.Equal(0, MainSetting.Current_Status[1] & 0x40);

            Click(Get<ToolStripMenuItem>(F, "menu_com_preambul"));
            Input("7");
            Assert.Equal("Количество преамбул изменено", MsgBox());
            Idle();
            Command(1);
            // A new command 1 reply is needed before HART.HIN.FF can show the 7 that was just set.
            Assert.Equal(7, HART.HIN.FF);

            Click(Get<ToolStripMenuItem>(F, "menu_com_default"));
            Assert.Equal("Заводские настройки установлены", MsgBox());
            Idle();
            Command(15);
            Assert.Equal(250f, MainSetting.DEVICES[1].OUTPUT.upper);
            // Command 15 rereads the output information after the factory reset. HART unit code 12
            // is kilopascals, which matches the 250 kPa upper range.
            Assert.Equal(12, MainSetting.DEVICES[1].OUTPUT.pv_units);
        }

        [Fact]
        public void J17_The_log_holds_each_frame_and_is_shown_and_cleared()
        {
            Command(2);
            string log = Log();
            Assert.Contains(" - Write to " + MainSetting.SerialPort_Name, log);
            Assert.Contains(" - Read from " + MainSetting.SerialPort_Name, log);
            Click(Get<ToolStripMenuItem>(F, "menu_nast_viewlog"));
            Until(() => F.HW_ViewLog != null && F.HW_ViewLog.Visible);
            TextBox shown = Get<TextBox>(F.HW_ViewLog, "out_log");
            Until(() => shown.Text.Contains("Size = "));
            ToolStripButton clear = Get<ToolStripButton>(F.HW_ViewLog, "menu_new");
            F.HW_ViewLog.Invoke((Action)(() => clear.PerformClick()));
            Assert.Equal("", shown.Text);
            // Clearing the viewer also deletes the log file.
            Assert.False(File.Exists(MainSetting.LogFN));

            // The open viewer shows the new entries: the request, the write's mark and the reply.
            Command(2);
            // Splitting on "Size = " into at least four pieces means at least three entries were
            // shown after the clear.
            Until(() => shown.Text.Split(new[] { "Size = " }, StringSplitOptions.None).Length >= 4);

            // Сохранить как… stands on the strip beside Очистить and writes the shown text, to the
            // name typed with .txt added; a file that cannot be written is reported.
            ToolStripButton save = Get<ToolStripButton>(F.HW_ViewLog, "menu_save");
            Assert.True(save.Bounds.Left >= clear.Bounds.Right);
            string copy = Path.Combine(Path.GetTempPath(), "hwork-log-copy.txt");
            File.Delete(copy);
            // The first name has no extension and must be saved with .txt added. The second is a
            // path that cannot be written, and the Confirm call below dismisses the error it
            // raises.
            foreach (string typed in new[] { Path.ChangeExtension(copy, null), "/proc/hwork-log.txt" })
            {
                F.HW_ViewLog.BeginInvoke((Action)(() => save.PerformClick()));
                Form d = Dialog(f => f.Text == "Save As");
                ComboBox name = (ComboBox)Find(d, c => c is ComboBox && c.Text.EndsWith("txt"));
                d.Invoke((Action)(() => name.Text = typed));
                Press(d, "Save");
            }
            Confirm();
            // The saved file holds the shown text followed by one line break.
            Assert.Equal(shown.Text + Environment.NewLine, File.ReadAllText(copy));
            File.Delete(copy);

            // A closed viewer is no longer reloaded.
            string last = shown.Text;
            Ui(() => F.HW_ViewLog.Close());
            Command(2);
            // The empty Ui call gives the window's thread a turn before the compare, so an update
            // still pending from Command(2) would already show.
            Ui(() => { });
            Assert.Equal(last, shown.Text);
        }

        [Fact]
        public void J19_About_box_names_the_program()
        {
            Click(Get<ToolStripMenuItem>(F, "menu_about"));
            Form d = Dialog(f => f is HW_AboutBox);
            string text = Find(d, c => c.Name == "label_text").Text;
            Assert.Contains("HWork\nВерсия 1.0.0\n", text);
            Assert.Contains("ООО \"Пример\"", text);
            Press(d, "OK");
        }

        [Fact]
        public void J20_Status_panel_shows_each_reply_and_the_status_bits()
        {
            Command(1);
            // The expected reply is the hex of the bytes Thread_SP gathered, taken up to
            // ReadBufferi.
            string reply = string.Concat(SerialPort.ReadBuffer.Take(SerialPort.ReadBufferi).Select(Global.ToHEX));
            Until(() => Get<TextBox>(F, "text_answer_device").Text == reply);
            ListBox status = Get<ListBox>(F, "list_status_device");
            Until(() => status.Items.Contains("Configuration Changed"));
            // The list must match GetTextStatusDevice for the current status byte exactly, in the
            // same order.
            Assert.Equal(Global.GetTextStatusDevice(MainSetting.Current_Status[1]).ToArray(), status.Items.Cast<object>().ToArray());
        }

        [Fact]
        public void J21_Quit_closes_the_port_and_ends_the_threads()
        {
            Ui(() => F.Close());
            Assert.False(SerialPort.OpenYes);
            // Closing the main window must clear OpenYes, and all three loops must then end.
            Until(() => !SerialPort.Thread_SP.IsAlive && !CommandManager.Thread_CM.IsAlive && !CommandManager.Thread_Command.IsAlive);
        }
    }
}
