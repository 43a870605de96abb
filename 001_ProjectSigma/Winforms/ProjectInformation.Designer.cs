namespace ObroBex.Winforms
{
    partial class ProjectInformation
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

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.tabCalendar = new System.Windows.Forms.TabPage();
            this.tabUsers = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numBudget = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCurrency = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbDefaultUser = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpStatusDate = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.chkUpdateBaseline = new System.Windows.Forms.CheckBox();
            this.chkScrumEnabled = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbScrumETC = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.numScrumNoteHeight = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.numWorkingHours = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.numWorkStart = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.dgvPeriods = new System.Windows.Forms.DataGridView();
            this.colPeriodName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWorking = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvUsers = new System.Windows.Forms.DataGridView();
            this.colInitials = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHourRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label13 = new System.Windows.Forms.Label();
            this.dgvCustom = new System.Windows.Forms.DataGridView();
            this.colTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabCalendar.SuspendLayout();
            this.tabUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBudget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScrumNoteHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWorkingHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWorkStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPeriods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustom)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGeneral);
            this.tabControl1.Controls.Add(this.tabCalendar);
            this.tabControl1.Controls.Add(this.tabUsers);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(460, 300);
            this.tabControl1.TabIndex = 0;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.numScrumNoteHeight);
            this.tabGeneral.Controls.Add(this.label9);
            this.tabGeneral.Controls.Add(this.cmbScrumETC);
            this.tabGeneral.Controls.Add(this.label8);
            this.tabGeneral.Controls.Add(this.chkScrumEnabled);
            this.tabGeneral.Controls.Add(this.chkUpdateBaseline);
            this.tabGeneral.Controls.Add(this.dtpStart);
            this.tabGeneral.Controls.Add(this.label7);
            this.tabGeneral.Controls.Add(this.dtpStatusDate);
            this.tabGeneral.Controls.Add(this.label6);
            this.tabGeneral.Controls.Add(this.cmbDefaultUser);
            this.tabGeneral.Controls.Add(this.label5);
            this.tabGeneral.Controls.Add(this.txtCurrency);
            this.tabGeneral.Controls.Add(this.label4);
            this.tabGeneral.Controls.Add(this.numBudget);
            this.tabGeneral.Controls.Add(this.label3);
            this.tabGeneral.Controls.Add(this.txtNote);
            this.tabGeneral.Controls.Add(this.label2);
            this.tabGeneral.Controls.Add(this.txtName);
            this.tabGeneral.Controls.Add(this.label1);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(452, 274);
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // tabCalendar
            // 
            this.tabCalendar.Controls.Add(this.dgvPeriods);
            this.tabCalendar.Controls.Add(this.label12);
            this.tabCalendar.Controls.Add(this.numWorkStart);
            this.tabCalendar.Controls.Add(this.label11);
            this.tabCalendar.Controls.Add(this.numWorkingHours);
            this.tabCalendar.Controls.Add(this.label10);
            this.tabCalendar.Location = new System.Drawing.Point(4, 22);
            this.tabCalendar.Name = "tabCalendar";
            this.tabCalendar.Padding = new System.Windows.Forms.Padding(3);
            this.tabCalendar.Size = new System.Drawing.Size(452, 274);
            this.tabCalendar.Text = "Calendar";
            this.tabCalendar.UseVisualStyleBackColor = true;
            // 
            // tabUsers
            // 
            this.tabUsers.Controls.Add(this.dgvCustom);
            this.tabUsers.Controls.Add(this.label13);
            this.tabUsers.Controls.Add(this.dgvUsers);
            this.tabUsers.Location = new System.Drawing.Point(4, 22);
            this.tabUsers.Name = "tabUsers";
            this.tabUsers.Padding = new System.Windows.Forms.Padding(3);
            this.tabUsers.Size = new System.Drawing.Size(452, 274);
            this.tabUsers.Text = "Users and fields";
            this.tabUsers.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(120, 6);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(320, 20);
            this.txtName.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.Text = "Note:";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(120, 32);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(320, 46);
            this.txtNote.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.Text = "Budget:";
            // 
            // numBudget
            // 
            this.numBudget.DecimalPlaces = 2;
            this.numBudget.Location = new System.Drawing.Point(120, 84);
            this.numBudget.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numBudget.Name = "numBudget";
            this.numBudget.Size = new System.Drawing.Size(150, 20);
            this.numBudget.TabIndex = 9;
            this.numBudget.ThousandsSeparator = true;
            this.numBudget.ValueChanged += new System.EventHandler(this.numBudget_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.Text = "Currency:";
            // 
            // txtCurrency
            // 
            this.txtCurrency.Location = new System.Drawing.Point(120, 110);
            this.txtCurrency.Name = "txtCurrency";
            this.txtCurrency.Size = new System.Drawing.Size(60, 20);
            this.txtCurrency.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 139);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 13);
            this.label5.Text = "Default user:";
            // 
            // cmbDefaultUser
            // 
            this.cmbDefaultUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefaultUser.Location = new System.Drawing.Point(120, 136);
            this.cmbDefaultUser.Name = "cmbDefaultUser";
            this.cmbDefaultUser.Size = new System.Drawing.Size(200, 21);
            this.cmbDefaultUser.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 165);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 13);
            this.label6.Text = "Status date:";
            // 
            // dtpStatusDate
            // 
            this.dtpStatusDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStatusDate.Location = new System.Drawing.Point(120, 162);
            this.dtpStatusDate.Name = "dtpStatusDate";
            this.dtpStatusDate.Size = new System.Drawing.Size(120, 20);
            this.dtpStatusDate.TabIndex = 15;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 191);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 13);
            this.label7.Text = "Project start:";
            // 
            // dtpStart
            // 
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(120, 188);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(120, 20);
            this.dtpStart.TabIndex = 17;
            // 
            // chkUpdateBaseline
            // 
            this.chkUpdateBaseline.AutoSize = true;
            this.chkUpdateBaseline.Location = new System.Drawing.Point(250, 190);
            this.chkUpdateBaseline.Name = "chkUpdateBaseline";
            this.chkUpdateBaseline.Size = new System.Drawing.Size(196, 17);
            this.chkUpdateBaseline.TabIndex = 18;
            this.chkUpdateBaseline.Text = "Save a baseline of all tasks";
            this.chkUpdateBaseline.UseVisualStyleBackColor = true;
            // 
            // chkScrumEnabled
            // 
            this.chkScrumEnabled.AutoSize = true;
            this.chkScrumEnabled.Location = new System.Drawing.Point(6, 216);
            this.chkScrumEnabled.Name = "chkScrumEnabled";
            this.chkScrumEnabled.Size = new System.Drawing.Size(91, 17);
            this.chkScrumEnabled.TabIndex = 19;
            this.chkScrumEnabled.Text = "Scrum enabled";
            this.chkScrumEnabled.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(120, 217);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.Text = "Scrum shows:";
            // 
            // cmbScrumETC
            // 
            this.cmbScrumETC.Items.AddRange(new object[] {
            "ETC hours",
            "% finished"});
            this.cmbScrumETC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScrumETC.Location = new System.Drawing.Point(200, 214);
            this.cmbScrumETC.Name = "cmbScrumETC";
            this.cmbScrumETC.Size = new System.Drawing.Size(100, 21);
            this.cmbScrumETC.TabIndex = 21;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 243);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(108, 13);
            this.label9.Text = "Scrum note height:";
            // 
            // numScrumNoteHeight
            // 
            this.numScrumNoteHeight.DecimalPlaces = 0;
            this.numScrumNoteHeight.Location = new System.Drawing.Point(120, 240);
            this.numScrumNoteHeight.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numScrumNoteHeight.Name = "numScrumNoteHeight";
            this.numScrumNoteHeight.Size = new System.Drawing.Size(60, 20);
            this.numScrumNoteHeight.TabIndex = 23;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(84, 13);
            this.label10.Text = "Working hours:";
            // 
            // numWorkingHours
            // 
            this.numWorkingHours.DecimalPlaces = 1;
            this.numWorkingHours.Location = new System.Drawing.Point(120, 6);
            this.numWorkingHours.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numWorkingHours.Name = "numWorkingHours";
            this.numWorkingHours.Size = new System.Drawing.Size(60, 20);
            this.numWorkingHours.TabIndex = 25;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 35);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 13);
            this.label11.Text = "Work starts at:";
            // 
            // numWorkStart
            // 
            this.numWorkStart.DecimalPlaces = 1;
            this.numWorkStart.Location = new System.Drawing.Point(120, 32);
            this.numWorkStart.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numWorkStart.Name = "numWorkStart";
            this.numWorkStart.Size = new System.Drawing.Size(60, 20);
            this.numWorkStart.TabIndex = 27;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 61);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(252, 13);
            this.label12.Text = "Non-working periods (dates as yyyy-MM-dd):";
            // 
            // dgvPeriods
            // 
            this.dgvPeriods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPeriodName,
            this.colFrom,
            this.colTo,
            this.colWorking});
            this.dgvPeriods.AllowUserToAddRows = true;
            this.dgvPeriods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPeriods.Location = new System.Drawing.Point(6, 80);
            this.dgvPeriods.Name = "dgvPeriods";
            this.dgvPeriods.RowHeadersVisible = false;
            this.dgvPeriods.Size = new System.Drawing.Size(440, 188);
            this.dgvPeriods.TabIndex = 29;
            // 
            // colPeriodName
            // 
            this.colPeriodName.HeaderText = "Name";
            this.colPeriodName.Name = "colPeriodName";
            this.colPeriodName.Width = 150;
            // 
            // colFrom
            // 
            this.colFrom.HeaderText = "From";
            this.colFrom.Name = "colFrom";
            this.colFrom.Width = 100;
            // 
            // colTo
            // 
            this.colTo.HeaderText = "To";
            this.colTo.Name = "colTo";
            this.colTo.Width = 100;
            // 
            // colWorking
            // 
            this.colWorking.HeaderText = "Working";
            this.colWorking.Name = "colWorking";
            this.colWorking.Width = 60;
            // 
            // dgvUsers
            // 
            this.dgvUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colInitials,
            this.colUserName,
            this.colLastName,
            this.colHourRate});
            this.dgvUsers.AllowUserToAddRows = false;
            this.dgvUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUsers.Location = new System.Drawing.Point(6, 6);
            this.dgvUsers.Name = "dgvUsers";
            this.dgvUsers.RowHeadersVisible = false;
            this.dgvUsers.Size = new System.Drawing.Size(440, 130);
            this.dgvUsers.TabIndex = 34;
            // 
            // colInitials
            // 
            this.colInitials.HeaderText = "Initials";
            this.colInitials.Name = "colInitials";
            this.colInitials.Width = 60;
            // 
            // colUserName
            // 
            this.colUserName.HeaderText = "Name";
            this.colUserName.Name = "colUserName";
            this.colUserName.Width = 120;
            // 
            // colLastName
            // 
            this.colLastName.HeaderText = "Last name";
            this.colLastName.Name = "colLastName";
            this.colLastName.Width = 120;
            // 
            // colHourRate
            // 
            this.colHourRate.HeaderText = "Hour rate";
            this.colHourRate.Name = "colHourRate";
            this.colHourRate.Width = 80;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 143);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(84, 13);
            this.label13.Text = "Custom fields:";
            // 
            // dgvCustom
            // 
            this.dgvCustom.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTitle,
            this.colValue});
            this.dgvCustom.AllowUserToAddRows = false;
            this.dgvCustom.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCustom.Location = new System.Drawing.Point(6, 160);
            this.dgvCustom.Name = "dgvCustom";
            this.dgvCustom.RowHeadersVisible = false;
            this.dgvCustom.Size = new System.Drawing.Size(440, 108);
            this.dgvCustom.TabIndex = 40;
            // 
            // colTitle
            // 
            this.colTitle.HeaderText = "Field";
            this.colTitle.Name = "colTitle";
            this.colTitle.ReadOnly = true;
            this.colTitle.Width = 150;
            // 
            // colValue
            // 
            this.colValue.HeaderText = "Value";
            this.colValue.Name = "colValue";
            this.colValue.Width = 250;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(316, 320);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 43;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 320);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 44;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ProjectInformation
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 355);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControl1);
            this.Name = "ProjectInformation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Project information";
            ((System.ComponentModel.ISupportInitialize)(this.numBudget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScrumNoteHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWorkingHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWorkStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPeriods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustom)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControl1.PerformLayout();
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabCalendar.ResumeLayout(false);
            this.tabCalendar.PerformLayout();
            this.tabUsers.ResumeLayout(false);
            this.tabUsers.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabCalendar;
        private System.Windows.Forms.TabPage tabUsers;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numBudget;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCurrency;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbDefaultUser;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpStatusDate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.CheckBox chkUpdateBaseline;
        private System.Windows.Forms.CheckBox chkScrumEnabled;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbScrumETC;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numScrumNoteHeight;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numWorkingHours;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numWorkStart;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DataGridView dgvPeriods;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPeriodName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colWorking;
        private System.Windows.Forms.DataGridView dgvUsers;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInitials;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHourRate;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DataGridView dgvCustom;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
