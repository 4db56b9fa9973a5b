namespace ManagerAndControl
{
    partial class SchedulerSettingsForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.rbUsePlaylist = new System.Windows.Forms.RadioButton();
            this.rbUseCalendar = new System.Windows.Forms.RadioButton();
            this.lblInterval = new System.Windows.Forms.Label();
            this.numInterval = new System.Windows.Forms.NumericUpDown();
            this.grpOccurs = new System.Windows.Forms.GroupBox();
            this.rbEveryDay = new System.Windows.Forms.RadioButton();
            this.rbSelectedDays = new System.Windows.Forms.RadioButton();
            this.rbDateRange = new System.Windows.Forms.RadioButton();
            this.clbDays = new System.Windows.Forms.CheckedListBox();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.grpDuration = new System.Windows.Forms.GroupBox();
            this.rbAllDay = new System.Windows.Forms.RadioButton();
            this.rbSpecificTime = new System.Windows.Forms.RadioButton();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.btnAddTask = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lstTasks = new System.Windows.Forms.ListBox();
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpOccurs.SuspendLayout();
            this.grpDuration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // rbUsePlaylist
            // 
            this.rbUsePlaylist.Location = new System.Drawing.Point(12, 12);
            this.rbUsePlaylist.Name = "rbUsePlaylist";
            this.rbUsePlaylist.Size = new System.Drawing.Size(200, 24);
            // 
            // rbUseCalendar
            // 
            this.rbUseCalendar.Location = new System.Drawing.Point(220, 12);
            this.rbUseCalendar.Name = "rbUseCalendar";
            this.rbUseCalendar.Size = new System.Drawing.Size(200, 24);
            // 
            // lblInterval
            // 
            this.lblInterval.Location = new System.Drawing.Point(12, 44);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(200, 20);
            // 
            // numInterval
            // 
            this.numInterval.Location = new System.Drawing.Point(220, 42);
            this.numInterval.Name = "numInterval";
            this.numInterval.Size = new System.Drawing.Size(80, 20);
            this.numInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numInterval.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            // 
            // grpOccurs
            // 
            this.grpOccurs.Location = new System.Drawing.Point(12, 74);
            this.grpOccurs.Name = "grpOccurs";
            this.grpOccurs.Size = new System.Drawing.Size(440, 150);
            // 
            // rbEveryDay
            // 
            this.rbEveryDay.Location = new System.Drawing.Point(10, 20);
            this.rbEveryDay.Name = "rbEveryDay";
            this.rbEveryDay.Size = new System.Drawing.Size(140, 24);
            this.rbEveryDay.Checked = true;
            this.grpOccurs.Controls.Add(this.rbEveryDay);
            // 
            // rbSelectedDays
            // 
            this.rbSelectedDays.Location = new System.Drawing.Point(10, 46);
            this.rbSelectedDays.Name = "rbSelectedDays";
            this.rbSelectedDays.Size = new System.Drawing.Size(140, 24);
            this.grpOccurs.Controls.Add(this.rbSelectedDays);
            // 
            // rbDateRange
            // 
            this.rbDateRange.Location = new System.Drawing.Point(10, 72);
            this.rbDateRange.Name = "rbDateRange";
            this.rbDateRange.Size = new System.Drawing.Size(140, 24);
            this.grpOccurs.Controls.Add(this.rbDateRange);
            // 
            // clbDays
            // 
            this.clbDays.Location = new System.Drawing.Point(160, 18);
            this.clbDays.Name = "clbDays";
            this.clbDays.Size = new System.Drawing.Size(130, 120);
            this.clbDays.CheckOnClick = true;
            this.grpOccurs.Controls.Add(this.clbDays);
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Location = new System.Drawing.Point(300, 20);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(130, 20);
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.grpOccurs.Controls.Add(this.dtpStartDate);
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Location = new System.Drawing.Point(300, 50);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(130, 20);
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.grpOccurs.Controls.Add(this.dtpEndDate);
            // 
            // grpDuration
            // 
            this.grpDuration.Location = new System.Drawing.Point(12, 232);
            this.grpDuration.Name = "grpDuration";
            this.grpDuration.Size = new System.Drawing.Size(440, 90);
            // 
            // rbAllDay
            // 
            this.rbAllDay.Location = new System.Drawing.Point(10, 20);
            this.rbAllDay.Name = "rbAllDay";
            this.rbAllDay.Size = new System.Drawing.Size(140, 24);
            this.rbAllDay.Checked = true;
            this.grpDuration.Controls.Add(this.rbAllDay);
            // 
            // rbSpecificTime
            // 
            this.rbSpecificTime.Location = new System.Drawing.Point(10, 46);
            this.rbSpecificTime.Name = "rbSpecificTime";
            this.rbSpecificTime.Size = new System.Drawing.Size(140, 24);
            this.grpDuration.Controls.Add(this.rbSpecificTime);
            // 
            // lblStartTime
            // 
            this.lblStartTime.Location = new System.Drawing.Point(160, 22);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(100, 20);
            this.grpDuration.Controls.Add(this.lblStartTime);
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.Location = new System.Drawing.Point(270, 20);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(100, 20);
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpStartTime.ShowUpDown = true;
            this.grpDuration.Controls.Add(this.dtpStartTime);
            // 
            // lblEndTime
            // 
            this.lblEndTime.Location = new System.Drawing.Point(160, 52);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(100, 20);
            this.grpDuration.Controls.Add(this.lblEndTime);
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Location = new System.Drawing.Point(270, 50);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(100, 20);
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpEndTime.ShowUpDown = true;
            this.grpDuration.Controls.Add(this.dtpEndTime);
            // 
            // btnAddTask
            // 
            this.btnAddTask.Location = new System.Drawing.Point(12, 330);
            this.btnAddTask.Name = "btnAddTask";
            this.btnAddTask.Size = new System.Drawing.Size(100, 26);
            this.btnAddTask.Click += new System.EventHandler(this.btnAddTask_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(120, 330);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 26);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lstTasks
            // 
            this.lstTasks.Location = new System.Drawing.Point(12, 362);
            this.lstTasks.Name = "lstTasks";
            this.lstTasks.Size = new System.Drawing.Size(440, 100);
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Location = new System.Drawing.Point(242, 472);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(100, 28);
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(352, 472);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SchedulerSettingsForm
            // 
            this.ClientSize = new System.Drawing.Size(464, 512);
            this.Controls.Add(this.rbUsePlaylist);
            this.Controls.Add(this.rbUseCalendar);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.numInterval);
            this.Controls.Add(this.grpOccurs);
            this.Controls.Add(this.grpDuration);
            this.Controls.Add(this.btnAddTask);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lstTasks);
            this.Controls.Add(this.btnSaveAndClose);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SchedulerSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.grpOccurs.ResumeLayout(false);
            this.grpDuration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RadioButton rbUsePlaylist;
        private System.Windows.Forms.RadioButton rbUseCalendar;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.NumericUpDown numInterval;
        private System.Windows.Forms.GroupBox grpOccurs;
        private System.Windows.Forms.RadioButton rbEveryDay;
        private System.Windows.Forms.RadioButton rbSelectedDays;
        private System.Windows.Forms.RadioButton rbDateRange;
        private System.Windows.Forms.CheckedListBox clbDays;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.GroupBox grpDuration;
        private System.Windows.Forms.RadioButton rbAllDay;
        private System.Windows.Forms.RadioButton rbSpecificTime;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.Button btnAddTask;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ListBox lstTasks;
        private System.Windows.Forms.Button btnSaveAndClose;
        private System.Windows.Forms.Button btnCancel;
    }
}
