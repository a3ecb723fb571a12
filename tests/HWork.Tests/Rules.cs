/*
 * The rules the jobs rest on that need no serial line: HART frames, the conversions of Global,
 * the settings file and the INI lookups. A collection of its own, run while
 * the program of the job tests is not running.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using HWork;
using Xunit;

namespace HWork.Tests
{
    [Collection("Rules")]
    public class Rules
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one. The ru-RU
        /// culture makes numbers format with a comma, as the "2,500" check expects. The Init calls
        /// reset the shared static settings, port buffers and frame records that earlier tests
        /// changed.
        /// </summary>
        public Rules()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            MainSetting.Init();
            SerialPort.Init();
            HART.HIN.Init();
            HART.HOUT.Init();
        }

        /// <summary>
        /// Looks up a non-public static method of HART by name and invokes it with no arguments.
        /// Only a boxed true counts as true, so a void method or a false result both give false.
        /// </summary>
        static bool Call(string method)
        {
            object r = typeof(HART).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            return r is bool && (bool)r;
        }

        /// <summary>
        /// Only the first WriteBufferi bytes are the frame just written; bytes past that count may
        /// be left over from earlier writes.
        /// </summary>
        static byte[] Written() { return SerialPort.WriteBuffer.Take(SerialPort.WriteBufferi).ToArray(); }

        [Fact]
        public void A_request_frame_has_preambles_address_count_data_checksum()
        {
            // Three preambles mean the frame must start with exactly three 0xFF bytes.
            MainSetting.Num_Preamble = 3;
            HART.HOUT.START = 0x82;
            HART.HOUT.ADDR = new byte[] { 0xBA, 0x01, 0x00, 0x10, 0x02 };
            HART.HOUT.ADDRi = 5;
            HART.HOUT.COMMAND[0] = 44; HART.HOUT.COMMANDi = 1;
            HART.HOUT.DATA[0] = 7; HART.HOUT.DATAi = 1; HART.HOUT.KOL = 1;
            Call("HEncoding");
            byte ks = 0;
            // The checksum XORs every byte from the start byte through the data and leaves the
            // preambles out.
            foreach (byte b in new byte[] { 0x82, 0xBA, 0x01, 0x00, 0x10, 0x02, 44, 1, 7 }) ks ^= b;
            // Expected frame: preambles, start 0x82, five address bytes, command 44, count 1
            // (KOL), data 7, checksum, then a trailing 0.
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0x82, 0xBA, 0x01, 0x00, 0x10, 0x02, 44, 1, 7, ks, 0 }, Written());

            // An extended command goes as 31 with its two code bytes ahead of the data.
            HART.HOUT.START = 0x02; HART.HOUT.ADDR[0] = 0x81; HART.HOUT.ADDRi = 1;
            // Two command bytes make the request extended; the count sent is 2, which is KOL 0
            // plus the two code bytes.
            HART.HOUT.COMMAND[0] = 0x02; HART.HOUT.COMMAND[1] = 0x10; HART.HOUT.COMMANDi = 2;
            HART.HOUT.DATAi = 0; HART.HOUT.KOL = 0;
            Call("HEncoding");
            // Skip(3) drops the three preambles so that only the frame is compared.
            Assert.Equal(new byte[] { 0x02, 0x81, 0x1F, 2, 0x02, 0x10, 0x02 ^ 0x81 ^ 0x1F ^ 2 ^ 0x02 ^ 0x10, 0 }, Written().Skip(3).ToArray());
        }

        /// <summary>
        /// Builds a reply in the read buffer as the port would receive it: two preambles, the given
        /// frame, and its XOR checksum. ReadBufferi is set to the full length.
        /// </summary>
        static void Reply(params byte[] frame)
        {
            byte ks = 0;
            foreach (byte b in frame) ks ^= b;
            byte[] all = new byte[] { 0xFF, 0xFF }.Concat(frame).Concat(new[] { ks }).ToArray();
            Array.Copy(all, SerialPort.ReadBuffer, all.Length);
            SerialPort.ReadBufferi = all.Length;
        }

        [Fact]
        public void A_reply_frame_is_parsed_and_a_bad_one_refused()
        {
            // Long-address reply: start 0x86, five address bytes, command 1, count 7, status bytes
            // 0 and 0x40, then five data bytes.
            Reply(0x86, 0xBA, 0x01, 0x00, 0x10, 0x02, 1, 7, 0, 0x40, 12, 0x42, 0xC8, 0, 0);
            Assert.True(Call("HDecoding"));
            // FF counts the two preambles that Reply puts in front of the frame.
            Assert.Equal(2, HART.HIN.FF);
            Assert.Equal(5, HART.HIN.ADDRi);
            Assert.Equal(1, HART.HIN.COMMAND[0]);
            // Five data bytes are the count of 7 minus the two status bytes.
            Assert.Equal(5, HART.HIN.DATAi);
            Assert.Equal(0x40, MainSetting.Current_Status[1]);
            // The data bytes 42 C8 00 00 at offset 1 are 100.0 as a big-endian IEEE-754 float.
            Assert.Equal(100f, Global.ToFloat(HART.HIN.DATA, 1));

            // Short address, no data.
            Reply(0x06, 0x81, 38, 2, 0, 0);
            Assert.True(Call("HDecoding"));
            Assert.Equal(1, HART.HIN.ADDRi);
            Assert.Equal(0x81, HART.HIN.ADDR[0]);
            Assert.Equal(0, HART.HIN.DATAi);

            Reply(0x06, 0x81, 1, 2, 0, 0);
            // Flipping the low bit of the checksum must make decoding fail.
            SerialPort.ReadBuffer[SerialPort.ReadBufferi - 1] ^= 1;
            Assert.False(Call("HDecoding"));
            // A refused frame also empties the read buffer.
            Assert.Equal(0, SerialPort.ReadBufferi);

            // A start byte of 0x07 is refused even though its checksum is correct.
            Reply(0x07, 0x81, 1, 2, 0, 0);
            Assert.False(Call("HDecoding"));

            // Extended: 31, a count of the status, the two code bytes and the data, then the code.
            Reply(0x06, 0x81, 31, 5, 0, 0, 0x02, 0x10, 9);
            Assert.True(Call("HDecoding"));
            // COMMAND is compared as a whole, so after an extended reply it holds exactly the two
            // code bytes.
            Assert.Equal(new byte[] { 0x02, 0x10 }, HART.HIN.COMMAND);
            Assert.Equal(1, HART.HIN.DATAi);
            Assert.Equal(9, HART.HIN.DATA[0]);

            // A count too small for an extended reply, with line noise after it.
            Reply(0x06, 0x81, 31, 1, 0, 0, 0x02, 0x10, 0, 0);
            Assert.False(Call("HDecoding"));
        }

        [Fact]
        public void Text_numbers_and_dates_convert_to_and_from_the_wire()
        {
            // Packed ASCII uses six bits per character: four characters take 24 bits, or 3 bytes,
            // and "AB" is padded with spaces.
            Assert.Equal(new byte[] { 0x04, 0x28, 0x20 }, Global.EncodingStr("AB", 4));
            Assert.Equal("AB  ", Global.DecodingStr(new byte[] { 0x04, 0x28, 0x20 }, 0, 3));
            // Eight characters pack into 6 bytes and come back unchanged.
            Assert.Equal("PT-100 1", Global.DecodingStr(Global.EncodingStr("PT-100 1", 8), 0, 6));
            Assert.Equal(new byte[] { 0x3F, 0x80, 0, 0 }, Global.ToFloatHART(1f));
            // The round trip returns 1.23456 as 1.235.
            Assert.Equal(1.235f, Global.ToFloat(Global.ToFloatHART(1.23456f), 0));
            // The comma comes from the ru-RU culture set in the constructor, and three decimals
            // are shown.
            Assert.Equal("2,500", Global.FloatToString(2.5f));
            // Two big-endian bytes from offset 1: 1 × 256 + 2 = 258.
            Assert.Equal(258, Global.ToInt(new byte[] { 9, 1, 2 }, 1, 2));
            // The result is four bytes: 258 as three big-endian bytes, then a zero.
            Assert.Equal(new byte[] { 0, 1, 2, 0 }, Global.ToInt24HART(258));
            // "dd.mm.yy" becomes day, month and two-digit year bytes. A blank year gives 0, and a
            // month that does not parse zeroes all three bytes.
            Assert.Equal(new byte[] { 5, 3, 21 }, Global.EncodingDate("05.03.21"));
            Assert.Equal(new byte[] { 5, 3, 0 }, Global.EncodingDate("05.03.  "));
            Assert.Equal(new byte[] { 0, 0, 0 }, Global.EncodingDate("05.x.21"));
            Assert.Equal("0A", Global.ToHEX(10));
            // 10.01 counts as out of range above 10, but 10.0001 does not.
            Assert.True(Global.IsOutRange(10.01f, 0, 10));
            Assert.False(Global.IsOutRange(10.0001f, 0, 10));
            Assert.Equal(new[] { "C:\\Device_7", ".txt" }, Global.GetFileName_Exteption("C:\\Device_7.txt"));
        }

        [Fact]
        public void Status_and_response_codes_are_named()
        {
            // 0x41 has the bits 0x01 and 0x40 set, and each gives one name, in this order.
            Assert.Equal(new object[] { "Primary Variable Out of Limits", "Configuration Changed" }, Global.GetTextStatusDevice(0x41).ToArray());
            // The meaning of response code 0x0B depends on CommandManager.CurCommand, so the same
            // code is named differently for command 35 and for command 40.
            CommandManager.CurCommand = 35;
            Assert.Equal("Upper Range Value Too High", Global.GetNameError(0x0B));
            CommandManager.CurCommand = 40;
            Assert.Equal("Loop Current Not Active (Device in Multidrop Mode)", Global.GetNameError(0x0B));
            // A code with no name falls back to a text holding the command number and the code in
            // decimal (0x0D is 13).
            Assert.Equal("Команда 40, Неизвестная ошибка: 13", Global.GetNameError(0x0D));
        }

        [Fact]
        public void A_settings_file_cut_short_gives_the_defaults()
        {
            // The file has only two of the setting lines.
            string file = MainSetting.SettingFN = Path.Combine(Path.GetTempPath(), "hwork-short.ini");
            File.WriteAllLines(file, new[] { "/dev/ttyS1", "2" });
            try
            {
                MainSetting.Load();
                // Even the port on its first line is ignored: a short file gives the defaults for
                // every setting, not only for the missing ones.
                Assert.Equal("COM1", MainSetting.SerialPort_Name);
                Assert.Equal(3, MainSetting.Num_Truncation);
                Assert.Equal(1000, MainSetting.AnswerTimeout);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void INI_lookups_read_sections_and_flat_lists()
        {
            // The INI paths are shared static state, so they are saved here and put back in the
            // finally block.
            INIFilesstruct saved = INI.INIFiles;
            string dir = Path.Combine(Path.GetTempPath(), "hwork-ini-test");
            Directory.CreateDirectory(dir);
            try
            {
                // types.ini has a section per manufacturer code and a key per device type. The
                // model is the part after the comma. A missing key, a missing section or a missing
                // unit all give "NoNamed", while a file that cannot be read gives "Error".
                File.WriteAllText(Path.Combine(dir, "types.ini"), "[3]\n1=X\n[26]\n4=Other\n5=T5,Model 5\n");
                // The units file has no sections; keys are read as a flat list.
                File.WriteAllText(Path.Combine(dir, "units.ini"), "7=bar\n12=kPa\n");
                INI.INIFiles.Device_Type_Codes = Path.Combine(dir, "types.ini");
                INI.INIFiles.Engineering_Unit_Codes = Path.Combine(dir, "units.ini");
                Assert.Equal("T5,Model 5", INI.Device_Codes(26, 5));
                Assert.Equal("Model 5", INI.Device_Model_Codes(26, 5));
                Assert.Equal("NoNamed", INI.Device_Codes(26, 6));
                Assert.Equal("NoNamed", INI.Device_Codes(4, 1));
                Assert.Equal("kPa", INI.Engineering_Unit_Codes(12));
                Assert.Equal("NoNamed", INI.Engineering_Unit_Codes(13));
                INI.INIFiles.Engineering_Unit_Codes = Path.Combine(dir, "none.ini");
                Assert.Equal("Error", INI.Engineering_Unit_Codes(12));
            }
            finally
            {
                INI.INIFiles = saved;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void The_shipped_tables_name_what_the_device_stand_in_reports()
        {
            INIFilesstruct saved = INI.INIFiles;
            DEVICEstruct[] devices = MainSetting.DEVICES;
            int cur = MainSetting.Cur_Device;
            try
            {
                // The lookups as the program points them, at the tables shipped beside HWork.exe.
                string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "INI") + Path.DirectorySeparatorChar;
                INIFilesstruct files = new INIFilesstruct();
                files.Init();
                // SetValue on a value type changes only a boxed copy, so the fields are set on one
                // box that is then unboxed back.
                object boxed = files;
                // Each string path has its MainFolder prefix swapped for the INI folder beside the
                // test binaries.
                foreach (FieldInfo f in typeof(INIFilesstruct).GetFields().Where(f => f.FieldType == typeof(string)))
                    f.SetValue(boxed, ((string)f.GetValue(files)).Replace(files.MainFolder, ini));
                INI.INIFiles = (INIFilesstruct)boxed;
                // Variable_Categories is an array, not a string field, so its paths are rewritten
                // separately.
                INI.INIFiles.Variable_Categories = files.Variable_Categories.Select(v => v.Replace(files.MainFolder, ini)).ToArray();

                // The lookups with no arguments read the current device, so one device with these
                // manufacturer and type codes becomes current.
                MainSetting.DEVICES = new DEVICEstruct[1];
                MainSetting.DEVICES[0].Init();
                MainSetting.DEVICES[0].dev_manufactur = 250;
                MainSetting.DEVICES[0].dev_type = 64001;
                MainSetting.Cur_Device = 0;
                // Four categories are made ready before Variable_Categories fills their Name
                // lists.
                MainSetting.VarCategories = new VarCategoriesstruct[4];
                for (int i = 0; i < 4; i++) MainSetting.VarCategories[i].Init();
                MainSetting.TransferFunc.Init();
                MainSetting.DiagItems.Init();

                Assert.Equal("HWork stand-in (stubs/native/hartdev)", INI.Manufacture_ID());
                Assert.Equal("HD-7", INI.Device_Type_Codes());
                Assert.Equal("HARTDEV-7 pressure transmitter stand-in", INI.Device_Model_Codes());
                Assert.Equal("Bell 202 Current", INI.Physical_Signaling_Codes());
                Assert.Equal("HWork stand-in (stubs/native/hartdev)", INI.Distibutor_Codes());
                Assert.Equal("kPa", INI.Engineering_Unit_Codes(12));
                INI.Variable_Categories();
                Assert.Equal(new object[] { "kPa", "bar", "mbar", "kg/cm2", "Pa", "MPa", "psi" }, MainSetting.VarCategories[0].Name.ToArray());
                Assert.Equal(new object[] { "°C", "°F", "K" }, MainSetting.VarCategories[1].Name.ToArray());
                Assert.Equal(new object[] { "mA" }, MainSetting.VarCategories[3].Name.ToArray());
                INI.Transfer_Function();
                Assert.Equal(new object[] { "Linear", "Square Root" }, MainSetting.TransferFunc.Name.ToArray());
                INI.Diagnostic_Items();
                // Index 3 is the fourth diagnostic item.
                Assert.Equal("Configuration changed", MainSetting.DiagItems.Name[3]);

            }
            finally
            {
                // The paths, the device list and the current index are restored for the other
                // tests.
                INI.INIFiles = saved;
                MainSetting.DEVICES = devices;
                MainSetting.Cur_Device = cur;
            }
        }
    }
}
