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
    [Collection("HWork")]
    public class Jobs
    {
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
            Assert.Equal(20, MainSetting.GapTimeout);
            Assert.StartsWith(Port, F.status_SerialPort.Text);
            Assert.True(SerialPort.Thread_SP.IsAlive && CommandManager.Thread_CM.IsAlive && CommandManager.Thread_Command.IsAlive);
        }

        [Fact]
        public void J02_Settings_are_saved_and_the_port_reopened()
        {
            Click(Get<ToolStripMenuItem>(F, "menu_nast_set"));
            Form d = Dialog(f => f is HW_MainSetting);
            d.Invoke((Action)(() =>
            {
                Get<TextBox>(d, "text_port").Text = Port.Replace("/tmp/", "/tmp/./");
                Get<NumericUpDown>(d, "num_answertimeout").Value = 150;
            }));
            Press(d, "OK");
            Until(() => MainSetting.SerialPort_Name != Port && SerialPort.OpenYes);
            string[] ini = File.ReadAllLines(Path.Combine(Dir, "HWork.ini"));
            Assert.Equal(MainSetting.SerialPort_Name, ini[0]);
            Assert.Equal("150", ini[2]);
            Assert.Equal(150, MainSetting.AnswerTimeout);
        }

        [Fact]
        public void J03_Search_lists_the_devices_and_a_second_press_stops_it()
        {
            Click(F.but_net_search);
            Until(() => CommandManager.RunWork == 0);
            Idle();
            Assert.Equal(3, MainSetting.Num_Device);
            Assert.Equal(3, F.list_net_device.Items.Count);
            Assert.Equal("1 = 3A01001001=HARTDEV-5 pressure transmitter stand-in", F.list_net_device.Items[0]);
            Assert.Equal("2 = 3A01001002=HARTDEV-7 pressure transmitter stand-in", F.list_net_device.Items[1]);

            Click(F.but_net_search);
            Until(() => F.status_progress_opros.Value > 5);
            Click(F.but_net_search);
            Idle();
            Assert.Equal("Поиск устройств...", F.but_net_search.Text);
            Assert.Equal(0, F.status_progress_opros.Value);
            Assert.Equal(3, MainSetting.Num_Device);
        }

        [Fact]
        public void J04_Selecting_a_device_fills_its_information()
        {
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
        }
    }
}
