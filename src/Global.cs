/*
 * Holds the shared static state and helpers behind the instrument configuration window: startup,
 * the device table, filling the form from cached device data, and queuing reads and writes. No
 * request is sent from here directly. Each one waits until CommandManager.Work is false, stores a
 * command code in CommandManager.Commands at index Commandsi, and leaves it to the background
 * threads started in InitProg. Discovered devices live in MainSetting.DEVICES, and Cur_Device
 * picks the one the form shows. Per-device complete flags decide whether SelectDevice reads a
 * group again or refills it from cache. The remaining helpers convert between wire layouts
 * (big-endian integers and floats, six-bit packed text) and the strings shown in the grids and the
 * log file.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;


namespace HWork
{
	/// <summary>
	/// Every member is static, so all windows and threads share one copy of this state.
	/// </summary>
	public class Global
    {
		/// <summary>
		/// Cleared in InitProg when the OS reports the Win32Windows platform; stays true on every
		/// other platform.
		/// </summary>
		public static bool WIN32NT = true;

		public static bool HW_Dialog_Result = false;
		/// <summary>
		/// Size of the scratch arrays in EncodingStr and DecodingStr, which hold one byte per bit.
		/// </summary>
		public const int MAX_BUF = 2048;

		/// <summary>
		/// Private window message that SendMessage posts to the main form; the payload travels in
		/// LParam.
		/// </summary>
		public const int WM_USER = 0x0400 + 6;
		/// <summary>
		/// Per-control edit flags. HWrite_Changed turns each set flag into a queued write, and
		/// FillingFlap resets them after loading values into the controls.
		/// </summary>
		public static Changedstruct Changed;
		/// <summary>
		/// True only while FillingFlap is writing device values into the controls.
		/// </summary>
		public static bool ChangedNo = false;
		public static int PauseReceive = 0;

		/// <summary>
		/// For a window owned by another thread, this Win32 call returns at once without waiting
		/// for the message to be handled.
		/// </summary>
		[DllImport("user32.dll", EntryPoint="SendNotifyMessage")]
		public static extern bool SendNotifyMessage(int hWnd, int Msg, int wParam, int lParam);

		/// <summary>
		/// Shows HW_MsgBox modally, owned by the main form's handle, so it stays above that form.
		/// </summary>
		public static void MessageBox(string lpText, string lpCaption) 
		{
			// Under Mono a form draws on the thread that shows it, and its text drawing is not
			// safe beside the UI thread's, so a box asked for by a worker thread is shown there.
			if(Program.HW_Form1.InvokeRequired)
			{
				Program.HW_Form1.Invoke(new Action<string, string>(MessageBox), lpText, lpCaption);
				return;
			}
			HW_MsgBox HW_Msg = new HW_MsgBox();
			HW_Msg.ShowDialog(new WindowWrapper(Program.HW_Form1.Handle), lpText , lpCaption);
			return;			
		}

		public static string InputBox(string lpText, string lpCaption, string lpDefault) 
		{
			if(Program.HW_Form1.InvokeRequired)
				return (string)Program.HW_Form1.Invoke(new Func<string, string, string, string>(InputBox), lpText, lpCaption, lpDefault);

			// Places the prompt 20 units right of and below the main form's top-left corner. The
			// VB InputBox returns an empty string when the operator cancels.
			int x = Program.HW_Form1.Left + 20;
			int y = Program.HW_Form1.Top + 20;

			return Microsoft.VisualBasic.Interaction.InputBox(
				lpText,
				lpCaption, 
				lpDefault, x, y);
		}
		//////////////////////////////////////////////////////////////////////
		public static void InitProg()
		{
			// Проверка OC
			OperatingSystem os=Environment.OSVersion;

			// Startup order matters. The grids get their fixed rows before anything writes to
			// cells. The category, transfer and diagnostic tables exist before SelectDevice fills
			// combo boxes from them. The worker threads start last, after the serial port is set
			// up.
			if(os.Platform == PlatformID.Win32Windows) WIN32NT = false;

			// Fixed size mode is what lets HideTabPage hide the tab strip by shrinking ItemSize.
			Program.HW_Form1.pageall.Appearance	   = System.Windows.Forms.TabAppearance.Normal;
			Program.HW_Form1.pageall.SelectedIndex = 0;
			Program.HW_Form1.pageall.SizeMode	   = System.Windows.Forms.TabSizeMode.Fixed;

			InitDataGrid_Info();
			InitDataGrid_Per();
			InitDataGrid_Diapazon();
			InitDataGrid_Sensor();

			InitDevice();

			MainSetting.Init();

			MainSetting.Load();

			INI.INIFiles.Init();

			// Категории (единицы измерения переменных): 
			// д-я Variable_Name1, Variable_Name2, Variable_Name3, Variable_Name4
			// и выходного аналогового токового сигнала.
			MainSetting.VarCategories = new VarCategoriesstruct[4]; // 0-1,2,3

			// Four categories with indexes 0..3. GetUnitsStr takes this 0-based index, while
			// GetUnitsInd and GetUnitsValue take a 1-based variable number.
			MainSetting.VarCategories[0].Init();
			MainSetting.VarCategories[1].Init();
			MainSetting.VarCategories[2].Init();
			MainSetting.VarCategories[3].Init();

			// SetTransferFunc, GetTransferFuncInd and GetDiagnosticError1 read these tables, so
			// they must exist before any device is selected.
			MainSetting.TransferFunc = new TransferFuncstruct();
			MainSetting.TransferFunc.Init();

			MainSetting.DiagItems = new DiagItemsstruct();
			MainSetting.DiagItems.Init();

			// Разрешить
			SerialPort.Init();

			SerialPort.InitSerialPort();

			// From here on, three threads run alongside the UI: the serial port loop and two
			// CommandManager loops that consume the Commands queue.
			SerialPort.Thread_SP = new Thread(new ThreadStart(SerialPort.Thread_SP_Func));
			SerialPort.Thread_SP.Start();

			CommandManager.Thread_CM = new Thread(new ThreadStart(CommandManager.Thread_CM_Func));
			CommandManager.Thread_CM.Start();

			CommandManager.Thread_Command = new Thread(new ThreadStart(CommandManager.Thread_Command_Func));
			CommandManager.Thread_Command.Start();
		}

		public static void InitDevice()
		{
			// Returns to the state where no device has been found. The tabs are hidden, the list
			// is emptied, the command queue and HIN/HOUT frames are reinitialised, and 16 empty
			// device slots are created.
			HideTabPage();

			Program.HW_Form1.but_net_new.Enabled        = false;
			Program.HW_Form1.text_net_addr.Text		    = "";
			Program.HW_Form1.text_net_id.Text		    = "";
			Program.HW_Form1.text_net_tag.Text		    = "";
			Program.HW_Form1.list_net_device.Items.Clear();

			CommandManager.Init();

			HART.HIN.Init();
			HART.HOUT.Init();

			Changed.Init();

			// Fixed table. AddNewDevice writes at index Num_Device and then increments it. A
			// Cur_Device of -1 means nothing is selected until SelectDevice sets it.
			MainSetting.DEVICES = new DEVICEstruct[16];

			for (int i = 0; i < 16; i++)
				MainSetting.DEVICES[i].Init();

			MainSetting.Num_Device       = 0;
			MainSetting.Cur_Device       = -1;

			Program.HW_Form1.status_label_currentdevice.Text = "Не выбрано";
		}

		public static void AddNewDevice()
		{
			string BufItem;
			// Builds a device record in slot Num_Device from the identity reply now held in
			// HART.HIN, then adds it to the device list. It must run while HIN still holds that
			// reply.
			int Num_device = MainSetting.Num_Device;

			// Keeps only the low six bits of the address byte, e.g. 0x85 becomes 0x05.
			MainSetting.DEVICES[Num_device].ADDRkor = (byte)(HART.HIN.ADDR[0] & 0x3F); // корректированный адрес
			MainSetting.DEVICES[Num_device].status[0] = HART.HIN.STATUS[0];
			MainSetting.DEVICES[Num_device].status[1] = HART.HIN.STATUS[1];

			// DATA[4] selects the reply layout. Above 5, the manufacturer sits in DATA[17..18] and
			// the type in DATA[1..2], two bytes each. Otherwise each is a single byte, in DATA[1]
			// and DATA[2].
			if(HART.HIN.DATA[4] > 5)
			{ // new-var
				// Производитель
				MainSetting.DEVICES[Num_device].dev_manufactur6[0] = HART.HIN.DATA[17];
				MainSetting.DEVICES[Num_device].dev_manufactur6[1] = HART.HIN.DATA[18];
				// Big-endian pair: DATA[17]=0x12 and DATA[18]=0x34 give 0x1234.
				MainSetting.DEVICES[Num_device].dev_manufactur     = (ushort)(MainSetting.DEVICES[Num_device].dev_manufactur6[0]*0x100+
																			  MainSetting.DEVICES[Num_device].dev_manufactur6[1]);

				MainSetting.DEVICES[Num_device].dev_type6[0] = HART.HIN.DATA[1];
				MainSetting.DEVICES[Num_device].dev_type6[1] = HART.HIN.DATA[2];

				MainSetting.DEVICES[Num_device].dev_type     = (ushort)(MainSetting.DEVICES[Num_device].dev_type6[0]*0x100+
																		MainSetting.DEVICES[Num_device].dev_type6[1]);
				// When the manufacturer is zero, two type codes are remapped and a fixed
				// manufacturer code is stored. The model lookup and the list text below then use
				// the replaced values.
				if(MainSetting.DEVICES[Num_device].dev_manufactur == 0) //FISHER
				{
					if(MainSetting.DEVICES[Num_device].dev_type == 0xE07F) MainSetting.DEVICES[Num_device].dev_type = 0xE081;
					if(MainSetting.DEVICES[Num_device].dev_type == 0xE07E) MainSetting.DEVICES[Num_device].dev_type = 0xE082;
					MainSetting.DEVICES[Num_device].dev_manufactur = 0x600A;
				}
				// Серийный номер
				MainSetting.DEVICES[Num_device].dev_serial[0] = HART.HIN.DATA[9];
				MainSetting.DEVICES[Num_device].dev_serial[1] = HART.HIN.DATA[10];
				MainSetting.DEVICES[Num_device].dev_serial[2] = HART.HIN.DATA[11];

				// Расширенный статус
				MainSetting.DEVICES[Num_device].dev_flags = HART.HIN.DATA[8];

				//Версия устройства и Интерфейс... 
				MainSetting.DEVICES[Num_device].dev_verdev     = (byte)((HART.HIN.DATA[7] & 0xF8)/8);
				// DATA[7] splits into its top five bits (dev_verdev) and its low three bits
				// (dev_interface); 0x2B gives 5 and 3.
				MainSetting.DEVICES[Num_device].dev_interface  = (byte)(HART.HIN.DATA[7] & 0x07);

				// Версия ПО
				MainSetting.DEVICES[Num_device].dev_verpo = HART.HIN.DATA[6];

				// Версия HART
				MainSetting.DEVICES[Num_device].dev_comver = HART.HIN.DATA[5];
					
				// Версия Read Commands HART
				MainSetting.DEVICES[Num_device].dev_verhart = HART.HIN.DATA[4];

				// Число дополнительных байтов
				MainSetting.DEVICES[Num_device].num_preambule = HART.HIN.DATA[3];

				// Five-byte long address. The first byte is the type's high byte with its top two
				// bits cleared, followed by the type's low byte and the three serial bytes.
				MainSetting.DEVICES[Num_device].ADDRdl[0] = (byte)(MainSetting.DEVICES[Num_device].dev_type6[0] & 0x3F);
				MainSetting.DEVICES[Num_device].ADDRdl[1] = MainSetting.DEVICES[Num_device].dev_type6[1];
				MainSetting.DEVICES[Num_device].ADDRdl[2] = MainSetting.DEVICES[Num_device].dev_serial[0];
				MainSetting.DEVICES[Num_device].ADDRdl[3] = MainSetting.DEVICES[Num_device].dev_serial[1];
				MainSetting.DEVICES[Num_device].ADDRdl[4] = MainSetting.DEVICES[Num_device].dev_serial[2];
			}
			else
			{ // old
				// Серийный номер
				MainSetting.DEVICES[Num_device].dev_serial[0] = HART.HIN.DATA[9];
				MainSetting.DEVICES[Num_device].dev_serial[1] = HART.HIN.DATA[10];
				MainSetting.DEVICES[Num_device].dev_serial[2] = HART.HIN.DATA[11];

				// Расширенный статус устройства
				MainSetting.DEVICES[Num_device].dev_flags = HART.HIN.DATA[8];

				//Версия устройства и Интерфейс... 
				MainSetting.DEVICES[Num_device].dev_verdev     = (byte)((HART.HIN.DATA[7] & 0xF8)/8);
				MainSetting.DEVICES[Num_device].dev_interface  = (byte)(HART.HIN.DATA[7] & 0x07);

				// Версия ПО
				MainSetting.DEVICES[Num_device].dev_verpo = HART.HIN.DATA[6];

				// Версия HART
				MainSetting.DEVICES[Num_device].dev_comver = HART.HIN.DATA[5];
					
				// Версия Read Commands HART
				MainSetting.DEVICES[Num_device].dev_verhart = HART.HIN.DATA[4];

				// Производитель
				MainSetting.DEVICES[Num_device].dev_manufactur = HART.HIN.DATA[1];

				// Тип устройства
				MainSetting.DEVICES[Num_device].dev_type = HART.HIN.DATA[2];

				// Число дополнительных байтов
				MainSetting.DEVICES[Num_device].num_preambule = HART.HIN.DATA[3];

				// The old layout builds the same five bytes from the one-byte manufacturer (masked
				// to six bits) and the one-byte type.
				MainSetting.DEVICES[Num_device].ADDRdl[0] = (byte)(MainSetting.DEVICES[Num_device].dev_manufactur & 0x3F);
				MainSetting.DEVICES[Num_device].ADDRdl[1] = (byte)(MainSetting.DEVICES[Num_device].dev_type);
				MainSetting.DEVICES[Num_device].ADDRdl[2] = MainSetting.DEVICES[Num_device].dev_serial[0];
				MainSetting.DEVICES[Num_device].ADDRdl[3] = MainSetting.DEVICES[Num_device].dev_serial[1];
				MainSetting.DEVICES[Num_device].ADDRdl[4] = MainSetting.DEVICES[Num_device].dev_serial[2];
			}
 			// Число байтов пременул для передачи
			if(MainSetting.Num_Preamble < MainSetting.DEVICES[Num_device].num_preambule)
				MainSetting.Num_Preamble = MainSetting.DEVICES[Num_device].num_preambule;

			// By this point Num_Preamble has been raised to the largest preamble count of any
			// device found so far. The cleared flags and zero assembly number make SelectDevice
			// read every group from the device the first time it is chosen.
			MainSetting.DEVICES[Num_device].tagcomplete = false;					// Идентификатор
			MainSetting.DEVICES[Num_device].messagecomplete = false;				// Сообщение
			MainSetting.DEVICES[Num_device].sensorcomplete = false;					// Сенсор
			MainSetting.DEVICES[Num_device].outputcomplete = false;					// Выходной сигнал
			MainSetting.DEVICES[Num_device].assembly_number = 0;					// Заводской номер
			MainSetting.DEVICES[Num_device].diagnostcomplete = false;				// Диагностика

			MainSetting.DEVICES[Num_device].DIAGNOST.edityes = false;
			string StrID = "";

			// ID is the ten-digit hex form of the five address bytes, e.g. 26 05 00 12 AB gives
			// "26050012AB".
			for(int i=0; i<5; i++) StrID += ToHEX(MainSetting.DEVICES[Num_device].ADDRdl[i]);

			MainSetting.DEVICES[Num_device].ID = StrID;

			// List text has the form "address = ID=model". The same string is stored in ADDRkor_ID
			// and shown in the status bar once the device is selected.
			BufItem = MainSetting.DEVICES[Num_device].ADDRkor.ToString() + " = " + 
				MainSetting.DEVICES[Num_device].ID + "=" + 
				INI.Device_Model_Codes(MainSetting.DEVICES[Num_device].dev_manufactur,
										MainSetting.DEVICES[Num_device].dev_type);

			// Called by the command thread (the search): the list is written on the UI thread.
			Program.HW_Form1.Invoke((MethodInvoker)delegate
			{
			Program.HW_Form1.list_net_device.Items.Add(BufItem);
			});
			MainSetting.DEVICES[Num_device].ADDRkor_ID = BufItem;

			MainSetting.Num_Device++;
		}

		public static void SelectDevice(int newindex)
		{
			// An index at or past Num_Device is ignored, and the form keeps showing whatever it
			// showed before.
			if(newindex >= MainSetting.Num_Device) return;

			// Mono does not hand a worker thread's control updates to the UI thread as Windows
			// does, and its text drawing is not safe across threads: the form is updated there.
			Program.HW_Form1.Invoke((MethodInvoker)delegate
			{
			// These controls stay disabled until the read sequence below has been queued and the
			// form refilled. This keeps a second selection from interleaving with the first.
			Program.HW_Form1.but_net_new.Enabled    = false;
			Program.HW_Form1.but_net_search.Enabled = false;
			Program.HW_Form1.list_net_device.Enabled= false;

			MainSetting.Cur_Device = newindex;

			// The combo lists are rebuilt before any FillingFlap call below selects an index in
			// them.
			SetVarCategories();
			SetTransferFunc();
			SetDiagnosticItems();

			Program.HW_Form1.text_net_addr.Text = MainSetting.DEVICES[MainSetting.Cur_Device].ADDRkor.ToString();
			// Each group below is queued for reading if it is not cached (codes 13, 12, 14, 15,
			// 16, then 41 and 48 for diagnostics). A cached group is copied into the form at once
			// by FillingFlap using the same code.
			Program.HW_Form1.text_net_id.Text   = MainSetting.DEVICES[MainSetting.Cur_Device].ID;
			});

			// Идентификатор
			if(MainSetting.DEVICES[MainSetting.Cur_Device].tagcomplete == false) HRead_Tag_Date_Descript();
			else FillingFlap(13);

			// Сообщение
			if(MainSetting.DEVICES[MainSetting.Cur_Device].messagecomplete == false) HRead_Message();
			else FillingFlap(12);

			// Сенсор
			if(MainSetting.DEVICES[MainSetting.Cur_Device].sensorcomplete == false) HRead_SensorInfo();
			else FillingFlap(14);

			// Выходной сигнал
			if(MainSetting.DEVICES[MainSetting.Cur_Device].outputcomplete == false) HRead_OutputInfo();
            else FillingFlap(15); 

			// Заводской номер
			if(MainSetting.DEVICES[MainSetting.Cur_Device].assembly_number == 0) HRead_AssemblyNumber();
			else FillingFlap(16);

			// Диагностика
			if(MainSetting.DEVICES[MainSetting.Cur_Device].diagnostcomplete == false) HRead_Diagnos();

			// Spins until Commandsi is back to zero, meaning the queued reads have been taken.
			// Only then does FillingFlap(0) show the info grid, which includes assembly_number
			// read by command 16.
			while(CommandManager.Commandsi != 0) // идет исполнение чтения
				Thread.Sleep(1);

			FillingFlap(0);

			while(CommandManager.Work) Thread.Sleep(1);

			// Codes 2 and 3 are queued after the info grid is filled, and nothing waits for their
			// replies before the tabs are shown.
			lock(CommandManager.CommandsLock)
			{
				CommandManager.Commands[CommandManager.Commandsi] = 2;
				CommandManager.Commandsi++;
			}

			while(CommandManager.Work) Thread.Sleep(1);
				
			lock(CommandManager.CommandsLock)
			{
				CommandManager.Commands[CommandManager.Commandsi] = 3;
				CommandManager.Commandsi++;
			}

			Program.HW_Form1.Invoke((MethodInvoker)delegate
			{
			ShowTabPage();

			Program.HW_Form1.but_net_new.Enabled    = true;
			Program.HW_Form1.but_net_search.Enabled = true;
			Program.HW_Form1.list_net_device.Enabled= true;

			Program.HW_Form1.status_label_currentdevice.Text = MainSetting.DEVICES[MainSetting.Cur_Device].ADDRkor_ID;
			});
		}

		public static void FillingFlap(int p)
		{
			string attr;
			// Copies one group of Cur_Device's cached data into the form. The values of p match
			// the read command codes: 0 identity, 12 message, 13 tag/descriptor/date, 14 sensor,
			// 15 output, 16 assembly number. Each group is blanked first, so an incomplete group
			// shows empty fields rather than the previous device's values.
			if(Program.HW_Form1.InvokeRequired)
			{
				Program.HW_Form1.Invoke(new Action<int>(FillingFlap), p);
				return;
			}
			ChangedNo = true;
			switch(p)
			{
				case 0:
					// Rows are addressed by position, so this order must match the rows added in
					// InitDataGrid_Info.
					Program.HW_Form1.info_dev_data_device.Rows[0].Cells[1].Value = INI.Manufacture_ID();
					Program.HW_Form1.info_dev_data_device.Rows[1].Cells[1].Value = INI.Device_Type_Codes();
					Program.HW_Form1.info_dev_data_device.Rows[2].Cells[1].Value = INI.Device_Model_Codes();
					Program.HW_Form1.info_dev_data_device.Rows[3].Cells[1].Value = MainSetting.DEVICES[MainSetting.Cur_Device].assembly_number.ToString();
					Program.HW_Form1.info_dev_data_device.Rows[4].Cells[1].Value = MainSetting.DEVICES[MainSetting.Cur_Device].dev_verhart.ToString();
					Program.HW_Form1.info_dev_data_device.Rows[5].Cells[1].Value = MainSetting.DEVICES[MainSetting.Cur_Device].dev_verdev.ToString();
					Program.HW_Form1.info_dev_data_device.Rows[6].Cells[1].Value = INI.Physical_Signaling_Codes();
					Program.HW_Form1.info_dev_data_device.Rows[7].Cells[1].Value = MainSetting.DEVICES[MainSetting.Cur_Device].dev_verpo.ToString();
					Program.HW_Form1.info_dev_data_device.Rows[8].Cells[1].Value = INI.Distibutor_Codes();

				break;

				case 13:
					Program.HW_Form1.text_net_tag.Text = "";
					Program.HW_Form1.text_nast_param_tag.Text    = "";
					Program.HW_Form1.text_nast_param_descript.Text  = "";
					Program.HW_Form1.text_nast_param_date.Text   = "";
					if(MainSetting.DEVICES[MainSetting.Cur_Device].tagcomplete)
					{
						attr = MainSetting.DEVICES[MainSetting.Cur_Device].tag;
						Program.HW_Form1.text_net_tag.Text = attr;
						Program.HW_Form1.text_nast_param_tag.Text  = attr;
						Program.HW_Form1.text_nast_param_descript.Text  = MainSetting.DEVICES[MainSetting.Cur_Device].descript;
						// Date bytes are shown as two-digit dotted text, e.g. {5, 3, 21} gives
						// "05.03.21". EncodingDate parses this form back.
						attr = ByteToStr_XX(MainSetting.DEVICES[MainSetting.Cur_Device].date[0])+"."+
								ByteToStr_XX(MainSetting.DEVICES[MainSetting.Cur_Device].date[1])+"."+
								ByteToStr_XX(MainSetting.DEVICES[MainSetting.Cur_Device].date[2]);
						Program.HW_Form1.text_nast_param_date.Text   = attr;						
					}
				break;

				case 12:
					Program.HW_Form1.text_nast_param_message.Text   = "";
					if(MainSetting.DEVICES[MainSetting.Cur_Device].messagecomplete)
						Program.HW_Form1.text_nast_param_message.Text = MainSetting.DEVICES[MainSetting.Cur_Device].message;
				break;

				case 14:
					Program.HW_Form1.info_dev_data_sensor.Rows[0].Cells[1].Value = "";
					Program.HW_Form1.info_dev_data_sensor.Rows[1].Cells[1].Value = "";
					Program.HW_Form1.info_dev_data_sensor.Rows[2].Cells[1].Value = "";
					Program.HW_Form1.info_dev_data_sensor.Rows[3].Cells[1].Value = "";
					Program.HW_Form1.info_dev_data_sensor.Rows[4].Cells[1].Value = "";
					if(MainSetting.DEVICES[MainSetting.Cur_Device].sensorcomplete)
					{
						// Row positions follow InitDataGrid_Sensor; the units row shows the name
						// looked up from the units code.
						Program.HW_Form1.info_dev_data_sensor.Rows[0].Cells[1].Value = MainSetting.DEVICES[MainSetting.Cur_Device].SENSOR.serial.ToString();
						Program.HW_Form1.info_dev_data_sensor.Rows[1].Cells[1].Value = FloatToString(MainSetting.DEVICES[MainSetting.Cur_Device].SENSOR.upper);
						Program.HW_Form1.info_dev_data_sensor.Rows[2].Cells[1].Value = FloatToString(MainSetting.DEVICES[MainSetting.Cur_Device].SENSOR.lower);
						Program.HW_Form1.info_dev_data_sensor.Rows[3].Cells[1].Value = FloatToString(MainSetting.DEVICES[MainSetting.Cur_Device].SENSOR.minimum);
						Program.HW_Form1.info_dev_data_sensor.Rows[4].Cells[1].Value = INI.Engineering_Unit_Codes(MainSetting.DEVICES[MainSetting.Cur_Device].SENSOR.units);
					}
				break;

				case 15:
					Program.HW_Form1.text_nast_sig_vgd.Text       = "";
					Program.HW_Form1.text_nast_sig_ngd.Text       = "";

					Program.HW_Form1.label_nast_sig_vgdedizm.Text = "N/A";
					Program.HW_Form1.label_nast_sig_ngdedizm.Text = "N/A";

					Program.HW_Form1.text_nast_sig_timeusred.Text = "";

					Program.HW_Form1.combo_nast_sig_perfunc.SelectedIndex = -1;
					Program.HW_Form1.combo_nast_sig_sigavar.SelectedIndex = -1;

					Program.HW_Form1.label_nast_sig_readonly.Text = "OFF";
					
					if(MainSetting.DEVICES[MainSetting.Cur_Device].outputcomplete)
					{
						// Upper and lower range values go both to the edit boxes and to rows 0 and
						// 1 of the range grid. Their units label comes from category 0 via
						// pv_units, or "N/A" when the code is unknown.
						Program.HW_Form1.text_nast_sig_vgd.Text = FloatToString(MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.upper);
						Program.HW_Form1.info_dev_data_diapazon.Rows[0].Cells[1].Value  = FloatToString(MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.upper);

						Program.HW_Form1.text_nast_sig_ngd.Text = FloatToString(MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.lower);
						Program.HW_Form1.info_dev_data_diapazon.Rows[1].Cells[1].Value  = FloatToString(MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.lower);

						Program.HW_Form1.label_nast_sig_vgdedizm.Text = GetUnitsStr(0, MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.pv_units);
						Program.HW_Form1.info_dev_data_diapazon.Rows[0].Cells[2].Value = GetUnitsStr(0, MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.pv_units);

						Program.HW_Form1.label_nast_sig_ngdedizm.Text = GetUnitsStr(0, MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.pv_units);
						Program.HW_Form1.info_dev_data_diapazon.Rows[1].Cells[2].Value = GetUnitsStr(0, MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.pv_units);

						Program.HW_Form1.text_nast_sig_timeusred.Text = FloatToString(MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.damping);

						Program.HW_Form1.combo_nast_sig_perfunc.SelectedIndex = GetTransferFuncInd();
						// An alarm value past the end of the combo list leaves the selection at
						// the -1 set above.
						if(MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.alarm < Program.HW_Form1.combo_nast_sig_sigavar.Items.Count)
							Program.HW_Form1.combo_nast_sig_sigavar.SelectedIndex = MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.alarm;

						// Only a protect_code of 1 shows ON; any other value shows OFF.
						if(MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.protect_code == 1)
							Program.HW_Form1.label_nast_sig_readonly.Text = "ON";
						else
							Program.HW_Form1.label_nast_sig_readonly.Text = "OFF";
					}
				break;

				case 16:
					Program.HW_Form1.text_nast_param_number.Text       = "";

					// Zero is treated as "not read", so a zero assembly number leaves the box
					// blank and is read again on each selection.
					if(MainSetting.DEVICES[MainSetting.Cur_Device].assembly_number != 0)
						Program.HW_Form1.text_nast_param_number.Text = MainSetting.DEVICES[MainSetting.Cur_Device].assembly_number.ToString();
				break;

				case 48:
					if(MainSetting.DEVICES[MainSetting.Cur_Device].diagnostcomplete)
					{
						
					}
				break;			
			}
			// ChangedNo drops and all edit flags are cleared, so the values just loaded are not
			// queued as writes by HWrite_Changed.
			ChangedNo = false;
			Changed.Reset();
		} // FillingFlap()

		/// <summary>
		/// Заполнение списка категорий \
		/// д-я Variable_Name1, Variable_Name2, Variable_Name3, Variable_Name4\
		/// и выходного аналогового токового сигнала
		/// </summary>
		public static void SetVarCategories()
		{
			// Combo item i is Name[i] of the matching category. A selected index therefore maps
			// straight back to Code[i] in GetUnitsValue.
			INI.Variable_Categories();

			Program.HW_Form1.combo_nast_sig_per1.Items.Clear();
			Program.HW_Form1.combo_nast_sig_per2.Items.Clear();
			Program.HW_Form1.combo_nast_sig_per3.Items.Clear();
			Program.HW_Form1.combo_nast_sig_per4.Items.Clear();

			for(int i = 0; i < MainSetting.VarCategories[0].Name.Count; i++)
				Program.HW_Form1.combo_nast_sig_per1.Items.Add(MainSetting.VarCategories[0].Name[i]);

			for(int i = 0; i < MainSetting.VarCategories[1].Name.Count; i++)
				Program.HW_Form1.combo_nast_sig_per2.Items.Add(MainSetting.VarCategories[1].Name[i]);

			for(int i = 0; i < MainSetting.VarCategories[2].Name.Count; i++)
				Program.HW_Form1.combo_nast_sig_per3.Items.Add(MainSetting.VarCategories[2].Name[i]);

			for(int i = 0; i < MainSetting.VarCategories[3].Name.Count; i++)
				Program.HW_Form1.combo_nast_sig_per4.Items.Add(MainSetting.VarCategories[3].Name[i]);
		}

		private static void SetDiagnosticItems()
		{
			INI.Diagnostic_Items();
		}

		public static void GetDiagnosticError(byte[] codebuf, int count) 
		{
			// Adds one line for each set bit in the first count bytes. BitArray numbers bits from
			// the lowest bit of byte 0, so index = byte*8 + bit: bytes {0x00, 0x04} set only index
			// 10. count must not exceed codebuf's length, or Array.Copy throws.
			if(Program.HW_Form1.InvokeRequired)
			{
				Program.HW_Form1.Invoke(new Action<byte[], int>(GetDiagnosticError), codebuf, count);
				return;
			}
			Program.HW_Form1.list_nast_diagnost.Items.Clear();
			byte[] buf = new byte[count];

			System.Array.Copy(codebuf, 0, buf, 0, count);

			BitArray code = new BitArray(buf);

			for(int i = 0; i < code.Length; i++)
			{
				if(code[i]) Program.HW_Form1.list_nast_diagnost.Items.Add(GetDiagnosticError1(i));
			}
		}

		private static string GetDiagnosticError1(int ind)
		{
			// Looks up the bit index among DiagItems codes and returns the matching name; an index
			// with no match is shown as "Error №" plus the number.
			for(int i=0; i<MainSetting.DiagItems.Code.Count; i++)
			{
				if(ind.ToString() == (string)MainSetting.DiagItems.Code[i]) return (string)MainSetting.DiagItems.Name[i];
			}
			return "Error №"+ind.ToString();
		}
		/// <summary>
		/// Заполнение списка функций преобразования
		/// </summary>
		public static void SetTransferFunc()
		{
			// Combo order equals TransferFunc.Code order, which GetTransferFuncInd and
			// GetTransferFuncValue rely on to convert between index and code.
			INI.Transfer_Function();

			Program.HW_Form1.combo_nast_sig_perfunc.Items.Clear();

			for(int i = 0; i < MainSetting.TransferFunc.Name.Count; i++)
				Program.HW_Form1.combo_nast_sig_perfunc.Items.Add(MainSetting.TransferFunc.Name[i]);
		}

		public static void HRead_Tag_Date_Descript()
		{
			while(CommandManager.Work) Thread.Sleep(1);
			// Queues read command 13, once Work is false, under the queue's lock.
			// Nothing waits for the reply; FillingFlap(13) shows the result later.
			lock(CommandManager.CommandsLock)
			{
				CommandManager.Commands[CommandManager.Commandsi] = 13;
				CommandManager.Commandsi++;
			}
		}

		public static void HRead_Message()
		{
			while(CommandManager.Work) Thread.Sleep(1);
			// Same queuing pattern for the message read, command 12.
			lock(CommandManager.CommandsLock)
			{
				CommandManager.Commands[CommandManager.Commandsi] = 12;
				CommandManager.Commandsi++;
			}
		}

		public static void HRead_SensorInfo()
		{
			while(CommandManager.Work) Thread.Sleep(1);
			// Same queuing pattern for the sensor read, command 14.
			lock(CommandManager.CommandsLock)
			{
				CommandManager.Commands[CommandManager.Commandsi] = 14;
				CommandManager.Commandsi++;
			}
		}

		public static void HRead_OutputInfo()
		{
			while(CommandManager.Work) Thread.Sleep(1);
			// Same queuing pattern for the output settings read, command 15.
			lock(CommandManager.CommandsLock)
			{
				CommandManager.Commands[CommandManager.Commandsi] = 15;
				CommandManager.Commandsi++;
			}
		}

		public static void HRead_AssemblyNumber()
		{
			while(CommandManager.Work) Thread.Sleep(1);
			// Same queuing pattern for the assembly number read, command 16.
			lock(CommandManager.CommandsLock)
			{
				CommandManager.Commands[CommandManager.Commandsi] = 16;
				CommandManager.Commandsi++;
			}
		}

		public static void HRead_Diagnos()
		{
			while(CommandManager.Work) Thread.Sleep(1);
			// Two commands, 41 then 48, each queued only after Work has dropped again.
			lock(CommandManager.CommandsLock)
			{
				CommandManager.Commands[CommandManager.Commandsi] = 41;
				CommandManager.Commandsi++;
			}

			while(CommandManager.Work) Thread.Sleep(1);
			
			lock(CommandManager.CommandsLock)
			{
				CommandManager.Commands[CommandManager.Commandsi] = 48;
				CommandManager.Commandsi++;
			}
		}

        public static void HWrite_Changed()
        {
			// Turns each set flag into one queued write. The current control text is copied into
			// the CommandManager parameter fields just before each command is queued, and each
			// assignment happens only after Work has dropped. Flags with empty bodies queue
			// nothing, and all flags are cleared at the end.
			if(Changed.combo_nast_sig_per1)
			{
				while(CommandManager.Work) Thread.Sleep(1);
				// The units code comes from the combo index. Variable number 1 selects
				// VarCategories[0] inside GetUnitsValue.
				CommandManager.Commands_Param44 = GetUnitsValue(1, 
											Program.HW_Form1.combo_nast_sig_per1.SelectedIndex);
				lock(CommandManager.CommandsLock)
				{
					CommandManager.Commands[CommandManager.Commandsi] = 44;
					CommandManager.Commandsi++;
				}
			}

			if(Changed.combo_nast_sig_per2)
			{
			}

			if(Changed.combo_nast_sig_per3)
			{
			}

			if(Changed.combo_nast_sig_per4)
			{
			}

			if(Changed.combo_nast_sig_perfunc)
			{
				while(CommandManager.Work) Thread.Sleep(1);
				// Converts the selected combo index back to its transfer function code.
				CommandManager.Commands_Param47 = GetTransferFuncValue(
										Program.HW_Form1.combo_nast_sig_perfunc.SelectedIndex);
				lock(CommandManager.CommandsLock)
				{
					CommandManager.Commands[CommandManager.Commandsi] = 47;
					CommandManager.Commandsi++;
				}
			}

			if(Changed.combo_nast_sig_sigavar)
			{
			}

			if(Changed.text_nast_param_date)
			{
				while(CommandManager.Work) Thread.Sleep(1);
				// Command 18 always carries the tag, descriptor and date together, using their
				// current texts. If several of these fields changed, command 18 is queued once per
				// changed field with the same values.
				CommandManager.Commands_Param18_1 = Program.HW_Form1.text_nast_param_tag.Text;
				CommandManager.Commands_Param18_2 = Program.HW_Form1.text_nast_param_descript.Text;
				CommandManager.Commands_Param18_3 = Program.HW_Form1.text_nast_param_date.Text;
				lock(CommandManager.CommandsLock)
				{
					CommandManager.Commands[CommandManager.Commandsi] = 18;
					CommandManager.Commandsi++;
				}
			}

			if(Changed.text_nast_param_descript)
			{
				while(CommandManager.Work) Thread.Sleep(1);
				CommandManager.Commands_Param18_1 = Program.HW_Form1.text_nast_param_tag.Text;
				CommandManager.Commands_Param18_2 = Program.HW_Form1.text_nast_param_descript.Text;
				CommandManager.Commands_Param18_3 = Program.HW_Form1.text_nast_param_date.Text;
				lock(CommandManager.CommandsLock)
				{
					CommandManager.Commands[CommandManager.Commandsi] = 18;
					CommandManager.Commandsi++;
				}
			}

			if(Changed.text_nast_param_message)
			{
				while(CommandManager.Work) Thread.Sleep(1);
				// Message text for command 17; it is taken as typed and encoded elsewhere.
				CommandManager.Commands_Param17 = Program.HW_Form1.text_nast_param_message.Text;
				lock(CommandManager.CommandsLock)
				{
					CommandManager.Commands[CommandManager.Commandsi] = 17;
					CommandManager.Commandsi++;
				}
			}

			if(Changed.text_nast_param_number)
			{
				while(CommandManager.Work) Thread.Sleep(1);
				CommandManager.Commands_Param19 = Program.HW_Form1.text_nast_param_number.Text;
				lock(CommandManager.CommandsLock)
				{
					CommandManager.Commands[CommandManager.Commandsi] = 19;
					CommandManager.Commandsi++;
				}
			}

			if(Changed.text_nast_param_tag)
			{
				while(CommandManager.Work) Thread.Sleep(1);
				CommandManager.Commands_Param18_1 = Program.HW_Form1.text_nast_param_tag.Text;
				CommandManager.Commands_Param18_2 = Program.HW_Form1.text_nast_param_descript.Text;
				CommandManager.Commands_Param18_3 = Program.HW_Form1.text_nast_param_date.Text;
				lock(CommandManager.CommandsLock)
				{
					CommandManager.Commands[CommandManager.Commandsi] = 18;
					CommandManager.Commandsi++;
				}
			}

			if(Changed.text_nast_sig_timeusred)
			{
				while(CommandManager.Work) Thread.Sleep(1);
				// Damping is passed as raw text.
				CommandManager.Commands_Param34 = Program.HW_Form1.text_nast_sig_timeusred.Text;
				lock(CommandManager.CommandsLock)
				{
					CommandManager.Commands[CommandManager.Commandsi] = 34;
					CommandManager.Commandsi++;
				}
			}

			if(Changed.text_nast_sig_ngd)
			{
				while(CommandManager.Work) Thread.Sleep(1);
				// The range write (35) carries the unchanged pv_units plus both range texts, so
				// changing either limit sends both. As with 18, changing both limits queues 35
				// twice.
				CommandManager.Commands_Param35_1 = MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.pv_units.ToString();
				CommandManager.Commands_Param35_2 = Program.HW_Form1.text_nast_sig_vgd.Text;
				CommandManager.Commands_Param35_3 = Program.HW_Form1.text_nast_sig_ngd.Text;
				lock(CommandManager.CommandsLock)
				{
					CommandManager.Commands[CommandManager.Commandsi] = 35;
					CommandManager.Commandsi++;
				}
			}

			if(Changed.text_nast_sig_vgd)
			{
				while(CommandManager.Work) Thread.Sleep(1);
				CommandManager.Commands_Param35_1 = MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.pv_units.ToString();
				CommandManager.Commands_Param35_2 = Program.HW_Form1.text_nast_sig_vgd.Text;
				CommandManager.Commands_Param35_3 = Program.HW_Form1.text_nast_sig_ngd.Text;
				lock(CommandManager.CommandsLock)
				{
					CommandManager.Commands[CommandManager.Commandsi] = 35;
					CommandManager.Commandsi++;
				}
			}

			// Подтверждение изменений
			Changed.Reset();
        }

		public static string GetNameError(byte num)
		{
			// Maps a response code to text. For 0x09–0x0C and 0x0E the text depends on whether
			// CurCommand is 35, the range write: 0x0B during command 35 gives "Upper Range Value
			// Too High", and during any other command the loop current text. Codes without an
			// entry, including 0x0D and 0x0F, get "Команда N, " plus the number.
			byte cur_cmmd = CommandManager.CurCommand;
			string attr = "Команда "+cur_cmmd.ToString()+", ";

			switch(num)
			{
				case 0x02: return "Invalid Selection";
				case 0x03: return "Passed Parameter Too Large";
				case 0x04: return "Passed Parameter Too Small";
				case 0x05: return "Too Few Data Bytes Received";
				case 0x06: return attr+"Device-specific Command Error";
				case 0x07: return "In Write Protect Mode";
				case 0x08: return "Предупреждение: Set To Nearest Possible Value";
				case 0x09: if(cur_cmmd == 35) return "Lower Range Value Too High";
						   else return "Applied Process Too High";
				case 0x0A: if(cur_cmmd == 35) return "Lower Range Value Too Low";
						   else return "Applied Process Too Low";
				case 0x0B: if(cur_cmmd == 35) return  "Upper Range Value Too High";
						   else return "Loop Current Not Active (Device in Multidrop Mode)";
				case 0x0C: if(cur_cmmd == 35) return "Upper Range Value Too Low";
							else return attr + "Неизвестная ошибка: "+num.ToString();
				case 0x0E: if(cur_cmmd == 35) return "Предупреждение: Span Too Small (Device Accuracy May Be Impaired)";
						   else return "New Lower Range Value Pushed";
				case 0x0D: break;
				case 0x0F: break;
				case 0x10: return "Access Restricted";
				case 0x1D: return "Invalid Span";
				case 0x20: return "Busy";
			}
			return attr + "Неизвестная ошибка: "+num.ToString();
		}

		public static ArrayList GetTextStatusDevice(byte status)
		{
			// Each set bit adds one text, lowest bit first: 0x41 gives "Primary Variable Out of
			// Limits" then "Configuration Changed". A status of 0 gives an empty list.
			ArrayList str = new ArrayList();
			if((status & 0x01) != 0) str.Add("Primary Variable Out of Limits");
			if((status & 0x02) != 0) str.Add("Non-Primary Variable Out of Limits");
			if((status & 0x04) != 0) str.Add("Loop Current Saturated");
			if((status & 0x08) != 0) str.Add("Loop Current Fixed");
			if((status & 0x10) != 0) str.Add("More Status Available");
			if((status & 0x20) != 0) str.Add("Cold Start");
			if((status & 0x40) != 0) str.Add("Configuration Changed");
			if((status & 0x80) != 0) str.Add("Device Malfunction");
			return str;
		}

		/// <summary>
		/// Скрыть страницу с закладками
		/// </summary>
		public static void HideTabPage()
		{
			// With SizeMode Fixed, a 0×1 item size collapses the tab strip. Page 0 is selected
			// first, so the first page is the one left visible.
			Program.HW_Form1.pageall.SelectedIndex	= 0;
			Program.HW_Form1.pageall.ItemSize       = new Size(0, 1);	// скрытие полоски с TabPages
		}

		/// <summary>
		/// Отобразить страницу с закладками
		/// </summary>
		public static void ShowTabPage()
		{
			// Restores a visible tab size, so the strip appears again.
			Program.HW_Form1.pageall.ItemSize		= new Size(98, 21);	// ширина закладки
		}

		public static void SendMessage(int LParam)
		{
			// Posts WM_USER to the main form with wParam 0 and the caller's value in LParam.
			SendNotifyMessage(Program.HW_Form1.Hwnd, WM_USER, 0, LParam);
		}

		/// <summary>
		/// [00, 01, 02, ...99]
		/// </summary>
		/// <param name="num"></param>
		/// <returns></returns>
		static public string ByteToStr_XX(byte num)
		{
			// Pads single digits: 7 gives "07". Values of 10 and above are unchanged, so 123 stays
			// "123".
			if(num < 10) return "0"+num;

			return num.ToString();
		}

		/// <summary>
		/// Число в HEX-формат
		/// </summary>
		/// <param name="num"></param>
		/// <returns></returns>
		static public string ToHEX(byte num)
		{
			int kol16 = 0;

			// Repeated subtraction splits the byte into high and low nibbles: 171 gives 10 and 11,
			// so "AB". The result is always two characters.
			while (num >= 16)
			{
				num -= 16;
				kol16 ++;
			}

			return ToHEXSymbol(kol16)+ToHEXSymbol(num);
		}

		static public string ToHEXSymbol(int num)
		{
			// Values outside 0..15 fall through to "0"; ToHEX only ever passes 0..15.
			switch(num) 
			{
				case 0x00: return "0";
				case 0x01: return "1";
				case 0x02: return "2";
				case 0x03: return "3";
				case 0x04: return "4";
				case 0x05: return "5";
				case 0x06: return "6";
				case 0x07: return "7";
				case 0x08: return "8";
				case 0x09: return "9";
				case 0x0A: return "A";
				case 0x0B: return "B";
				case 0x0C: return "C";
				case 0x0D: return "D";
				case 0x0E: return "E";
				case 0x0F: return "F";
			}
			return "0";
		}

		/// <summary>
        /// dd.mm.yy - получить массов байт из строки формата;
        /// </summary>
        /// <param name="in_str"></param>
        /// <returns></returns>
		static public byte[] EncodingDate(string in_str)
		{
			// Splits dd.mm.yy on dots into three bytes: "05.03.21" gives {5,3,21}, and "5" gives
			// {5,0,0}. Blanks count as zeros, so "05.03.  " gives {5,3,0}. A part that is empty
			// or not a number from 0 to 255 throws inside the try, and all three bytes come back
			// zero. Four or more parts leave the third byte zero.
			byte[] bytebuf = new byte[3];

			try
			{
				in_str = in_str.Replace(' ', '0');
				string[] strbuf = in_str.Split('.');
				if(strbuf.Length >= 1) bytebuf[0] = Convert.ToByte(strbuf[0]);
				else bytebuf[0] = 0;

				if(strbuf.Length >= 2) bytebuf[1] = Convert.ToByte(strbuf[1]);
				else bytebuf[1] = 0;

				if(strbuf.Length == 3) bytebuf[2] = Convert.ToByte(strbuf[2]);
				else bytebuf[2] = 0;
			}
			catch
			{
				bytebuf[0] = 0; bytebuf[1] = 0; bytebuf[2] = 0;
			}

			return bytebuf;
		}

		/// <summary>
        /// Кодировка строки в HART-символы; kol - длина строки, обычно из DataGrid
        /// </summary>
        /// <param name="in_str"></param>
        /// <returns></returns>
		static public byte[] EncodingStr(string in_str, int kol)
		{
			// Packs text at six bits per character, four characters per three bytes. The text is
			// padded with spaces to kol characters, each character contributes its low six bits
			// high bit first, and the bit stream is cut into bytes from the top bit down. "AB"
			// with kol 4 gives bits 000001 000010 100000 100000, i.e. 0x04 0x28 0x20.
			byte[] tempout = new byte[MAX_BUF];
			byte temp;
			byte ch, i, k = 0;
			byte len, indbyte = 0;
			byte[] msg = new byte[kol];
			byte[]  buf;

			for(temp=0; temp<kol; temp++)
			{
				msg[temp]=0x20; // ' '
			}

			// Each char is cast to byte, dropping its upper byte. in_str must not be longer than
			// kol, because this loop runs outside the try.
			for(temp=0; temp<in_str.Length; temp++)
			{
				msg[temp] = (byte)in_str[temp];
			}

			int j = 0;
			// kol/4*3 bytes hold exactly kol*6 bits when kol is a multiple of 4; kol 8 gives 6
			// bytes.
			buf = new byte[kol/4*3];
			int numchar = 0, numbyte = 0;

			len = (byte)msg.Length;

			try
			{
			for(numchar=0; numchar < len; numchar++)
			{
				ch = 0x20;
				for(i = 0; i < 6; i++) 
				{
					// The mask runs from 0x20 down to 0x01, keeping bits 5..0 and dropping bits 7
					// and 6, so 'A' (0x41) becomes 000001.
					if((ch & msg[j]) != 0) tempout[k] = 1;
					else tempout[k] = 0;;
					k++;
					ch = (byte)(ch >> 1);
				}
				j++;
			}

			ch = 0x80; i = 1;
			buf[indbyte] = 0;

			for(numbyte = 0; numbyte < k; numbyte++)
			{
				// After eight bits the packer moves to the next output byte, clears it, and
				// restarts the mask at 0x80.
				if(i == 9)
				{
					i = 1; ch = 0x80; indbyte ++; buf[indbyte] = 0;
				}
				if(tempout[numbyte] == 1) buf[indbyte] += ch;
				ch = (byte)(ch >> 1); i ++;
            }
			}
			catch
			{
			}

			return buf;
    }
    
		/// <summary>
        /// Декодировка буфера в строку согласно спецификации HART
        /// </summary>
        /// <param name="in_pack"></param>
        /// <returns></returns>
        static public string DecodingStr(byte[] in_pack, int indexstart, int nbytes)
        {
			// Reverses EncodingStr. It expands nbytes of in_pack, starting at indexstart, into one
			// byte per bit, then regroups every six bits into a character. Leftover bits short of
			// six are dropped. 0x04 0x28 0x20 decodes to "AB  ".
			byte[] out_bit = new byte[MAX_BUF];
			byte ch, i, j = 0;
			byte indbite = 0, k = 0;
			byte[] msg = new byte[nbytes];

			System.Array.Copy(in_pack, indexstart, msg, 0, nbytes);

			int numchar = 0;	// Текущий номер байтов
			byte[] chararray = new byte[MAX_BUF];	// Массив выходных символов
			string charstr = "";		// Выходная строка

			// Requests over 200 bytes return an empty string. The copy above runs before this
			// check, so indexstart plus nbytes must still lie within in_pack.
			if(nbytes > 200) return "";

			for(j = 1; j <= nbytes; j++)
			{
				ch = 0x80;
				for(i = 1; i <= 8; i++)
				{
					if((ch & msg[numchar]) == 0) out_bit[k] = 0;
					else out_bit[k] = 1;
					k++;
                    ch = (byte)(ch >> 1);
                }
                numchar++;
            }

			indbite = 0;
			i = 1;
			ch = 0x80;
			for(j = 0; j < k; j++)
			{
				if(i == 1)
				{
					chararray[indbite] = 0; ch = 0x20;
				}
				if(out_bit[j] == 1) chararray[indbite] += ch;
				ch = (byte)(ch >> 1);
				i ++;
				if(i == 7)
				{
					// A finished six-bit group with bit 0x20 clear gets 0x40 added, so 000001
					// becomes 'A' (0x41). Groups 0x20..0x3F, such as space and digits, stay as
					// they are.
					i = 1; ch = 0x80; if((chararray[indbite] & 0x20) == 0) chararray[indbite] += 0x40; indbite ++;
                }
            }

			for(numchar = 0; numchar < indbite; numchar ++)
			{
				charstr += Convert.ToChar(chararray[numchar]);
			}

			return charstr;
        }

		/// <summary>
		/// Заполнение таблицы сведений об устройстве
		/// </summary>
		public static void InitDataGrid_Info()
		{
			// These row positions are the indexes FillingFlap(0) writes into, so adding or
			// reordering rows must be matched there.
			string[] row = new string[2];

			Program.HW_Form1.info_dev_data_device.Rows.Clear();

			row[1] = "";
			row[0] = "Производитель:";
			Program.HW_Form1.info_dev_data_device.Rows.Add(row);
			row[0] = "Тип:";
			Program.HW_Form1.info_dev_data_device.Rows.Add(row);
			row[0] = "Модель:";
			Program.HW_Form1.info_dev_data_device.Rows.Add(row);
			row[0] = "Серийный номер:";
			Program.HW_Form1.info_dev_data_device.Rows.Add(row);
			row[0] = "Версия HART-протокола:";
			Program.HW_Form1.info_dev_data_device.Rows.Add(row);
			row[0] = "Версия датчика:";
			Program.HW_Form1.info_dev_data_device.Rows.Add(row);
			row[0] = "Интерфейс:";
			Program.HW_Form1.info_dev_data_device.Rows.Add(row);
			row[0] = "Версия программного обеспечения:";
			Program.HW_Form1.info_dev_data_device.Rows.Add(row);
			row[0] = "Дистрибьютор:";
			Program.HW_Form1.info_dev_data_device.Rows.Add(row);
		}

		/// <summary>
		/// Заполнение таблицы переменных
		/// </summary>
		public static void InitDataGrid_Per()
		{
			// Six rows with labels in column 0, an empty value in column 1, and a units label in
			// column 2.
			string[] row = new string[3];

			Program.HW_Form1.info_dev_data_per.Rows.Clear();

			row[1] = "";
			row[0] = "Токовый выход:";
			row[2] = "мА";
			Program.HW_Form1.info_dev_data_per.Rows.Add(row);
			row[0] = "Процент диапазона:";
			row[2] = "%";
			Program.HW_Form1.info_dev_data_per.Rows.Add(row);
			row[0] = "Переменная 1:";
			row[2] = "";
			Program.HW_Form1.info_dev_data_per.Rows.Add(row);
			row[0] = "Переменная 2:";
			Program.HW_Form1.info_dev_data_per.Rows.Add(row);
			row[0] = "Переменная 3:";
			Program.HW_Form1.info_dev_data_per.Rows.Add(row);
			row[0] = "Переменная 4:";
			Program.HW_Form1.info_dev_data_per.Rows.Add(row);
		}

		/// <summary>
		/// Заполнение таблицы диапазона
		/// </summary>
		public static void InitDataGrid_Diapazon()
		{
			// Row 0 is the upper and row 1 the lower range value; FillingFlap(15) writes into
			// columns 1 and 2 by these positions.
			string[] row = new string[2];

			Program.HW_Form1.info_dev_data_diapazon.Rows.Clear();

			row[1] = "";
			row[0] = "Верхний предел измерения (ВПИ):";
			Program.HW_Form1.info_dev_data_diapazon.Rows.Add(row);
			row[0] = "Нижний предел измерения (НПИ):";
			Program.HW_Form1.info_dev_data_diapazon.Rows.Add(row);
		}

		/// <summary>
		/// Заполнение таблицы сенсора
		/// </summary>
		public static void InitDataGrid_Sensor()
		{
			// The row order must match the positions FillingFlap(14) writes: serial, upper, lower,
			// minimum span, units.
			string[] row = new string[2];

			Program.HW_Form1.info_dev_data_sensor.Rows.Clear();

			row[1] = "";
			row[0] = "Серийный номер:";
			Program.HW_Form1.info_dev_data_sensor.Rows.Add(row);
			row[0] = "Верхний предел сенсора:";
			Program.HW_Form1.info_dev_data_sensor.Rows.Add(row);
			row[0] = "Нижний предел сенсора:";
			Program.HW_Form1.info_dev_data_sensor.Rows.Add(row);
			row[0] = "Минимальный диапазон:";
			Program.HW_Form1.info_dev_data_sensor.Rows.Add(row);
			row[0] = "Единицы измерения:";
			Program.HW_Form1.info_dev_data_sensor.Rows.Add(row);
		}

		/// <summary>
        /// Кодировка 2-х байтов в Unsigned Integer
        /// </summary>
        /// <param name="in_pack"></param>
        /// <returns></returns>
		static public unsafe int ToInt(byte[] in_pack, int indexstart, int nbytes)
        {
			// Reads up to four big-endian bytes into an int by writing them in reverse into the
			// int's memory, which assumes a little-endian machine. {0x01, 0x02} with nbytes 2
			// gives 0x0102 = 258. Unwritten high bytes stay zero, so the result is never
			// sign-extended.
			int out_int = 0;

			byte* pout = (byte*)(&out_int);

			for(byte i=0; i<(byte)nbytes; i++)
				pout[i] = in_pack[nbytes - i - 1 + indexstart];

            return out_int;
        }

		static public unsafe byte[] ToInt24HART(int num)
		{
			// Writes the low three bytes of num into buf[0..2], big-endian; buf[3] stays 0. 258
			// gives {0x00, 0x01, 0x02, 0x00}, and bits above 24 are lost.
			byte[] buf = new byte[4];
			byte* p = (byte*)(&num);
			for(byte i=0; i<3; i++) buf[2-i] = p[i];

			return buf;
		}

		/// <summary>
		/// Кодировка 4-х байтов в Float
		/// </summary>
		/// <param name="in_pack"></param>
		/// <returns></returns>
		static public unsafe float ToFloat(byte[] in_pack, int indexstart)
		{
			// The four big-endian bytes at indexstart are reversed into the float's memory, giving
			// an IEEE 754 single: 3F 80 00 00 gives 1.0. The value is then rounded to
			// Num_Truncation decimals, so 1.23456 with 2 decimals returns 1.23.
			float out_float = 0;
			byte* by = (byte*)(&out_float);
			for(byte i = 0; i < 4; i++) by[i] = in_pack[3-i + indexstart];
			return ToFloatFormat(out_float);
		}

		/// <summary>
		/// Float in 4-bytes
		/// </summary>
		/// <param name="in_float"></param>
		/// <returns></returns>
		static public unsafe byte[] ToFloatHART(float in_float)
		{
			// Reverses the float's memory into big-endian order with no rounding: 1.0f gives
			// {0x3F, 0x80, 0x00, 0x00}.
			byte[] buf = new byte[4];
			byte* pfloat = (byte*)(&in_float);

			for(byte i=0; i<4; i++) buf[3-i] = pfloat[i];
			return buf;
		}
		/// <summary>
		/// Отображение вещественного числа в заданном  формате
		/// </summary>
		/// <param name="buff"></param>
		/// <returns></returns>
		static public string FloatToString(float buff)
		{
			string FormatF;
			// Builds a format such as "{0:F3}" when Num_Truncation is 3, so 2.5 prints as "2.500".
			// The current culture's decimal separator is used.
			FormatF = "{0:F"+MainSetting.Num_Truncation.ToString()+"}";

			return string.Format(FormatF, buff);
		}

		/// <summary>
		/// Float с необходимым в соответствии с форматом числом знаков после запятой
		/// </summary>
		/// <param name="buff"></param>
		/// <returns></returns>
		static public float ToFloatFormat(float buff)
		{
			string str;

			// Rounds by a round trip through text. FloatToString and Convert.ToSingle both use the
			// current culture, so the separator matches: 3.14159 with 2 decimals becomes 3.14.
			str = FloatToString(buff);
			return Convert.ToSingle(str);
		}

		/// <summary>
		/// Число вне диапазона
		/// </summary>
		/// <param name="cur"></param>
		/// <param name="min"></param>
		/// <param name="max"></param>
		/// <returns></returns>
		static public bool IsOutRange(float cur, float min, float max)
		{
			float value;
			// All three values are rounded the same way before comparing, and the bounds are
			// inclusive. With 2 decimals, cur 10.004 against max 10.0 compares 10.00 with 10.00
			// and is not out of range.
			value		= ToFloatFormat(cur);
			min			= ToFloatFormat(min);
			max			= ToFloatFormat(max);

			if(value < min) return true;
			if(value > max) return true;
			return false;
		}

		/// <summary>
		/// Получить имя файла
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		static public string[] GetFileName_Exteption(string filename)
		{
			// Splits at the last dot, and the extension keeps its dot: "log.txt" gives {"log",
			// ".txt"}. No dot, or a dot only at index 0 as in ".ini", returns the whole name and
			// "". The search covers the whole string, so a dot in a directory name also counts.
			string[] str = new string[2];

			int temp = filename.Length - 1;

			while (temp >= 0) 
			{
				if (filename[temp] == '.')  
					break;
				temp--;
			}
			
			if(temp <= 0) 
			{
				str[0] = filename;
				str[1] = "";
			}
			else 
			{
				str[0] = filename.Substring(0, temp);
				str[1] = filename.Substring(temp, filename.Length-temp);
			}

			return str;
		}

		/// <summary>
		/// Получить индекс в комбо-боксе для функции преобразования
		/// </summary>
		/// <returns></returns>
		static public int GetTransferFuncInd()
		{
			// Finds the combo index whose code equals OUTPUT.transfer. It returns -1 when nothing
			// matches, and FillingFlap assigns that as "no selection".
			byte val = MainSetting.DEVICES[MainSetting.Cur_Device].OUTPUT.transfer;

			for(int i=0; i<MainSetting.TransferFunc.Code.Count; i++)
			{
				if(val == (byte)MainSetting.TransferFunc.Code[i]) return i;
			}
			return -1;
		}

		/// <summary>
		/// Получить индекс в массиве для функции преобразования
		/// </summary>
		/// <returns></returns>
		static public byte GetTransferFuncValue(int selind)
		{
			// Inverse of GetTransferFuncInd: combo index to code, relying on the list order set in
			// SetTransferFunc.
			return (byte)MainSetting.TransferFunc.Code[selind];
		}
		/// <summary>
		/// Получить индекс в массиве для заданной переменной
		/// </summary>
		/// <returns></returns>
		static public int GetUnitsInd(int NumVar)
		{
			// NumVar is 1-based: 1..4 select V1..V4_Units and categories 0..3. The result is -1
			// when the unit code is not in that category.
			byte val = 0;

			NumVar --;
			if(NumVar == 0) val = MainSetting.PROCESS.V1_Units;
			else if(NumVar == 1) val = MainSetting.PROCESS.V2_Units;
			else if(NumVar == 2) val = MainSetting.PROCESS.V3_Units;
			else if(NumVar == 3) val = MainSetting.PROCESS.V4_Units;

			for(int i=0; i<MainSetting.VarCategories[NumVar].Code.Count; i++)
			{
				if(val == (byte)MainSetting.VarCategories[NumVar].Code[i]) return i;
			}
			return -1;
		}

		/// <summary>
		/// Получить значение в массиве для заданной переменной
		/// </summary>
		/// <param name="selind"></param>
		/// <returns></returns>
		static public byte GetUnitsValue(int NumVar, int selind)
		{
			// 1-based like GetUnitsInd. selind is a combo index from SetVarCategories, whose item
			// order matches Code.
			NumVar--;
			return (byte)MainSetting.VarCategories[NumVar].Code[selind];
		}

		static public string GetUnits1Str()
		{ // 1-я переменная - токовый выход
			return GetUnitsStr(0, MainSetting.PROCESS.V1_Units);
		}

		static public string GetUnits2Str()
		{
			// Category index 1 here is 0-based, unlike the variable numbers taken by GetUnitsInd.
			return GetUnitsStr(1, MainSetting.PROCESS.V2_Units);
		}

		static public string GetUnits3Str()
		{
			return GetUnitsStr(2, MainSetting.PROCESS.V3_Units);
		}

		static public string GetUnits4Str()
		{
			return GetUnitsStr(3, MainSetting.PROCESS.V4_Units);
		}

		/// <summary>
		/// Строка описания единиц измерения
		/// </summary>
		/// <param name="p"></param>
		/// <param name="units"></param>
		/// <returns></returns>
		static public string GetUnitsStr(int p, byte units)
		{
			// Linear search that returns the name at the same position as the matching code, or
			// "N/A" when the code is absent from category p.
			for(int i=0; i<MainSetting.VarCategories[p].Code.Count; i++)
			{
				if(units == (byte)MainSetting.VarCategories[p].Code[i]) return MainSetting.VarCategories[p].Name[i].ToString();
			}
			return "N/A";
		}

		/// <summary>
		/// Создать Лог-файл
		/// </summary>
		static public void CreateLogFile()
		{
			// Deleting the old file makes later SaveLogFile calls, which open with Append and
			// create the file if missing, start from an empty log.
			if(File.Exists(MainSetting.LogFN))
				File.Delete(MainSetting.LogFN);
		}

		/// <summary>
		/// Сохранить Лог-файл
		/// </summary>
		/// <param name="bytes"></param>
		/// <param name="access"></param>
		static public void SaveLogFile(ref byte[] bytes, int kolbytes, FileAccess access)
		{
			// Appends two lines per call. The first holds a timestamp with milliseconds, the
			// direction and the port name; any access value other than Write or Read leaves out
			// the direction. The second holds "Size = N : " followed by the first kolbytes bytes
			// in hex, e.g. 02 28 FF gives "Size = 3 : 0228FF".
			if(MainSetting.Use_LogFile == false) return;

			// The command thread (CommPort.Write) and the UI thread (WndProc) both log; one at a
			// time, or the second open of the file fails.
			lock(LogLock)
			{
			FileStream fstream 	= new FileStream(MainSetting.LogFN, FileMode.Append, FileAccess.Write);
			// UTF-16 text. The file is opened before the try, so a failure to open it reaches the
			// caller.
			StreamWriter swriter= new StreamWriter(fstream, Encoding.Unicode);

			try
			{
				string buf_str= DateTime.Now.ToString()+"."+DateTime.Now.Millisecond;
				if(access == FileAccess.Write) buf_str += " - Write to ";
				else if(access == FileAccess.Read) buf_str += " - Read from ";

				buf_str += MainSetting.SerialPort_Name;
		
				swriter.WriteLine(buf_str);

				buf_str= "";

				buf_str += "Size = " + kolbytes+" : ";

				int ind;
				for(ind = 0; ind < kolbytes; ind ++) buf_str += ToHEX(bytes[ind]);
				swriter.WriteLine(buf_str);

				swriter.Close();
				fstream.Close();
				// After a successful write, the log viewer is refreshed if it is open: on the UI
				// thread, where it is drawn, and once for the frames written while a refresh
				// waits there, since each refresh reloads the whole log.
				if(!LogRefreshWaits)
				{
					LogRefreshWaits = true;
					Program.HW_Form1.BeginInvoke((MethodInvoker)delegate
					{
						LogRefreshWaits = false;
						if(Program.HW_Form1.HW_ViewLog != null && Program.HW_Form1.HW_ViewLog.Visible)
							Program.HW_Form1.HW_ViewLog.LogRefresh();
					});
				}
			}
			catch
			{
				// Any failure while writing closes both streams and ends the call without
				// rethrowing, so that entry is not recorded.
				swriter.Close();
				fstream.Close();
			}
			}
		}
		public static readonly object LogLock = new object();
		static bool LogRefreshWaits;
	}
}
