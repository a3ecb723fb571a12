/*
 * The main window of a tool that polls devices over a serial port. Button clicks and tab changes
 * either set CommandManager.RunWork to a mode code or queue a single command in
 * CommandManager.Commands under CommandsLock. Worker threads report back by posting Global.WM_USER
 * to Hwnd, and WndProc picks the screen update from the message's LParam. A mode starts only while
 * RunWork is -1; clicking a running mode's button again sets Stop and puts RunWork back to -1.
 * Load must run before any posting, and closing shuts the port and aborts the worker threads;
 * diagnostic readings are kept per device in MainSetting.DEVICES and can be written to a
 * timestamped text file.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

using System.Runtime.InteropServices;

namespace HWork
{ 
    public partial class HW_Form1_design : Form
    { public HW_Dialog_Design HW_Dialog = new HW_Dialog_Design();

      public int Hwnd;  //Хэндл окна

      public HW_ViewLog_design HW_ViewLog;

      #region Элементы формы
      public ToolStripMenuItem настройкиToolStripMenuItem;
      public ToolStripMenuItem помощьToolStripMenuItem;
      public GroupBox groupBox1;
      public MenuStrip mainmenu;
      public StatusStrip status;
      public TabControl pageall;
      public TabPage net;
      public TabPage info;
      public GroupBox groupBox2;
      public Label label1;
      public Label label3;
      public Label label2;
      public TextBox text_net_addr;
      public ListBox list_net_device;
      public TextBox text_net_tag;
      public TextBox text_net_id;
      public Button but_net_new;
      public Button but_net_search;
      public ToolStripStatusLabel status_SerialPort;
      public ToolStripProgressBar status_progress_opros;
      public TabPage nast;
      public TabPage meas;
      public TabPage diag;
      public DataGridView info_dev_data_device;
      public DataGridViewTextBoxColumn Column1;
      public DataGridViewTextBoxColumn Column2;
      public DataGridView info_dev_data_per;
      public DataGridView info_dev_data_diapazon;
      public Button but_info_dev_readpi;
      public Button but_info_dev_readper;
      public DataGridView info_dev_data_sensor;
      public DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
      public DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
      public Button but_info_sens_readsens;
      public DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
      public DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
      public DataGridViewTextBoxColumn Column3;
      public DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
      public DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
      public DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
      public TabControl nast2;
      public TabPage nast_sig;
      public TabPage nast_param;
      public TabPage nast_sens;
      public TabPage nast_cap;
      public Label label8;
      public Label label7;
      public Label label6;
      public Label label5;
      public Label label4;
      public Button but_nast_param_write;
      public Button but_nast_param_read;
      public MaskedTextBox text_nast_param_date;
      public MaskedTextBox text_nast_param_number;
      public GroupBox groupBox3;
      public Label label15;
      public Label label14;
      public Label label13;
      public Label label12;
      public Label label11;
      public Label label10;
      public Label label9;
      public TextBox text_nast_sig_vgd;
      public TextBox text_nast_sig_timeusred;
      public TextBox text_nast_sig_ngd;
      public ComboBox combo_nast_sig_perfunc;
      public Label label_nast_sig_readonly;
      public ComboBox combo_nast_sig_sigavar;
      public Label label_nast_sig_monopol;
      public Button but_nast_sig_writesig;
      public Button but_nast_sig_readsig;
      public Label label_nast_sig_ngdedizm;
      public Label label_nast_sig_vgdedizm;
      public Label label16;
      public Label label19;
      public Label label18;
      public Label label17;
      public Button but_nast_sig_writeedizm;
      public Button but_nast_sig_readedizm;
      public Button but_nast_sig_setngd;
      public Button but_nast_sig_setvgd;
      public GroupBox group_nast_seledizm;
      public GroupBox group_nast_sig_per4;
      public ComboBox combo_nast_sig_per4;
      public GroupBox group_nast_sig_per3;
      public ComboBox combo_nast_sig_per3;
      public GroupBox group_nast_sig_per2;
      public ComboBox combo_nast_sig_per2;
      public GroupBox group_nast_sig_per1;
      public ComboBox combo_nast_sig_per1;
      public Button but_nast_cap_nast4;
      public Button but_nast_cap_nast20;
      public GroupBox groupBox4;
      public Button but_nast_cap_setoutput;
      public TextBox text_nast_cap_other;
      public RadioButton rbut_nast_cap_other;
      public RadioButton rbut_nast_cap_20;
      public RadioButton rbut_nast_cap_4;
      public Label label_meas_var1;
      public TextBox text_meas_var1;
      public GroupBox groupBox5;
      public GroupBox groupBox6;
      public Label label20;
      public TextBox text_meas_current;
      public Button but_meas_start;
      private Steema.TeeChart.TChart tChart1;
      private Steema.TeeChart.TChart tChart2;
      public Steema.TeeChart.Styles.Line chart_meas_variable1;
      public Steema.TeeChart.Styles.Line chart_meas_current;
      private ToolStripMenuItem menu_nast_set;
      private ToolStripMenuItem menu_nast_quit;
      private ToolStripMenuItem menu_about;
      private TabControl diag_devices;
      private TabPage diag_one;
      private TabPage diag_multi;
      /// <summary>
      /// Gets one row per single-device diagnostic reading when WndProc receives LParam 4.
      /// diag_one_save reads cells 0 to 3 of each row: error mark, date, current, variable.
      /// </summary>
      public DataGridView list_diag_one_data;
      public Button but_diag_one_start;
      public Button but_diag_one_nast;
      public Button but_diag_one_save;
      public Label label_diag_one_device;
      public Steema.TeeChart.TChart tChart3;
      public Steema.TeeChart.TChart tChart4;
      public Steema.TeeChart.Styles.Line chart_diag_one_current;
      public Steema.TeeChart.Styles.Line chart_diag_one_variable1;
      public Button but_diag_multi_save;
      public Button but_diag_multi_start;
      /// <summary>
      /// Filled from the worker through LParam 5, and from a device's stored PROCESSMULTI lists by
      /// Fill_list_diag_multi_data.
      /// </summary>
      public DataGridView list_diag_multi_data;
      public Label label_diag_multi_device;
      private TextBox text_diag_multi_time_izm;
      private Label label21;
      private TextBox text_diag_multi_kol_izm;
      private Label label22;
      private GroupBox groupBox8;
      private TextBox text_diag_multi_unit;
      private TextBox text_diag_multi_min;
      private TextBox text_diag_multi_max;
      private Label label23;
      private Label label24;
      private Label label25;
      private Button but_diag_multi_savesetting;
      private SaveFileDialog savefile;
      /// <summary>
      /// Items are added in MainSetting.DEVICES order, so handlers here use SelectedIndex directly
      /// as the device index.
      /// </summary>
      public CheckedListBox checked_diag_multi_device;
      public GroupBox group_diag_multi_setting;
      private GroupBox groupBox7;
      private Label label26;
      private Button but_nast_sens_zero;
      private GroupBox group_nast_sens_npi;
      private Button but_nast_sens_npi;
      private Label label27;
      private TextBox text_nast_sens_npi;
      private GroupBox group_nast_sens_vpi;
      private TextBox text_nast_sens_vpi;
      private Button but_nast_sens_vpi;
      private Label label28;
      private Label label_nast_sens_unitvpi;
      private Label label_nast_sens_unitnpi;
      /// <summary>
      /// Shows the last received packet as hex; Out_text_answer_device rewrites it.
      /// </summary>
      private TextBox text_answer_device;
      /// <summary>
      /// Rebuilt from MainSetting.Current_Status[1] each time WndProc receives LParam 3.
      /// </summary>
      private ListBox list_status_device;
      public ToolStripStatusLabel status_label_opros;
      private ToolStripMenuItem командыToolStripMenuItem;
      private ToolStripMenuItem menu_com_reset;
      private ToolStripMenuItem menu_com_sbrosconf;
      private ToolStripMenuItem menu_com_preambul;
      public MaskedTextBox text_nast_param_message;
      public MaskedTextBox text_nast_param_descript;
      public MaskedTextBox text_nast_param_tag;
      private TabPage nast_diagnost;
      public ListBox list_nast_diagnost;
      public Button but_nast_diagnost_diagnost;
      private ToolStripMenuItem menu_com_default;
      private ToolStripMenuItem menu_nast_viewlog;
      private ToolStripSeparator toolStripMenuItem1;
      private DataGridViewTextBoxColumn Column4;
      private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
      private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
      private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
      private DataGridViewTextBoxColumn dataGridViewImageColumn1;
      private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
      private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
      private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
      private ToolStripStatusLabel toolStripStatusLabel1;
      public ToolStripStatusLabel status_label_currentdevice;
      private ToolStripMenuItem menu_help;
      private ToolStripSeparator toolStripMenuItem2;
      private System.ComponentModel.IContainer components = null;
      #endregion

      /// <summary>
      /// Only builds the controls; Hwnd, program setup and the log file wait for the Load event.
      /// </summary>
      public HW_Form1_design()
      { InitializeComponent();
      }

       #region международные сообщения
      /// <summary>
      /// Disables cross-thread call checks, records the window handle, then runs Global.InitProg
      /// and Global.CreateLogFile in that order, so Hwnd is already set when InitProg runs.
      /// </summary>
      private void HW_Form1_design_Load(object sender, EventArgs e)
      {  Control.CheckForIllegalCrossThreadCalls = false;
         // The handle is kept as an int so worker threads can post Global.WM_USER back to this
         // window.
         Hwnd = this.Handle.ToInt32();   //Узнаём Хэндл окошка
         Global.InitProg();
         Global.CreateLogFile();
      }

      /// <summary>
      /// The port is closed before the serial, manager and command threads are aborted.
      /// </summary>
      private void HW_Form1_design_FormClosing(object sender, FormClosingEventArgs e)
      {
          SerialPort.CloseSerialPort();
          
          SerialPort.Thread_SP.Abort();
          CommandManager.Thread_CM.Abort();
          CommandManager.Thread_Command.Abort();
      }
 
      /// <summary>
      /// Only Global.WM_USER is handled here, with LParam codes 0 to 5; any other code is ignored.
      /// Every message, WM_USER included, still goes on to base.WndProc.
      /// </summary>
      protected override void WndProc(ref Message m)
      {
        switch (m.Msg)
        { 
          // Worker threads post this message so screen updates happen on the UI thread, and
          // LParam selects which update to make.
          case Global.WM_USER:  //Пользовательское сообщение
             switch ((int)m.LParam)
             {   case 0: //прочитан пакет от устройства а буфере ReadBuffer
                         //надо проверить и вывести на экран
                         Out_text_answer_device();
                // Logs ReadBufferi bytes of SerialPort.ReadBuffer after the hex text has been
                // shown.
                Global.SaveLogFile(ref SerialPort.ReadBuffer, SerialPort.ReadBufferi, FileAccess.Read);
                 break;
                 case 1: //пакет ушёл в порт
                Global.SaveLogFile(ref SerialPort.ReadBuffer, SerialPort.ReadBufferi, FileAccess.Read);
                 break;
                 case 2: //открыт порт
                 break;
                 case 3: //изменён статус устройства
                 // Rebuilds the status list from the device's current status byte.
                 Out_text_status_device();
                 break;
                 case 4: //строка диагностики
                // Adds the worker's current CommandManager.RowsDiagnost to the single-device grid.
                // Case 5 sends the same field to the multi-device grid.
                list_diag_one_data.Rows.Add(CommandManager.RowsDiagnost);
                break;
                case 5: //строка диагностики
                list_diag_multi_data.Rows.Add(CommandManager.RowsDiagnost);
                break;
             }
          break;
        }
        // Reached for every message, so default window processing runs after the custom handling.
        base.WndProc(ref m);
      }

      /// <summary>
      /// Global.GetTextStatusDevice turns status byte Current_Status[1] into a list of lines. The
      /// box is cleared and refilled, so an empty list leaves it blank.
      /// </summary>
      void Out_text_status_device()
      {
       ArrayList s = Global.GetTextStatusDevice(MainSetting.Current_Status[1]);
       list_status_device.Items.Clear();
       for (int i = 0; i < s.Count; i++)
           list_status_device.Items.Add(s[i].ToString());
      }
      /// <summary>
      /// Joins Global.ToHEX of each byte from index 0 to ReadBufferi-1 in order, adding no
      /// separator here. With ReadBufferi at 0 the box becomes empty.
      /// </summary>
      void Out_text_answer_device()
      {
       string als="";
       for (int i = 0; i < SerialPort.ReadBufferi; i++)
           als += Global.ToHEX(SerialPort.ReadBuffer[i]);
       text_answer_device.Text = als;
      }
      #endregion

      /*группа управление опросами*/
      #region группа управление опросами
      private void but_net_search_Click(object sender, EventArgs e)
      {   if (CommandManager.RunWork == 0) //если кнопка нажата,значит отмена
          { CommandManager.Stop = true;
            // RunWork 0 is the network-search mode. A second click while it runs sets Stop and
            // returns to idle (-1) without starting anything.
            CommandManager.RunWork = -1;
            return;
          }
          
          // Any other running mode blocks a new search.
          if (CommandManager.RunWork != -1)
              { MessageBox.Show("Завершите другие опросы", "HWork"); return; }

          // With the port closed the click does nothing and shows no message.
          if (SerialPort.OpenYes == false) return;

          Global.InitDevice();
          
          // The mode is set only after Global.InitDevice returns, so the worker starts the search
          // after that reset.
          CommandManager.RunWork = 0;
      }

      //выбор опрашиваемого устройства
      private void list_net_device_SelectedIndexChanged(object sender, EventArgs e)
      {
         // A negative index (no selection, as after the list is cleared) is ignored.
         if (list_net_device.SelectedIndex < 0) return;
         
         // Selecting a device is allowed while idle or during a search (0), but not during other
         // modes.
         if (CommandManager.RunWork != -1 && CommandManager.RunWork != 0)
             { MessageBox.Show("Завершите другие опросы", "HWork"); return; }

         // The index is stored before RunWork becomes 255, so the worker already has the right
         // device index when it picks up that mode.
         CommandManager.RunWork_Param = list_net_device.SelectedIndex;
         CommandManager.RunWork = 255; 
      }

      //ввод нового адреса
      private void but_net_new_Click(object sender, EventArgs e)
      { try {
         // Needs a current device; -1 means none is selected.
         if (MainSetting.Cur_Device==-1) return;
         // An empty answer counts as a cancel.
         string als = Global.InputBox("Введите новый адрес устройства:", "HWork", "0");
         if (als == "") return;
         // Text that is not a number throws here and is caught below, which shows the same
         // wrong-address message.
         int newaddr = Convert.ToInt32(als);
         // Entering the device's present address sends nothing.
         if (newaddr == MainSetting.DEVICES[MainSetting.Cur_Device].ADDRkor) return;
         //проверка адреса на корректность
         int addr_max = 63;
         // Devices with dev_verhart below 6 accept addresses 0 to 15, others 0 to 63. For example,
         // 20 is rejected when dev_verhart is 5 and accepted when it is 7.
         if (MainSetting.DEVICES[MainSetting.Cur_Device].dev_verhart < 6) addr_max = 15;
         if (newaddr < 0 || newaddr > addr_max )
         { Global.MessageBox("Неправильно введен адрес","HWork"); 
           return;
         }
         while (CommandManager.Work != false) Thread.Sleep(1); //команда должны неспешно завершиться
         // The command code, its parameter and the index bump are done together under the lock, so
         // the worker never sees the new index before slot and parameter are set.
         lock (CommandManager.CommandsLock)
         {
             CommandManager.Commands[CommandManager.Commandsi] = 6; //новый адрес
             CommandManager.Commands_Param6 = newaddr;
             CommandManager.Commandsi++;
         }
      }       catch { Global.MessageBox("Неправильно введен адрес", "HWork"); }
      }
      #endregion

      //переключение вкладок
 
      #region События при переключении страниц

      //смена страниц
      private void pageall_SelectedIndexChanged(object sender, EventArgs e)
      {   if (MainSetting.Cur_Device < 0) return;
          // Nothing on any tab reacts until a current device exists (Cur_Device >= 0).
          switch (pageall.SelectedIndex)    
          { //при входе в инфо устройство запускаем опрос устройства для чтения диапазона,предела
              // The info tab starts read mode 1 only when no other mode is running; otherwise the
              // tab just opens.
              case 1:
                 if (CommandManager.RunWork == -1)
                     CommandManager.RunWork = 1;
                 break;
              case 2: //вкладка настройки
                 // Showing the settings tab selects nast2 page 1. If that changes the index,
                 // nast2_SelectedIndexChanged also runs.
                 nast2.SelectedIndex = 1;
                 break;
              case 4: //вкладка диагностика
                 // With no devices the diagnostic fields are left as they were.
                 if (MainSetting.Num_Device == 0) return;
                 label_diag_one_device.Text = MainSetting.DEVICES[MainSetting.Cur_Device].ADDRkor_ID;
                 checked_diag_multi_device.Items.Clear();
                 label_diag_multi_device.Text = MainSetting.DEVICES[MainSetting.Cur_Device].ADDRkor_ID;
                 text_diag_multi_max.Text = "";
                 text_diag_multi_min.Text = "";
                 text_diag_multi_unit.Text = "";
                 // Resets the multi-device fields to defaults of 100 measurements and an interval
                 // of 3.
                 text_diag_multi_kol_izm.Text = "100";
                 text_diag_multi_time_izm.Text = "3";
                 // Refills the checklist in DEVICES order, which keeps item index equal to device
                 // index for the handlers below.
                 for (int i = 0; i < MainSetting.Num_Device; i++) checked_diag_multi_device.Items.Add(MainSetting.DEVICES[i].ADDRkor_ID);
                 // No device is preselected, so the fields stay empty until the user picks one.
                 checked_diag_multi_device.SelectedIndex = -1;
                
                 break;
          }
      }

      //смена страниц
      private void nast2_SelectedIndexChanged(object sender, EventArgs e)
      { if (MainSetting.Cur_Device < 0) return;
         switch (nast2.SelectedIndex)
         { //при входе в диапазон запускаем опрос устройства для чтения
             // Page 0 starts read mode 2 only when idle.
             case 0:
                if (CommandManager.RunWork == -1)
                   CommandManager.RunWork = 2;
                break;
             // The sensor page clears both entry boxes, and the zero-range groups are enabled only
             // once PROCESS.v1complete is true.
             case 2: ///вкьладка сенсор
                 label_nast_sens_unitnpi.Text = Global.GetUnits1Str();
                 label_nast_sens_unitvpi.Text = Global.GetUnits1Str();
                 text_nast_sens_npi.Text = "";
                 text_nast_sens_vpi.Text = "";
                 group_nast_sens_npi.Enabled = MainSetting.PROCESS.v1complete;                    
                 group_nast_sens_vpi.Enabled = MainSetting.PROCESS.v1complete; 
                 break;
         }
     }

      /* Конец События при переключении страниц */
      #endregion

      /* кнопки, вызывающие одну команду*/ 
      #region кнопки, вызывающие одну команду
       //чтение диапазона, предела,точности и т.д..
      private void but_info_dev_readper_Click(object sender, EventArgs e)
      { if (CommandManager.RunWork != -1) return;
        // Unlike the search button, a busy state here is ignored silently.
        CommandManager.RunWork = 1; //чтение одного диапазона, предела,точности и т.д..
         
      }

       //чтение сигнализации,единицы измерения, итд.
      private void but_nast_sig_readedizm_Click(object sender, EventArgs e)
       { if (CommandManager.RunWork != -1) return;
         // Also silent when another mode is running.
         CommandManager.RunWork = 2; //чтение единицы измерения, диапазона ком.. памяти. устр. и компенсации
         
       }

      //чтение информации об устройстве
      private void but_info_dev_readpi_Click(object sender, EventArgs e)
      { Global.HRead_OutputInfo();
      }

    //чтение информации сенсора
      private void but_info_sens_readsens_Click(object sender, EventArgs e)
     {  Global.HRead_SensorInfo();
     }

      //чтение сигнализации
      private void but_nast_sig_readsig_Click(object sender, EventArgs e)
     {  Global.HRead_OutputInfo();
     }
 
      /// <summary>
      /// Sends three reads in order: assembly number, then tag, date and descriptor, then message.
      /// </summary>
      private void but_nast_param_read_Click(object sender, EventArgs e)
      { Global.HRead_AssemblyNumber();
        Global.HRead_Tag_Date_Descript();
        Global.HRead_Message();
      }

  
      /// <summary>
      /// Mode 3 is continuous measurement. The button caption shows which action the next click
      /// will take.
      /// </summary>
      private void but_meas_start_Click(object sender, EventArgs e)
      { if (CommandManager.RunWork == 3) //если кнопка нажата,значит отмена
        { CommandManager.Stop = true;
          // Stop is raised and the mode goes straight back to idle.
          CommandManager.RunWork = -1;
          but_meas_start.Text = "Начать";
        } else
            if (CommandManager.RunWork != -1)
                { MessageBox.Show("Завершите другие опросы", "HWork"); return; }
            else
            { CommandManager.RunWork = 3;
              // Measurement starts only from idle; any other mode gets a message instead.
              but_meas_start.Text = "Остановить";
            }
      }
      #endregion

      #region Меню

      /// <summary>
      /// Application.Exit closes the open forms, which raises FormClosing here and with it the port
      /// and thread shutdown.
      /// </summary>
      private void menu_nast_quit_Click(object sender, EventArgs e)
      { Application.Exit();
      }

      /// <summary>
      /// Keeps the port name from before the modal settings dialog so a change can be detected
      /// afterwards.
      /// </summary>
      private void menu_nast_set_Click(object sender, EventArgs e)
      { string als = MainSetting.SerialPort_Name;
        HW_MainSetting f = new HW_MainSetting();
        f.ShowDialog();
        // The port is reopened if its name changed or it was not open, but only while idle. The
        // order is close, InitDevice, then reopen.
        if (als != MainSetting.SerialPort_Name || SerialPort.OpenYes == false)
            if (CommandManager.RunWork == -1)
            {
                SerialPort.CloseSerialPort();
                Global.InitDevice();
                SerialPort.InitSerialPort();
            }
            else MessageBox.Show("Завершите другие опросы перед сменой порта", "HWork");
        // Settings are saved whether or not the port was reopened.
        MainSetting.Save();
      }
     

      #endregion

    /// <summary>
    /// Opens the diagnostic settings as a modal dialog.
    /// </summary>
    private void but_diag_one_nast_Click(object sender, EventArgs e)
     { HW_DiagSetting f = new HW_DiagSetting();
        f.ShowDialog();
     }

    /// <summary>
    /// Toggles mode 4, single-device diagnostics: the first click starts from idle, the next one
    /// stops.
    /// </summary>
    private void but_diag_one_start_Click(object sender, EventArgs e)
     { if (CommandManager.RunWork != 4)
       { if (CommandManager.RunWork != -1)
         { MessageBox.Show("Завершите другие опросы", "HWork"); return; }
         if (MainSetting.Cur_Device==-1) return;
        
            // The first time a device is used, it gets defaults of max 100, min 0 and a file path
            // built from its ID. edityes then keeps later edits from being replaced by these
            // defaults.
            if (MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.edityes==false)
            { MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.max=100;
              MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.min =0;
              MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.file ="C:\\Device_"+MainSetting.DEVICES[MainSetting.Cur_Device].ID+".txt";
              MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.edityes = true;
            }
        
            // Charts and grid are cleared before RunWork becomes 4, so a new run starts empty.
            Program.HW_Form1.chart_diag_one_variable1.Clear();
            Program.HW_Form1.chart_diag_one_current.Clear();
            Program.HW_Form1.list_diag_one_data.Rows.Clear();   
            CommandManager.RunWork = 4;
            but_diag_one_start.Text = "Остановить";
            // Settings and save stay disabled while the run is active and are re-enabled on stop.
            but_diag_one_nast.Enabled = false;
            but_diag_one_save.Enabled = false;
          } else
            { CommandManager.Stop=true;
              CommandManager.RunWork = -1;
              but_diag_one_start.Text = "Начать";
              but_diag_one_nast.Enabled = true;
              but_diag_one_save.Enabled = true;
            }
     }

    private void but_diag_one_save_Click(object sender, EventArgs e)
     {  diag_one_save();
     }

    /// <summary>
    /// Marshals itself onto the UI thread when called from another thread, so workers may call it
    /// directly.
    /// </summary>
    public void diag_one_save()
    { if (InvokeRequired) { Invoke(new Action(diag_one_save)); return; }
      try
        { 
         // Returns early with a message if the grid is empty, and silently if no device is
         // selected.
         if (list_diag_one_data.Rows.Count == 0)
             { MessageBox.Show("Данные пусты", "HWork"); return; }
         if (MainSetting.Cur_Device==-1) return;
         // all[0] is used as the base name and all[1] is appended as the ending.
         string[] all = Global.GetFileName_Exteption(MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.file);
         string als=all[0];
         als+="_";
         // The timestamp fields are added without zero padding. Day 5, month 3, year Y, hour 9,
         // minute 7 give base_5_3_Y_9_7 plus the ending. A second save in the same minute replaces
         // the file, because FileMode.Create overwrites.
         als +=         DateTime.Now.Day.ToString();
         als += "_";
         als += DateTime.Now.Month.ToString();
         als += "_";
         als += DateTime.Now.Year.ToString();
         als += "_";
         als += DateTime.Now.Hour.ToString();
         als += "_";
         als += DateTime.Now.Minute.ToString();
         als += all[1];
         string file_name = als;
         //сохранение данных в файл
         FileStream fs = new FileStream(file_name, FileMode.Create);
         // Written as UTF-16 so the Cyrillic text stays readable; the writer closes the file also
         // when a write fails.
         using (StreamWriter write1 = new StreamWriter(fs, Encoding.Unicode))
         {

             // A fixed header line comes first.
             write1.WriteLine("HWork, ООО 'Пример'");
       
           als = "Датчик - "+MainSetting.DEVICES[MainSetting.Cur_Device].ADDRkor_ID;
           write1.WriteLine(als);

           // The minimum and maximum use the unit text from Global.GetUnits1Str for both values.
           als = "Минимальное значение ПП: " + MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.min.ToString() + 
             " " + Global.GetUnits1Str();
           als += " , Максимальное значение ПП: " + MainSetting.DEVICES[MainSetting.Cur_Device].DIAGNOST.max.ToString() + 
             " " + Global.GetUnits1Str();
           write1.WriteLine(als);

                 int i = 0;
             // Writes one line per grid row from cells 1, 2 and 3. Cell 0 holding "!!!" adds the
             // error note, which matches the mark Fill_list_diag_multi_data puts in column 0. Any
             // exception, such as an empty cell value, ends in the not-saved message.
             while (i<list_diag_one_data.Rows.Count)
             {
                 als = "Дата и время: " + list_diag_one_data.Rows[i].Cells[1].Value.ToString();
                 als += " , Ток: " + list_diag_one_data.Rows[i].Cells[2].Value.ToString();
                 als += " , ПП: " + list_diag_one_data.Rows[i].Cells[3].Value.ToString();
                 if (list_diag_one_data.Rows[i].Cells[0].Value.ToString() == "!!!") als+=" , Ошибка";
                 write1.WriteLine(als);
                 i++;
             }

         }
        // Reported only after the writer, and with it the file, has been closed.
        MessageBox.Show("Данные сохранены: "+file_name, "HWork");
        } catch (Exception ex) { MessageBox.Show("Данные не сохранены: " + ex.Message, "HWork"); }
    }

    /// <summary>
    /// Shows the limits, units and stored readings of the picked device. The guards return with no
    /// items, no selection or no devices.
    /// </summary>
    private void checked_diag_multi_device_SelectedIndexChanged(object sender, EventArgs e)
     { if (checked_diag_multi_device.Items.Count == 0) return;
       if (checked_diag_multi_device.SelectedIndex == -1) return;
       if (MainSetting.Num_Device == 0) return;
       int i= checked_diag_multi_device.SelectedIndex;
       // Gives the same first-use defaults as the single-device start, so max and min always have
       // values to display.
       if (MainSetting.DEVICES[i].DIAGNOST.edityes == false)
        { MainSetting.DEVICES[i].DIAGNOST.max=100;
          MainSetting.DEVICES[i].DIAGNOST.min =0;
          MainSetting.DEVICES[i].DIAGNOST.file ="C:\\Device_"+MainSetting.DEVICES[i].ID+".txt";
          MainSetting.DEVICES[i].DIAGNOST.edityes = true;
        }
       text_diag_multi_max.Text = MainSetting.DEVICES[i].DIAGNOST.max.ToString();
       text_diag_multi_min.Text = MainSetting.DEVICES[i].DIAGNOST.min.ToString();
       // Units come from the device's own OUTPUT.pv_units, looked up through Global.GetUnitsStr
       // with 0 as its first argument.
       text_diag_multi_unit.Text = Global.GetUnitsStr(0, MainSetting.DEVICES[i].OUTPUT.pv_units);
       label_diag_multi_device.Text = MainSetting.DEVICES[i].ADDRkor_ID;
       Fill_list_diag_multi_data(i);        
     }

    /// <summary>
    /// Rebuilds the grid from the device's parallel Error, Date, Current and Variable1 lists, all
    /// read at the same index i. If processing is disabled or there are no readings, it returns
    /// before clearing, so the grid keeps its earlier rows.
    /// </summary>
    void Fill_list_diag_multi_data(int ind)
     { if (MainSetting.DEVICES[ind].PROCESSMULTI.process_enabled == false) return;
       if (MainSetting.DEVICES[ind].PROCESSMULTI.Current.Count == 0) return;
       list_diag_multi_data.Rows.Clear();
       object[] j = new object[4];
        for (int i = 0; i < MainSetting.DEVICES[ind].PROCESSMULTI.Current.Count; i++)
            {   
                    // Each row starts from blank cells. Column 0 becomes "!!!" only when that
                    // reading's Error entry is true.
                    j[0] = " ";
                    j[1] = "";
                    j[2] = "";
                    j[3] = "";
                    if ((bool)MainSetting.DEVICES[ind].PROCESSMULTI.Error[i]) j[0] = "!!!";
                    j[1] = MainSetting.DEVICES[ind].PROCESSMULTI.Date[i].ToString();
                    j[2] = MainSetting.DEVICES[ind].PROCESSMULTI.Current[i].ToString();
                    j[3] = MainSetting.DEVICES[ind].PROCESSMULTI.Variable1[i].ToString();
                    list_diag_multi_data.Rows.Add(j); 
            }
     }

    /// <summary>
    /// Stores the typed limits for the selected device; text that is not an integer is caught and
    /// reported.
    /// </summary>
    private void but_diag_multi_savesetting_Click(object sender, EventArgs e)
     { try
        { if (checked_diag_multi_device.Items.Count == 0) return;
          if (checked_diag_multi_device.SelectedIndex == -1) return;
          if (MainSetting.Num_Device == 0) return;
          int i = checked_diag_multi_device.SelectedIndex;
          // edityes is set before parsing. If max fails to parse, the device is still marked
          // edited and its limits are unchanged. If only min fails, the new max is already stored.
          MainSetting.DEVICES[i].DIAGNOST.edityes = true;
          MainSetting.DEVICES[i].DIAGNOST.max = Convert.ToInt32(text_diag_multi_max.Text);
          MainSetting.DEVICES[i].DIAGNOST.min = Convert.ToInt32(text_diag_multi_min.Text);
  
        } catch { MessageBox.Show("Неверные данные", "HWork"); }
     }
  }
}
