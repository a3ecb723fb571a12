using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HWork
{
    /// <summary>
    /// Механический дизайн формы
    /// </summary>
    public partial class HW_Form1_design : Form
    {
        /// <summary>
        /// Builds every control and its event wiring; layout is suspended until all properties are
        /// set.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HW_Form1_design));
            this.mainmenu = new MenuStrip();
            this.настройкиToolStripMenuItem = new ToolStripMenuItem();
            this.menu_nast_set = new ToolStripMenuItem();
            this.menu_nast_viewlog = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.menu_nast_quit = new ToolStripMenuItem();
            this.командыToolStripMenuItem = new ToolStripMenuItem();
            this.menu_com_reset = new ToolStripMenuItem();
            this.menu_com_sbrosconf = new ToolStripMenuItem();
            this.menu_com_preambul = new ToolStripMenuItem();
            this.menu_com_default = new ToolStripMenuItem();
            this.помощьToolStripMenuItem = new ToolStripMenuItem();
            this.menu_about = new ToolStripMenuItem();
            this.status = new StatusStrip();
            this.status_SerialPort = new ToolStripStatusLabel();
            this.status_progress_opros = new ToolStripProgressBar();
            this.status_label_opros = new ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.status_label_currentdevice = new ToolStripStatusLabel();
            this.groupBox1 = new GroupBox();
            this.list_status_device = new ListBox();
            this.text_answer_device = new TextBox();
            this.pageall = new TabControl();
            this.net = new TabPage();
            this.but_net_new = new Button();
            this.but_net_search = new Button();
            this.groupBox2 = new GroupBox();
            this.text_net_tag = new TextBox();
            this.label3 = new Label();
            this.text_net_id = new TextBox();
            this.label2 = new Label();
            this.text_net_addr = new TextBox();
            this.label1 = new Label();
            this.list_net_device = new ListBox();
            this.info = new TabPage();
            this.but_info_sens_readsens = new Button();
            this.info_dev_data_sensor = new DataGridView();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            this.info_dev_data_device = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.but_info_dev_readpi = new Button();
            this.info_dev_data_per = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            this.but_info_dev_readper = new Button();
            this.info_dev_data_diapazon = new DataGridView();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.nast = new TabPage();
            this.nast2 = new TabControl();
            this.nast_sig = new TabPage();
            this.but_nast_sig_setngd = new Button();
            this.but_nast_sig_setvgd = new Button();
            this.group_nast_seledizm = new GroupBox();
            this.but_nast_sig_writeedizm = new Button();
            this.group_nast_sig_per4 = new GroupBox();
            this.label19 = new Label();
            this.combo_nast_sig_per4 = new ComboBox();
            this.but_nast_sig_readedizm = new Button();
            this.group_nast_sig_per3 = new GroupBox();
            this.label18 = new Label();
            this.combo_nast_sig_per3 = new ComboBox();
            this.group_nast_sig_per2 = new GroupBox();
            this.label17 = new Label();
            this.combo_nast_sig_per2 = new ComboBox();
            this.group_nast_sig_per1 = new GroupBox();
            this.label16 = new Label();
            this.combo_nast_sig_per1 = new ComboBox();
            this.groupBox3 = new GroupBox();
            this.label_nast_sig_ngdedizm = new Label();
            this.label_nast_sig_vgdedizm = new Label();
            this.but_nast_sig_writesig = new Button();
            this.but_nast_sig_readsig = new Button();
            this.label_nast_sig_monopol = new Label();
            this.label_nast_sig_readonly = new Label();
            this.combo_nast_sig_sigavar = new ComboBox();
            this.combo_nast_sig_perfunc = new ComboBox();
            this.text_nast_sig_timeusred = new TextBox();
            this.text_nast_sig_ngd = new TextBox();
            this.text_nast_sig_vgd = new TextBox();
            this.label15 = new Label();
            this.label14 = new Label();
            this.label13 = new Label();
            this.label12 = new Label();
            this.label11 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.nast_param = new TabPage();
            this.text_nast_param_message = new MaskedTextBox();
            this.text_nast_param_descript = new MaskedTextBox();
            this.text_nast_param_tag = new MaskedTextBox();
            this.text_nast_param_number = new MaskedTextBox();
            this.but_nast_param_write = new Button();
            this.but_nast_param_read = new Button();
            this.text_nast_param_date = new MaskedTextBox();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.nast_sens = new TabPage();
            this.group_nast_sens_vpi = new GroupBox();
            this.label_nast_sens_unitvpi = new Label();
            this.text_nast_sens_vpi = new TextBox();
            this.but_nast_sens_vpi = new Button();
            this.label28 = new Label();
            this.group_nast_sens_npi = new GroupBox();
            this.label_nast_sens_unitnpi = new Label();
            this.text_nast_sens_npi = new TextBox();
            this.but_nast_sens_npi = new Button();
            this.label27 = new Label();
            this.groupBox7 = new GroupBox();
            this.but_nast_sens_zero = new Button();
            this.label26 = new Label();
            this.nast_cap = new TabPage();
            this.groupBox4 = new GroupBox();
            this.text_nast_cap_other = new TextBox();
            this.rbut_nast_cap_other = new RadioButton();
            this.rbut_nast_cap_20 = new RadioButton();
            this.rbut_nast_cap_4 = new RadioButton();
            this.but_nast_cap_setoutput = new Button();
            this.but_nast_cap_nast20 = new Button();
            this.but_nast_cap_nast4 = new Button();
            this.nast_diagnost = new TabPage();
            this.but_nast_diagnost_diagnost = new Button();
            this.list_nast_diagnost = new ListBox();
            this.meas = new TabPage();
            this.groupBox6 = new GroupBox();
            this.tChart2 = new Steema.TeeChart.TChart();
            this.chart_meas_current = new Steema.TeeChart.Styles.Line();
            this.label20 = new Label();
            this.text_meas_current = new TextBox();
            this.groupBox5 = new GroupBox();
            this.tChart1 = new Steema.TeeChart.TChart();
            this.chart_meas_variable1 = new Steema.TeeChart.Styles.Line();
            this.but_meas_start = new Button();
            this.label_meas_var1 = new Label();
            this.text_meas_var1 = new TextBox();
            this.diag = new TabPage();
            this.diag_devices = new TabControl();
            this.diag_one = new TabPage();
            this.tChart4 = new Steema.TeeChart.TChart();
            this.chart_diag_one_current = new Steema.TeeChart.Styles.Line();
            this.tChart3 = new Steema.TeeChart.TChart();
            this.chart_diag_one_variable1 = new Steema.TeeChart.Styles.Line();
            this.label_diag_one_device = new Label();
            this.but_diag_one_save = new Button();
            this.but_diag_one_start = new Button();
            this.but_diag_one_nast = new Button();
            this.list_diag_one_data = new DataGridView();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            this.diag_multi = new TabPage();
            this.text_diag_multi_time_izm = new TextBox();
            this.label21 = new Label();
            this.text_diag_multi_kol_izm = new TextBox();
            this.label22 = new Label();
            this.group_diag_multi_setting = new GroupBox();
            this.but_diag_multi_savesetting = new Button();
            this.groupBox8 = new GroupBox();
            this.text_diag_multi_unit = new TextBox();
            this.text_diag_multi_min = new TextBox();
            this.text_diag_multi_max = new TextBox();
            this.label23 = new Label();
            this.label24 = new Label();
            this.label25 = new Label();
            this.checked_diag_multi_device = new CheckedListBox();
            this.label_diag_multi_device = new Label();
            this.but_diag_multi_save = new Button();
            this.but_diag_multi_start = new Button();
            this.list_diag_multi_data = new DataGridView();
            this.dataGridViewImageColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new DataGridViewTextBoxColumn();
            this.savefile = new SaveFileDialog();
            this.menu_help = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.mainmenu.SuspendLayout();
            this.status.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pageall.SuspendLayout();
            this.net.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.info.SuspendLayout();
            ((ISupportInitialize)(this.info_dev_data_sensor)).BeginInit();
            ((ISupportInitialize)(this.info_dev_data_device)).BeginInit();
            ((ISupportInitialize)(this.info_dev_data_per)).BeginInit();
            ((ISupportInitialize)(this.info_dev_data_diapazon)).BeginInit();
            this.nast.SuspendLayout();
            this.nast2.SuspendLayout();
            this.nast_sig.SuspendLayout();
            this.group_nast_seledizm.SuspendLayout();
            this.group_nast_sig_per4.SuspendLayout();
            this.group_nast_sig_per3.SuspendLayout();
            this.group_nast_sig_per2.SuspendLayout();
            this.group_nast_sig_per1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.nast_param.SuspendLayout();
            this.nast_sens.SuspendLayout();
            this.group_nast_sens_vpi.SuspendLayout();
            this.group_nast_sens_npi.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.nast_cap.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.nast_diagnost.SuspendLayout();
            this.meas.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.diag.SuspendLayout();
            this.diag_devices.SuspendLayout();
            this.diag_one.SuspendLayout();
            ((ISupportInitialize)(this.list_diag_one_data)).BeginInit();
            this.diag_multi.SuspendLayout();
            this.group_diag_multi_setting.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((ISupportInitialize)(this.list_diag_multi_data)).BeginInit();
            this.SuspendLayout();
            // 
            // mainmenu
            // 
            this.mainmenu.Items.AddRange(new ToolStripItem[] {
            this.настройкиToolStripMenuItem,
            this.командыToolStripMenuItem,
            this.помощьToolStripMenuItem});
            this.mainmenu.Location = new Point(0, 0);
            this.mainmenu.Name = "mainmenu";
            this.mainmenu.Size = new Size(706, 24);
            this.mainmenu.TabIndex = 0;
            this.mainmenu.Text = "menuStrip1";
            // 
            // настройкиToolStripMenuItem
            // 
            this.настройкиToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.menu_nast_set,
            this.menu_nast_viewlog,
            this.toolStripMenuItem1,
            this.menu_nast_quit});
            this.настройкиToolStripMenuItem.Name = "настройкиToolStripMenuItem";
            this.настройкиToolStripMenuItem.Size = new Size(73, 20);
            this.настройкиToolStripMenuItem.Text = "Настройки";
            // 
            // menu_nast_set
            // 
            this.menu_nast_set.Name = "menu_nast_set";
            this.menu_nast_set.Size = new Size(218, 22);
            this.menu_nast_set.Text = "Изменить настройки...";
            this.menu_nast_set.Click += new System.EventHandler(this.menu_nast_set_Click);
            // 
            // menu_nast_viewlog
            // 
            this.menu_nast_viewlog.Name = "menu_nast_viewlog";
            this.menu_nast_viewlog.Size = new Size(218, 22);
            this.menu_nast_viewlog.Text = "Просмотреть файл лога...";
            this.menu_nast_viewlog.Click += new System.EventHandler(this.menu_nast_viewlog_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(215, 6);
            // 
            // menu_nast_quit
            // 
            this.menu_nast_quit.Name = "menu_nast_quit";
            this.menu_nast_quit.Size = new Size(218, 22);
            this.menu_nast_quit.Text = "Выход";
            this.menu_nast_quit.Click += new System.EventHandler(this.menu_nast_quit_Click);
            // 
            // командыToolStripMenuItem
            // 
            this.командыToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.menu_com_reset,
            this.menu_com_sbrosconf,
            this.menu_com_preambul,
            this.menu_com_default});
            this.командыToolStripMenuItem.Name = "командыToolStripMenuItem";
            this.командыToolStripMenuItem.Size = new Size(44, 20);
            this.командыToolStripMenuItem.Text = "Сеть";
            // 
            // menu_com_reset
            // 
            this.menu_com_reset.Name = "menu_com_reset";
            this.menu_com_reset.Size = new Size(315, 22);
            this.menu_com_reset.Text = "Перезагрузка микропроцессора";
            this.menu_com_reset.Click += new System.EventHandler(this.menu_com_reset_Click);
            // 
            // menu_com_sbrosconf
            // 
            this.menu_com_sbrosconf.Name = "menu_com_sbrosconf";
            this.menu_com_sbrosconf.Size = new Size(315, 22);
            this.menu_com_sbrosconf.Text = "Сброс флага изменения конфигурации";
            this.menu_com_sbrosconf.Click += new System.EventHandler(this.menu_com_sbrosconf_Click);
            // 
            // menu_com_preambul
            // 
            this.menu_com_preambul.Name = "menu_com_preambul";
            this.menu_com_preambul.Size = new Size(315, 22);
            this.menu_com_preambul.Text = "Количество преамбул в ответе";
            this.menu_com_preambul.Click += new System.EventHandler(this.menu_com_preambul_Click);
            // 
            // menu_com_default
            // 
            this.menu_com_default.Name = "menu_com_default";
            this.menu_com_default.Size = new Size(315, 22);
            this.menu_com_default.Text = "Сбросить настройки устройства к заводским";
            this.menu_com_default.Click += new System.EventHandler(this.menu_com_default_Click);
            // 
            // помощьToolStripMenuItem
            // 
            this.помощьToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.menu_help,
            this.toolStripMenuItem2,
            this.menu_about});
            this.помощьToolStripMenuItem.Name = "помощьToolStripMenuItem";
            this.помощьToolStripMenuItem.Size = new Size(59, 20);
            this.помощьToolStripMenuItem.Text = "Помощь";
            // 
            // menu_about
            // 
            this.menu_about.Name = "menu_about";
            this.menu_about.Size = new Size(152, 22);
            this.menu_about.Text = "О программе";
            this.menu_about.Click += new System.EventHandler(this.menu_about_Click);
            // 
            // status
            // 
            this.status.Items.AddRange(new ToolStripItem[] {
            this.status_SerialPort,
            this.status_progress_opros,
            this.status_label_opros,
            this.toolStripStatusLabel1,
            this.status_label_currentdevice});
            this.status.Location = new Point(0, 484);
            this.status.Name = "status";
            this.status.Size = new Size(706, 22);
            this.status.SizingGrip = false;
            this.status.TabIndex = 1;
            // 
            // status_SerialPort
            // 
            this.status_SerialPort.AutoSize = false;
            this.status_SerialPort.Name = "status_SerialPort";
            this.status_SerialPort.Size = new Size(50, 17);
            // 
            // status_progress_opros
            // 
            this.status_progress_opros.Maximum = 63;
            this.status_progress_opros.Name = "status_progress_opros";
            this.status_progress_opros.Size = new Size(100, 16);
            // 
            // status_label_opros
            // 
            this.status_label_opros.AutoSize = false;
            this.status_label_opros.Name = "status_label_opros";
            this.status_label_opros.Size = new Size(25, 17);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(117, 17);
            this.toolStripStatusLabel1.Text = "Текущее устройство:";
            // 
            // status_label_currentdevice
            // 
            this.status_label_currentdevice.Name = "status_label_currentdevice";
            this.status_label_currentdevice.Size = new Size(67, 17);
            this.status_label_currentdevice.Text = "Не выбрано";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.list_status_device);
            this.groupBox1.Controls.Add(this.text_answer_device);
            this.groupBox1.Dock = DockStyle.Bottom;
            this.groupBox1.Location = new Point(0, 435);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(706, 49);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Статус и ответ устройства";
            // 
            // list_status_device
            // 
            this.list_status_device.Dock = DockStyle.Left;
            this.list_status_device.FormattingEnabled = true;
            this.list_status_device.Location = new Point(3, 16);
            this.list_status_device.Name = "list_status_device";
            this.list_status_device.Size = new Size(348, 30);
            this.list_status_device.TabIndex = 2;
            this.list_status_device.TabStop = false;
            // 
            // text_answer_device
            // 
            this.text_answer_device.Dock = DockStyle.Right;
            this.text_answer_device.Location = new Point(355, 16);
            this.text_answer_device.Multiline = true;
            this.text_answer_device.Name = "text_answer_device";
            this.text_answer_device.ReadOnly = true;
            this.text_answer_device.ScrollBars = ScrollBars.Horizontal;
            this.text_answer_device.Size = new Size(348, 30);
            this.text_answer_device.TabIndex = 1;
            this.text_answer_device.TabStop = false;
            // 
            // pageall
            // 
            this.pageall.Controls.Add(this.net);
            this.pageall.Controls.Add(this.info);
            this.pageall.Controls.Add(this.nast);
            this.pageall.Controls.Add(this.meas);
            this.pageall.Controls.Add(this.diag);
            this.pageall.Dock = DockStyle.Fill;
            this.pageall.Location = new Point(0, 24);
            this.pageall.Name = "pageall";
            this.pageall.SelectedIndex = 0;
            this.pageall.Size = new Size(706, 411);
            this.pageall.TabIndex = 3;
            this.pageall.TabStop = false;
            this.pageall.SelectedIndexChanged += new System.EventHandler(this.pageall_SelectedIndexChanged);
            // 
            // net
            // 
            this.net.Controls.Add(this.but_net_new);
            this.net.Controls.Add(this.but_net_search);
            this.net.Controls.Add(this.groupBox2);
            this.net.Controls.Add(this.list_net_device);
            this.net.Location = new Point(4, 22);
            this.net.Name = "net";
            this.net.Padding = new Padding(3);
            this.net.Size = new Size(698, 385);
            this.net.TabIndex = 0;
            this.net.Text = "Поиск устройств";
            // 
            // but_net_new
            // 
            this.but_net_new.Location = new Point(235, 92);
            this.but_net_new.Name = "but_net_new";
            this.but_net_new.Size = new Size(203, 24);
            this.but_net_new.TabIndex = 3;
            this.but_net_new.Text = "Присвоить новый адрес";
            this.but_net_new.UseVisualStyleBackColor = true;
            this.but_net_new.Click += new System.EventHandler(this.but_net_new_Click);
            // 
            // but_net_search
            // 
            this.but_net_search.Location = new Point(235, 62);
            this.but_net_search.Name = "but_net_search";
            this.but_net_search.Size = new Size(203, 24);
            this.but_net_search.TabIndex = 0;
            this.but_net_search.Text = "Поиск устройств...";
            this.but_net_search.UseVisualStyleBackColor = true;
            this.but_net_search.Click += new System.EventHandler(this.but_net_search_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.text_net_tag);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.text_net_id);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.text_net_addr);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new Point(15, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(423, 42);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Идентификатор";
            // 
            // text_net_tag
            // 
            this.text_net_tag.CharacterCasing = CharacterCasing.Upper;
            this.text_net_tag.Font = new Font("Courier New", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.text_net_tag.Location = new Point(322, 10);
            this.text_net_tag.Name = "text_net_tag";
            this.text_net_tag.ReadOnly = true;
            this.text_net_tag.Size = new Size(88, 26);
            this.text_net_tag.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(288, 16);
            this.label3.Name = "label3";
            this.label3.Size = new Size(28, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Тег:";
            // 
            // text_net_id
            // 
            this.text_net_id.CharacterCasing = CharacterCasing.Upper;
            this.text_net_id.Font = new Font("Courier New", 12F, FontStyle.Bold);
            this.text_net_id.Location = new Point(173, 10);
            this.text_net_id.Name = "text_net_id";
            this.text_net_id.ReadOnly = true;
            this.text_net_id.Size = new Size(109, 26);
            this.text_net_id.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(146, 16);
            this.label2.Name = "label2";
            this.label2.Size = new Size(21, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "ID:";
            // 
            // text_net_addr
            // 
            this.text_net_addr.CharacterCasing = CharacterCasing.Upper;
            this.text_net_addr.Font = new Font("Courier New", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.text_net_addr.Location = new Point(113, 10);
            this.text_net_addr.Name = "text_net_addr";
            this.text_net_addr.ReadOnly = true;
            this.text_net_addr.Size = new Size(27, 26);
            this.text_net_addr.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(101, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Адрес устройства:";
            // 
            // list_net_device
            // 
            this.list_net_device.FormattingEnabled = true;
            this.list_net_device.Location = new Point(15, 61);
            this.list_net_device.Name = "list_net_device";
            this.list_net_device.Size = new Size(214, 316);
            this.list_net_device.TabIndex = 0;
            this.list_net_device.SelectedIndexChanged += new System.EventHandler(this.list_net_device_SelectedIndexChanged);
            // 
            // info
            // 
            this.info.Controls.Add(this.but_info_sens_readsens);
            this.info.Controls.Add(this.info_dev_data_sensor);
            this.info.Controls.Add(this.info_dev_data_device);
            this.info.Controls.Add(this.but_info_dev_readpi);
            this.info.Controls.Add(this.info_dev_data_per);
            this.info.Controls.Add(this.but_info_dev_readper);
            this.info.Controls.Add(this.info_dev_data_diapazon);
            this.info.Location = new Point(4, 22);
            this.info.Name = "info";
            this.info.Padding = new Padding(3);
            this.info.Size = new Size(698, 385);
            this.info.TabIndex = 1;
            this.info.Text = "Информация";
            // 
            // but_info_sens_readsens
            // 
            this.but_info_sens_readsens.Location = new Point(6, 352);
            this.but_info_sens_readsens.Name = "but_info_sens_readsens";
            this.but_info_sens_readsens.Size = new Size(92, 24);
            this.but_info_sens_readsens.TabIndex = 7;
            this.but_info_sens_readsens.Text = "Прочитать";
            this.but_info_sens_readsens.UseVisualStyleBackColor = true;
            this.but_info_sens_readsens.Click += new System.EventHandler(this.but_info_sens_readsens_Click);
            // 
            // info_dev_data_sensor
            // 
            this.info_dev_data_sensor.AllowUserToAddRows = false;
            this.info_dev_data_sensor.AllowUserToDeleteRows = false;
            this.info_dev_data_sensor.AllowUserToResizeRows = false;
            this.info_dev_data_sensor.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.info_dev_data_sensor.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.info_dev_data_sensor.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            this.info_dev_data_sensor.ColumnHeadersHeight = 20;
            this.info_dev_data_sensor.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.info_dev_data_sensor.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6});
            this.info_dev_data_sensor.EnableHeadersVisualStyles = false;
            this.info_dev_data_sensor.Location = new Point(6, 233);
            this.info_dev_data_sensor.MultiSelect = false;
            this.info_dev_data_sensor.Name = "info_dev_data_sensor";
            this.info_dev_data_sensor.ReadOnly = true;
            this.info_dev_data_sensor.RowHeadersVisible = false;
            this.info_dev_data_sensor.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.info_dev_data_sensor.RowTemplate.ReadOnly = true;
            this.info_dev_data_sensor.RowTemplate.Resizable = DataGridViewTriState.False;
            this.info_dev_data_sensor.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.info_dev_data_sensor.ShowCellErrors = false;
            this.info_dev_data_sensor.ShowCellToolTips = false;
            this.info_dev_data_sensor.ShowEditingIcon = false;
            this.info_dev_data_sensor.ShowRowErrors = false;
            this.info_dev_data_sensor.Size = new Size(325, 113);
            this.info_dev_data_sensor.TabIndex = 6;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "Параметры сенсора";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 140;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn6.HeaderText = "Значения";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // info_dev_data_device
            // 
            this.info_dev_data_device.AllowUserToAddRows = false;
            this.info_dev_data_device.AllowUserToDeleteRows = false;
            this.info_dev_data_device.AllowUserToResizeRows = false;
            this.info_dev_data_device.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.info_dev_data_device.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.info_dev_data_device.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            this.info_dev_data_device.ColumnHeadersHeight = 20;
            this.info_dev_data_device.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.info_dev_data_device.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.info_dev_data_device.EnableHeadersVisualStyles = false;
            this.info_dev_data_device.Location = new Point(6, 6);
            this.info_dev_data_device.MultiSelect = false;
            this.info_dev_data_device.Name = "info_dev_data_device";
            this.info_dev_data_device.ReadOnly = true;
            this.info_dev_data_device.RowHeadersVisible = false;
            this.info_dev_data_device.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.info_dev_data_device.RowTemplate.ReadOnly = true;
            this.info_dev_data_device.RowTemplate.Resizable = DataGridViewTriState.False;
            this.info_dev_data_device.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.info_dev_data_device.ShowCellErrors = false;
            this.info_dev_data_device.ShowCellToolTips = false;
            this.info_dev_data_device.ShowEditingIcon = false;
            this.info_dev_data_device.ShowRowErrors = false;
            this.info_dev_data_device.Size = new Size(325, 185);
            this.info_dev_data_device.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "Параметры устройства";
            this.Column1.MinimumWidth = 140;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "Значения";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // but_info_dev_readpi
            // 
            this.but_info_dev_readpi.Location = new Point(339, 297);
            this.but_info_dev_readpi.Name = "but_info_dev_readpi";
            this.but_info_dev_readpi.Size = new Size(92, 24);
            this.but_info_dev_readpi.TabIndex = 5;
            this.but_info_dev_readpi.Text = "Прочитать";
            this.but_info_dev_readpi.UseVisualStyleBackColor = true;
            this.but_info_dev_readpi.Click += new System.EventHandler(this.but_info_dev_readpi_Click);
            // 
            // info_dev_data_per
            // 
            this.info_dev_data_per.AllowUserToAddRows = false;
            this.info_dev_data_per.AllowUserToDeleteRows = false;
            this.info_dev_data_per.AllowUserToResizeRows = false;
            this.info_dev_data_per.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.info_dev_data_per.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.info_dev_data_per.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            this.info_dev_data_per.ColumnHeadersHeight = 20;
            this.info_dev_data_per.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.info_dev_data_per.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn7});
            this.info_dev_data_per.EnableHeadersVisualStyles = false;
            this.info_dev_data_per.Location = new Point(339, 6);
            this.info_dev_data_per.MultiSelect = false;
            this.info_dev_data_per.Name = "info_dev_data_per";
            this.info_dev_data_per.ReadOnly = true;
            this.info_dev_data_per.RowHeadersVisible = false;
            this.info_dev_data_per.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.info_dev_data_per.RowTemplate.ReadOnly = true;
            this.info_dev_data_per.RowTemplate.Resizable = DataGridViewTriState.False;
            this.info_dev_data_per.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.info_dev_data_per.ShowCellErrors = false;
            this.info_dev_data_per.ShowCellToolTips = false;
            this.info_dev_data_per.ShowEditingIcon = false;
            this.info_dev_data_per.ShowRowErrors = false;
            this.info_dev_data_per.Size = new Size(351, 130);
            this.info_dev_data_per.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.FillWeight = 250F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Переменные процесса";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 140;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "Значения";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Ед. измер.";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // but_info_dev_readper
            // 
            this.but_info_dev_readper.Location = new Point(339, 142);
            this.but_info_dev_readper.Name = "but_info_dev_readper";
            this.but_info_dev_readper.Size = new Size(92, 24);
            this.but_info_dev_readper.TabIndex = 4;
            this.but_info_dev_readper.Text = "Прочитать";
            this.but_info_dev_readper.UseVisualStyleBackColor = true;
            this.but_info_dev_readper.Click += new System.EventHandler(this.but_info_dev_readper_Click);
            // 
            // info_dev_data_diapazon
            // 
            this.info_dev_data_diapazon.AllowUserToAddRows = false;
            this.info_dev_data_diapazon.AllowUserToDeleteRows = false;
            this.info_dev_data_diapazon.AllowUserToResizeRows = false;
            this.info_dev_data_diapazon.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.info_dev_data_diapazon.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.info_dev_data_diapazon.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            this.info_dev_data_diapazon.ColumnHeadersHeight = 20;
            this.info_dev_data_diapazon.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.info_dev_data_diapazon.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.Column3});
            this.info_dev_data_diapazon.EnableHeadersVisualStyles = false;
            this.info_dev_data_diapazon.Location = new Point(339, 233);
            this.info_dev_data_diapazon.MultiSelect = false;
            this.info_dev_data_diapazon.Name = "info_dev_data_diapazon";
            this.info_dev_data_diapazon.ReadOnly = true;
            this.info_dev_data_diapazon.RowHeadersVisible = false;
            this.info_dev_data_diapazon.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.info_dev_data_diapazon.RowTemplate.ReadOnly = true;
            this.info_dev_data_diapazon.RowTemplate.Resizable = DataGridViewTriState.False;
            this.info_dev_data_diapazon.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.info_dev_data_diapazon.ShowCellErrors = false;
            this.info_dev_data_diapazon.ShowCellToolTips = false;
            this.info_dev_data_diapazon.ShowEditingIcon = false;
            this.info_dev_data_diapazon.ShowRowErrors = false;
            this.info_dev_data_diapazon.Size = new Size(353, 58);
            this.info_dev_data_diapazon.TabIndex = 2;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.FillWeight = 250F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Текущий диапазон";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 140;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.HeaderText = "Значения";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Ед. измер.";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // nast
            // 
            this.nast.Controls.Add(this.nast2);
            this.nast.Location = new Point(4, 22);
            this.nast.Name = "nast";
            this.nast.Size = new Size(698, 385);
            this.nast.TabIndex = 2;
            this.nast.Text = "Настройка";
            // 
            // nast2
            // 
            this.nast2.Controls.Add(this.nast_sig);
            this.nast2.Controls.Add(this.nast_param);
            this.nast2.Controls.Add(this.nast_sens);
            this.nast2.Controls.Add(this.nast_cap);
            this.nast2.Controls.Add(this.nast_diagnost);
            this.nast2.Dock = DockStyle.Fill;
            this.nast2.Location = new Point(0, 0);
            this.nast2.Name = "nast2";
            this.nast2.SelectedIndex = 0;
            this.nast2.Size = new Size(698, 385);
            this.nast2.TabIndex = 0;
            this.nast2.SelectedIndexChanged += new System.EventHandler(this.nast2_SelectedIndexChanged);
            // 
            // nast_sig
            // 
            this.nast_sig.Controls.Add(this.but_nast_sig_setngd);
            this.nast_sig.Controls.Add(this.but_nast_sig_setvgd);
            this.nast_sig.Controls.Add(this.group_nast_seledizm);
            this.nast_sig.Controls.Add(this.groupBox3);
            this.nast_sig.Location = new Point(4, 22);
            this.nast_sig.Name = "nast_sig";
            this.nast_sig.Padding = new Padding(3);
            this.nast_sig.Size = new Size(690, 359);
            this.nast_sig.TabIndex = 0;
            this.nast_sig.Text = "Выходной сигнал";
            // 
            // but_nast_sig_setngd
            // 
            this.but_nast_sig_setngd.Location = new Point(321, 277);
            this.but_nast_sig_setngd.Name = "but_nast_sig_setngd";
            this.but_nast_sig_setngd.Size = new Size(363, 27);
            this.but_nast_sig_setngd.TabIndex = 3;
            this.but_nast_sig_setngd.Text = "Установить нижнюю границу диапазона";
            this.but_nast_sig_setngd.UseVisualStyleBackColor = true;
            this.but_nast_sig_setngd.Click += new System.EventHandler(this.but_nast_sig_setngd_Click);
            // 
            // but_nast_sig_setvgd
            // 
            this.but_nast_sig_setvgd.Location = new Point(321, 244);
            this.but_nast_sig_setvgd.Name = "but_nast_sig_setvgd";
            this.but_nast_sig_setvgd.Size = new Size(363, 27);
            this.but_nast_sig_setvgd.TabIndex = 2;
            this.but_nast_sig_setvgd.Text = "Установить верхнюю границу диапазона";
            this.but_nast_sig_setvgd.UseVisualStyleBackColor = true;
            this.but_nast_sig_setvgd.Click += new System.EventHandler(this.but_nast_sig_setvgd_Click);
            // 
            // group_nast_seledizm
            // 
            this.group_nast_seledizm.Controls.Add(this.but_nast_sig_writeedizm);
            this.group_nast_seledizm.Controls.Add(this.group_nast_sig_per4);
            this.group_nast_seledizm.Controls.Add(this.but_nast_sig_readedizm);
            this.group_nast_seledizm.Controls.Add(this.group_nast_sig_per3);
            this.group_nast_seledizm.Controls.Add(this.group_nast_sig_per2);
            this.group_nast_seledizm.Controls.Add(this.group_nast_sig_per1);
            this.group_nast_seledizm.Location = new Point(6, 6);
            this.group_nast_seledizm.Name = "group_nast_seledizm";
            this.group_nast_seledizm.Size = new Size(309, 265);
            this.group_nast_seledizm.TabIndex = 1;
            this.group_nast_seledizm.TabStop = false;
            this.group_nast_seledizm.Text = "Выбор единиц измерения";
            // 
            // but_nast_sig_writeedizm
            // 
            this.but_nast_sig_writeedizm.Location = new Point(162, 222);
            this.but_nast_sig_writeedizm.Name = "but_nast_sig_writeedizm";
            this.but_nast_sig_writeedizm.Size = new Size(102, 27);
            this.but_nast_sig_writeedizm.TabIndex = 19;
            this.but_nast_sig_writeedizm.Text = "Записать";
            this.but_nast_sig_writeedizm.UseVisualStyleBackColor = true;
            this.but_nast_sig_writeedizm.Click += new System.EventHandler(this.but_nast_sig_writeedizm_Click);
            // 
            // group_nast_sig_per4
            // 
            this.group_nast_sig_per4.Controls.Add(this.label19);
            this.group_nast_sig_per4.Controls.Add(this.combo_nast_sig_per4);
            this.group_nast_sig_per4.Location = new Point(6, 163);
            this.group_nast_sig_per4.Name = "group_nast_sig_per4";
            this.group_nast_sig_per4.Size = new Size(297, 42);
            this.group_nast_sig_per4.TabIndex = 3;
            this.group_nast_sig_per4.TabStop = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(6, 16);
            this.label19.Name = "label19";
            this.label19.Size = new Size(83, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Переменная 4:";
            // 
            // combo_nast_sig_per4
            // 
            this.combo_nast_sig_per4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combo_nast_sig_per4.FormattingEnabled = true;
            this.combo_nast_sig_per4.Location = new Point(142, 13);
            this.combo_nast_sig_per4.Name = "combo_nast_sig_per4";
            this.combo_nast_sig_per4.Size = new Size(149, 21);
            this.combo_nast_sig_per4.TabIndex = 1;
            this.combo_nast_sig_per4.SelectedIndexChanged += new System.EventHandler(this.combo_nast_sig_per4_SelectedIndexChanged);
            // 
            // but_nast_sig_readedizm
            // 
            this.but_nast_sig_readedizm.Location = new Point(35, 222);
            this.but_nast_sig_readedizm.Name = "but_nast_sig_readedizm";
            this.but_nast_sig_readedizm.Size = new Size(102, 27);
            this.but_nast_sig_readedizm.TabIndex = 18;
            this.but_nast_sig_readedizm.Text = "Считать";
            this.but_nast_sig_readedizm.UseVisualStyleBackColor = true;
            this.but_nast_sig_readedizm.Click += new System.EventHandler(this.but_nast_sig_readedizm_Click);
            // 
            // group_nast_sig_per3
            // 
            this.group_nast_sig_per3.Controls.Add(this.label18);
            this.group_nast_sig_per3.Controls.Add(this.combo_nast_sig_per3);
            this.group_nast_sig_per3.Location = new Point(6, 115);
            this.group_nast_sig_per3.Name = "group_nast_sig_per3";
            this.group_nast_sig_per3.Size = new Size(297, 42);
            this.group_nast_sig_per3.TabIndex = 3;
            this.group_nast_sig_per3.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(6, 16);
            this.label18.Name = "label18";
            this.label18.Size = new Size(83, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "Переменная 3:";
            // 
            // combo_nast_sig_per3
            // 
            this.combo_nast_sig_per3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combo_nast_sig_per3.FormattingEnabled = true;
            this.combo_nast_sig_per3.Location = new Point(142, 13);
            this.combo_nast_sig_per3.Name = "combo_nast_sig_per3";
            this.combo_nast_sig_per3.Size = new Size(149, 21);
            this.combo_nast_sig_per3.TabIndex = 1;
            this.combo_nast_sig_per3.SelectedIndexChanged += new System.EventHandler(this.combo_nast_sig_per3_SelectedIndexChanged);
            // 
            // group_nast_sig_per2
            // 
            this.group_nast_sig_per2.Controls.Add(this.label17);
            this.group_nast_sig_per2.Controls.Add(this.combo_nast_sig_per2);
            this.group_nast_sig_per2.Location = new Point(6, 67);
            this.group_nast_sig_per2.Name = "group_nast_sig_per2";
            this.group_nast_sig_per2.Size = new Size(297, 42);
            this.group_nast_sig_per2.TabIndex = 3;
            this.group_nast_sig_per2.TabStop = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(6, 16);
            this.label17.Name = "label17";
            this.label17.Size = new Size(128, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Вторичная переменная:";
            // 
            // combo_nast_sig_per2
            // 
            this.combo_nast_sig_per2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combo_nast_sig_per2.FormattingEnabled = true;
            this.combo_nast_sig_per2.Location = new Point(142, 13);
            this.combo_nast_sig_per2.Name = "combo_nast_sig_per2";
            this.combo_nast_sig_per2.Size = new Size(149, 21);
            this.combo_nast_sig_per2.TabIndex = 1;
            this.combo_nast_sig_per2.SelectedIndexChanged += new System.EventHandler(this.combo_nast_sig_per2_SelectedIndexChanged);
            // 
            // group_nast_sig_per1
            // 
            this.group_nast_sig_per1.Controls.Add(this.label16);
            this.group_nast_sig_per1.Controls.Add(this.combo_nast_sig_per1);
            this.group_nast_sig_per1.Location = new Point(6, 19);
            this.group_nast_sig_per1.Name = "group_nast_sig_per1";
            this.group_nast_sig_per1.Size = new Size(297, 42);
            this.group_nast_sig_per1.TabIndex = 2;
            this.group_nast_sig_per1.TabStop = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(6, 16);
            this.label16.Name = "label16";
            this.label16.Size = new Size(130, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Первичная переменная:";
            // 
            // combo_nast_sig_per1
            // 
            this.combo_nast_sig_per1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combo_nast_sig_per1.FormattingEnabled = true;
            this.combo_nast_sig_per1.Location = new Point(142, 13);
            this.combo_nast_sig_per1.Name = "combo_nast_sig_per1";
            this.combo_nast_sig_per1.Size = new Size(149, 21);
            this.combo_nast_sig_per1.TabIndex = 1;
            this.combo_nast_sig_per1.SelectedIndexChanged += new System.EventHandler(this.combo_nast_sig_per1_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label_nast_sig_ngdedizm);
            this.groupBox3.Controls.Add(this.label_nast_sig_vgdedizm);
            this.groupBox3.Controls.Add(this.but_nast_sig_writesig);
            this.groupBox3.Controls.Add(this.but_nast_sig_readsig);
            this.groupBox3.Controls.Add(this.label_nast_sig_monopol);
            this.groupBox3.Controls.Add(this.label_nast_sig_readonly);
            this.groupBox3.Controls.Add(this.combo_nast_sig_sigavar);
            this.groupBox3.Controls.Add(this.combo_nast_sig_perfunc);
            this.groupBox3.Controls.Add(this.text_nast_sig_timeusred);
            this.groupBox3.Controls.Add(this.text_nast_sig_ngd);
            this.groupBox3.Controls.Add(this.text_nast_sig_vgd);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Location = new Point(321, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(363, 232);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Аналоговый сигнал";
            // 
            // label_nast_sig_ngdedizm
            // 
            this.label_nast_sig_ngdedizm.Location = new Point(305, 52);
            this.label_nast_sig_ngdedizm.Name = "label_nast_sig_ngdedizm";
            this.label_nast_sig_ngdedizm.Size = new Size(52, 13);
            this.label_nast_sig_ngdedizm.TabIndex = 19;
            // 
            // label_nast_sig_vgdedizm
            // 
            this.label_nast_sig_vgdedizm.Location = new Point(305, 26);
            this.label_nast_sig_vgdedizm.Name = "label_nast_sig_vgdedizm";
            this.label_nast_sig_vgdedizm.Size = new Size(52, 13);
            this.label_nast_sig_vgdedizm.TabIndex = 18;
            // 
            // but_nast_sig_writesig
            // 
            this.but_nast_sig_writesig.Location = new Point(182, 197);
            this.but_nast_sig_writesig.Name = "but_nast_sig_writesig";
            this.but_nast_sig_writesig.Size = new Size(102, 27);
            this.but_nast_sig_writesig.TabIndex = 17;
            this.but_nast_sig_writesig.Text = "Записать";
            this.but_nast_sig_writesig.UseVisualStyleBackColor = true;
            this.but_nast_sig_writesig.Click += new System.EventHandler(this.but_nast_sig_writesig_Click);
            // 
            // but_nast_sig_readsig
            // 
            this.but_nast_sig_readsig.Location = new Point(57, 197);
            this.but_nast_sig_readsig.Name = "but_nast_sig_readsig";
            this.but_nast_sig_readsig.Size = new Size(102, 27);
            this.but_nast_sig_readsig.TabIndex = 16;
            this.but_nast_sig_readsig.Text = "Считать";
            this.but_nast_sig_readsig.UseVisualStyleBackColor = true;
            this.but_nast_sig_readsig.Click += new System.EventHandler(this.but_nast_sig_readsig_Click);
            // 
            // label_nast_sig_monopol
            // 
            this.label_nast_sig_monopol.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label_nast_sig_monopol.Location = new Point(168, 173);
            this.label_nast_sig_monopol.Name = "label_nast_sig_monopol";
            this.label_nast_sig_monopol.Size = new Size(49, 21);
            this.label_nast_sig_monopol.TabIndex = 15;
            this.label_nast_sig_monopol.Text = "OFF";
            // 
            // label_nast_sig_readonly
            // 
            this.label_nast_sig_readonly.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label_nast_sig_readonly.Location = new Point(168, 152);
            this.label_nast_sig_readonly.Name = "label_nast_sig_readonly";
            this.label_nast_sig_readonly.Size = new Size(49, 21);
            this.label_nast_sig_readonly.TabIndex = 14;
            this.label_nast_sig_readonly.Text = "OFF";
            // 
            // combo_nast_sig_sigavar
            // 
            this.combo_nast_sig_sigavar.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combo_nast_sig_sigavar.Enabled = false;
            this.combo_nast_sig_sigavar.FormattingEnabled = true;
            this.combo_nast_sig_sigavar.Items.AddRange(new object[] {
            "Высокий",
            "Низкий"});
            this.combo_nast_sig_sigavar.Location = new Point(172, 128);
            this.combo_nast_sig_sigavar.Name = "combo_nast_sig_sigavar";
            this.combo_nast_sig_sigavar.Size = new Size(127, 21);
            this.combo_nast_sig_sigavar.TabIndex = 13;
            this.combo_nast_sig_sigavar.SelectedIndexChanged += new System.EventHandler(this.combo_nast_sig_sigavar_SelectedIndexChanged);
            // 
            // combo_nast_sig_perfunc
            // 
            this.combo_nast_sig_perfunc.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combo_nast_sig_perfunc.FormattingEnabled = true;
            this.combo_nast_sig_perfunc.Location = new Point(172, 75);
            this.combo_nast_sig_perfunc.Name = "combo_nast_sig_perfunc";
            this.combo_nast_sig_perfunc.Size = new Size(127, 21);
            this.combo_nast_sig_perfunc.TabIndex = 12;
            this.combo_nast_sig_perfunc.SelectedIndexChanged += new System.EventHandler(this.combo_nast_sig_perfunc_SelectedIndexChanged);
            // 
            // text_nast_sig_timeusred
            // 
            this.text_nast_sig_timeusred.Location = new Point(172, 102);
            this.text_nast_sig_timeusred.Name = "text_nast_sig_timeusred";
            this.text_nast_sig_timeusred.Size = new Size(127, 20);
            this.text_nast_sig_timeusred.TabIndex = 11;
            this.text_nast_sig_timeusred.TextChanged += new System.EventHandler(this.text_nast_sig_timeusred_TextChanged);
            // 
            // text_nast_sig_ngd
            // 
            this.text_nast_sig_ngd.Location = new Point(172, 49);
            this.text_nast_sig_ngd.Name = "text_nast_sig_ngd";
            this.text_nast_sig_ngd.Size = new Size(127, 20);
            this.text_nast_sig_ngd.TabIndex = 10;
            this.text_nast_sig_ngd.TextChanged += new System.EventHandler(this.text_nast_sig_ngd_TextChanged);
            // 
            // text_nast_sig_vgd
            // 
            this.text_nast_sig_vgd.Location = new Point(172, 23);
            this.text_nast_sig_vgd.Name = "text_nast_sig_vgd";
            this.text_nast_sig_vgd.Size = new Size(127, 20);
            this.text_nast_sig_vgd.TabIndex = 9;
            this.text_nast_sig_vgd.TextChanged += new System.EventHandler(this.text_nast_sig_vgd_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(6, 178);
            this.label15.Name = "label15";
            this.label15.Size = new Size(118, 13);
            this.label15.TabIndex = 8;
            this.label15.Text = "Монопольный режим:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(6, 157);
            this.label14.Name = "label14";
            this.label14.Size = new Size(102, 13);
            this.label14.TabIndex = 7;
            this.label14.Text = "Защита от записи:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(6, 131);
            this.label13.Name = "label13";
            this.label13.Size = new Size(85, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "Сигнал аварии:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(6, 105);
            this.label12.Name = "label12";
            this.label12.Size = new Size(120, 13);
            this.label12.TabIndex = 5;
            this.label12.Text = "Время усреднения [с]:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(6, 78);
            this.label11.Name = "label11";
            this.label11.Size = new Size(128, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "Передаточная функция:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(6, 52);
            this.label10.Name = "label10";
            this.label10.Size = new Size(151, 13);
            this.label10.TabIndex = 3;
            this.label10.Text = "Нижняя граница диапазона:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(6, 26);
            this.label9.Name = "label9";
            this.label9.Size = new Size(153, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Верхняя граница диапазона:";
            // 
            // nast_param
            // 
            this.nast_param.Controls.Add(this.text_nast_param_message);
            this.nast_param.Controls.Add(this.text_nast_param_descript);
            this.nast_param.Controls.Add(this.text_nast_param_tag);
            this.nast_param.Controls.Add(this.text_nast_param_number);
            this.nast_param.Controls.Add(this.but_nast_param_write);
            this.nast_param.Controls.Add(this.but_nast_param_read);
            this.nast_param.Controls.Add(this.text_nast_param_date);
            this.nast_param.Controls.Add(this.label8);
            this.nast_param.Controls.Add(this.label7);
            this.nast_param.Controls.Add(this.label6);
            this.nast_param.Controls.Add(this.label5);
            this.nast_param.Controls.Add(this.label4);
            this.nast_param.Location = new Point(4, 22);
            this.nast_param.Name = "nast_param";
            this.nast_param.Padding = new Padding(3);
            this.nast_param.Size = new Size(690, 359);
            this.nast_param.TabIndex = 1;
            this.nast_param.Text = "Пользовательские параметры";
            // 
            // text_nast_param_message
            // 
            this.text_nast_param_message.BackColor = Color.White;
            this.text_nast_param_message.Font = new Font("Courier New", 12F, FontStyle.Bold);
            this.text_nast_param_message.InsertKeyMode = InsertKeyMode.Overwrite;
            this.text_nast_param_message.Location = new Point(113, 139);
            this.text_nast_param_message.Mask = "CCCCCCCCCCCCCCCCCCCCCCCCCCCCCCCC";
            this.text_nast_param_message.Name = "text_nast_param_message";
            this.text_nast_param_message.PromptChar = ' ';
            this.text_nast_param_message.ResetOnPrompt = false;
            this.text_nast_param_message.ResetOnSpace = false;
            this.text_nast_param_message.Size = new Size(328, 26);
            this.text_nast_param_message.TabIndex = 20;
            this.text_nast_param_message.TextChanged += new System.EventHandler(this.text_nast_param_message_TextChanged);
            // 
            // text_nast_param_descript
            // 
            this.text_nast_param_descript.BackColor = Color.White;
            this.text_nast_param_descript.Font = new Font("Courier New", 12F, FontStyle.Bold);
            this.text_nast_param_descript.InsertKeyMode = InsertKeyMode.Overwrite;
            this.text_nast_param_descript.Location = new Point(113, 75);
            this.text_nast_param_descript.Mask = "CCCCCCCCCCCCCCCC";
            this.text_nast_param_descript.Name = "text_nast_param_descript";
            this.text_nast_param_descript.PromptChar = ' ';
            this.text_nast_param_descript.ResetOnPrompt = false;
            this.text_nast_param_descript.ResetOnSpace = false;
            this.text_nast_param_descript.Size = new Size(168, 26);
            this.text_nast_param_descript.TabIndex = 19;
            this.text_nast_param_descript.TextChanged += new System.EventHandler(this.text_nast_param_descript_TextChanged);
            // 
            // text_nast_param_tag
            // 
            this.text_nast_param_tag.BackColor = Color.White;
            this.text_nast_param_tag.Font = new Font("Courier New", 12F, FontStyle.Bold);
            this.text_nast_param_tag.InsertKeyMode = InsertKeyMode.Overwrite;
            this.text_nast_param_tag.Location = new Point(113, 11);
            this.text_nast_param_tag.Mask = "CCCCCCCC";
            this.text_nast_param_tag.Name = "text_nast_param_tag";
            this.text_nast_param_tag.PromptChar = ' ';
            this.text_nast_param_tag.ResetOnPrompt = false;
            this.text_nast_param_tag.ResetOnSpace = false;
            this.text_nast_param_tag.Size = new Size(88, 26);
            this.text_nast_param_tag.TabIndex = 18;
            this.text_nast_param_tag.TextChanged += new System.EventHandler(this.text_nast_param_tag_TextChanged);
            // 
            // text_nast_param_number
            // 
            this.text_nast_param_number.BackColor = Color.White;
            this.text_nast_param_number.Font = new Font("Courier New", 12F, FontStyle.Bold);
            this.text_nast_param_number.Location = new Point(113, 107);
            this.text_nast_param_number.Mask = "00000000";
            this.text_nast_param_number.Name = "text_nast_param_number";
            this.text_nast_param_number.PromptChar = ' ';
            this.text_nast_param_number.ResetOnPrompt = false;
            this.text_nast_param_number.ResetOnSpace = false;
            this.text_nast_param_number.Size = new Size(88, 26);
            this.text_nast_param_number.TabIndex = 17;
            this.text_nast_param_number.TextChanged += new System.EventHandler(this.text_nast_param_number_TextChanged);
            // 
            // but_nast_param_write
            // 
            this.but_nast_param_write.Location = new Point(226, 171);
            this.but_nast_param_write.Name = "but_nast_param_write";
            this.but_nast_param_write.Size = new Size(106, 27);
            this.but_nast_param_write.TabIndex = 16;
            this.but_nast_param_write.Text = "Записать";
            this.but_nast_param_write.UseVisualStyleBackColor = true;
            this.but_nast_param_write.Click += new System.EventHandler(this.but_nast_param_write_Click);
            // 
            // but_nast_param_read
            // 
            this.but_nast_param_read.Location = new Point(95, 171);
            this.but_nast_param_read.Name = "but_nast_param_read";
            this.but_nast_param_read.Size = new Size(106, 27);
            this.but_nast_param_read.TabIndex = 15;
            this.but_nast_param_read.Text = "Считать";
            this.but_nast_param_read.UseVisualStyleBackColor = true;
            this.but_nast_param_read.Click += new System.EventHandler(this.but_nast_param_read_Click);
            // 
            // text_nast_param_date
            // 
            this.text_nast_param_date.BackColor = Color.White;
            this.text_nast_param_date.Font = new Font("Courier New", 12F, FontStyle.Bold);
            this.text_nast_param_date.InsertKeyMode = InsertKeyMode.Overwrite;
            this.text_nast_param_date.Location = new Point(113, 43);
            this.text_nast_param_date.Mask = "00/00/00";
            this.text_nast_param_date.Name = "text_nast_param_date";
            this.text_nast_param_date.PromptChar = '0';
            this.text_nast_param_date.ResetOnPrompt = false;
            this.text_nast_param_date.ResetOnSpace = false;
            this.text_nast_param_date.Size = new Size(88, 26);
            this.text_nast_param_date.TabIndex = 25;
            this.text_nast_param_date.TextChanged += new System.EventHandler(this.text_nast_param_date_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(6, 145);
            this.label8.Name = "label8";
            this.label8.Size = new Size(68, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Сообщение:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(6, 113);
            this.label7.Name = "label7";
            this.label7.Size = new Size(83, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Номер сборки:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 81);
            this.label6.Name = "label6";
            this.label6.Size = new Size(60, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Описание:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(6, 49);
            this.label5.Name = "label5";
            this.label5.Size = new Size(36, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Дата:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 17);
            this.label4.Name = "label4";
            this.label4.Size = new Size(28, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Тег:";
            // 
            // nast_sens
            // 
            this.nast_sens.Controls.Add(this.group_nast_sens_vpi);
            this.nast_sens.Controls.Add(this.group_nast_sens_npi);
            this.nast_sens.Controls.Add(this.groupBox7);
            this.nast_sens.Location = new Point(4, 22);
            this.nast_sens.Name = "nast_sens";
            this.nast_sens.Size = new Size(690, 359);
            this.nast_sens.TabIndex = 2;
            this.nast_sens.Text = "Сенсор";
            // 
            // group_nast_sens_vpi
            // 
            this.group_nast_sens_vpi.Controls.Add(this.label_nast_sens_unitvpi);
            this.group_nast_sens_vpi.Controls.Add(this.text_nast_sens_vpi);
            this.group_nast_sens_vpi.Controls.Add(this.but_nast_sens_vpi);
            this.group_nast_sens_vpi.Controls.Add(this.label28);
            this.group_nast_sens_vpi.Location = new Point(319, 183);
            this.group_nast_sens_vpi.Name = "group_nast_sens_vpi";
            this.group_nast_sens_vpi.Size = new Size(367, 139);
            this.group_nast_sens_vpi.TabIndex = 3;
            this.group_nast_sens_vpi.TabStop = false;
            this.group_nast_sens_vpi.Text = "Калиброка верхнего предела измерения";
            // 
            // label_nast_sens_unitvpi
            // 
            this.label_nast_sens_unitvpi.Location = new Point(292, 81);
            this.label_nast_sens_unitvpi.Name = "label_nast_sens_unitvpi";
            this.label_nast_sens_unitvpi.Size = new Size(69, 20);
            this.label_nast_sens_unitvpi.TabIndex = 4;
            this.label_nast_sens_unitvpi.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // text_nast_sens_vpi
            // 
            this.text_nast_sens_vpi.Location = new Point(185, 81);
            this.text_nast_sens_vpi.Name = "text_nast_sens_vpi";
            this.text_nast_sens_vpi.Size = new Size(105, 20);
            this.text_nast_sens_vpi.TabIndex = 2;
            // 
            // but_nast_sens_vpi
            // 
            this.but_nast_sens_vpi.Location = new Point(6, 109);
            this.but_nast_sens_vpi.Name = "but_nast_sens_vpi";
            this.but_nast_sens_vpi.Size = new Size(137, 25);
            this.but_nast_sens_vpi.TabIndex = 1;
            this.but_nast_sens_vpi.Text = "Начать настройку";
            this.but_nast_sens_vpi.UseVisualStyleBackColor = true;
            this.but_nast_sens_vpi.Click += new System.EventHandler(this.but_nast_sens_vpi_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new Point(6, 26);
            this.label28.Name = "label28";
            this.label28.Size = new Size(214, 52);
            this.label28.TabIndex = 0;
            this.label28.Text = "Порядок действий:\r\n1 - Установите давление равное ВПИ;\r\n2 - Дождитесь стабилизации показаний;\r\n3 - Введите образцовое значение ВПИ:";
            // 
            // group_nast_sens_npi
            // 
            this.group_nast_sens_npi.Controls.Add(this.label_nast_sens_unitnpi);
            this.group_nast_sens_npi.Controls.Add(this.text_nast_sens_npi);
            this.group_nast_sens_npi.Controls.Add(this.but_nast_sens_npi);
            this.group_nast_sens_npi.Controls.Add(this.label27);
            this.group_nast_sens_npi.Location = new Point(319, 14);
            this.group_nast_sens_npi.Name = "group_nast_sens_npi";
            this.group_nast_sens_npi.Size = new Size(367, 139);
            this.group_nast_sens_npi.TabIndex = 2;
            this.group_nast_sens_npi.TabStop = false;
            this.group_nast_sens_npi.Text = "Калиброка нижнего предела измерения";
            // 
            // label_nast_sens_unitnpi
            // 
            this.label_nast_sens_unitnpi.Location = new Point(292, 81);
            this.label_nast_sens_unitnpi.Name = "label_nast_sens_unitnpi";
            this.label_nast_sens_unitnpi.Size = new Size(69, 20);
            this.label_nast_sens_unitnpi.TabIndex = 3;
            this.label_nast_sens_unitnpi.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // text_nast_sens_npi
            // 
            this.text_nast_sens_npi.Location = new Point(185, 81);
            this.text_nast_sens_npi.Name = "text_nast_sens_npi";
            this.text_nast_sens_npi.Size = new Size(105, 20);
            this.text_nast_sens_npi.TabIndex = 2;
            // 
            // but_nast_sens_npi
            // 
            this.but_nast_sens_npi.Location = new Point(6, 109);
            this.but_nast_sens_npi.Name = "but_nast_sens_npi";
            this.but_nast_sens_npi.Size = new Size(137, 25);
            this.but_nast_sens_npi.TabIndex = 1;
            this.but_nast_sens_npi.Text = "Начать настройку";
            this.but_nast_sens_npi.UseVisualStyleBackColor = true;
            this.but_nast_sens_npi.Click += new System.EventHandler(this.but_nast_sens_npi_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new Point(6, 26);
            this.label27.Name = "label27";
            this.label27.Size = new Size(214, 52);
            this.label27.TabIndex = 0;
            this.label27.Text = "Порядок действий:\r\n1 - Установите давление равное НПИ;\r\n2 - Дождитесь стабилизации показаний;\r\n3 - Введите образцовое значение НПИ:";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.but_nast_sens_zero);
            this.groupBox7.Controls.Add(this.label26);
            this.groupBox7.Location = new Point(7, 14);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(306, 139);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Корректировка нуля";
            // 
            // but_nast_sens_zero
            // 
            this.but_nast_sens_zero.Location = new Point(6, 108);
            this.but_nast_sens_zero.Name = "but_nast_sens_zero";
            this.but_nast_sens_zero.Size = new Size(137, 25);
            this.but_nast_sens_zero.TabIndex = 1;
            this.but_nast_sens_zero.Text = "Начать настройку";
            this.but_nast_sens_zero.UseVisualStyleBackColor = true;
            this.but_nast_sens_zero.Click += new System.EventHandler(this.but_nast_sens_zero_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new Point(6, 26);
            this.label26.Name = "label26";
            this.label26.Size = new Size(200, 26);
            this.label26.TabIndex = 0;
            this.label26.Text = "Порядок действий:\r\n1 - Подайте ноль давления на сенсор.";
            // 
            // nast_cap
            // 
            this.nast_cap.Controls.Add(this.groupBox4);
            this.nast_cap.Controls.Add(this.but_nast_cap_nast20);
            this.nast_cap.Controls.Add(this.but_nast_cap_nast4);
            this.nast_cap.Location = new Point(4, 22);
            this.nast_cap.Name = "nast_cap";
            this.nast_cap.Size = new Size(690, 359);
            this.nast_cap.TabIndex = 3;
            this.nast_cap.Text = "ЦАП";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.text_nast_cap_other);
            this.groupBox4.Controls.Add(this.rbut_nast_cap_other);
            this.groupBox4.Controls.Add(this.rbut_nast_cap_20);
            this.groupBox4.Controls.Add(this.rbut_nast_cap_4);
            this.groupBox4.Controls.Add(this.but_nast_cap_setoutput);
            this.groupBox4.Location = new Point(131, 9);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(197, 124);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Зафиксировать выход";
            // 
            // text_nast_cap_other
            // 
            this.text_nast_cap_other.Location = new Point(119, 64);
            this.text_nast_cap_other.Name = "text_nast_cap_other";
            this.text_nast_cap_other.Size = new Size(69, 20);
            this.text_nast_cap_other.TabIndex = 4;
            this.text_nast_cap_other.TextChanged += new System.EventHandler(this.text_nast_cap_other_TextChanged);
            // 
            // rbut_nast_cap_other
            // 
            this.rbut_nast_cap_other.AutoSize = true;
            this.rbut_nast_cap_other.Location = new Point(6, 65);
            this.rbut_nast_cap_other.Name = "rbut_nast_cap_other";
            this.rbut_nast_cap_other.Size = new Size(107, 17);
            this.rbut_nast_cap_other.TabIndex = 3;
            this.rbut_nast_cap_other.Text = "Другое (4-20мА)";
            this.rbut_nast_cap_other.UseVisualStyleBackColor = true;
            // 
            // rbut_nast_cap_20
            // 
            this.rbut_nast_cap_20.AutoSize = true;
            this.rbut_nast_cap_20.Location = new Point(6, 42);
            this.rbut_nast_cap_20.Name = "rbut_nast_cap_20";
            this.rbut_nast_cap_20.Size = new Size(52, 17);
            this.rbut_nast_cap_20.TabIndex = 2;
            this.rbut_nast_cap_20.Text = "20мА";
            this.rbut_nast_cap_20.UseVisualStyleBackColor = true;
            // 
            // rbut_nast_cap_4
            // 
            this.rbut_nast_cap_4.AutoSize = true;
            this.rbut_nast_cap_4.Checked = true;
            this.rbut_nast_cap_4.Location = new Point(6, 19);
            this.rbut_nast_cap_4.Name = "rbut_nast_cap_4";
            this.rbut_nast_cap_4.Size = new Size(46, 17);
            this.rbut_nast_cap_4.TabIndex = 1;
            this.rbut_nast_cap_4.TabStop = true;
            this.rbut_nast_cap_4.Text = "4мА";
            this.rbut_nast_cap_4.UseVisualStyleBackColor = true;
            // 
            // but_nast_cap_setoutput
            // 
            this.but_nast_cap_setoutput.Location = new Point(6, 88);
            this.but_nast_cap_setoutput.Name = "but_nast_cap_setoutput";
            this.but_nast_cap_setoutput.Size = new Size(82, 27);
            this.but_nast_cap_setoutput.TabIndex = 0;
            this.but_nast_cap_setoutput.Text = "Установить";
            this.but_nast_cap_setoutput.UseVisualStyleBackColor = true;
            this.but_nast_cap_setoutput.Click += new System.EventHandler(this.but_nast_cap_setoutput_Click);
            // 
            // but_nast_cap_nast20
            // 
            this.but_nast_cap_nast20.Location = new Point(9, 42);
            this.but_nast_cap_nast20.Name = "but_nast_cap_nast20";
            this.but_nast_cap_nast20.Size = new Size(116, 27);
            this.but_nast_cap_nast20.TabIndex = 1;
            this.but_nast_cap_nast20.Text = "Настройка 20мА";
            this.but_nast_cap_nast20.UseVisualStyleBackColor = true;
            this.but_nast_cap_nast20.Click += new System.EventHandler(this.but_nast_cap_nast20_Click);
            // 
            // but_nast_cap_nast4
            // 
            this.but_nast_cap_nast4.Location = new Point(9, 9);
            this.but_nast_cap_nast4.Name = "but_nast_cap_nast4";
            this.but_nast_cap_nast4.Size = new Size(116, 27);
            this.but_nast_cap_nast4.TabIndex = 0;
            this.but_nast_cap_nast4.Text = "Настройка 4мА";
            this.but_nast_cap_nast4.UseVisualStyleBackColor = true;
            this.but_nast_cap_nast4.Click += new System.EventHandler(this.but_nast_cap_nast4_Click);
            // 
            // nast_diagnost
            // 
            this.nast_diagnost.Controls.Add(this.but_nast_diagnost_diagnost);
            this.nast_diagnost.Controls.Add(this.list_nast_diagnost);
            this.nast_diagnost.Location = new Point(4, 22);
            this.nast_diagnost.Name = "nast_diagnost";
            this.nast_diagnost.Size = new Size(690, 359);
            this.nast_diagnost.TabIndex = 4;
            this.nast_diagnost.Text = "Диагностика";
            // 
            // but_nast_diagnost_diagnost
            // 
            this.but_nast_diagnost_diagnost.Location = new Point(557, 329);
            this.but_nast_diagnost_diagnost.Name = "but_nast_diagnost_diagnost";
            this.but_nast_diagnost_diagnost.Size = new Size(129, 27);
            this.but_nast_diagnost_diagnost.TabIndex = 1;
            this.but_nast_diagnost_diagnost.Text = "Самодиагностика";
            this.but_nast_diagnost_diagnost.UseVisualStyleBackColor = true;
            this.but_nast_diagnost_diagnost.Click += new System.EventHandler(this.but_nast_diagnost_diagnost_Click);
            // 
            // list_nast_diagnost
            // 
            this.list_nast_diagnost.BackColor = SystemColors.Control;
            this.list_nast_diagnost.Dock = DockStyle.Top;
            this.list_nast_diagnost.FormattingEnabled = true;
            this.list_nast_diagnost.Location = new Point(0, 0);
            this.list_nast_diagnost.Name = "list_nast_diagnost";
            this.list_nast_diagnost.Size = new Size(690, 329);
            this.list_nast_diagnost.TabIndex = 0;
            // 
            // meas
            // 
            this.meas.Controls.Add(this.groupBox6);
            this.meas.Controls.Add(this.groupBox5);
            this.meas.Location = new Point(4, 22);
            this.meas.Name = "meas";
            this.meas.Size = new Size(698, 385);
            this.meas.TabIndex = 3;
            this.meas.Text = "Измерение";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.tChart2);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.text_meas_current);
            this.groupBox6.Dock = DockStyle.Bottom;
            this.groupBox6.Location = new Point(0, 193);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(698, 192);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            // 
            // tChart2
            // 
            this.tChart2.Aspect.ElevationFloat = 345D;
            this.tChart2.Aspect.Orthogonal = false;
            this.tChart2.Aspect.RotationFloat = 345D;
            this.tChart2.Aspect.View3D = false;
            this.tChart2.Aspect.ZoomText = false;
            this.tChart2.Axes.Bottom.Automatic = true;
            this.tChart2.Axes.Bottom.Grid.ZPosition = 0D;
            this.tChart2.Axes.Bottom.Labels.DateTimeFormat = "HH:mm:ss";
            this.tChart2.Axes.Bottom.Labels.Font.Shadow.Visible = false;
            this.tChart2.Axes.Bottom.Labels.Shadow.Visible = false;
            this.tChart2.Axes.Bottom.Title.Font.Shadow.Visible = false;
            this.tChart2.Axes.Bottom.Title.Shadow.Visible = false;
            this.tChart2.Axes.Depth.Automatic = true;
            this.tChart2.Axes.Depth.Grid.ZPosition = 0D;
            this.tChart2.Axes.Depth.Labels.Font.Shadow.Visible = false;
            this.tChart2.Axes.Depth.Labels.Shadow.Visible = false;
            this.tChart2.Axes.Depth.Title.Font.Shadow.Visible = false;
            this.tChart2.Axes.Depth.Title.Shadow.Visible = false;
            this.tChart2.Axes.DepthTop.Automatic = true;
            this.tChart2.Axes.DepthTop.Grid.ZPosition = 0D;
            this.tChart2.Axes.DepthTop.Labels.Font.Shadow.Visible = false;
            this.tChart2.Axes.DepthTop.Labels.Shadow.Visible = false;
            this.tChart2.Axes.DepthTop.Title.Font.Shadow.Visible = false;
            this.tChart2.Axes.DepthTop.Title.Shadow.Visible = false;
            this.tChart2.Axes.Left.AutomaticMaximum = false;
            this.tChart2.Axes.Left.AutomaticMinimum = false;
            this.tChart2.Axes.Left.Grid.ZPosition = 0D;
            this.tChart2.Axes.Left.Labels.Font.Shadow.Visible = false;
            this.tChart2.Axes.Left.Labels.Shadow.Visible = false;
            this.tChart2.Axes.Left.Maximum = 20.5D;
            this.tChart2.Axes.Left.Minimum = 3.5D;
            this.tChart2.Axes.Left.Title.Font.Shadow.Visible = false;
            this.tChart2.Axes.Left.Title.Shadow.Visible = false;
            this.tChart2.Axes.Right.Automatic = true;
            this.tChart2.Axes.Right.Grid.ZPosition = 0D;
            this.tChart2.Axes.Right.Labels.Font.Shadow.Visible = false;
            this.tChart2.Axes.Right.Labels.Shadow.Visible = false;
            this.tChart2.Axes.Right.Title.Font.Shadow.Visible = false;
            this.tChart2.Axes.Right.Title.Shadow.Visible = false;
            this.tChart2.Axes.Right.Visible = false;
            this.tChart2.Axes.Top.Automatic = true;
            this.tChart2.Axes.Top.Grid.ZPosition = 0D;
            this.tChart2.Axes.Top.Labels.Font.Shadow.Visible = false;
            this.tChart2.Axes.Top.Labels.Shadow.Visible = false;
            this.tChart2.Axes.Top.Title.Font.Shadow.Visible = false;
            this.tChart2.Axes.Top.Title.Shadow.Visible = false;
            this.tChart2.Axes.Top.Visible = false;
            this.tChart2.Cursor = Cursors.Default;
            this.tChart2.Footer.Font.Shadow.Visible = false;
            this.tChart2.Footer.Shadow.Visible = false;
            this.tChart2.Header.AdjustFrame = false;
            this.tChart2.Header.Font.Shadow.Visible = false;
            this.tChart2.Header.Lines = new string[] {
        "TeeChart"};
            this.tChart2.Header.Shadow.Visible = false;
            this.tChart2.Header.Visible = false;
            this.tChart2.Legend.Font.Shadow.Visible = false;
            this.tChart2.Legend.Title.Font.Bold = true;
            this.tChart2.Legend.Title.Font.Shadow.Visible = false;
            this.tChart2.Legend.Title.Pen.Visible = false;
            this.tChart2.Legend.Title.Shadow.Visible = false;
            this.tChart2.Legend.Visible = false;
            this.tChart2.Location = new Point(0, 39);
            this.tChart2.Name = "tChart2";
            this.tChart2.Panel.ImageBevel.Width = 1;
            this.tChart2.Panel.Shadow.Visible = false;
            this.tChart2.Series.Add(this.chart_meas_current);
            this.tChart2.Size = new Size(698, 150);
            this.tChart2.SubFooter.Font.Shadow.Visible = false;
            this.tChart2.SubFooter.Shadow.Visible = false;
            this.tChart2.SubHeader.Font.Shadow.Visible = false;
            this.tChart2.SubHeader.Shadow.Visible = false;
            this.tChart2.TabIndex = 3;
            this.tChart2.Walls.Back.AutoHide = false;
            this.tChart2.Walls.Back.Shadow.Visible = false;
            this.tChart2.Walls.Bottom.AutoHide = false;
            this.tChart2.Walls.Bottom.Shadow.Visible = false;
            this.tChart2.Walls.Left.AutoHide = false;
            this.tChart2.Walls.Left.Shadow.Visible = false;
            this.tChart2.Walls.Right.AutoHide = false;
            this.tChart2.Walls.Right.Shadow.Visible = false;
            // 
            // chart_meas_current
            // 
            this.chart_meas_current.Brush.Color = Color.Red;
            this.chart_meas_current.LinePen.Color = Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.chart_meas_current.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
            this.chart_meas_current.Marks.Callout.ArrowHeadSize = 8;
            this.chart_meas_current.Marks.Callout.Brush.Color = Color.Black;
            this.chart_meas_current.Marks.Callout.Distance = 0;
            this.chart_meas_current.Marks.Callout.Draw3D = false;
            this.chart_meas_current.Marks.Callout.Length = 10;
            this.chart_meas_current.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            this.chart_meas_current.Marks.Font.Shadow.Visible = false;
            this.chart_meas_current.Pointer.Brush.Color = Color.Red;
            this.chart_meas_current.Pointer.Dark3D = false;
            this.chart_meas_current.Pointer.Draw3D = false;
            this.chart_meas_current.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            this.chart_meas_current.ShowInLegend = false;
            this.chart_meas_current.Title = "Current";
            this.chart_meas_current.XValues.DataMember = "X";
            this.chart_meas_current.XValues.DateTime = true;
            this.chart_meas_current.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.chart_meas_current.YValues.DataMember = "Y";
            //
            // label20
            // 
            this.label20.Location = new Point(6, 16);
            this.label20.Name = "label20";
            this.label20.Size = new Size(315, 13);
            this.label20.TabIndex = 1;
            this.label20.Text = "Ток, мА";
            this.label20.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // text_meas_current
            // 
            this.text_meas_current.Location = new Point(327, 13);
            this.text_meas_current.Name = "text_meas_current";
            this.text_meas_current.Size = new Size(94, 20);
            this.text_meas_current.TabIndex = 2;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tChart1);
            this.groupBox5.Controls.Add(this.but_meas_start);
            this.groupBox5.Controls.Add(this.label_meas_var1);
            this.groupBox5.Controls.Add(this.text_meas_var1);
            this.groupBox5.Dock = DockStyle.Top;
            this.groupBox5.Location = new Point(0, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(698, 192);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            // 
            // tChart1
            // 
            this.tChart1.Aspect.ElevationFloat = 345D;
            this.tChart1.Aspect.Orthogonal = false;
            this.tChart1.Aspect.RotationFloat = 345D;
            this.tChart1.Aspect.View3D = false;
            this.tChart1.Aspect.ZoomText = false;
            this.tChart1.Axes.Bottom.Automatic = true;
            this.tChart1.Axes.Bottom.Grid.ZPosition = 0D;
            this.tChart1.Axes.Bottom.Labels.DateTimeFormat = "HH:mm:ss";
            this.tChart1.Axes.Bottom.Labels.Font.Shadow.Visible = false;
            this.tChart1.Axes.Bottom.Labels.Shadow.Visible = false;
            this.tChart1.Axes.Bottom.Title.Font.Shadow.Visible = false;
            this.tChart1.Axes.Bottom.Title.Shadow.Visible = false;
            this.tChart1.Axes.Depth.Automatic = true;
            this.tChart1.Axes.Depth.Grid.ZPosition = 0D;
            this.tChart1.Axes.Depth.Labels.Font.Shadow.Visible = false;
            this.tChart1.Axes.Depth.Labels.Shadow.Visible = false;
            this.tChart1.Axes.Depth.Title.Font.Shadow.Visible = false;
            this.tChart1.Axes.Depth.Title.Shadow.Visible = false;
            this.tChart1.Axes.DepthTop.Automatic = true;
            this.tChart1.Axes.DepthTop.Grid.ZPosition = 0D;
            this.tChart1.Axes.DepthTop.Labels.Font.Shadow.Visible = false;
            this.tChart1.Axes.DepthTop.Labels.Shadow.Visible = false;
            this.tChart1.Axes.DepthTop.Title.Font.Shadow.Visible = false;
            this.tChart1.Axes.DepthTop.Title.Shadow.Visible = false;
            this.tChart1.Axes.Left.Automatic = true;
            this.tChart1.Axes.Left.Grid.ZPosition = 0D;
            this.tChart1.Axes.Left.Labels.Font.Shadow.Visible = false;
            this.tChart1.Axes.Left.Labels.Shadow.Visible = false;
            this.tChart1.Axes.Left.Title.Font.Shadow.Visible = false;
            this.tChart1.Axes.Left.Title.Shadow.Visible = false;
            this.tChart1.Axes.Right.Automatic = true;
            this.tChart1.Axes.Right.Grid.ZPosition = 0D;
            this.tChart1.Axes.Right.Labels.Font.Shadow.Visible = false;
            this.tChart1.Axes.Right.Labels.Shadow.Visible = false;
            this.tChart1.Axes.Right.Title.Font.Shadow.Visible = false;
            this.tChart1.Axes.Right.Title.Shadow.Visible = false;
            this.tChart1.Axes.Right.Visible = false;
            this.tChart1.Axes.Top.Automatic = true;
            this.tChart1.Axes.Top.Grid.ZPosition = 0D;
            this.tChart1.Axes.Top.Labels.Font.Shadow.Visible = false;
            this.tChart1.Axes.Top.Labels.Shadow.Visible = false;
            this.tChart1.Axes.Top.Title.Font.Shadow.Visible = false;
            this.tChart1.Axes.Top.Title.Shadow.Visible = false;
            this.tChart1.Axes.Top.Visible = false;
            this.tChart1.Cursor = Cursors.Default;
            this.tChart1.Footer.Font.Shadow.Visible = false;
            this.tChart1.Footer.Shadow.Visible = false;
            this.tChart1.Header.AdjustFrame = false;
            this.tChart1.Header.Font.Shadow.Visible = false;
            this.tChart1.Header.Lines = new string[] {
        "TeeChart"};
            this.tChart1.Header.Shadow.Visible = false;
            this.tChart1.Header.Visible = false;
            this.tChart1.Legend.Font.Shadow.Visible = false;
            this.tChart1.Legend.Title.Font.Bold = true;
            this.tChart1.Legend.Title.Font.Shadow.Visible = false;
            this.tChart1.Legend.Title.Pen.Visible = false;
            this.tChart1.Legend.Title.Shadow.Visible = false;
            this.tChart1.Location = new Point(0, 36);
            this.tChart1.Name = "tChart1";
            this.tChart1.Panel.ImageBevel.Width = 1;
            this.tChart1.Panel.Shadow.Visible = false;
            this.tChart1.Series.Add(this.chart_meas_variable1);
            this.tChart1.Size = new Size(702, 150);
            this.tChart1.SubFooter.Font.Shadow.Visible = false;
            this.tChart1.SubFooter.Shadow.Visible = false;
            this.tChart1.SubHeader.Font.Shadow.Visible = false;
            this.tChart1.SubHeader.Shadow.Visible = false;
            this.tChart1.TabIndex = 6;
            this.tChart1.Walls.Back.AutoHide = false;
            this.tChart1.Walls.Back.Shadow.Visible = false;
            this.tChart1.Walls.Bottom.AutoHide = false;
            this.tChart1.Walls.Bottom.Shadow.Visible = false;
            this.tChart1.Walls.Left.AutoHide = false;
            this.tChart1.Walls.Left.Shadow.Visible = false;
            this.tChart1.Walls.Right.AutoHide = false;
            this.tChart1.Walls.Right.Shadow.Visible = false;
            // 
            // chart_meas_variable1
            // 
            this.chart_meas_variable1.Brush.Color = Color.Red;
            this.chart_meas_variable1.LinePen.Color = Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.chart_meas_variable1.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
            this.chart_meas_variable1.Marks.Callout.ArrowHeadSize = 8;
            this.chart_meas_variable1.Marks.Callout.Brush.Color = Color.Black;
            this.chart_meas_variable1.Marks.Callout.Distance = 0;
            this.chart_meas_variable1.Marks.Callout.Draw3D = false;
            this.chart_meas_variable1.Marks.Callout.Length = 10;
            this.chart_meas_variable1.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            this.chart_meas_variable1.Marks.Font.Shadow.Visible = false;
            this.chart_meas_variable1.Pointer.Brush.Color = Color.Red;
            this.chart_meas_variable1.Pointer.Dark3D = false;
            this.chart_meas_variable1.Pointer.Draw3D = false;
            this.chart_meas_variable1.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            this.chart_meas_variable1.ShowInLegend = false;
            this.chart_meas_variable1.Title = "Variable1";
            this.chart_meas_variable1.XValues.DataMember = "X";
            this.chart_meas_variable1.XValues.DateTime = true;
            this.chart_meas_variable1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.chart_meas_variable1.YValues.DataMember = "Y";
            //
            // but_meas_start
            // 
            this.but_meas_start.Location = new Point(612, 9);
            this.but_meas_start.Name = "but_meas_start";
            this.but_meas_start.Size = new Size(78, 27);
            this.but_meas_start.TabIndex = 5;
            this.but_meas_start.Text = "Начать";
            this.but_meas_start.UseVisualStyleBackColor = true;
            this.but_meas_start.Click += new System.EventHandler(this.but_meas_start_Click);
            // 
            // label_meas_var1
            // 
            this.label_meas_var1.Location = new Point(6, 13);
            this.label_meas_var1.Name = "label_meas_var1";
            this.label_meas_var1.Size = new Size(315, 13);
            this.label_meas_var1.TabIndex = 1;
            this.label_meas_var1.Text = "Первичная переменная,";
            this.label_meas_var1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // text_meas_var1
            // 
            this.text_meas_var1.Location = new Point(327, 10);
            this.text_meas_var1.Name = "text_meas_var1";
            this.text_meas_var1.Size = new Size(94, 20);
            this.text_meas_var1.TabIndex = 2;
            // 
            // diag
            // 
            this.diag.Controls.Add(this.diag_devices);
            this.diag.Location = new Point(4, 22);
            this.diag.Name = "diag";
            this.diag.Size = new Size(698, 385);
            this.diag.TabIndex = 4;
            this.diag.Text = "Диагностика";
            // 
            // diag_devices
            // 
            this.diag_devices.Controls.Add(this.diag_one);
            this.diag_devices.Controls.Add(this.diag_multi);
            this.diag_devices.Dock = DockStyle.Fill;
            this.diag_devices.Location = new Point(0, 0);
            this.diag_devices.Name = "diag_devices";
            this.diag_devices.SelectedIndex = 0;
            this.diag_devices.Size = new Size(698, 385);
            this.diag_devices.TabIndex = 0;
            // 
            // diag_one
            // 
            this.diag_one.Controls.Add(this.tChart4);
            this.diag_one.Controls.Add(this.tChart3);
            this.diag_one.Controls.Add(this.label_diag_one_device);
            this.diag_one.Controls.Add(this.but_diag_one_save);
            this.diag_one.Controls.Add(this.but_diag_one_start);
            this.diag_one.Controls.Add(this.but_diag_one_nast);
            this.diag_one.Controls.Add(this.list_diag_one_data);
            this.diag_one.Location = new Point(4, 22);
            this.diag_one.Name = "diag_one";
            this.diag_one.Padding = new Padding(3);
            this.diag_one.Size = new Size(690, 359);
            this.diag_one.TabIndex = 0;
            this.diag_one.Text = "Одно устройство";
            // 
            // tChart4
            // 
            this.tChart4.Aspect.ElevationFloat = 345D;
            this.tChart4.Aspect.Orthogonal = false;
            this.tChart4.Aspect.RotationFloat = 345D;
            this.tChart4.Aspect.View3D = false;
            this.tChart4.Aspect.ZoomText = false;
            this.tChart4.Axes.Bottom.Automatic = true;
            this.tChart4.Axes.Bottom.Grid.ZPosition = 0D;
            this.tChart4.Axes.Bottom.Labels.DateTimeFormat = "HH:mm:ss";
            this.tChart4.Axes.Bottom.Labels.Font.Shadow.Visible = false;
            this.tChart4.Axes.Bottom.Labels.Shadow.Visible = false;
            this.tChart4.Axes.Bottom.Title.Font.Shadow.Visible = false;
            this.tChart4.Axes.Bottom.Title.Shadow.Visible = false;
            this.tChart4.Axes.Depth.Automatic = true;
            this.tChart4.Axes.Depth.Grid.ZPosition = 0D;
            this.tChart4.Axes.Depth.Labels.Font.Shadow.Visible = false;
            this.tChart4.Axes.Depth.Labels.Shadow.Visible = false;
            this.tChart4.Axes.Depth.Title.Font.Shadow.Visible = false;
            this.tChart4.Axes.Depth.Title.Shadow.Visible = false;
            this.tChart4.Axes.DepthTop.Automatic = true;
            this.tChart4.Axes.DepthTop.Grid.ZPosition = 0D;
            this.tChart4.Axes.DepthTop.Labels.Font.Shadow.Visible = false;
            this.tChart4.Axes.DepthTop.Labels.Shadow.Visible = false;
            this.tChart4.Axes.DepthTop.Title.Font.Shadow.Visible = false;
            this.tChart4.Axes.DepthTop.Title.Shadow.Visible = false;
            this.tChart4.Axes.Left.AutomaticMaximum = false;
            this.tChart4.Axes.Left.AutomaticMinimum = false;
            this.tChart4.Axes.Left.Grid.ZPosition = 0D;
            this.tChart4.Axes.Left.Labels.Font.Shadow.Visible = false;
            this.tChart4.Axes.Left.Labels.Shadow.Visible = false;
            this.tChart4.Axes.Left.Maximum = 20D;
            this.tChart4.Axes.Left.Minimum = 3D;
            this.tChart4.Axes.Left.Title.Font.Shadow.Visible = false;
            this.tChart4.Axes.Left.Title.Shadow.Visible = false;
            this.tChart4.Axes.Right.Automatic = true;
            this.tChart4.Axes.Right.Grid.ZPosition = 0D;
            this.tChart4.Axes.Right.Labels.Font.Shadow.Visible = false;
            this.tChart4.Axes.Right.Labels.Shadow.Visible = false;
            this.tChart4.Axes.Right.Title.Font.Shadow.Visible = false;
            this.tChart4.Axes.Right.Title.Shadow.Visible = false;
            this.tChart4.Axes.Top.Automatic = true;
            this.tChart4.Axes.Top.Grid.ZPosition = 0D;
            this.tChart4.Axes.Top.Labels.Font.Shadow.Visible = false;
            this.tChart4.Axes.Top.Labels.Shadow.Visible = false;
            this.tChart4.Axes.Top.Title.Font.Shadow.Visible = false;
            this.tChart4.Axes.Top.Title.Shadow.Visible = false;
            this.tChart4.Footer.Font.Shadow.Visible = false;
            this.tChart4.Footer.Shadow.Visible = false;
            this.tChart4.Header.Font.Shadow.Visible = false;
            this.tChart4.Header.Lines = new string[] {
        "Ток, мА"};
            this.tChart4.Header.Shadow.Visible = false;
            this.tChart4.Legend.Font.Shadow.Visible = false;
            this.tChart4.Legend.Title.Font.Bold = true;
            this.tChart4.Legend.Title.Font.Shadow.Visible = false;
            this.tChart4.Legend.Title.Pen.Visible = false;
            this.tChart4.Legend.Title.Shadow.Visible = false;
            this.tChart4.Legend.Visible = false;
            this.tChart4.Location = new Point(0, 197);
            this.tChart4.Name = "tChart4";
            this.tChart4.Panel.ImageBevel.Width = 1;
            this.tChart4.Panel.Shadow.Visible = false;
            this.tChart4.Series.Add(this.chart_diag_one_current);
            this.tChart4.Size = new Size(448, 159);
            this.tChart4.SubFooter.Font.Shadow.Visible = false;
            this.tChart4.SubFooter.Shadow.Visible = false;
            this.tChart4.SubHeader.Font.Shadow.Visible = false;
            this.tChart4.SubHeader.Shadow.Visible = false;
            this.tChart4.TabIndex = 8;
            this.tChart4.Walls.Back.AutoHide = false;
            this.tChart4.Walls.Back.Shadow.Visible = false;
            this.tChart4.Walls.Bottom.AutoHide = false;
            this.tChart4.Walls.Bottom.Shadow.Visible = false;
            this.tChart4.Walls.Left.AutoHide = false;
            this.tChart4.Walls.Left.Shadow.Visible = false;
            this.tChart4.Walls.Right.AutoHide = false;
            this.tChart4.Walls.Right.Shadow.Visible = false;
            // 
            // chart_diag_one_current
            // 
            this.chart_diag_one_current.Brush.Color = Color.Red;
            this.chart_diag_one_current.LinePen.Color = Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.chart_diag_one_current.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
            this.chart_diag_one_current.Marks.Callout.ArrowHeadSize = 8;
            this.chart_diag_one_current.Marks.Callout.Brush.Color = Color.Black;
            this.chart_diag_one_current.Marks.Callout.Distance = 0;
            this.chart_diag_one_current.Marks.Callout.Draw3D = false;
            this.chart_diag_one_current.Marks.Callout.Length = 10;
            this.chart_diag_one_current.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            this.chart_diag_one_current.Marks.Font.Shadow.Visible = false;
            this.chart_diag_one_current.Pointer.Brush.Color = Color.Red;
            this.chart_diag_one_current.Pointer.Dark3D = false;
            this.chart_diag_one_current.Pointer.Draw3D = false;
            this.chart_diag_one_current.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            this.chart_diag_one_current.ShowInLegend = false;
            this.chart_diag_one_current.Title = "Current";
            this.chart_diag_one_current.XValues.DataMember = "X";
            this.chart_diag_one_current.XValues.DateTime = true;
            this.chart_diag_one_current.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.chart_diag_one_current.YValues.DataMember = "Y";
            //
            // tChart3
            // 
            this.tChart3.Aspect.ElevationFloat = 345D;
            this.tChart3.Aspect.Orthogonal = false;
            this.tChart3.Aspect.RotationFloat = 345D;
            this.tChart3.Aspect.View3D = false;
            this.tChart3.Aspect.ZoomText = false;
            this.tChart3.Axes.Bottom.Automatic = true;
            this.tChart3.Axes.Bottom.Grid.ZPosition = 0D;
            this.tChart3.Axes.Bottom.Labels.DateTimeFormat = "HH:mm:ss";
            this.tChart3.Axes.Bottom.Labels.Font.Shadow.Visible = false;
            this.tChart3.Axes.Bottom.Labels.Shadow.Visible = false;
            this.tChart3.Axes.Bottom.Title.Font.Shadow.Visible = false;
            this.tChart3.Axes.Bottom.Title.Shadow.Visible = false;
            this.tChart3.Axes.Depth.Automatic = true;
            this.tChart3.Axes.Depth.Grid.ZPosition = 0D;
            this.tChart3.Axes.Depth.Labels.Font.Shadow.Visible = false;
            this.tChart3.Axes.Depth.Labels.Shadow.Visible = false;
            this.tChart3.Axes.Depth.Title.Font.Shadow.Visible = false;
            this.tChart3.Axes.Depth.Title.Shadow.Visible = false;
            this.tChart3.Axes.DepthTop.Automatic = true;
            this.tChart3.Axes.DepthTop.Grid.ZPosition = 0D;
            this.tChart3.Axes.DepthTop.Labels.Font.Shadow.Visible = false;
            this.tChart3.Axes.DepthTop.Labels.Shadow.Visible = false;
            this.tChart3.Axes.DepthTop.Title.Font.Shadow.Visible = false;
            this.tChart3.Axes.DepthTop.Title.Shadow.Visible = false;
            this.tChart3.Axes.Left.Automatic = true;
            this.tChart3.Axes.Left.Grid.ZPosition = 0D;
            this.tChart3.Axes.Left.Labels.Font.Shadow.Visible = false;
            this.tChart3.Axes.Left.Labels.Shadow.Visible = false;
            this.tChart3.Axes.Left.Title.Font.Shadow.Visible = false;
            this.tChart3.Axes.Left.Title.Shadow.Visible = false;
            this.tChart3.Axes.Right.Automatic = true;
            this.tChart3.Axes.Right.Grid.ZPosition = 0D;
            this.tChart3.Axes.Right.Labels.Font.Shadow.Visible = false;
            this.tChart3.Axes.Right.Labels.Shadow.Visible = false;
            this.tChart3.Axes.Right.Title.Font.Shadow.Visible = false;
            this.tChart3.Axes.Right.Title.Shadow.Visible = false;
            this.tChart3.Axes.Top.Automatic = true;
            this.tChart3.Axes.Top.Grid.ZPosition = 0D;
            this.tChart3.Axes.Top.Labels.Font.Shadow.Visible = false;
            this.tChart3.Axes.Top.Labels.Shadow.Visible = false;
            this.tChart3.Axes.Top.Title.Font.Shadow.Visible = false;
            this.tChart3.Axes.Top.Title.Shadow.Visible = false;
            this.tChart3.Axes.Top.Visible = false;
            this.tChart3.Cursor = Cursors.Default;
            this.tChart3.Footer.Font.Shadow.Visible = false;
            this.tChart3.Footer.Shadow.Visible = false;
            this.tChart3.Header.AdjustFrame = false;
            this.tChart3.Header.Font.Shadow.Visible = false;
            this.tChart3.Header.Lines = new string[] {
        "Первичная переменная"};
            this.tChart3.Header.Shadow.Visible = false;
            this.tChart3.Legend.Font.Shadow.Visible = false;
            this.tChart3.Legend.Title.Font.Bold = true;
            this.tChart3.Legend.Title.Font.Shadow.Visible = false;
            this.tChart3.Legend.Title.Pen.Visible = false;
            this.tChart3.Legend.Title.Shadow.Visible = false;
            this.tChart3.Legend.Visible = false;
            this.tChart3.Location = new Point(0, 40);
            this.tChart3.Name = "tChart3";
            this.tChart3.Panel.ImageBevel.Width = 1;
            this.tChart3.Panel.Shadow.Visible = false;
            this.tChart3.Series.Add(this.chart_diag_one_variable1);
            this.tChart3.Size = new Size(448, 157);
            this.tChart3.SubFooter.Font.Shadow.Visible = false;
            this.tChart3.SubFooter.Shadow.Visible = false;
            this.tChart3.SubHeader.Font.Shadow.Visible = false;
            this.tChart3.SubHeader.Shadow.Visible = false;
            this.tChart3.TabIndex = 7;
            this.tChart3.Walls.Back.AutoHide = false;
            this.tChart3.Walls.Back.Shadow.Visible = false;
            this.tChart3.Walls.Bottom.AutoHide = false;
            this.tChart3.Walls.Bottom.Shadow.Visible = false;
            this.tChart3.Walls.Left.AutoHide = false;
            this.tChart3.Walls.Left.Shadow.Visible = false;
            this.tChart3.Walls.Right.AutoHide = false;
            this.tChart3.Walls.Right.Shadow.Visible = false;
            // 
            // chart_diag_one_variable1
            // 
            this.chart_diag_one_variable1.Brush.Color = Color.Red;
            this.chart_diag_one_variable1.LinePen.Color = Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.chart_diag_one_variable1.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
            this.chart_diag_one_variable1.Marks.Callout.ArrowHeadSize = 8;
            this.chart_diag_one_variable1.Marks.Callout.Brush.Color = Color.Black;
            this.chart_diag_one_variable1.Marks.Callout.Distance = 0;
            this.chart_diag_one_variable1.Marks.Callout.Draw3D = false;
            this.chart_diag_one_variable1.Marks.Callout.Length = 10;
            this.chart_diag_one_variable1.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            this.chart_diag_one_variable1.Marks.Font.Shadow.Visible = false;
            this.chart_diag_one_variable1.Pointer.Brush.Color = Color.Red;
            this.chart_diag_one_variable1.Pointer.Dark3D = false;
            this.chart_diag_one_variable1.Pointer.Draw3D = false;
            this.chart_diag_one_variable1.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            this.chart_diag_one_variable1.ShowInLegend = false;
            this.chart_diag_one_variable1.Title = "Variable1";
            this.chart_diag_one_variable1.XValues.DataMember = "X";
            this.chart_diag_one_variable1.XValues.DateTime = true;
            this.chart_diag_one_variable1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.chart_diag_one_variable1.YValues.DataMember = "Y";
            //
            // label_diag_one_device
            // 
            this.label_diag_one_device.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label_diag_one_device.Location = new Point(6, 9);
            this.label_diag_one_device.Name = "label_diag_one_device";
            this.label_diag_one_device.Size = new Size(442, 24);
            this.label_diag_one_device.TabIndex = 6;
            // 
            // but_diag_one_save
            // 
            this.but_diag_one_save.Location = new Point(454, 323);
            this.but_diag_one_save.Name = "but_diag_one_save";
            this.but_diag_one_save.Size = new Size(230, 27);
            this.but_diag_one_save.TabIndex = 5;
            this.but_diag_one_save.Text = "Сохранить...";
            this.but_diag_one_save.UseVisualStyleBackColor = true;
            this.but_diag_one_save.Click += new System.EventHandler(this.but_diag_one_save_Click);
            // 
            // but_diag_one_start
            // 
            this.but_diag_one_start.Location = new Point(574, 289);
            this.but_diag_one_start.Name = "but_diag_one_start";
            this.but_diag_one_start.Size = new Size(110, 27);
            this.but_diag_one_start.TabIndex = 4;
            this.but_diag_one_start.Text = "Начать";
            this.but_diag_one_start.UseVisualStyleBackColor = true;
            this.but_diag_one_start.Click += new System.EventHandler(this.but_diag_one_start_Click);
            // 
            // but_diag_one_nast
            // 
            this.but_diag_one_nast.Location = new Point(454, 289);
            this.but_diag_one_nast.Name = "but_diag_one_nast";
            this.but_diag_one_nast.Size = new Size(110, 27);
            this.but_diag_one_nast.TabIndex = 3;
            this.but_diag_one_nast.Text = "Настройка...";
            this.but_diag_one_nast.UseVisualStyleBackColor = true;
            this.but_diag_one_nast.Click += new System.EventHandler(this.but_diag_one_nast_Click);
            // 
            // list_diag_one_data
            // 
            this.list_diag_one_data.AllowUserToAddRows = false;
            this.list_diag_one_data.AllowUserToDeleteRows = false;
            this.list_diag_one_data.AllowUserToResizeRows = false;
            this.list_diag_one_data.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.list_diag_one_data.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.list_diag_one_data.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            this.list_diag_one_data.ColumnHeadersHeight = 20;
            this.list_diag_one_data.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.list_diag_one_data.Columns.AddRange(new DataGridViewColumn[] {
            this.Column4,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10});
            this.list_diag_one_data.EnableHeadersVisualStyles = false;
            this.list_diag_one_data.Location = new Point(454, 6);
            this.list_diag_one_data.MultiSelect = false;
            this.list_diag_one_data.Name = "list_diag_one_data";
            this.list_diag_one_data.ReadOnly = true;
            this.list_diag_one_data.RowHeadersVisible = false;
            this.list_diag_one_data.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.list_diag_one_data.RowTemplate.ReadOnly = true;
            this.list_diag_one_data.RowTemplate.Resizable = DataGridViewTriState.False;
            this.list_diag_one_data.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.list_diag_one_data.ShowCellErrors = false;
            this.list_diag_one_data.ShowCellToolTips = false;
            this.list_diag_one_data.ShowEditingIcon = false;
            this.list_diag_one_data.ShowRowErrors = false;
            this.list_diag_one_data.Size = new Size(230, 277);
            this.list_diag_one_data.TabIndex = 2;
            // 
            // Column4
            // 
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.Column4.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column4.FillWeight = 30F;
            this.Column4.HeaderText = "";
            this.Column4.MinimumWidth = 30;
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = DataGridViewTriState.True;
            this.Column4.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn8.FillWeight = 175.4375F;
            this.dataGridViewTextBoxColumn8.HeaderText = "Дата и время";
            this.dataGridViewTextBoxColumn8.MinimumWidth = 100;
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn9.FillWeight = 69.37754F;
            this.dataGridViewTextBoxColumn9.HeaderText = "Ток";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.FillWeight = 69.37754F;
            this.dataGridViewTextBoxColumn10.HeaderText = "ПП";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // diag_multi
            // 
            this.diag_multi.Controls.Add(this.text_diag_multi_time_izm);
            this.diag_multi.Controls.Add(this.label21);
            this.diag_multi.Controls.Add(this.text_diag_multi_kol_izm);
            this.diag_multi.Controls.Add(this.label22);
            this.diag_multi.Controls.Add(this.group_diag_multi_setting);
            this.diag_multi.Controls.Add(this.checked_diag_multi_device);
            this.diag_multi.Controls.Add(this.label_diag_multi_device);
            this.diag_multi.Controls.Add(this.but_diag_multi_save);
            this.diag_multi.Controls.Add(this.but_diag_multi_start);
            this.diag_multi.Controls.Add(this.list_diag_multi_data);
            this.diag_multi.Location = new Point(4, 22);
            this.diag_multi.Name = "diag_multi";
            this.diag_multi.Padding = new Padding(3);
            this.diag_multi.Size = new Size(690, 359);
            this.diag_multi.TabIndex = 1;
            this.diag_multi.Text = "Несколько устройств";
            // 
            // text_diag_multi_time_izm
            // 
            this.text_diag_multi_time_izm.Location = new Point(381, 239);
            this.text_diag_multi_time_izm.Name = "text_diag_multi_time_izm";
            this.text_diag_multi_time_izm.Size = new Size(67, 20);
            this.text_diag_multi_time_izm.TabIndex = 17;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(199, 242);
            this.label21.Name = "label21";
            this.label21.Size = new Size(176, 13);
            this.label21.TabIndex = 16;
            this.label21.Text = "Время между измерениями(сек):";
            // 
            // text_diag_multi_kol_izm
            // 
            this.text_diag_multi_kol_izm.Location = new Point(381, 213);
            this.text_diag_multi_kol_izm.Name = "text_diag_multi_kol_izm";
            this.text_diag_multi_kol_izm.Size = new Size(67, 20);
            this.text_diag_multi_kol_izm.TabIndex = 15;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point(199, 216);
            this.label22.Name = "label22";
            this.label22.Size = new Size(128, 13);
            this.label22.TabIndex = 14;
            this.label22.Text = "Количество измерений:";
            // 
            // group_diag_multi_setting
            // 
            this.group_diag_multi_setting.Controls.Add(this.but_diag_multi_savesetting);
            this.group_diag_multi_setting.Controls.Add(this.groupBox8);
            this.group_diag_multi_setting.Location = new Point(203, 46);
            this.group_diag_multi_setting.Name = "group_diag_multi_setting";
            this.group_diag_multi_setting.Size = new Size(245, 161);
            this.group_diag_multi_setting.TabIndex = 13;
            this.group_diag_multi_setting.TabStop = false;
            this.group_diag_multi_setting.Text = "Настройка";
            // 
            // but_diag_multi_savesetting
            // 
            this.but_diag_multi_savesetting.Location = new Point(6, 123);
            this.but_diag_multi_savesetting.Name = "but_diag_multi_savesetting";
            this.but_diag_multi_savesetting.Size = new Size(233, 27);
            this.but_diag_multi_savesetting.TabIndex = 4;
            this.but_diag_multi_savesetting.Text = "Сохранить настройки";
            this.but_diag_multi_savesetting.UseVisualStyleBackColor = true;
            this.but_diag_multi_savesetting.Click += new System.EventHandler(this.but_diag_multi_savesetting_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.text_diag_multi_unit);
            this.groupBox8.Controls.Add(this.text_diag_multi_min);
            this.groupBox8.Controls.Add(this.text_diag_multi_max);
            this.groupBox8.Controls.Add(this.label23);
            this.groupBox8.Controls.Add(this.label24);
            this.groupBox8.Controls.Add(this.label25);
            this.groupBox8.Location = new Point(6, 19);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(233, 98);
            this.groupBox8.TabIndex = 3;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Уставки сигнала тревоги для ПП";
            // 
            // text_diag_multi_unit
            // 
            this.text_diag_multi_unit.Location = new Point(149, 71);
            this.text_diag_multi_unit.Name = "text_diag_multi_unit";
            this.text_diag_multi_unit.ReadOnly = true;
            this.text_diag_multi_unit.Size = new Size(78, 20);
            this.text_diag_multi_unit.TabIndex = 5;
            // 
            // text_diag_multi_min
            // 
            this.text_diag_multi_min.Location = new Point(149, 45);
            this.text_diag_multi_min.Name = "text_diag_multi_min";
            this.text_diag_multi_min.Size = new Size(78, 20);
            this.text_diag_multi_min.TabIndex = 4;
            // 
            // text_diag_multi_max
            // 
            this.text_diag_multi_max.Location = new Point(149, 19);
            this.text_diag_multi_max.Name = "text_diag_multi_max";
            this.text_diag_multi_max.Size = new Size(78, 20);
            this.text_diag_multi_max.TabIndex = 3;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new Point(6, 74);
            this.label23.Name = "label23";
            this.label23.Size = new Size(112, 13);
            this.label23.TabIndex = 2;
            this.label23.Text = "Единица измерения:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point(6, 48);
            this.label24.Name = "label24";
            this.label24.Size = new Size(131, 13);
            this.label24.TabIndex = 1;
            this.label24.Text = "Минимальное значение:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new Point(6, 22);
            this.label25.Name = "label25";
            this.label25.Size = new Size(137, 13);
            this.label25.TabIndex = 0;
            this.label25.Text = "Максимальное значение:";
            // 
            // checked_diag_multi_device
            // 
            this.checked_diag_multi_device.FormattingEnabled = true;
            this.checked_diag_multi_device.Location = new Point(10, 46);
            this.checked_diag_multi_device.Name = "checked_diag_multi_device";
            this.checked_diag_multi_device.Size = new Size(187, 304);
            this.checked_diag_multi_device.TabIndex = 12;
            this.checked_diag_multi_device.SelectedIndexChanged += new System.EventHandler(this.checked_diag_multi_device_SelectedIndexChanged);
            // 
            // label_diag_multi_device
            // 
            this.label_diag_multi_device.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label_diag_multi_device.Location = new Point(6, 9);
            this.label_diag_multi_device.Name = "label_diag_multi_device";
            this.label_diag_multi_device.Size = new Size(442, 24);
            this.label_diag_multi_device.TabIndex = 11;
            // 
            // but_diag_multi_save
            // 
            this.but_diag_multi_save.Location = new Point(454, 323);
            this.but_diag_multi_save.Name = "but_diag_multi_save";
            this.but_diag_multi_save.Size = new Size(230, 27);
            this.but_diag_multi_save.TabIndex = 9;
            this.but_diag_multi_save.Text = "Сохранить...";
            this.but_diag_multi_save.UseVisualStyleBackColor = true;
            this.but_diag_multi_save.Click += new System.EventHandler(this.but_diag_multi_save_Click);
            // 
            // but_diag_multi_start
            // 
            this.but_diag_multi_start.Location = new Point(454, 289);
            this.but_diag_multi_start.Name = "but_diag_multi_start";
            this.but_diag_multi_start.Size = new Size(230, 27);
            this.but_diag_multi_start.TabIndex = 8;
            this.but_diag_multi_start.Text = "Начать";
            this.but_diag_multi_start.UseVisualStyleBackColor = true;
            this.but_diag_multi_start.Click += new System.EventHandler(this.but_diag_multi_start_Click);
            // 
            // list_diag_multi_data
            // 
            this.list_diag_multi_data.AllowUserToAddRows = false;
            this.list_diag_multi_data.AllowUserToDeleteRows = false;
            this.list_diag_multi_data.AllowUserToResizeRows = false;
            this.list_diag_multi_data.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.list_diag_multi_data.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.list_diag_multi_data.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            this.list_diag_multi_data.ColumnHeadersHeight = 20;
            this.list_diag_multi_data.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.list_diag_multi_data.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewImageColumn1,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13});
            this.list_diag_multi_data.EnableHeadersVisualStyles = false;
            this.list_diag_multi_data.Location = new Point(454, 6);
            this.list_diag_multi_data.MultiSelect = false;
            this.list_diag_multi_data.Name = "list_diag_multi_data";
            this.list_diag_multi_data.ReadOnly = true;
            this.list_diag_multi_data.RowHeadersVisible = false;
            this.list_diag_multi_data.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.list_diag_multi_data.RowTemplate.ReadOnly = true;
            this.list_diag_multi_data.RowTemplate.Resizable = DataGridViewTriState.False;
            this.list_diag_multi_data.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.list_diag_multi_data.ShowCellErrors = false;
            this.list_diag_multi_data.ShowCellToolTips = false;
            this.list_diag_multi_data.ShowEditingIcon = false;
            this.list_diag_multi_data.ShowRowErrors = false;
            this.list_diag_multi_data.Size = new Size(230, 277);
            this.list_diag_multi_data.TabIndex = 6;
            // 
            // dataGridViewImageColumn1
            // 
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewImageColumn1.FillWeight = 30F;
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.MinimumWidth = 30;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn11.FillWeight = 175.4375F;
            this.dataGridViewTextBoxColumn11.HeaderText = "Дата и время";
            this.dataGridViewTextBoxColumn11.MinimumWidth = 100;
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn12.FillWeight = 69.37754F;
            this.dataGridViewTextBoxColumn12.HeaderText = "Ток";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.FillWeight = 69.37754F;
            this.dataGridViewTextBoxColumn13.HeaderText = "ПП";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            //
            // menu_help
            // 
            this.menu_help.Name = "menu_help";
            this.menu_help.Size = new Size(152, 22);
            this.menu_help.Text = "Справка...";
            this.menu_help.Click += new System.EventHandler(this.menu_help_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(149, 6);
            // 
            // HW_Form1_design
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(706, 506);
            this.Controls.Add(this.pageall);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.status);
            this.Controls.Add(this.mainmenu);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainmenu;
            this.MaximizeBox = false;
            this.Name = "HW_Form1_design";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "HWork,  ООО \"Пример\"";
            this.FormClosing += new FormClosingEventHandler(this.HW_Form1_design_FormClosing);
            this.Load += new System.EventHandler(this.HW_Form1_design_Load);
            this.mainmenu.ResumeLayout(false);
            this.mainmenu.PerformLayout();
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pageall.ResumeLayout(false);
            this.net.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.info.ResumeLayout(false);
            ((ISupportInitialize)(this.info_dev_data_sensor)).EndInit();
            ((ISupportInitialize)(this.info_dev_data_device)).EndInit();
            ((ISupportInitialize)(this.info_dev_data_per)).EndInit();
            ((ISupportInitialize)(this.info_dev_data_diapazon)).EndInit();
            this.nast.ResumeLayout(false);
            this.nast2.ResumeLayout(false);
            this.nast_sig.ResumeLayout(false);
            this.group_nast_seledizm.ResumeLayout(false);
            this.group_nast_sig_per4.ResumeLayout(false);
            this.group_nast_sig_per4.PerformLayout();
            this.group_nast_sig_per3.ResumeLayout(false);
            this.group_nast_sig_per3.PerformLayout();
            this.group_nast_sig_per2.ResumeLayout(false);
            this.group_nast_sig_per2.PerformLayout();
            this.group_nast_sig_per1.ResumeLayout(false);
            this.group_nast_sig_per1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.nast_param.ResumeLayout(false);
            this.nast_param.PerformLayout();
            this.nast_sens.ResumeLayout(false);
            this.group_nast_sens_vpi.ResumeLayout(false);
            this.group_nast_sens_vpi.PerformLayout();
            this.group_nast_sens_npi.ResumeLayout(false);
            this.group_nast_sens_npi.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.nast_cap.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.nast_diagnost.ResumeLayout(false);
            this.meas.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.diag.ResumeLayout(false);
            this.diag_devices.ResumeLayout(false);
            this.diag_one.ResumeLayout(false);
            ((ISupportInitialize)(this.list_diag_one_data)).EndInit();
            this.diag_multi.ResumeLayout(false);
            this.diag_multi.PerformLayout();
            this.group_diag_multi_setting.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((ISupportInitialize)(this.list_diag_multi_data)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
