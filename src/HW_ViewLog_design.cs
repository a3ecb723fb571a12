/*
 * Shows the log file named by MainSetting.LogFN in a read-only, non-wrapping text box that the
 * caller reloads through LogRefresh. The clear button calls Global.CreateLogFile and then empties
 * the box. The save button writes the box's text to a file the user picks. Both buttons act on
 * what was last loaded or cleared, not on the file's current contents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace HWork
{
    public class HW_ViewLog_design : Form
    {
        private TextBox out_log;
        private ToolStripContainer toolStripContainer1;
        private ToolStrip toolStrip1;
        private ToolStripButton menu_new;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton menu_save;
        private SaveFileDialog savefile;
        private IContainer components = null;

        public HW_ViewLog_design()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Clearing first means a missing log file leaves an empty box rather than stale text.
        /// Selecting the last character and then calling ScrollToCaret scrolls the view to the end
        /// of the log. The length check keeps Select from getting a start of -1 when the file is
        /// empty.
        /// </summary>
        public void LogRefresh()
        {
            this.out_log.Clear();
            if (!File.Exists(MainSetting.LogFN))
                return;
            string str;
            // Read under the lock of Global.SaveLogFile, as the command thread appends meanwhile.
            lock (Global.LogLock)
            {
            StreamReader streamReader = new StreamReader(MainSetting.LogFN);
            str = streamReader.ReadToEnd();
            streamReader.Close();
            }
            this.out_log.Text = str;
            if (this.out_log.TextLength > 0)
                this.out_log.Select(this.out_log.TextLength - 1, 1);
            this.out_log.ScrollToCaret();
        }

        private void menu_new_Click(object sender, EventArgs e)
        {
            Global.CreateLogFile();
            this.out_log.Clear();
        }

        /// <summary>
        /// Writes the displayed text, not the file on disk, so the copy matches the last
        /// LogRefresh. WriteLine adds one line break after the text. A failure is shown, and the
        /// file is closed either way.
        /// </summary>
        private void menu_save_Click(object sender, EventArgs e)
        {
            if (this.savefile.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                using (StreamWriter streamWriter = new StreamWriter(this.savefile.FileName))
                    streamWriter.WriteLine(this.out_log.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Данные не сохранены: " + ex.Message, "HWork");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(HW_ViewLog_design));
            this.out_log = new TextBox();
            this.toolStripContainer1 = new ToolStripContainer();
            this.toolStrip1 = new ToolStrip();
            this.menu_new = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.menu_save = new ToolStripButton();
            this.savefile = new SaveFileDialog();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            this.out_log.Dock = DockStyle.Fill;
            this.out_log.Location = new Point(0, 0);
            this.out_log.Multiline = true;
            this.out_log.Name = "out_log";
            this.out_log.ReadOnly = true;
            this.out_log.ScrollBars = ScrollBars.Both;
            this.out_log.Size = new Size(515, 199);
            this.out_log.TabIndex = 0;
            this.out_log.WordWrap = false;
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.out_log);
            this.toolStripContainer1.ContentPanel.Size = new Size(515, 199);
            this.toolStripContainer1.Dock = DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new Size(515, 224);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            this.toolStrip1.Dock = DockStyle.None;
            this.toolStrip1.Items.AddRange(new ToolStripItem[3]
            {
                this.menu_new,
                this.toolStripSeparator1,
                this.menu_save
            });
            this.toolStrip1.Location = new Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(64, 25);
            this.toolStrip1.TabIndex = 0;
            this.menu_new.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.menu_new.Image = HWork.Properties.Resources.NEW;
            this.menu_new.ImageTransparentColor = Color.Magenta;
            this.menu_new.Name = "menu_new";
            this.menu_new.Size = new Size(23, 22);
            this.menu_new.Text = "Очистить";
            this.menu_new.Click += new EventHandler(this.menu_new_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            this.menu_save.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.menu_save.Image = HWork.Properties.Resources.SAVE;
            this.menu_save.ImageTransparentColor = Color.Magenta;
            this.menu_save.Name = "menu_save";
            this.menu_save.Size = new Size(23, 22);
            this.menu_save.Text = "Сохранить как...";
            this.menu_save.Click += new EventHandler(this.menu_save_Click);
            // Mono lays the buttons out wider than the strip's 64 px and would put this one in
            // the overflow, whose menu it leaves empty.
            this.menu_save.Overflow = ToolStripItemOverflow.Never;
            this.savefile.DefaultExt = "txt";
            this.savefile.FileName = "log.txt";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(515, 224);
            this.Controls.Add(this.toolStripContainer1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Icon = (Icon)resourceManager.GetObject("$this.Icon");
            this.Name = "HW_ViewLog_design";
            this.Text = "Просмотр файла Log";
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
