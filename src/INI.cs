/*
 * Looks up display text for the selected device in plain-text lookup files whose paths come from
 * INIFiles. It reads two layouts: flat files of key=value lines, scanned from the top until the
 * decimal key matches, and sectioned files where a bracketed header naming a code is followed by
 * key=value lines. Each reader opens its file afresh and closes it in finally. The string lookups
 * report failure as "Error" for a missing file or an exception, and "NoNamed" when nothing
 * matches. The void loaders fill lists held in MainSetting and clear them when reading fails.
 */
using System;
using System.IO;

namespace HWork
{
    public class INI
    {

        /// <summary>
        /// Paths of every lookup file, which must be set before any method here runs, since each
        /// passes them to File.Exists or StreamReader; Variable_Categories is indexed 0 to 3.
        /// </summary>
        public static INIFilesstruct INIFiles;

        /// <summary>
        /// Returns the text before the first comma of the current device's entry, so an entry A,B
        /// gives A; "Error" and "NoNamed" contain no comma and pass through unchanged.
        /// </summary>
        public static string Device_Type_Codes()
        {
            string[] str;
            string t = Device_Codes(MainSetting.DEVICES[MainSetting.Cur_Device].dev_manufactur, MainSetting.DEVICES[MainSetting.Cur_Device].dev_type);
            str = t.Split(new char[] { ',' });
            return str[0];
        }

        /// <summary>
        /// Returns the text after the first comma, or the whole entry when there is none; A,B gives
        /// B, and A,B,C also gives B.
        /// </summary>
        public static string Device_Model_Codes()
        {
            string[] str;
            string t = Device_Codes(MainSetting.DEVICES[MainSetting.Cur_Device].dev_manufactur, MainSetting.DEVICES[MainSetting.Cur_Device].dev_type);
            str = t.Split(new char[] { ',' });
            if (str.Length < 2) return str[0];
            else return str[1];
        }

        /// <summary>
        /// Same as the overload above, but for the given manufacturer and device-type codes instead
        /// of the current device.
        /// </summary>
        public static string Device_Model_Codes(ushort mancode,ushort devcode)
        {
            string[] str;
            string t = Device_Codes(mancode, devcode);
            str = t.Split(new char[] { ',' });
            if (str.Length < 2) return str[0];
            else return str[1];
        }

        /// <summary>
        /// Finds the section whose header line is exactly [mancode] in decimal, then returns the
        /// value of the first devcode=value line in it. Matching is exact text, so spaces or
        /// leading zeros in the file prevent a match.
        /// </summary>
        public static string Device_Codes(ushort mancode, ushort devcode)
        {
            StreamReader INIFile;
            int curst;
            char curchar;
            string curstr, cods;
            string[] ss;
            if (!File.Exists(INIFiles.Device_Type_Codes)) return "Error";

            INIFile = new StreamReader(INIFiles.Device_Type_Codes);
            try
            {
                while (true)
                {
                    // Peek reads the first character without consuming it, so the header test and
                    // the following ReadLine see the same line; -1 means end of file.
                    curst = INIFile.Peek();
                    if (curst == -1) return "NoNamed";
                    curchar = Convert.ToChar(curst);
                    if (curchar == '[')
                    {
                        curstr = INIFile.ReadLine();
                        cods = "[" + mancode.ToString() + "]";
                        if (curstr == cods)
                        {
                            cods = devcode.ToString();
                            while (true)
                            {
                                if (INIFile.Peek() == -1) return "NoNamed";
                                curstr = INIFile.ReadLine();
                                ss = curstr.Split(new char[] { '=' });
                                // A line in the section without exactly one '=', such as a blank
                                // line or the next [header], ends the search, so entries after it
                                // are never reached.
                                if (ss.Length != 2) return "NoNamed";
                                if (ss[0] == cods) return ss[1];
                            }
                        }
                    }
                    // Lines not starting with '[' are skipped.
                    curstr = INIFile.ReadLine();
                }
            }
            catch
            {
                return "Error";
            }
            finally
            {
                INIFile.Close();
            }
        }

