/*
 * Holds the application's settings and current device data as static fields shared across the
 * program. Init sets defaults and derives the settings and log file paths from the startup folder.
 * Save writes eight settings one per line, and Load reads them back in the same order. Any read or
 * parse failure in Load makes Init restore every default, including values already read.
 */
using System;
using System.IO;

namespace HWork
{
    public class MainSetting
    {
        public static string SerialPort_Name;
        public static string MainPath;
        public static string SettingFN;
        public static string LogFN;
        public static int Num_Truncation;
        public static int Num_Attempt;
        public static int Num_Device = 0;
        /// <summary>
        /// Index into DEVICES of the device that the INI lookups use; it stays -1 until one is
        /// chosen, and indexing DEVICES with -1 throws.
        /// </summary>
        public static int Cur_Device = -1;
        public static bool Use_LogFile;
        public static int Time_Repeat;
        public static int AnswerTimeout;
        public static int GapTimeout;
        public static int Num_Preamble;
        public static int DIAGNOST_kol_izm;
        public static int DIAGNOST_time_izm;
        public static int DIAGNOSTmult_kol_izm;
        public static int DIAGNOSTmult_time_izm;
        public static byte[] Current_Status;
        public static DEVICEstruct[] DEVICES;
        public static PROCESSstruct PROCESS;
        public static VarCategoriesstruct[] VarCategories;
        public static TransferFuncstruct TransferFunc;
        public static DiagItemsstruct DiagItems;

        public static void Init()
        {
            SerialPort_Name = "COM1";
            Num_Truncation = 3;
            Num_Attempt = 2;
            Use_LogFile = false;
            Time_Repeat = 300;
            AnswerTimeout = 1000;
            GapTimeout = 240;
            Num_Preamble = 10;
            DIAGNOST_kol_izm = 100;
            DIAGNOST_time_izm = 1;
            DIAGNOSTmult_kol_izm = 100;
            DIAGNOSTmult_time_izm = 3;
            Current_Status = new byte[2];
            // Init is the only place these paths are set, so SettingFN stays null until it runs;
            // File.Exists(null) is false, so calling Load first falls back to Init.
            MainPath = System.Windows.Forms.Application.StartupPath + "\\";
            SettingFN = MainPath + "HWork.ini";
            LogFN = MainPath + "HWork.log";
        }

        public static void Save()
        {
            // The writer is created outside the try, so a failure to open the file reaches the
            // caller, while errors during writing are swallowed.
            StreamWriter file = new StreamWriter(SettingFN);
            try
            {
                // This order must match the reads in Load line for line; Use_LogFile is written as
                // True or False, which Boolean.Parse reads back.
                file.WriteLine(SerialPort_Name);
                file.WriteLine(Num_Truncation);
                file.WriteLine(AnswerTimeout);
                file.WriteLine(GapTimeout);
                file.WriteLine(Num_Attempt);
                file.WriteLine(Num_Preamble);
                file.WriteLine(Time_Repeat);
                file.WriteLine(Use_LogFile);
                file.Close();
            }
            catch
            {
                file.Close();
            }
        }

        public static void Load()
        {
            if (!File.Exists(SettingFN))
            {
                Init();
                return;
            }
            StreamReader file = new StreamReader(SettingFN);
            try
            {
                SerialPort_Name = file.ReadLine();
                Num_Truncation = Convert.ToInt32(file.ReadLine());
                AnswerTimeout = Convert.ToInt32(file.ReadLine());
                GapTimeout = Convert.ToInt32(file.ReadLine());
                Num_Attempt = Convert.ToInt32(file.ReadLine());
                Num_Preamble = Convert.ToInt32(file.ReadLine());
                Time_Repeat = Convert.ToInt32(file.ReadLine());
                // Convert takes a missing line (null) for 0 or false; Parse refuses it, and a file
                // cut short lacks this last line.
                Use_LogFile = Boolean.Parse(file.ReadLine());
                file.Close();
            }
            catch
            {
                // Also resets MainPath, SettingFN, LogFN and Current_Status, not only the values
                // read from the file.
                Init();
                file.Close();
            }
        }

    }
}
