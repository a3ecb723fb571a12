/*
 * Runs a queued command exchange with a device over the serial port on two loops. The manager loop
 * runs one procedure chosen by RunWork. Each procedure sets any Commands_Param field it needs,
 * appends command codes, and spins until the queue count returns to zero. It then reads what the
 * commands stored in MainSetting.PROCESS or MainSetting.DEVICES. The executor loop runs
 * Commands[0] through its Command_Func method and then pops it. Apart from the address scan, each
 * command method calls one HART method, retries while it returns 1, and maps the outcome to a
 * lost-link message, a device-error message or success. Init must run before anything is queued.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;

namespace HWork
{
    /// <summary>
    /// Two cooperating threads share this class through static fields: Thread_CM runs a high-level
    /// procedure chosen by RunWork, and Thread_Command executes queued command codes from Commands
    /// one at a time. Procedures enqueue by writing Commands[Commandsi] and incrementing Commandsi
    /// under CommandsLock, then poll Commandsi back to 0 to know the device answered. Both threads
    /// write the form through Program.HW_Form1.Invoke: Mono's Windows Forms is not safe across
    /// threads.
    /// </summary>
    public class CommandManager
    {
        #region Глобальные переменные

        /// <summary>
        /// Thread object for the manager loop, Thread_CM_Func.
        /// </summary>
        static public Thread Thread_CM;
        /// <summary>
        /// Thread object for the executor loop, Thread_Command_Func.
        /// </summary>
        static public Thread Thread_Command;

        /// <summary>
        /// Code of the command now executing, copied from Commands[0] as a byte just before
        /// dispatch.
        /// </summary>
        static public byte CurCommand;
        /// <summary>
        /// Queue of pending command codes. Commands[0] is the code the executor runs next, and
        /// Commandsi counts the valid entries. Init allocates 11 slots. Procedures append at index
        /// Commandsi, and the executor shifts the rest left after each command, so the order of
        /// execution is the order of appending.
        /// </summary>
        static public int[] Commands;
        /// <summary>
        /// When set while a command runs, the executor drops every queued code after that command
        /// instead of popping one. Command_Func_0 also sets it to end its address scan early. Both
        /// loops clear it after use.
        /// </summary>
        static public bool Stop;
        /// <summary>
        /// Busy flag. Procedures spin on it before writing the next queue slot so they do not
        /// append while the queue is nearly full.
        /// </summary>
        static public bool Work;
        /// <summary>
        /// Held for each append to Commands and Commandsi and for the executor's pop, so neither
        /// overwrites the other's update.
        /// </summary>
        static public readonly object CommandsLock = new object();
        /// <summary>
        /// Number of queued codes, with 0 meaning idle. Procedures treat a return to 0 as the sign
        /// that everything they queued has run. That wait therefore also covers codes queued by
        /// anyone else before them.
        /// </summary>
        static public int Commandsi;
        static public int Wait;

        /// <summary>
        /// Parameter fields for commands that send data, named after the code that reads them.
        /// Commands_Param45_46 is shared by codes 45 and 46. The executor reads a field when it
        /// runs the command, not when the command is queued, so procedures write it inside the same
        /// locked block as the code.
        /// </summary>
        static public int Commands_Param6;
        static public string Commands_Param17;
        static public string Commands_Param18_1;
        static public string Commands_Param18_2;
        static public string Commands_Param18_3;
        static public string Commands_Param19;
        static public string Commands_Param34;
        static public string Commands_Param35_1;
        static public string Commands_Param35_2;
        static public string Commands_Param35_3;
        static public float Commands_Param40;
        static public byte Commands_Param44;
        static public float Commands_Param45_46;
        static public byte Commands_Param47;
        static public byte Commands_Param59;
        static public byte Commands_Param130_1;
        static public float Commands_Param130_2;
        static public byte Commands_Param131_1;
        static public float Commands_Param131_2;

        /// <summary>
        /// Selects the procedure for Thread_CM_Func, with -1 meaning none. The looping procedures
        /// (3, 6, 7, 8) and the diagnostic runs (4, 5) keep going only while it still holds their
        /// own value. Writing a different value from another thread is how they are ended.
        /// </summary>
        static public int RunWork;
        /// <summary>
        /// Boxed argument for the selected procedure. The unboxing casts below need the exact boxed
        /// type: float for procedures 8, 11 and 12, and int for 9 and 255. Any other type throws
        /// InvalidCastException on the manager thread.
        /// </summary>
        static public object RunWork_Param;
        /// <summary>
        /// The row most recently measured by a diagnostic procedure. Cell [0] holds the
        /// out-of-range marker, [1] the timestamp text, [2] the current text and [3] the primary
        /// variable text. It is filled completely before Global.SendMessage(4) or SendMessage(5) is
        /// posted.
        /// </summary>
        static public object[] RowsDiagnost = new object[4];
        #endregion

        /// <summary>
        /// Allocates the queue and puts the shared state into an idle form. Commands stays null
        /// until this runs, so it must come before the first enqueue. With Commandsi at 0 and
        /// RunWork at -1, both loops stay in their waiting spins.
        /// </summary>
        public static void Init()
        {
            Commands = new int[11];
            Commandsi = 0;

            Stop = false;
            Work = false;
            Wait = -1;

            RunWork = -1;
        }

        #region Поток менеджера работы

        /// <summary>
        /// Manager loop. It waits until a procedure is selected and the serial port reports open,
        /// runs the matching Proc_ method synchronously on this thread, then returns to idle. Only
        /// one procedure runs at a time.
        /// </summary>
        public static void Thread_CM_Func()
        {
            while (true)
            {
                Thread.Sleep(1);

                // Both conditions are only checked before a procedure starts. A port that closes
                // while a procedure runs does not interrupt it here.
                while ((RunWork == -1) || (!SerialPort.OpenYes))
                    Thread.Sleep(1);

                // A RunWork value with no case, for example 13, runs nothing and is then reset to
                // -1 below like a finished procedure.
                switch (RunWork)
                {
                    case 0:
                        Proc_Net_Search();
                        break;
                    case 1:
                        Proc_Data_Per();
                        break;
                    case 2:
                        Proc_Sig_Readedizm();
                        break;
                    case 3:
                        Proc_Meas();
                        break;
                    case 4:
                        Proc_Diagnost_One();
                        break;
                    case 5:
                        Proc_Diagnost_Multi();
                        break;
                    case 6:
                        Proc_Set_NGD();
                        break;
                    case 7:
                        Proc_Set_VGD();
                        break;
                    case 8:
                        Proc_SetOutput();
                        break;
                    case 9:
                        Proc_Nast_CAP4_20();
                        break;
                    case 10:
                        Proc_Nast_Sens_Zero();
                        break;
                    case 11:
                        Proc_Nast_Sens_NPI();
                        break;
                    case 12:
                        Proc_Nast_Sens_VPI();
                        break;
                    // Proc_Select_Device clears RunWork itself, because the reset below touches
                    // only values under 255.
                    case 255:
                        Proc_Select_Device();
                        break;
                }
                // A stop is meant for the procedure it stopped: it ends with it, even when no
                // command was running to take it.
                Stop = false;
                // The procedure's selection is cleared so it is not rerun on the next pass.
                // Whatever value RunWork holds at this point is cleared, including a code written
                // while a looping procedure was finishing its last pass. Example: Proc_Data_Per
                // (1) returns, RunWork becomes -1, and the loop waits again in the inner spin.
                if (RunWork < 255)
                    RunWork = -1;
            }
        }
        #endregion

        #region Поток-исполнитель команд

        /// <summary>
        /// Executor loop. Each pass runs the command at the head of the queue and shows the port
        /// label as busy, then ready. It then removes that command, or clears the whole queue when
        /// Stop is set, and releases Work.
        /// </summary>
        public static void Thread_Command_Func()
        {
            while (true)
            {
                Thread.Sleep(1);

                // Codes queued while the port is closed stay in place and start running once it
                // opens.
                while ((Commandsi == 0) || (!SerialPort.OpenYes))
                    Thread.Sleep(1);

                // With 10 or more entries queued, the busy flag is raised before the command runs,
                // so procedures spinning on Work wait instead of appending. Example: Commandsi =
                // 10 gives Work = true, and an appending procedure blocks until the pop below
                // brings Commandsi to 9 and Work is cleared.
                if (Commandsi >= 10)
                    Work = true;

                // The status label is written on the UI thread, which Mono needs.
                Program.HW_Form1.BeginInvoke((MethodInvoker)delegate
                {
                // BeginInvoke, unlike Invoke, returns without waiting for the UI thread, so the
                // command starts at once and the label may change a little later.
                Program.HW_Form1.status_SerialPort.BackColor = Color.Yellow;
                Program.HW_Form1.status_SerialPort.Text = "Занят";
                });

                CurCommand = (byte)Commands[0];
                // Codes without a case, such as 200, and the obsolete or unused codes listed in
                // the second part do nothing. They are still popped below like a completed
                // command.
                switch (Commands[0])
                {
                    case 0:
                        Command_Func_0();
                        break;
                    case 1:
                        Command_Func_1();
                        break;
                    case 2:
                        Command_Func_2();
                        break;
                    case 3:
                        Command_Func_3();
                        break;
					case 6:
                        Command_Func_6();
						break;
                    case 12:
                        Command_Func_12();
						break;
					case 13:
                        Command_Func_13();
						break;
					case 14:
                        Command_Func_14();
						break;
					case 15:
                        Command_Func_15();
						break;
					case 16:
                        Command_Func_16();
						break;
					case 17:
                        Command_Func_17();
						break;
					case 18:
                        Command_Func_18();
						break;
					case 19:
                        Command_Func_19();
						break;
					case 34:
                        Command_Func_34();
						break;
					case 35:
                        Command_Func_35();
						break;
					case 36:
                        Command_Func_36();
						break;
					case 37:
                        Command_Func_37();
						break;
					case 38:
                        Command_Func_38();
						break;
					case 40:
                        Command_Func_40();
						break;
					case 41:
                        Command_Func_41();
						break;
					case 42:
                        Command_Func_42();
						break;
					case 43:
                        Command_Func_43();
						break;
					case 44:
                        Command_Func_44();
						break;
					case 45:
                        Command_Func_45();
						break;
					case 46:
                        Command_Func_46();
						break;
					case 47:
                        Command_Func_47();
						break;
					case 48:
                        Command_Func_48();
						break;
					case 59:
                        Command_Func_59();
						break;
					case 129:
                        Command_Func_129();
						break;
					case 130:
                        Command_Func_130();
						break;
					case 131:
                        Command_Func_131();
						break;
                    //**************************    Часть 2   ************************************ 
                    case 4:
                        // Команда 4 - устарело
                        break;
                    case 5:
                        // Команда 5 - устарело
                        break;
                    case 7:
                        // Команда 7 - устарело
                        break;
                    case 8:
                        // Команда 8 - устарело
                        break;
                    case 9:
                        // Команда 9 - Универсальный формат устройства 0, не реализуется в HWork
                        break;
                    case 10:
                        // Команда 10 - Универсальный формат устройства 1, не реализуется в HWork
                        break;
                    case 11:
                        // Команда 11 - устарела
                        break;
					case 20:
                        // Команда 20 - не используется
                        break;
					case 21:
                        // Команда 21 - устарела
                        break;
					case 22:
                        // Команда 22 - устарела
                        break;
					case 23:
                        // Команда 23 - устарела
                        break;
					case 24:
                        // Команда 24 - устарела
                        break;
					case 25:
                        // Команда 25 - устарела
                        break;
					case 26:
                        // Команда 26 - устарела
                        break;
					case 27:
                        // Команда 27 - устарела
                        break;
					case 28:
                        // Команда 28 - устарела
                        break;
					case 29:
                        // Команда 29 - не используется
                        break;
					case 30:
                        // Команда 30 - не используется
                        break;
					case 31:
                        // Команда 31 - не используется
                        break;
					case 32:
                        // Команда 32 - не используется
                        break;
					case 33:
                        // Команда 33 - не используется
                        break;
					case 39:
                        // Команда 39 - НПОЗКА, не используется
                        break;
//==============================================================================
                }
                // The ready state is posted as soon as the command method returns, before the
                // queue is shifted.
                Program.HW_Form1.BeginInvoke((MethodInvoker)delegate
                {
                Program.HW_Form1.status_SerialPort.BackColor = Color.Green;
                Program.HW_Form1.status_SerialPort.Text = "Готов";
                });

                // Work stays true across the shift below, and the lock keeps a procedure's append
                // from landing while entries are moving.
                Work = true;

                // Shift example: Commandsi = 3 and Commands = {1, 2, 3} become Commands = {2, 3,
                // 3} with Commandsi = 2. The stale tail slot is overwritten by the next append.
                // With Commandsi = 1 no copy is made and the count just drops to 0.
                lock (CommandsLock)
                {
                    // With Stop set, the whole queue is discarded. Commandsi = 0 releases every
                    // procedure waiting for the count to reach zero, even though its later codes
                    // never ran. Their completion flags keep whatever the last executed command
                    // left, so procedures reading them see stale or cleared values.
                    if (!Stop)
                    {
                        if (Commandsi != 1)
                            for (int i = 0; i < Commandsi - 1; i++) Commands[i] = Commands[i + 1];

                        Commandsi--;
                    }
                    else
                        Commandsi = 0;
                }

                // Both flags are cleared only after the pop, so a procedure released by Work =
                // false appends onto the already shortened queue.
                Stop = false;
                Work = false;
            }
        }

        #endregion

        #region Процедуры менеджера работы

        #region Процедура поиска устройств

        /// <summary>
        /// Network search. Queues code 0, the address scan in Command_Func_0, and waits until the
        /// queue is empty. If MainSetting.Num_Device is 1 afterwards, the first list entry is
        /// selected.
        /// </summary>
        public static void Proc_Net_Search()
        {
            // Every enqueue in this class follows the same order: spin until Work is false, append
            // under CommandsLock, and later spin until Commandsi is 0. Appending without the Work
            // spin would ignore the executor's busy signal.
            while (Work)
                Thread.Sleep(1);

            lock (CommandsLock)
            {
                Commands[Commandsi] = 0;
                Commandsi++;
            }

            while (Commandsi != 0)
                Thread.Sleep(1);

            // Invoke blocks this worker until the UI thread has applied the selection, so the
            // procedure ends only after the list shows it.
            Program.HW_Form1.Invoke((MethodInvoker)delegate
            {
            if (MainSetting.Num_Device == 1)
                Program.HW_Form1.list_net_device.SelectedIndex = 0;
            });
        }

        #endregion

        #region Процедуры прр
        /// <summary>
        /// Reads process values. It blanks the value and unit cells of six rows, queues code 3 and
        /// then code 2, waits for both, and fills only the rows whose completion flags were set.
        /// Row 0 holds current, row 1 percent, and rows 2 to 5 variables 1 to 4 with their units.
        /// Code 2 runs after code 3 and rewrites Current, so row 0 shows code 2's reading.
        /// </summary>
        public static void Proc_Data_Per()
        {
            // The cells are cleared first so a value that fails to arrive leaves its row empty
            // instead of showing an earlier reading.
            Program.HW_Form1.Invoke((MethodInvoker)delegate
            {
            Program.HW_Form1.info_dev_data_per.Rows[0].Cells[1].Value = "";
            Program.HW_Form1.info_dev_data_per.Rows[1].Cells[1].Value = "";
            Program.HW_Form1.info_dev_data_per.Rows[2].Cells[1].Value = "";
            Program.HW_Form1.info_dev_data_per.Rows[2].Cells[2].Value = "";
            Program.HW_Form1.info_dev_data_per.Rows[3].Cells[1].Value = "";
            Program.HW_Form1.info_dev_data_per.Rows[3].Cells[2].Value = "";
            Program.HW_Form1.info_dev_data_per.Rows[4].Cells[1].Value = "";
            Program.HW_Form1.info_dev_data_per.Rows[4].Cells[2].Value = "";
            Program.HW_Form1.info_dev_data_per.Rows[5].Cells[1].Value = "";
            Program.HW_Form1.info_dev_data_per.Rows[5].Cells[2].Value = "";
            });

            while (Work)
                Thread.Sleep(1);

            lock (CommandsLock)
            {
                Commands[Commandsi] = 3;
                Commandsi++;
            }

            // The Work spin is repeated before the second append because the executor may be
            // popping code 3 by now.
            while (Work)
                Thread.Sleep(1);

            lock (CommandsLock)
            {
                Commands[Commandsi] = 2;
                Commandsi++;
            }

            while (Commandsi != 0)
                Thread.Sleep(1);

            //------------------------------

            Program.HW_Form1.Invoke((MethodInvoker)delegate
            {
            // A row stays blank when its flag is false, for instance variables 3 and 4 when code
            // 3's answer carried only two variables.
            if (MainSetting.PROCESS.currentcomplete)
                Program.HW_Form1.info_dev_data_per.Rows[0].Cells[1].Value = Global.FloatToString(MainSetting.PROCESS.Current);
            if (MainSetting.PROCESS.percentcomplete)
                Program.HW_Form1.info_dev_data_per.Rows[1].Cells[1].Value = Global.FloatToString(MainSetting.PROCESS.Percent);

            if (MainSetting.PROCESS.v1complete)
            {
                Program.HW_Form1.info_dev_data_per.Rows[2].Cells[1].Value = Global.FloatToString(MainSetting.PROCESS.Variable1);
                Program.HW_Form1.info_dev_data_per.Rows[2].Cells[2].Value = Global.GetUnits1Str();
            }
            if (MainSetting.PROCESS.v2complete)
            {
                Program.HW_Form1.info_dev_data_per.Rows[3].Cells[1].Value = Global.FloatToString(MainSetting.PROCESS.Variable2);
                Program.HW_Form1.info_dev_data_per.Rows[3].Cells[2].Value = Global.GetUnits2Str();
            }
            if (MainSetting.PROCESS.v3complete)
            {
                Program.HW_Form1.info_dev_data_per.Rows[4].Cells[1].Value = Global.FloatToString(MainSetting.PROCESS.Variable3);
                Program.HW_Form1.info_dev_data_per.Rows[4].Cells[2].Value = Global.GetUnits3Str();
            }
            if (MainSetting.PROCESS.v4complete)
            {
                Program.HW_Form1.info_dev_data_per.Rows[5].Cells[1].Value = Global.FloatToString(MainSetting.PROCESS.Variable4);
                Program.HW_Form1.info_dev_data_per.Rows[5].Cells[2].Value = Global.GetUnits4Str();
            }
            });
        }

        /// <summary>
        /// Prepares the units editors. It hides the four variable groups, queues code 3, and shows
        /// each group whose variable code 3 returned, setting its unit combo from
        /// Global.GetUnitsInd. Global.ChangedNo stays true for the whole run. It is cleared,
        /// together with Global.Changed.Reset(), inside the final UI-thread block after the combos
        /// are set.
        /// </summary>
        public static void Proc_Sig_Readedizm()
        {
            Program.HW_Form1.Invoke((MethodInvoker)delegate
            {
            Program.HW_Form1.group_nast_sig_per1.Visible = false;
            Program.HW_Form1.group_nast_sig_per2.Visible = false;
            Program.HW_Form1.group_nast_sig_per3.Visible = false;
            Program.HW_Form1.group_nast_sig_per4.Visible = false;
            });

            Global.ChangedNo = true;
          
            while (Work)
                Thread.Sleep(1);

            lock (CommandsLock)
            {
                Commands[Commandsi] = 3;
                Commandsi++;
            }

            while (Commandsi != 0)
                Thread.Sleep(1);

            Program.HW_Form1.Invoke((MethodInvoker)delegate
            {
            if (MainSetting.PROCESS.v1complete)
            {
                Program.HW_Form1.group_nast_sig_per1.Visible = true;
                Program.HW_Form1.combo_nast_sig_per1.SelectedIndex = Global.GetUnitsInd(1);
            }
            if (MainSetting.PROCESS.v2complete)
            {
                Program.HW_Form1.group_nast_sig_per2.Visible = true;
                Program.HW_Form1.combo_nast_sig_per2.SelectedIndex = Global.GetUnitsInd(2);
            }
            if (MainSetting.PROCESS.v3complete)
            {
                Program.HW_Form1.group_nast_sig_per3.Visible = true;
                Program.HW_Form1.combo_nast_sig_per3.SelectedIndex = Global.GetUnitsInd(3);
            }
            if (MainSetting.PROCESS.v4complete)
            {
                Program.HW_Form1.group_nast_sig_per4.Visible = true;
                Program.HW_Form1.combo_nast_sig_per4.SelectedIndex = Global.GetUnitsInd(4);
            }
                       
            Global.ChangedNo = false;
            Global.Changed.Reset();
            });
        }
        #endregion

        #region Процедура измерений переменных устройства

        /// <summary>
        /// Live measurement. It clears both charts, then repeats codes 1 and 2 until RunWork is no
        /// longer 3. Each pass writes the primary variable and the loop current into their text
        /// boxes and adds each to its chart with the current time.
        /// </summary>
        public static void Proc_Meas()
        {
            Program.HW_Form1.Invoke((MethodInvoker)delegate
            {
            Program.HW_Form1.chart_meas_variable1.Clear();
            Program.HW_Form1.chart_meas_current.Clear();
            });

            // RunWork is checked only at the top of each pass. A pass already started still queues
            // both codes, waits for them and updates the display before the loop ends.
            while(RunWork == 3)
            {
                while (Work)
                    Thread.Sleep(1);

                lock (CommandsLock)
                {
                    Commands[Commandsi] = 1;
                    Commandsi++;
                }

                while (Work)
                    Thread.Sleep(1);

                lock (CommandsLock)
                {
                    Commands[Commandsi] = 2;
                    Commandsi++;
                }

                while (Commandsi != 0)
                    Thread.Sleep(1);

                // Variable1 here comes from code 1, because code 2 leaves the v1 flag and value
                // untouched.
                if (MainSetting.PROCESS.v1complete)
                {
                    Program.HW_Form1.Invoke((MethodInvoker)delegate
                    {
                    Program.HW_Form1.label_meas_var1.Text = "Первичная переменная," + Global.GetUnits1Str();
                    Program.HW_Form1.text_meas_var1.Text = Global.FloatToString(MainSetting.PROCESS.Variable1);
                    Program.HW_Form1.chart_meas_variable1.Add(DateTime.Now, Global.ToFloatFormat(MainSetting.PROCESS.Variable1));
                    });
                }

                if (MainSetting.PROCESS.currentcomplete)
                {
                    Program.HW_Form1.Invoke((MethodInvoker)delegate
                    {
                    Program.HW_Form1.text_meas_current.Text = Global.FloatToString(MainSetting.PROCESS.Current);
                    Program.HW_Form1.chart_meas_current.Add(DateTime.Now, Global.ToFloatFormat(MainSetting.PROCESS.Current));
                    });
                    // The pause between passes is taken only when a current reading arrived. After
                    // a failed code 2 the next pass starts at once.
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
            }
        }

        #endregion

        #region Процедура диагностики устройства для одного устройства

        /// <summary>
        /// Single-device diagnostic run. It takes up to MainSetting.DIAGNOST_kol_izm measurements
        /// with codes 1 and 2. For each one it fills RowsDiagnost, posts message 4 and pauses
        /// DIAGNOST_time_izm seconds. The loop also ends as soon as RunWork is no longer 4 when the
        /// condition is checked.
        /// </summary>
        public static void Proc_Diagnost_One()
        {
            // j is declared outside the loop so its final value tells a completed run from one
            // that was stopped.
            int j;
            for (j = 0; (RunWork == 4) && (j < MainSetting.DIAGNOST_kol_izm); j++)
            {
                // The marker cell starts empty and stays "" when no primary variable arrived. It
                // becomes "!!!" or a single space only after the range check below.
                RowsDiagnost[0] = "";

                RowsDiagnost[1] = DateTime.Now.ToString();
                
                RowsDiagnost[2] = "";
                RowsDiagnost[3] = "";

                while (Work)
                    Thread.Sleep(1);

                lock (CommandsLock)
                {
                    Commands[Commandsi] = 1;
                    Commandsi++;
                }

                while (Work)
                    Thread.Sleep(1);

                lock (CommandsLock)
                {
                    Commands[Commandsi] = 2;
                    Commandsi++;
                }

                while (Commandsi != 0)
                    Thread.Sleep(1);

                if (MainSetting.PROCESS.v1complete)
                {                 
                    RowsDiagnost[3] = Global.FloatToString(MainSetting.PROCESS.Variable1);                   
                    
                    Program.HW_Form1.Invoke((MethodInvoker)delegate
                    {
                    Program.HW_Form1.tChart3.Text = "Первичная переменная," + Global.GetUnits1Str();
                    Program.HW_Form1.chart_diag_one_variable1.Add(DateTime.Now, Global.ToFloatFormat(MainSetting.PROCESS.Variable1));
                    });

                    // The limits come from the current device's DIAGNOST settings.
                    // Global.IsOutRange decides the comparison, including whether the bounds count
                    // as inside.
                    if (Global.IsOutRange(MainSetting.PROCESS.Variable1, MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.min, MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.max))
                        RowsDiagnost[0] = "!!!";
                    else
                        RowsDiagnost[0] = " ";
                }
                else
                    RowsDiagnost[3] = "Error";

                if (MainSetting.PROCESS.currentcomplete)
                {
                    RowsDiagnost[2] = Global.FloatToString(MainSetting.PROCESS.Current);

                    Program.HW_Form1.Invoke((MethodInvoker)delegate
                    {
                    Program.HW_Form1.chart_diag_one_current.Add(DateTime.Now, Global.ToFloatFormat(MainSetting.PROCESS.Current));
                    });
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                else 
                    RowsDiagnost[2] = "Error";

                // Posted after all four cells of RowsDiagnost hold this measurement, so the
                // receiver sees a complete row.
                Global.SendMessage(4);

                // The interval is multiplied by 1000 because Thread.Sleep takes milliseconds:
                // DIAGNOST_time_izm = 5 waits 5000 ms. The wait is skipped once RunWork has
                // changed, so a stop does not sit out the interval.
                if (RunWork == 4)
                    Thread.Sleep(MainSetting.DIAGNOST_time_izm * 1000);
            }

            // Saving happens only for a full run. Example with DIAGNOST_kol_izm = 5: if RunWork
            // changes during the third measurement, that measurement finishes, j becomes 3, the
            // loop exits and nothing is saved. If it changes during the fifth, j still reaches 5
            // and the run is saved.
            if (j == MainSetting.DIAGNOST_kol_izm)
                Program.HW_Form1.diag_one_save();

            // The start button text and the setup and save buttons are restored whether the run
            // completed or was stopped.
            Program.HW_Form1.Invoke((MethodInvoker)delegate
            {
            Program.HW_Form1.but_diag_one_start.Text = "Начать";
            Program.HW_Form1.but_diag_one_nast.Enabled = true;
            Program.HW_Form1.but_diag_one_save.Enabled = true;
            });
        }

        #endregion

        #region Процедура диагностики устройств для нескольких устройств

        /// <summary>
        /// Multi-device diagnostic run. In each round, up to DIAGNOSTmult_kol_izm rounds, it
        /// measures every device whose PROCESSMULTI.process_enabled is true with codes 1 and 2. The
        /// results are appended to that device's PROCESSMULTI lists. The device under test is
        /// chosen by temporarily setting MainSetting.Cur_Device to its index.
        /// </summary>
        public static void Proc_Diagnost_Multi()
        {
            // The current device and the list selection are captured once before the rounds. Later
            // selection changes do not affect which device posts message 5.
            int Cur_Device_Save = MainSetting.Cur_Device;
            int Selected_Device = Program.HW_Form1.checked_diag_multi_device.SelectedIndex;

            for (int j = 0; (RunWork == 5) && (j < MainSetting.DIAGNOSTmult_kol_izm); j++)
            {
                // The device loop does not check RunWork. A stop therefore takes effect only after
                // the current round has gone through every enabled device, though the pauses are
                // skipped.
                for (int i = 0; i < MainSetting.Num_Device; i++)
                {
                    if (MainSetting.DEVICES[i].PROCESSMULTI.process_enabled == true)
                    {
                        RowsDiagnost[0] = "";

                        RowsDiagnost[1] = DateTime.Now.ToString();
                        // Date is appended for every measured device. Variable1 and Error are
                        // appended only when the primary variable arrived, and Current only when
                        // the current arrived, so these lists can differ in length. Example: a
                        // round where code 2 fails on device 0 adds one Date, one Variable1, one
                        // Error and no Current.
                        MainSetting.DEVICES[i].PROCESSMULTI.Date.Add(RowsDiagnost[1]);
                        RowsDiagnost[2] = "";
                        RowsDiagnost[3] = "";

                        // Waiting for an empty queue before switching Cur_Device keeps any code
                        // still queued from running after the switch.
                        while (Commandsi != 0)
                            Thread.Sleep(1);

                        MainSetting.Cur_Device = i;

                        while (Work)
                            Thread.Sleep(1);

                        lock (CommandsLock)
                        {
                            Commands[Commandsi] = 1;
                            Commandsi++;
                        }

                        while (Work)
                            Thread.Sleep(1);

                        lock (CommandsLock)
                        {
                            Commands[Commandsi] = 2;
                            Commandsi++;
                        }

                        while (Commandsi != 0)
                            Thread.Sleep(1);

                        // Restored once the reads are done; the range check below uses device
                        // i's own DIAGNOST limits.
                        MainSetting.Cur_Device = Cur_Device_Save;

                        if (MainSetting.PROCESS.v1complete)
                        {
                            RowsDiagnost[3] = Global.FloatToString(MainSetting.PROCESS.Variable1);
                            MainSetting.DEVICES[i].PROCESSMULTI.Variable1.Add(RowsDiagnost[3]);
                            // V1_Units is overwritten at each measurement, so only the unit of the
                            // latest reading is kept.
                            MainSetting.DEVICES[i].PROCESSMULTI.V1_Units = MainSetting.PROCESS.V1_Units;


                            if (Global.IsOutRange(MainSetting.PROCESS.Variable1, MainSetting.DEVICES[i].DIAGNOST.min, MainSetting.DEVICES[i].DIAGNOST.max))
                            {
                                RowsDiagnost[0] = "!!!";
                                MainSetting.DEVICES[i].PROCESSMULTI.Error.Add(true);
                            }
                            else
                            {
                                RowsDiagnost[0] = " ";
                                MainSetting.DEVICES[i].PROCESSMULTI.Error.Add(false);
                            }
                        }
                        else
                            RowsDiagnost[3] = "Error";

                        if (MainSetting.PROCESS.currentcomplete)
                        {
                            RowsDiagnost[2] = Global.FloatToString(MainSetting.PROCESS.Current);
                            MainSetting.DEVICES[i].PROCESSMULTI.Current.Add(RowsDiagnost[2]);
                            Thread.Sleep(MainSetting.Time_Repeat);
                        }
                        else
                            RowsDiagnost[2] = "Error";

                        // Only the device selected in the list at the start posts message 5. The
                        // display follows that one device while every enabled device is recorded.
                        if (Selected_Device == i)
                            Global.SendMessage(5);

                        // This pause separates devices within a round. The pause below waits
                        // DIAGNOSTmult_time_izm seconds, times 1000 for milliseconds, between
                        // rounds. Both are skipped once RunWork has changed.
                        if (RunWork == 5)
                            Thread.Sleep(MainSetting.Time_Repeat);
                    }
                }

                if (RunWork == 5)
                    Thread.Sleep(MainSetting.DIAGNOSTmult_time_izm * 1000);
            }

            // No save runs at the end of this procedure. The settings group, device list and
            // buttons are re-enabled whether the rounds completed or were stopped.
            Program.HW_Form1.Invoke((MethodInvoker)delegate
            {
            Program.HW_Form1.group_diag_multi_setting.Enabled = true;
            Program.HW_Form1.but_diag_multi_start.Text = "Начать";
            Program.HW_Form1.checked_diag_multi_device.Enabled = true;
            Program.HW_Form1.but_diag_multi_save.Enabled = true;
            });
        }

        #endregion
                
        #region Процедура установления нижней границы диапазона

        /// <summary>
        /// Lower range limit. While RunWork is 6, it repeatedly reads codes 1 and 3 and shows the
        /// primary variable in HW_Dialog. Once RunWork has become -1 and Global.HW_Dialog_Result is
        /// true, it queues code 37, whose command reports the lower limit as set. The loop then
        /// ends because RunWork is no longer 6.
        /// </summary>
        public static void Proc_Set_NGD()
        {
            while(RunWork == 6)
            {
                while (Work)
                    Thread.Sleep(1);

                lock (CommandsLock)
                {
                    Commands[Commandsi] = 1;
                    Commandsi++;
                }

                while (Work)
                    Thread.Sleep(1);

                lock (CommandsLock)
                {
                    Commands[Commandsi] = 3;
                    Commandsi++;
                }

                while (Commandsi != 0)
                    Thread.Sleep(1);

                // Code 3 runs after code 1 and clears v1complete before decoding. This flag and
                // Variable1 therefore reflect code 3's answer, not code 1's.
                if (MainSetting.PROCESS.v1complete)
                {
                    // RunWork is checked again because it may have changed while the codes ran.
                    // Once it has, the dialog is left as it is.
                    if(RunWork == 6)
                        Program.HW_Form1.HW_Dialog.Fill_Text(MainSetting.PROCESS.Variable1, MainSetting.PROCESS.V1_Units);
                }

                // Only -1 counts as a confirmation. If RunWork changed to any other value, the
                // loop still ends but code 37 is not sent. The choice itself is read from
                // Global.HW_Dialog_Result, which this class never writes.
                if (RunWork == -1)
                {
                    if (Global.HW_Dialog_Result)
                    {
                        while (Work)
                            Thread.Sleep(1);

                        lock (CommandsLock)
                        {
                            Commands[Commandsi] = 37;
                            Commandsi++;
                        }

                        while (Commandsi != 0)
                            Thread.Sleep(1);
                    }
                }
            }
        }

        #endregion

        #region Процедура установления верхней границы диапазона

        /// <summary>
        /// Upper range limit. It follows the same sequence as Proc_Set_NGD but for RunWork 7, and a
        /// confirmation queues code 36, whose command reports the upper limit as set.
        /// </summary>
        public static void Proc_Set_VGD()
        {
            while (RunWork == 7)
            {
                while (Work)
                    Thread.Sleep(1);

                lock (CommandsLock)
                {
                    Commands[Commandsi] = 1;
                    Commandsi++;
                }

                while (Work)
                    Thread.Sleep(1);

                lock (CommandsLock)
                {
                    Commands[Commandsi] = 3;
                    Commandsi++;
                }

                while (Commandsi != 0)
                    Thread.Sleep(1);

                if (MainSetting.PROCESS.v1complete)
                {
                    if(RunWork == 7)
                        Program.HW_Form1.HW_Dialog.Fill_Text(MainSetting.PROCESS.Variable1, MainSetting.PROCESS.V1_Units);
                }

                // Same rule as for the lower limit: -1 with a true Global.HW_Dialog_Result sends
                // code 36, and any other change ends the loop without it.
                if (RunWork == -1)
                {
                    if (Global.HW_Dialog_Result)
                    {
                        while (Work)
                            Thread.Sleep(1);

                        lock (CommandsLock)
                        {
                            Commands[Commandsi] = 36;
                            Commandsi++;
                        }

                        while (Commandsi != 0)
                            Thread.Sleep(1);
                    }
                }
            }
        }
        #endregion

        #region Процедура установки выхода устройства

        /// <summary>
        /// Fixes the analog output at the float in RunWork_Param with code 40. If the status byte
        /// is then 0, it keeps reading the current with code 2 and showing it in HW_Dialog while
        /// RunWork is 8. When RunWork becomes -1, it sends code 40 with 0, which Command_Func_40
        /// reports as returning the output to its working state.
        /// </summary>
        public static void Proc_SetOutput()
        {
            while (Work)
                Thread.Sleep(1);

            lock (CommandsLock)
            {
                Commands[Commandsi] = 40;
                // The parameter is written before Commandsi is raised, inside the same lock. The
                // executor, which reads Commands_Param40 when it runs code 40, finds the value in
                // place as soon as it sees the new entry.
                Commands_Param40 = (float)RunWork_Param;
                Commandsi++;
            }

            while (Commandsi != 0)
                Thread.Sleep(1);

            // MainSetting.Current_Status[0] holds the status byte from the last answer. Any
            // nonzero value returns at once, and the read loop below never starts.
            if (MainSetting.Current_Status[0] != 0)
                return;

            while (RunWork == 8)
            {
                while (Work)
                    Thread.Sleep(1);

                lock (CommandsLock)
                {
                    Commands[Commandsi] = 2;
                    Commandsi++;
                }

                while (Commandsi != 0)
                    Thread.Sleep(1);

                if (MainSetting.PROCESS.currentcomplete)
                {
                    // Fill_Text receives 255 as its units argument here, where the range-limit
                    // procedures pass V1_Units.
                    if(RunWork == 8)
                        Program.HW_Form1.HW_Dialog.Fill_Text(MainSetting.PROCESS.Current, 255);
                }

                // On -1 the output is released with code 40 and value 0. RunWork is then no longer
                // 8, so the loop ends after that code has run. Any other new RunWork value ends
                // the loop without the release.
                if (RunWork == -1)
                {
                    while (Work)
                        Thread.Sleep(1);

                    lock (CommandsLock)
                    {
                        Commands[Commandsi] = 40;
                        Commands_Param40 = 0; // Выход в рабочее состояние
                        Commandsi++;
                    }

                    while (Commandsi != 0)
                        Thread.Sleep(1);
                }
            }
        }

        #endregion

        #region Процедура настройки входного сигнала (0..20мА или 4..20мА)

        /// <summary>
        /// Output current trim. It disables the form and fixes the output at the mA value in
        /// RunWork_Param. It asks for the reference meter's reading and sends it with code 45, or
        /// with code 46 for any value other than 4. It then releases the output with code 40 and
        /// value 0 and re-enables the form. The form stays disabled while the prompts are open.
        /// </summary>
        public static void Proc_Nast_CAP4_20()
        {
            Program.HW_Form1.Invoke((MethodInvoker)delegate
            {
            Program.HW_Form1.Enabled = false;
            });

            // RunWork_Param must be a boxed int. This cast sits outside the try block, so the
            // catch below does not handle it.
            int I_Value = (int)RunWork_Param;

            try
            {
                while (Work)
                    Thread.Sleep(1);

                lock (CommandsLock)
                {
                    Commands[Commandsi] = 40;
                    Commands_Param40 = Convert.ToSingle(I_Value);
                    Commandsi++;
                }

                while (Commandsi != 0)
                    Thread.Sleep(1);

                // A nonzero status after fixing the output re-enables the form and returns before
                // any prompt is shown.
                if (MainSetting.Current_Status[0] != 0)
                {
                    Program.HW_Form1.Invoke((MethodInvoker)delegate
                    {
                    Program.HW_Form1.Enabled = true;
                    });
                    return;
                }

                // Example: RunWork_Param = 4 gives the 4 mA message and a default answer of "4",
                // and the reading goes out with code 45. RunWork_Param = 20, or any other value
                // than 4, gives the 20 mA message and code 46.
                if (I_Value == 4)
                    Global.MessageBox("Выход установлен в 4мА", "HWork");
                else
                    Global.MessageBox("Выход установлен в 20мА", "HWork");

                Global.MessageBox("Подключите образцовый прибор", "HWork");

                // The input box is pre-filled with the set value. An empty answer skips codes 45
                // and 46, but the output is still released below.
                string str = Global.InputBox("Введите показания образцового прибора(мА)", "HWork", I_Value.ToString());
                if (str != "")
                {
                    // Convert.ToSingle parses with the current culture, so the decimal separator
                    // typed must match it. Example: "4.02" under a culture using "." gives F_Value
                    // = 4.02. Text it cannot parse throws and lands in the catch block.
                    float F_Value = Convert.ToSingle(str);

                    while (Work)
                        Thread.Sleep(1);

                    lock (CommandsLock)
                    {
                        if (I_Value == 4)
                            Commands[Commandsi] = 45;
                        else
                            Commands[Commandsi] = 46;

                        Commands_Param45_46 = F_Value;
                        Commandsi++;
                    }
                }

                while (Work)
                    Thread.Sleep(1);

                lock (CommandsLock)
                {
                    Commands[Commandsi] = 40;
                    Commands_Param40 = 0;
                    Commandsi++;
                }

                while (Commandsi != 0)
                    Thread.Sleep(1);

                Program.HW_Form1.Invoke((MethodInvoker)delegate
                {
                Program.HW_Form1.Enabled = true;
                });
            }
            catch
            {
                // The catch path mirrors the normal ending. After the error message it sends code
                // 40 with 0, waits for the queue and re-enables the form, so the output is
                // released even after bad input.
                Global.MessageBox("Неправильные данные", "HWork");

                while (Work)
                    Thread.Sleep(1);

                lock (CommandsLock)
                {
                    Commands[Commandsi] = 40;
                    Commands_Param40 = 0;
                    Commandsi++;
                }

                while (Commandsi != 0)
                    Thread.Sleep(1);

                Program.HW_Form1.Invoke((MethodInvoker)delegate
                {
                Program.HW_Form1.Enabled = true;
                });
            }
        }
        #endregion

        #region Процедура установки нуля

        /// <summary>
        /// Queues code 43 with no parameter and waits for it. Command_Func_43 shows its own success
        /// or error message, so this procedure shows nothing itself.
        /// </summary>
        public static void Proc_Nast_Sens_Zero()
        {
            while (Work)
                Thread.Sleep(1);

            lock (CommandsLock)
            {
                Commands[Commandsi] = 43;
                Commandsi++;
            }

            while (Commandsi != 0)
                Thread.Sleep(1);
        }

        #endregion

        #region Процедура НПИ

        /// <summary>
        /// Sends code 131 with the float from RunWork_Param, which must be a boxed float, and with
        /// the current primary-variable unit code.
        /// </summary>
        public static void Proc_Nast_Sens_NPI()
        {

            while (Work)
                Thread.Sleep(1);

            lock (CommandsLock)
            {
                Commands[Commandsi] = 131;
                // The unit is whatever the most recent code 1 or 3 stored in
                // MainSetting.PROCESS.V1_Units. Nothing here reads it fresh.
                Commands_Param131_1 = MainSetting.PROCESS.V1_Units;
                Commands_Param131_2 = (float)RunWork_Param;
                Commandsi++;
            }

            while (Commandsi != 0)
                Thread.Sleep(1);
        }

        #endregion

        #region Процедура ВПИ

        /// <summary>
        /// Same as the previous procedure, but with code 130 and the Commands_Param130 fields.
        /// </summary>
        public static void Proc_Nast_Sens_VPI()
        {
            while (Work)
                Thread.Sleep(1);

            lock (CommandsLock)
            {
                Commands[Commandsi] = 130;
                Commands_Param130_1 = MainSetting.PROCESS.V1_Units;
                Commands_Param130_2 = (float)RunWork_Param;
                Commandsi++;
            }

            while (Commandsi != 0)
                Thread.Sleep(1);
        }

        #endregion

        #region Процедура выбора устройства

        /// <summary>
        /// Device selection runs directly on the manager thread, without the command queue.
        /// RunWork_Param must be a boxed int, which goes to Global.SelectDevice. RunWork is cleared
        /// here because the manager loop does not reset 255.
        /// </summary>
        public static void Proc_Select_Device()
        {
            int num = (int)RunWork_Param;
            
            Global.SelectDevice(num);

            RunWork = -1;
        }

        #endregion

        #endregion

        #region Функции выполнения команд

        /// <summary>
        /// Address scan. It polls addresses with HART.COMMAND0 and updates the progress bar and
        /// label on the UI thread before each poll. A result of 0 registers a device through
        /// Global.AddNewDevice. The button shows the stop text during the scan and its search text
        /// afterwards.
        /// </summary>
        private static void Command_Func_0()
        {
            Program.HW_Form1.Invoke((MethodInvoker)delegate
            {
            Program.HW_Form1.but_net_search.Text = "Остановить опрос...";
            Program.HW_Form1.status_progress_opros.Value = 0;
            });

            // Addresses 0 to 63 are tried in order. The progress bar value follows addr, so its
            // maximum is expected to cover 63.
            for (int addr = 0; addr < 64; addr++)
            {
                // Invoke blocks until the UI thread has run the delegate, so the captured addr
                // still holds this pass's value when it is displayed.
                Program.HW_Form1.Invoke((MethodInvoker)delegate
                {
                Program.HW_Form1.status_progress_opros.Value = addr;
                Program.HW_Form1.status_label_opros.Text = addr.ToString();
                });

                int result = HART.COMMAND0(addr);
                // A retry follows only a result of 1: up to Num_Attempt more calls, with a
                // Time_Repeat pause after each that returns 1 again. Any other first result is
                // kept and followed by one Time_Repeat pause. Unlike the other commands, no
                // message is shown here, and an address that keeps answering 1 is simply passed
                // over.
                if (result == 1)
                {
                    for (int i = 0; i < MainSetting.Num_Attempt; i++)
                    {
                        result = HART.COMMAND0(addr);
                        if (result != 1)
                            break;
                        Thread.Sleep(MainSetting.Time_Repeat);
                    }
                }
                else
                    Thread.Sleep(MainSetting.Time_Repeat);

                // When the found device's address byte, masked with 63 to keep its low six bits,
                // is 0, Stop is raised. The scan ends, and the executor then drops the rest of the
                // queue. Example: HART.HIN.ADDR[0] = 0x80 gives 0x80 & 63 = 0, so the scan stops;
                // 0x81 gives 1, so the scan continues.
                if (result == 0)
                {
                    Global.AddNewDevice();
                    if ((HART.HIN.ADDR[0] & 63) == 0)
                        Stop = true;
                }

                // Stop is read once per address, after that address has been polled. A Stop
                // written during a poll ends the scan before the next address.
                if (Stop)
                    break;
            }

            Program.HW_Form1.Invoke((MethodInvoker)delegate
            {
            Program.HW_Form1.but_net_search.Text = "Поиск устройств...";
            Program.HW_Form1.status_progress_opros.Value = 0;
            Program.HW_Form1.status_label_opros.Text = "";
            });
        }

        /// <summary>
        /// Reads the primary variable. It clears v1complete, calls HART.COMMAND1 under the shared
        /// retry rule, and on success stores the unit byte DATA[0] and the float that
        /// Global.ToFloat decodes from DATA starting at index 1.
        /// </summary>
        private static void Command_Func_1()
        {
            MainSetting.PROCESS.v1complete = false;

            int result = HART.COMMAND1();
            // Retry rule shared by every command below. A first result of 1 triggers up to
            // Num_Attempt further calls, each followed by a Time_Repeat pause while it still
            // returns 1. Afterwards, status byte 32 forces result 3, and a remaining 1 becomes 2.
            // Example with Num_Attempt = 3: results 1, 1, 1, 1 give 2 (lost link); results 1, 0
            // with status 0 give 0 (success).
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND1();
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                // This status check runs only on the retry path, and it overrides even a retry
                // that returned 0. A first result other than 1 skips both remappings.
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            // Outcome mapping. A result of 2 shows the lost-link message naming the command, and 3
            // shows the text Global.GetNameError returns for the status byte. Every other value,
            // including 0, counts as success. The completion flags cleared above therefore stay
            // false after a failure.
            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 1", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
            else
            {
                MainSetting.PROCESS.V1_Units = HART.HIN.DATA[0];
                MainSetting.PROCESS.Variable1 = Global.ToFloat(HART.HIN.DATA, 1);
                MainSetting.PROCESS.v1complete = true;
            }
        }

        /// <summary>
        /// Reads loop current and percent. Both flags are cleared first and set only on success,
        /// with Current decoded from DATA index 0 and Percent from index 4.
        /// </summary>
        private static void Command_Func_2()
        {
            MainSetting.PROCESS.currentcomplete = false;
            MainSetting.PROCESS.percentcomplete = false;

            int result = HART.COMMAND2();
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND2();
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 2", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
            else
            {
                MainSetting.PROCESS.Current = Global.ToFloat(HART.HIN.DATA, 0);
                MainSetting.PROCESS.currentcomplete = true;
                MainSetting.PROCESS.Percent = Global.ToFloat(HART.HIN.DATA, 4);
                MainSetting.PROCESS.percentcomplete = true;
            }
        }

        /// <summary>
        /// Reads the current plus up to four variables. It clears all five flags and stores Current
        /// from DATA index 0. It then decodes each variable as a unit byte followed by a float, at
        /// offsets 4, 9, 14 and 19, five bytes apart.
        /// </summary>
        private static void Command_Func_3()
        {
            MainSetting.PROCESS.currentcomplete = false;
            MainSetting.PROCESS.v1complete = false;
            MainSetting.PROCESS.v2complete = false;
            MainSetting.PROCESS.v3complete = false;
            MainSetting.PROCESS.v4complete = false;

            int result = HART.COMMAND3();
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND3();
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 3", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
            else
            {
                MainSetting.PROCESS.Current = Global.ToFloat(HART.HIN.DATA, 0);
                MainSetting.PROCESS.currentcomplete = true;

                // A variable is taken only if HART.HIN.DATAi is larger than its unit byte's
                // offset. Example: DATAi = 14 sets variables 1 (14 > 4) and 2 (14 > 9), while
                // variables 3 and 4 keep their cleared flags.
                if (HART.HIN.DATAi > 4)
                {
                    MainSetting.PROCESS.V1_Units = HART.HIN.DATA[4];
                    MainSetting.PROCESS.Variable1 = Global.ToFloat(HART.HIN.DATA, 5);
                    MainSetting.PROCESS.v1complete = true;
                }
                if (HART.HIN.DATAi > 9)
                {
                    MainSetting.PROCESS.V2_Units = HART.HIN.DATA[9];
                    MainSetting.PROCESS.Variable2 = Global.ToFloat(HART.HIN.DATA, 10);
                    MainSetting.PROCESS.v2complete = true;
                }
                if (HART.HIN.DATAi > 14)
                {
                    MainSetting.PROCESS.V3_Units = HART.HIN.DATA[14];
                    MainSetting.PROCESS.Variable3 = Global.ToFloat(HART.HIN.DATA, 15);
                    MainSetting.PROCESS.v3complete = true;
                }
                if (HART.HIN.DATAi > 19)
                {
                    MainSetting.PROCESS.V4_Units = HART.HIN.DATA[19];
                    MainSetting.PROCESS.Variable4 = Global.ToFloat(HART.HIN.DATA, 20);
                    MainSetting.PROCESS.v4complete = true;
                }
            }
        }

        /// <summary>
        /// Writes a new polling address taken from Commands_Param6 and cast to byte. On success it
        /// records the address in ADDRkor of the current device and rebuilds every line of the
        /// device list on the UI thread.
        /// </summary>
        private static void Command_Func_6()
        {
            byte new_addr = (byte)Commands_Param6;

            int result = HART.COMMAND6(new_addr);
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND6(new_addr);
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 6", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
            else
            {
                Global.MessageBox("Новый адрес установлен", "HWork");
                MainSetting.DEVICES[MainSetting.Cur_Device].ADDRkor = new_addr;

                Program.HW_Form1.Invoke((MethodInvoker)delegate
                {
                // The selection index is saved before Items.Clear and restored after the list is
                // refilled, because clearing the items resets the selection.
                int selected = Program.HW_Form1.list_net_device.SelectedIndex;
                Program.HW_Form1.list_net_device.Items.Clear();

                for (int dev = 0; dev < MainSetting.Num_Device; dev++)
                {
                    string str = "";
                    // The ID is the five ADDRdl bytes converted by Global.ToHEX and joined without
                    // separators. Each entry reads "ADDRkor = ID=model", with the model text from
                    // INI.Device_Model_Codes, and the same text is kept in ADDRkor_ID.
                    for (int i = 0; i < 5; i++)
                        str += Global.ToHEX(MainSetting.DEVICES[dev].ADDRdl[i]);

                    MainSetting.DEVICES[dev].ID = str;

                    str = MainSetting.DEVICES[dev].ADDRkor.ToString() + " = " + MainSetting.DEVICES[dev].ID + "=" +
                          INI.Device_Model_Codes(MainSetting.DEVICES[dev].dev_manufactur, MainSetting.DEVICES[dev].dev_type);

                    Program.HW_Form1.list_net_device.Items.Add(str);
                    MainSetting.DEVICES[dev].ADDRkor_ID = str;
                }

                Program.HW_Form1.list_net_device.SelectedIndex = selected;
                });
            }
        }

        /// <summary>
        /// Reads the device message. messagecomplete is cleared first. On success, 24 bytes from
        /// DATA index 0 are decoded with Global.DecodingStr, and Global.FillingFlap(12) is called.
        /// </summary>
        private static void Command_Func_12()
        {
            MainSetting.DEVICES[MainSetting.Cur_Device].messagecomplete = false;

            int result = HART.COMMAND12();
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND12();
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 12", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
            else
            {
                MainSetting.DEVICES[MainSetting.Cur_Device].message = Global.DecodingStr(HART.HIN.DATA, 0, 24);
                MainSetting.DEVICES[MainSetting.Cur_Device].messagecomplete = true;
                Global.FillingFlap(12);
            }
        }

        /// <summary>
        /// Reads tag, descriptor and date. The tag comes from DATA bytes 0 to 5 and the descriptor
        /// from bytes 6 to 17. Three raw date bytes are copied from index 18.
        /// </summary>
        private static void Command_Func_13()
        {
            MainSetting.DEVICES[MainSetting.Cur_Device].tagcomplete = false;

            int result = HART.COMMAND13();
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND13();
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 13", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
            else
            {
                MainSetting.DEVICES[MainSetting.Cur_Device].tag = Global.DecodingStr(HART.HIN.DATA, 0, 6);
                MainSetting.DEVICES[MainSetting.Cur_Device].descript = Global.DecodingStr(HART.HIN.DATA, 6, 12);
                // Array.Copy needs the device's date array to hold at least 3 bytes, or it throws
                // on the executor thread.
                Array.Copy(HART.HIN.DATA, 18, MainSetting.DEVICES[MainSetting.Cur_Device].date, 0, 3);
                MainSetting.DEVICES[MainSetting.Cur_Device].tagcomplete = true;
                Global.FillingFlap(13);
            }
        }

        /// <summary>
        /// Reads sensor data: a 3-byte serial number from index 0, the unit byte at 3, and three
        /// floats at 4, 8 and 12 for upper, lower and minimum.
        /// </summary>
        private static void Command_Func_14()
        {
            MainSetting.DEVICES[MainSetting.Cur_Device].sensorcomplete = false;

            int result = HART.COMMAND14();
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND14();
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 14", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
            else
            {
                MainSetting.DEVICES[MainSetting.Cur_Device].SENSOR.serial = Global.ToInt(HART.HIN.DATA, 0, 3);
                MainSetting.DEVICES[MainSetting.Cur_Device].SENSOR.units = HART.HIN.DATA[3];
                MainSetting.DEVICES[MainSetting.Cur_Device].SENSOR.upper = Global.ToFloat(HART.HIN.DATA, 4);
                MainSetting.DEVICES[MainSetting.Cur_Device].SENSOR.lower = Global.ToFloat(HART.HIN.DATA, 8);
                MainSetting.DEVICES[MainSetting.Cur_Device].SENSOR.minimum = Global.ToFloat(HART.HIN.DATA, 12);
                MainSetting.DEVICES[MainSetting.Cur_Device].sensorcomplete = true;
                Global.FillingFlap(14);
            }
        }

        /// <summary>
        /// Reads output settings: single bytes at indexes 0 to 2, floats for upper, lower and
        /// damping at 3, 7 and 11, then the protect and distrib codes at 15 and 16. outputcomplete
        /// is set only after all of them are stored.
        /// </summary>
        private static void Command_Func_15()
        {
            MainSetting.DEVICES[MainSetting.Cur_Device].outputcomplete = false;

            int result = HART.COMMAND15();
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND15();
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 15", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
            else
            {
                MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.alarm = HART.HIN.DATA[0];
                MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.transfer = HART.HIN.DATA[1];
                MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.pv_units = HART.HIN.DATA[2];
                MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.upper = Global.ToFloat(HART.HIN.DATA, 3);
                MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.lower = Global.ToFloat(HART.HIN.DATA, 7);
                MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.damping = Global.ToFloat(HART.HIN.DATA, 11);
                MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.protect_code = HART.HIN.DATA[15];
                MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.distrib_code = HART.HIN.DATA[16];
                MainSetting.DEVICES[MainSetting.Cur_Device].outputcomplete = true;
                Global.FillingFlap(15);
            }
        }

        /// <summary>
        /// assembly_number is zeroed first, so a failed read leaves 0 rather than an older value.
        /// On success, the 3 bytes at DATA index 0 are decoded by Global.ToInt.
        /// </summary>
        private static void Command_Func_16()
        {
            MainSetting.DEVICES[MainSetting.Cur_Device].assembly_number = 0;

            int result = HART.COMMAND16();
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND16();
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 16", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
            else
            {
                MainSetting.DEVICES[MainSetting.Cur_Device].assembly_number = Global.ToInt(HART.HIN.DATA, 0, 3);
                Global.FillingFlap(16);
            }
        }

        /// <summary>
        /// Sends the message text from Commands_Param17. Success shows nothing, and failures follow
        /// the shared mapping.
        /// </summary>
        private static void Command_Func_17()
        {
            string message = Commands_Param17;

            int result = HART.COMMAND17(message);
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND17(message);
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда ", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
        }

        /// <summary>
        /// Sends tag, descriptor and date from the three Commands_Param18 strings. They are copied
        /// into locals once, so every retry sends the same values even if the fields change.
        /// </summary>
        private static void Command_Func_18()
        {
            string tag = Commands_Param18_1;
            string descript = Commands_Param18_2;
            string date = Commands_Param18_3;

            int result = HART.COMMAND18(tag, descript, date);
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND18(tag, descript, date);
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 18", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
        }

        /// <summary>
        /// Sends the text in Commands_Param19 through HART.COMMAND19. Success is silent.
        /// </summary>
        private static void Command_Func_19()
        {
            string number = Commands_Param19;

            int result = HART.COMMAND19(number);
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND19(number);
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда ", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
        }

        /// <summary>
        /// Sends the damping text from Commands_Param34. The string goes to HART.COMMAND34 without
        /// being parsed here.
        /// </summary>
        private static void Command_Func_34()
        {
            string damping = Commands_Param34;

            int result = HART.COMMAND34(damping);
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND34(damping);
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда ", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
        }

        /// <summary>
        /// Sends the three Commands_Param35 strings in one call. Success is silent.
        /// </summary>
        private static void Command_Func_35()
        {
            string param1 = Commands_Param35_1;
            string param2 = Commands_Param35_2;
            string param3 = Commands_Param35_3;

            int result = HART.COMMAND35(param1, param2, param3);
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND35(param1, param2, param3);
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 35", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
        }

        /// <summary>
        /// Takes no parameter. Success shows the message that the upper range limit is set.
        /// Proc_Set_VGD queues this code after a confirmation.
        /// </summary>
        private static void Command_Func_36()
        {
            int result = HART.COMMAND36();
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND36();
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 36", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
            else
                Global.MessageBox("Верхняя граница диапазона установлена", "HWork");
        }

        /// <summary>
        /// Takes no parameter. Success shows the message that the lower range limit is set.
        /// Proc_Set_NGD queues this code after a confirmation.
        /// </summary>
        private static void Command_Func_37()
        {
            int result = HART.COMMAND37();
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND37();
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 37", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
            else
                Global.MessageBox("Нижняя граница диапазона установлена", "HWork");
        }

        /// <summary>
        /// Takes no parameter. Success reports that the configuration-changed flag has been reset.
        /// </summary>
        private static void Command_Func_38()
        {
            int result = HART.COMMAND38();
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND38();
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 38", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
            else
                Global.MessageBox("Флаг изменения конфигурации сброшен", "HWork");
        }

        /// <summary>
        /// Sends the float in Commands_Param40. The success message depends on it: 0 reports the
        /// output back in its working state, and any other value reports it fixed. Proc_SetOutput
        /// and Proc_Nast_CAP4_20 send 0 to release the output.
        /// </summary>
        private static void Command_Func_40()
        {
            float current = Commands_Param40;

            int result = HART.COMMAND40(current);
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND40(current);
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 40", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
            else
            {
                // An exact comparison with 0 matches the releases, because the procedures write
                // the literal 0.
                if (current != 0)
                    Global.MessageBox("Аналоговый выход зафиксирован", "HWork");
                else
                    Global.MessageBox("Аналоговый выход в рабочем состоянии", "HWork");
            }
        }

        /// <summary>
        /// Takes no parameter. Only failures are reported.
        /// </summary>
        private static void Command_Func_41()
        {
            MainSetting.DEVICES[MainSetting.Cur_Device].diagnostcomplete = false;

            int result = HART.COMMAND41();
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND41();
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 41", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
        }

        /// <summary>
        /// Takes no parameter. Success reports that the microprocessor restart was carried out.
        /// </summary>
        private static void Command_Func_42()
        {
            int result = HART.COMMAND42();
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND42();
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 42", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
            else
                Global.MessageBox("Перезагрузка микропроцессора выполнена", "HWork");
        }

        /// <summary>
        /// Takes no parameter and is queued by Proc_Nast_Sens_Zero. Success shows a generic "done"
        /// message.
        /// </summary>
        private static void Command_Func_43()
        {
            int result = HART.COMMAND43();
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND43();
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 43", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
            else
                Global.MessageBox("Действие выполнено", "HWork");
        }

        /// <summary>
        /// Sends the unit byte in Commands_Param44. Success is silent.
        /// </summary>
        private static void Command_Func_44()
        {
            byte units = Commands_Param44;

            int result = HART.COMMAND44(units);
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND44(units);
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 44", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
        }

        /// <summary>
        /// Sends the reference reading for the 4 mA point from Commands_Param45_46, which
        /// Proc_Nast_CAP4_20 fills just before queueing this code.
        /// </summary>
        private static void Command_Func_45()
        {
            float current = Commands_Param45_46;

            int result = HART.COMMAND45(current);
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND45(current);
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 45", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
        }

        /// <summary>
        /// Reads the same field as code 45, for the point that Proc_Nast_CAP4_20 chooses when the
        /// set value is not 4.
        /// </summary>
        private static void Command_Func_46()
        {
            float current = Commands_Param45_46;

            int result = HART.COMMAND46(current);
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND46(current);
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 46", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
        }

        /// <summary>
        /// Sends the transfer byte from Commands_Param47. Success is silent.
        /// </summary>
        private static void Command_Func_47()
        {
            byte transfer = Commands_Param47;

            int result = HART.COMMAND47(transfer);
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND47(transfer);
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 47", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
        }

        /// <summary>
        /// Clears diagnostcomplete first and sets it only on success. It then hands DATA to
        /// Global.GetDiagnosticError and calls Global.FillingFlap(48).
        /// </summary>
        private static void Command_Func_48()
        {
            MainSetting.DEVICES[MainSetting.Cur_Device].diagnostcomplete = false;

            int result = HART.COMMAND48();
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND48();
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 48", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
            else
            {
                MainSetting.DEVICES[MainSetting.Cur_Device].diagnostcomplete = true;
                // The decoding itself happens in Global.GetDiagnosticError, which receives the raw
                // answer buffer and the number 6.
                Global.GetDiagnosticError(HART.HIN.DATA, 6);
                Global.FillingFlap(48);
            }
        }

        /// <summary>
        /// Sends the count from Commands_Param59. Success confirms the change with a message.
        /// </summary>
        private static void Command_Func_59()
        {
            byte preambles = Commands_Param59;

            int result = HART.COMMAND59(preambles);
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND59(preambles);
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 59", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
            else
                Global.MessageBox("Количество преамбул изменено", "HWork");
        }

        /// <summary>
        /// Takes no parameter. Success reports that factory settings were set.
        /// </summary>
        private static void Command_Func_129()
        {
            int result = HART.COMMAND129();
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND129();
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 129", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
            else
                Global.MessageBox("Заводские настройки установлены", "HWork");
        }

        /// <summary>
        /// Sends the unit byte and float from the Commands_Param130 fields, filled by
        /// Proc_Nast_Sens_VPI. They are read once into locals, so retries resend the same values.
        /// </summary>
        private static void Command_Func_130()
        {
            byte units = Commands_Param130_1;
            float value = Commands_Param130_2;

            int result = HART.COMMAND130(units, value);
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND130(units, value);
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 130", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
            else
                Global.MessageBox("Действие выполнено", "HWork");
        }

        /// <summary>
        /// Same as code 130, but with the Commands_Param131 fields, filled by Proc_Nast_Sens_NPI.
        /// </summary>
        private static void Command_Func_131()
        {
            byte units = Commands_Param131_1;
            float value = Commands_Param131_2;

            int result = HART.COMMAND131(units, value);
            if (result == 1)
            {
                for (int i = 0; i < MainSetting.Num_Attempt; i++)
                {
                    result = HART.COMMAND131(units, value);
                    if (result != 1)
                        break;
                    Thread.Sleep(MainSetting.Time_Repeat);
                }
                if (MainSetting.Current_Status[0] == 32)
                    result = 3;
                if (result == 1)
                    result = 2;
            }

            if (result == 2)
                Global.MessageBox("Связь с устройством потеряна, Команда 131", "HWork");
            else if (result == 3)
                Global.MessageBox(Global.GetNameError(MainSetting.Current_Status[0]), "ОШИБКА HWork");
            else
                Global.MessageBox("Действие выполнено", "HWork");
        }

        #endregion
    }
}