        public static string Manufacture_ID()
        {
            // This read sits outside the try, so an invalid Cur_Device, which starts at -1, throws
            // to the caller instead of producing "Error".
            ushort mancode = MainSetting.DEVICES[MainSetting.Cur_Device].dev_manufactur;
            StreamReader INIFile;
            int curst;
            string curstr;
            string[] ss;

            if (!File.Exists(INIFiles.Manufacture_ID)) return "Error";

            INIFile = new StreamReader(INIFiles.Manufacture_ID);
            try
            {
                while (true)
                {
                    curst = INIFile.Peek();
                    if (curst == -1) return "NoNamed";
                    curstr = INIFile.ReadLine();
                    ss = curstr.Split(new char[] { '=' });
                    // A line that does not split into exactly two parts, such as a blank line,
                    // ends the scan with "NoNamed", so lines after it are not searched.
                    if (ss.Length != 2) return "NoNamed";
                    if (ss[0] == mancode.ToString()) return ss[1];
                }
            }
            catch
            {
                return "Error";
            }
            finally
            {
                INIFile.Close();
            }
        }

        /// <summary>
        /// Same flat lookup as Manufacture_ID, run against the Distibutor_Codes file and keyed by
        /// the manufacturer code.
        /// </summary>
        public static string Distibutor_Codes()
        {
            ushort mancode = MainSetting.DEVICES[MainSetting.Cur_Device].dev_manufactur;
            StreamReader INIFile;
            int curst;
            string curstr;
            string[] ss;

            if (!File.Exists(INIFiles.Distibutor_Codes)) return "Error";

            INIFile = new StreamReader(INIFiles.Distibutor_Codes);
            try
            {
                while (true)
                {
                    curst = INIFile.Peek();
                    if (curst == -1) return "NoNamed";
                    curstr = INIFile.ReadLine();
                    ss = curstr.Split(new char[] { '=' });
                    if (ss.Length != 2) return "NoNamed";
                    if (ss[0] == mancode.ToString()) return ss[1];
                }
            }
            catch
            {
                return "Error";
            }
            finally
            {
                INIFile.Close();
            }
        }

        /// <summary>
        /// Builds the four variable category lists. For each index it reads the codes listed for
        /// this device, then appends one name per code. When no codes are listed, names for all 256
        /// codes from 0 to 255 are appended, so Name[j] describes code j; otherwise Name[j]
        /// describes Code[j].
        /// </summary>
        public static void Variable_Categories()
        {
            for (int i = 0; i < 4; i++)
            {
                Read_Variable_Categories(i);
                if (MainSetting.VarCategories[i].Code.Count == 0)
                {
                    // Each call rescans the units file from the top, so this branch reads the file
                    // 256 times.
                    for (int j = 0; j < 256; j++)
                        MainSetting.VarCategories[i].Name.Add(Engineering_Unit_Codes((byte)j));
                }
                else
                {
                    for (int j = 0; j < MainSetting.VarCategories[i].Code.Count; j++)
                        MainSetting.VarCategories[i].Name.Add(Engineering_Unit_Codes((byte)MainSetting.VarCategories[i].Code[j]));
                }
            }
        }

        /// <summary>
        /// Flat lookup of a unit code's name, keyed by the plain decimal byte from 0 to 255.
        /// </summary>
        public static string Engineering_Unit_Codes(byte ind)
        {
            StreamReader INIFile;
            int curst;
            string curstr;
            string[] ss;

            if (!File.Exists(INIFiles.Engineering_Unit_Codes)) return "Error";

            INIFile = new StreamReader(INIFiles.Engineering_Unit_Codes);
            try
            {
                while (true)
                {
                    curst = INIFile.Peek();
                    if (curst == -1) return "NoNamed";
                    curstr = INIFile.ReadLine();
                    ss = curstr.Split(new char[] { '=' });
                    if (ss.Length != 2) return "NoNamed";
                    if (ss[0] == ind.ToString()) return ss[1];
                }
            }
            catch
            {
                return "Error";
            }
            finally
            {
                INIFile.Close();
            }
        }

