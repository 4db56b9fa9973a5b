namespace ManagerAndControl
{
    partial class ScreenControlContainer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScreenControlContainer));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTimeLeft = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.my2ScreenControlCtrl = new ScreenControl.ScreenControlCtrl();
            this.labl2ScreenName = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setBackgroundImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setBackgroundImageToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.enableBackgroundImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuScheduler = new System.Windows.Forms.ToolStripMenuItem();
            this.calendarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.enablePlaylistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableCalendarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IdentifyscreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StopIdentifyscreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startStopIdentifyScreensToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableWithLableAndUserConrol = new System.Windows.Forms.TableLayoutPanel();
            this.tableWithLableAndUserConrol.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableWithLableAndUserConrol
            // 
            this.tableWithLableAndUserConrol.AutoSize = true;
            this.tableWithLableAndUserConrol.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableWithLableAndUserConrol.ColumnCount = 1;
            this.tableWithLableAndUserConrol.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableWithLableAndUserConrol.Controls.Add(this.panel1, 0, 0);
            this.tableWithLableAndUserConrol.Controls.Add(this.labl2ScreenName, 0, 1);
            this.tableWithLableAndUserConrol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableWithLableAndUserConrol.Location = new System.Drawing.Point(3, 3);
            this.tableWithLableAndUserConrol.Name = "tableWithLableAndUserConrol";
            this.tableWithLableAndUserConrol.RowCount = 2;
            this.tableWithLableAndUserConrol.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableWithLableAndUserConrol.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableWithLableAndUserConrol.Size = new System.Drawing.Size(165, 146);
            this.tableWithLableAndUserConrol.TabIndex = 0;
            this.tableWithLableAndUserConrol.Click += new System.EventHandler(this.tableWithLableAndUserConrol_Click);
            this.tableWithLableAndUserConrol.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tableWithLableAndUserConrol_MouseClick);
            this.tableWithLableAndUserConrol.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tableWithLableAndUserConrol_MouseDoubleClick);
            this.tableWithLableAndUserConrol.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tableWithLableAndUserConrol_MouseDown);
            this.tableWithLableAndUserConrol.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tableWithLableAndUserConrol_MouseMove);
            this.tableWithLableAndUserConrol.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tableWithLableAndUserConrol_MouseUp);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.my2ScreenControlCtrl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(165, 116);
            this.panel1.TabIndex = 2;
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            this.panel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseClick);
            this.panel1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDoubleClick);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblTimeLeft);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.ForeColor = System.Drawing.Color.Black;
            this.panel2.Location = new System.Drawing.Point(3, 83);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(155, 30);
            this.panel2.TabIndex = 4;
            this.panel2.Visible = false;
            // 
            // lblTimeLeft
            // 
            this.lblTimeLeft.AutoSize = true;
            this.lblTimeLeft.BackColor = System.Drawing.Color.White;
            this.lblTimeLeft.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeLeft.ForeColor = System.Drawing.Color.Black;
            this.lblTimeLeft.Location = new System.Drawing.Point(27, 7);
            this.lblTimeLeft.Name = "lblTimeLeft";
            this.lblTimeLeft.Size = new System.Drawing.Size(121, 18);
            this.lblTimeLeft.TabIndex = 5;
            this.lblTimeLeft.Text = "Time left: 00:00:00";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = global::ManagerAndControl.Properties.Resources.PLAY;
            this.pictureBox1.Location = new System.Drawing.Point(6, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(18, 18);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // my2ScreenControlCtrl
            // 
            this.my2ScreenControlCtrl.AutoSize = true;
            this.my2ScreenControlCtrl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.my2ScreenControlCtrl.BackColor = System.Drawing.Color.Gray;
            this.my2ScreenControlCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.my2ScreenControlCtrl.IsControlInput = false;
            this.my2ScreenControlCtrl.IsUpdateScreen = false;
            this.my2ScreenControlCtrl.Location = new System.Drawing.Point(0, 0);
            this.my2ScreenControlCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.my2ScreenControlCtrl.MyParentClientRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.my2ScreenControlCtrl.MyParentForm = null;
            this.my2ScreenControlCtrl.Name = "my2ScreenControlCtrl";
            this.my2ScreenControlCtrl.ScreenControlEventsImp = null;
            this.my2ScreenControlCtrl.ScreenIndex = 0;
            this.my2ScreenControlCtrl.Size = new System.Drawing.Size(165, 116);
            this.my2ScreenControlCtrl.TabIndex = 1;
            this.my2ScreenControlCtrl.UpdateScreenInterval = 1000;
            this.my2ScreenControlCtrl.Load += new System.EventHandler(this.my2ScreenControlCtrl_Load_1);
            this.my2ScreenControlCtrl.Click += new System.EventHandler(this.my2ScreenControlCtrl_Click_1);
            this.my2ScreenControlCtrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.my2ScreenControlCtrl_KeyDown);
            this.my2ScreenControlCtrl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.my2ScreenControlCtrl_KeyUp);
            this.my2ScreenControlCtrl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.my2ScreenControlCtrl_MouseClick);
            this.my2ScreenControlCtrl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.my2ScreenControlCtrl_MouseDoubleClick_1);
            this.my2ScreenControlCtrl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.my2ScreenControlCtrl_MouseDown_1);
            this.my2ScreenControlCtrl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.my2ScreenControlCtrl_MouseMove_1);
            this.my2ScreenControlCtrl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.my2ScreenControlCtrl_MouseUp_1);
            // 
            // labl2ScreenName
            // 
            this.labl2ScreenName.AutoSize = true;
            this.labl2ScreenName.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labl2ScreenName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labl2ScreenName.Location = new System.Drawing.Point(0, 119);
            this.labl2ScreenName.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labl2ScreenName.Name = "labl2ScreenName";
            this.labl2ScreenName.Size = new System.Drawing.Size(165, 27);
            this.labl2ScreenName.TabIndex = 1;
            this.labl2ScreenName.Text = "label1";
            this.labl2ScreenName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labl2ScreenName.Click += new System.EventHandler(this.labl2ScreenName_Click);
            this.labl2ScreenName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.labl2ScreenName_MouseClick);
            this.labl2ScreenName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.labl2ScreenName_MouseDoubleClick);
            this.labl2ScreenName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labl2ScreenName_MouseDown);
            this.labl2ScreenName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labl2ScreenName_MouseMove);
            this.labl2ScreenName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labl2ScreenName_MouseUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.renameDisplayToolStripMenuItem,
            this.setBackgroundImageToolStripMenuItem,
            this.menuScheduler,
            this.IdentifyscreenToolStripMenuItem,
            this.StopIdentifyscreenToolStripMenuItem,
            this.propertiesToolStripMenuItem,
            this.startStopIdentifyScreensToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(228, 224);
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("connectToolStripMenuItem.Image")));
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.ShortcutKeyDisplayString = "F4";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // renameDisplayToolStripMenuItem
            // 
            this.renameDisplayToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("renameDisplayToolStripMenuItem.Image")));
            this.renameDisplayToolStripMenuItem.Name = "renameDisplayToolStripMenuItem";
            this.renameDisplayToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F2";
            this.renameDisplayToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.renameDisplayToolStripMenuItem.Text = "Rename Display";
            this.renameDisplayToolStripMenuItem.Click += new System.EventHandler(this.renameDisplayToolStripMenuItem_Click);
            // 
            // setBackgroundImageToolStripMenuItem
            // 
            this.setBackgroundImageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setBackgroundImageToolStripMenuItem1,
            this.enableBackgroundImageToolStripMenuItem});
            this.setBackgroundImageToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("setBackgroundImageToolStripMenuItem.Image")));
            this.setBackgroundImageToolStripMenuItem.Name = "setBackgroundImageToolStripMenuItem";
            this.setBackgroundImageToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.setBackgroundImageToolStripMenuItem.Text = "Background Image";
            this.setBackgroundImageToolStripMenuItem.MouseHover += new System.EventHandler(this.setBackgroundImageToolStripMenuItem_MouseHover);
            // 
            // setBackgroundImageToolStripMenuItem1
            // 
            this.setBackgroundImageToolStripMenuItem1.Name = "setBackgroundImageToolStripMenuItem1";
            this.setBackgroundImageToolStripMenuItem1.Size = new System.Drawing.Size(212, 22);
            this.setBackgroundImageToolStripMenuItem1.Text = "Set Background Image";
            this.setBackgroundImageToolStripMenuItem1.Click += new System.EventHandler(this.setBackgroundImageToolStripMenuItem1_Click);
            // 
            // enableBackgroundImageToolStripMenuItem
            // 
            this.enableBackgroundImageToolStripMenuItem.CheckOnClick = true;
            this.enableBackgroundImageToolStripMenuItem.Enabled = false;
            this.enableBackgroundImageToolStripMenuItem.Name = "enableBackgroundImageToolStripMenuItem";
            this.enableBackgroundImageToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.enableBackgroundImageToolStripMenuItem.Text = "Enable Background Image";
            this.enableBackgroundImageToolStripMenuItem.CheckedChanged += new System.EventHandler(this.enableBackgroundImageToolStripMenuItem_CheckedChanged);
            // 
            // menuScheduler
            // 
            this.menuScheduler.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calendarToolStripMenuItem,
            this.toolStripSeparator1,
            this.enablePlaylistToolStripMenuItem,
            this.enableCalendarToolStripMenuItem});
            this.menuScheduler.Image = ((System.Drawing.Image)(resources.GetObject("menuScheduler.Image")));
            this.menuScheduler.Name = "menuScheduler";
            this.menuScheduler.Size = new System.Drawing.Size(227, 22);
            this.menuScheduler.Text = "Scheduler";
            this.menuScheduler.MouseHover += new System.EventHandler(this.menuScheduler_MouseHover);
            // 
            // calendarToolStripMenuItem
            // 
            this.calendarToolStripMenuItem.Name = "calendarToolStripMenuItem";
            this.calendarToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.calendarToolStripMenuItem.Text = "Calendar";
            this.calendarToolStripMenuItem.Click += new System.EventHandler(this.calendarToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(156, 6);
            // 
            // enablePlaylistToolStripMenuItem
            // 
            this.enablePlaylistToolStripMenuItem.Checked = true;
            this.enablePlaylistToolStripMenuItem.CheckOnClick = true;
            this.enablePlaylistToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enablePlaylistToolStripMenuItem.Name = "enablePlaylistToolStripMenuItem";
            this.enablePlaylistToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.enablePlaylistToolStripMenuItem.Text = "Enable Playlist";
            this.enablePlaylistToolStripMenuItem.Click += new System.EventHandler(this.enablePlaylistToolStripMenuItem_Click);
            // 
            // enableCalendarToolStripMenuItem
            // 
            this.enableCalendarToolStripMenuItem.CheckOnClick = true;
            this.enableCalendarToolStripMenuItem.Name = "enableCalendarToolStripMenuItem";
            this.enableCalendarToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.enableCalendarToolStripMenuItem.Text = "Enable Calendar";
            this.enableCalendarToolStripMenuItem.Click += new System.EventHandler(this.enableCalendarToolStripMenuItem_Click);
            // 
            // IdentifyscreenToolStripMenuItem
            // 
            this.IdentifyscreenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("IdentifyscreenToolStripMenuItem.Image")));
            this.IdentifyscreenToolStripMenuItem.Name = "IdentifyscreenToolStripMenuItem";
            this.IdentifyscreenToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.IdentifyscreenToolStripMenuItem.Text = "Identify screen";
            this.IdentifyscreenToolStripMenuItem.Visible = false;
            this.IdentifyscreenToolStripMenuItem.Click += new System.EventHandler(this.IdentifyscreenToolStripMenuItem_Click);
            // 
            // StopIdentifyscreenToolStripMenuItem
            // 
            this.StopIdentifyscreenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("StopIdentifyscreenToolStripMenuItem.Image")));
            this.StopIdentifyscreenToolStripMenuItem.Name = "StopIdentifyscreenToolStripMenuItem";
            this.StopIdentifyscreenToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.StopIdentifyscreenToolStripMenuItem.Text = "Stop Identify Screen";
            this.StopIdentifyscreenToolStripMenuItem.Visible = false;
            this.StopIdentifyscreenToolStripMenuItem.Click += new System.EventHandler(this.StopIdentifyscreenToolStripMenuItem_Click);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("propertiesToolStripMenuItem.Image")));
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.propertiesToolStripMenuItem.Text = "Properties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // startStopIdentifyScreensToolStripMenuItem
            // 
            this.startStopIdentifyScreensToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("startStopIdentifyScreensToolStripMenuItem.Image")));
            this.startStopIdentifyScreensToolStripMenuItem.Name = "startStopIdentifyScreensToolStripMenuItem";
            this.startStopIdentifyScreensToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.startStopIdentifyScreensToolStripMenuItem.Text = "Start \\ Stop Identify Screen(s)";
            this.startStopIdentifyScreensToolStripMenuItem.Click += new System.EventHandler(this.startStopIdentifyScreensToolStripMenuItem_Click);
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mainTableLayoutPanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.mainTableLayoutPanel.ColumnCount = 3;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0.01F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 99.98F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0.01F));
            this.mainTableLayoutPanel.Controls.Add(this.tableWithLableAndUserConrol, 1, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.01F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 99.98F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.01F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(172, 153);
            this.mainTableLayoutPanel.TabIndex = 1;
            this.mainTableLayoutPanel.Click += new System.EventHandler(this.mainTableLayoutPanel_Click);
            this.mainTableLayoutPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.my2ScreenControlCtrl_MouseClick);
            this.mainTableLayoutPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.mainTableLayoutPanel_MouseDoubleClick);
            this.mainTableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mainTableLayoutPanel_MouseDown);
            this.mainTableLayoutPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mainTableLayoutPanel_MouseMove);
            this.mainTableLayoutPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mainTableLayoutPanel_MouseUp);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ScreenControlContainer
            // 
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ScreenControlContainer";
            this.Size = new System.Drawing.Size(172, 153);
            this.tableWithLableAndUserConrol.ResumeLayout(false);
            this.tableWithLableAndUserConrol.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label groupLbl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblScreenName;
        private System.Windows.Forms.Label labl2ScreenName;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameDisplayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.ToolStripMenuItem setBackgroundImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setBackgroundImageToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem enableBackgroundImageToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private ScreenControl.ScreenControlCtrl my2ScreenControlCtrl;
        private System.Windows.Forms.ToolStripMenuItem menuScheduler;
        private System.Windows.Forms.ToolStripMenuItem enablePlaylistToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calendarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableCalendarToolStripMenuItem;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblTimeLeft;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem IdentifyscreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem StopIdentifyscreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem startStopIdentifyScreensToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableWithLableAndUserConrol;
    }
}