        /// <summary>
        /// Fills VarCategories[indvar].Code from a sectioned file. Inside the [manufacturer]
        /// section, the line for the device type holds a comma-separated list of byte codes, so
        /// 7=12,32,33 for device type 7 gives codes 12, 32 and 33.
        /// </summary>
        private static void Read_Variable_Categories(int indvar)
        {
            // Cleared before the file check, so a missing file still resets this category.
            MainSetting.VarCategories[indvar].Clear();
            string Fn = INIFiles.Variable_Categories[indvar];

            if (!File.Exists(Fn)) return;

            StreamReader INIFile = new StreamReader(Fn);
            ushort mancode = MainSetting.DEVICES[MainSetting.Cur_Device].dev_manufactur;
            ushort devcode = MainSetting.DEVICES[MainSetting.Cur_Device].dev_type;
            try
            {
                while (true)
                {
                    int curst = INIFile.Peek();
                    if (curst == -1) return;
                    char curchar = Convert.ToChar(curst);
                    if (curchar == '[')
                    {
                        string curstr = INIFile.ReadLine();
                        string cods = "[" + mancode.ToString() + "]";
                        if (curstr == cods)
                        {
                            cods = devcode.ToString();
                            while (true)
                            {
                                if (INIFile.Peek() == -1) return;
                                curstr = INIFile.ReadLine();
                                string[] ss = curstr.Split(new char[] { '=' });
                                // The section ends at end of file or at the first line without
                                // exactly one '=', which is normally the next header.
                                if (ss.Length != 2) return;
                                // Unlike Device_Codes, a match does not return, and scanning
                                // continues to the end of the section; a repeated key appends its
                                // codes after the first set.
                                if (ss[0] == cods)
                                {
                                    ss = ss[1].Split(new char[] { ',' });
                                    for (int j = 0; j < ss.Length; j++)
                                    {
                                        // Convert.ToByte throws on an item that is not a number
                                        // from 0 to 255, including the empty item left by a
                                        // trailing comma; the catch then empties the list.
                                        byte code = Convert.ToByte(ss[j]);
                                        MainSetting.VarCategories[indvar].Code.Add(code);
                                    }
                                }
                            }
                        }
                    }
                    INIFile.ReadLine();
                }
            }
            catch
            {
                MainSetting.VarCategories[indvar].Clear();
            }
            finally
            {
                INIFile.Close();
            }
        }

        /// <summary>
        /// Same pattern as Variable_Categories for the single transfer function list: the codes
        /// listed for the device if there are any, otherwise names for all 256 codes.
        /// </summary>
        public static void Transfer_Function()
        {
            Read_Transfer_Function();
            if (MainSetting.TransferFunc.Code.Count == 0)
            {
                for (int j = 0; j < 256; j++)
                    MainSetting.TransferFunc.Name.Add(Transfer_Function_Codes((byte)j));
            }
            else
            {
                for (int j = 0; j < MainSetting.TransferFunc.Code.Count; j++)
                    MainSetting.TransferFunc.Name.Add(Transfer_Function_Codes((byte)MainSetting.TransferFunc.Code[j]));
            }
        }

        /// <summary>
        /// Same section parser as Read_Variable_Categories, filling TransferFunc.Code and clearing
        /// it on any failure.
        /// </summary>
        private static void Read_Transfer_Function()
        {
            MainSetting.TransferFunc.Clear();
            string Fn = INIFiles.Transfer_Function;

            if (!File.Exists(Fn)) return;

            StreamReader INIFile = new StreamReader(Fn);
            ushort mancode = MainSetting.DEVICES[MainSetting.Cur_Device].dev_manufactur;
            ushort devcode = MainSetting.DEVICES[MainSetting.Cur_Device].dev_type;
            try
            {
                while (true)
                {
                    int curst = INIFile.Peek();
                    if (curst == -1) return;
                    char curchar = Convert.ToChar(curst);
                    if (curchar == '[')
                    {
                        string curstr = INIFile.ReadLine();
                        string cods = "[" + mancode.ToString() + "]";
                        if (curstr == cods)
                        {
                            cods = devcode.ToString();
                            while (true)
                            {
                                if (INIFile.Peek() == -1) return;
                                curstr = INIFile.ReadLine();
                                string[] ss = curstr.Split(new char[] { '=' });
                                if (ss.Length != 2) return;
                                if (ss[0] == cods)
                                {
                                    ss = ss[1].Split(new char[] { ',' });
                                    for (int j = 0; j < ss.Length; j++)
                                    {
                                        byte code = Convert.ToByte(ss[j]);
                                        MainSetting.TransferFunc.Code.Add(code);
                                    }
                                }
                            }
                        }
                    }
                    INIFile.ReadLine();
                }
            }
            catch
            {
                MainSetting.TransferFunc.Clear();
            }
            finally
            {
                INIFile.Close();
            }
        }

        /// <summary>
        /// Flat lookup of a transfer function code's name, keyed by the decimal byte.
        /// </summary>
        private static string Transfer_Function_Codes(byte ind)
        {
            StreamReader INIFile;
            int curst;
            string curstr;
            string[] ss;

            if (!File.Exists(INIFiles.Transfer_Function_Codes)) return "Error";

            INIFile = new StreamReader(INIFiles.Transfer_Function_Codes);
            try
            {
                while (true)
                {
                    curst = INIFile.Peek();
                    if (curst == -1) return "NoNamed";
                    curstr = INIFile.ReadLine();
                    ss = curstr.Split(new char[] { '=' });
                    if (ss.Length != 2) return "NoNamed";
                    if (ss[0] == ind.ToString()) return ss[1];
                }
            }
            catch
            {
                return "Error";
            }
            finally
            {
                INIFile.Close();
            }
        }

        /// <summary>
        /// Flat lookup keyed by the current device's dev_interface byte rather than by the
        /// manufacturer code.
        /// </summary>
        public static string Physical_Signaling_Codes()
        {
            byte phzcd = MainSetting.DEVICES[MainSetting.Cur_Device].dev_interface;
            StreamReader INIFile;
            int curst;
            string curstr;
            string[] ss;

            if (!File.Exists(INIFiles.Physical_Signaling_Codes)) return "Error";

            INIFile = new StreamReader(INIFiles.Physical_Signaling_Codes);
            try
            {
                while (true)
                {
                    curst = INIFile.Peek();
                    if (curst == -1) return "NoNamed";
                    curstr = INIFile.ReadLine();
                    ss = curstr.Split(new char[] { '=' });
                    if (ss.Length != 2) return "NoNamed";
                    if (ss[0] == phzcd.ToString()) return ss[1];
                }
            }
            catch
            {
                return "Error";
            }
            finally
            {
                INIFile.Close();
            }
        }

        /// <summary>
        /// Two-step load: the manufacturer code selects a file name from the Diagnostic_Items file,
        /// and that file's section for the device type supplies the item list.
        /// </summary>
        public static void Diagnostic_Items()
        {
            MainSetting.DiagItems.Clear();
            string Fn;
            ushort mancode = MainSetting.DEVICES[MainSetting.Cur_Device].dev_manufactur;

            // If the lookup fails, the name becomes MainFolder plus "Error" or "NoNamed"; unless
            // such a file exists, Read_Diagnostic_Items2 returns at once and DiagItems stays
            // empty.
            Fn = INIFiles.MainFolder + Read_Diagnostic_Items1(mancode);
            ushort devcode = MainSetting.DEVICES[MainSetting.Cur_Device].dev_type;
            Read_Diagnostic_Items2(Fn, devcode);
        }

        private static string Read_Diagnostic_Items1(ushort code)
        {
            StreamReader INIFile;
            int curst;
            string curstr;
            string[] ss;

            if (!File.Exists(INIFiles.Diagnostic_Items)) return "Error";

            INIFile = new StreamReader(INIFiles.Diagnostic_Items);
            try
            {
                while (true)
                {
                    curst = INIFile.Peek();
                    if (curst == -1) return "NoNamed";
                    curstr = INIFile.ReadLine();
                    ss = curstr.Split(new char[] { '=' });
                    if (ss.Length != 2) return "NoNamed";
                    if (ss[0] == code.ToString()) return ss[1];
                }
            }
            catch
            {
                return "Error";
            }
            finally
            {
                INIFile.Close();
            }
        }

        /// <summary>
        /// Copies every key=value line of the [code] section into DiagItems, with the key going to
        /// Code and the value to Name at the same index, keeping keys as text. The section ends at
        /// end of file or at the first line without exactly one '=', so a value containing '=' also
        /// ends it.
        /// </summary>
        private static void Read_Diagnostic_Items2(string filename, ushort code)
        {
            StreamReader INIFile;
            int curst;
            char curchar;
            string curstr, cods;
            string[] ss;

            if (!File.Exists(filename)) return;

            INIFile = new StreamReader(filename);
            try
            {
                while (true)
                {
                    curst = INIFile.Peek();
                    if (curst == -1) return;
                    curchar = Convert.ToChar(curst);
                    if (curchar == '[')
                    {
                        curstr = INIFile.ReadLine();
                        cods = "[" + code.ToString() + "]";
                        if (curstr == cods)
                        {
                            while (true)
                            {
                                if (INIFile.Peek() == -1) return;
                                curstr = INIFile.ReadLine();
                                ss = curstr.Split(new char[] { '=' });
                                if (ss.Length != 2) return;

                                MainSetting.DiagItems.Code.Add(ss[0]);
                                MainSetting.DiagItems.Name.Add(ss[1]);
                            }
                        }
                    }
                    curstr = INIFile.ReadLine();
                }
            }
            catch
            {
                // Emptying both lists on failure keeps Code and Name the same length, so an error
                // partway through leaves no half-filled list.
                MainSetting.DiagItems.Clear();
            }
            finally
            {
                INIFile.Close();
            }
        }

    }

}
