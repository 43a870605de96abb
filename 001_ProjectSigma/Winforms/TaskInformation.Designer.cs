namespace ObroBex.Winforms
{
    partial class TaskInformation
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbTaskType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numFixedPrice = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numPaidCosts = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numTimePrice = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numBudget = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.chkDelayDisabled = new System.Windows.Forms.CheckBox();
            this.chkUseLateFinish = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.numYellow = new System.Windows.Forms.NumericUpDown();
            this.numOrange = new System.Windows.Forms.NumericUpDown();
            this.numRed = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbAlertSave = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numFixedPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPaidCosts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimePrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBudget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYellow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOrange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRed)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(110, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(300, 20);
            this.txtName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.Text = "Task type:";
            // 
            // cmbTaskType
            // 
            this.cmbTaskType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTaskType.Location = new System.Drawing.Point(110, 38);
            this.cmbTaskType.Name = "cmbTaskType";
            this.cmbTaskType.Size = new System.Drawing.Size(150, 21);
            this.cmbTaskType.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.Text = "Fixed price:";
            // 
            // numFixedPrice
            // 
            this.numFixedPrice.DecimalPlaces = 2;
            this.numFixedPrice.Location = new System.Drawing.Point(110, 64);
            this.numFixedPrice.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numFixedPrice.Name = "numFixedPrice";
            this.numFixedPrice.Size = new System.Drawing.Size(150, 20);
            this.numFixedPrice.TabIndex = 5;
            this.numFixedPrice.ThousandsSeparator = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.Text = "Paid costs:";
            // 
            // numPaidCosts
            // 
            this.numPaidCosts.DecimalPlaces = 2;
            this.numPaidCosts.Location = new System.Drawing.Point(110, 90);
            this.numPaidCosts.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numPaidCosts.Name = "numPaidCosts";
            this.numPaidCosts.Size = new System.Drawing.Size(150, 20);
            this.numPaidCosts.TabIndex = 7;
            this.numPaidCosts.ThousandsSeparator = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 13);
            this.label5.Text = "Hourly rate:";
            // 
            // numTimePrice
            // 
            this.numTimePrice.DecimalPlaces = 2;
            this.numTimePrice.Location = new System.Drawing.Point(110, 116);
            this.numTimePrice.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numTimePrice.Name = "numTimePrice";
            this.numTimePrice.Size = new System.Drawing.Size(150, 20);
            this.numTimePrice.TabIndex = 9;
            this.numTimePrice.ThousandsSeparator = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 145);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.Text = "Budget:";
            // 
            // numBudget
            // 
            this.numBudget.DecimalPlaces = 2;
            this.numBudget.Location = new System.Drawing.Point(110, 142);
            this.numBudget.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numBudget.Name = "numBudget";
            this.numBudget.Size = new System.Drawing.Size(150, 20);
            this.numBudget.TabIndex = 11;
            this.numBudget.ThousandsSeparator = true;
            this.numBudget.ValueChanged += new System.EventHandler(this.numBudget_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 171);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 13);
            this.label7.Text = "Note:";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(110, 168);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(300, 60);
            this.txtNote.TabIndex = 13;
            // 
            // chkDelayDisabled
            // 
            this.chkDelayDisabled.AutoSize = true;
            this.chkDelayDisabled.Location = new System.Drawing.Point(12, 246);
            this.chkDelayDisabled.Name = "chkDelayDisabled";
            this.chkDelayDisabled.Size = new System.Drawing.Size(100, 17);
            this.chkDelayDisabled.TabIndex = 14;
            this.chkDelayDisabled.Text = "Delay disabled";
            this.chkDelayDisabled.UseVisualStyleBackColor = true;
            // 
            // chkUseLateFinish
            // 
            this.chkUseLateFinish.AutoSize = true;
            this.chkUseLateFinish.Location = new System.Drawing.Point(200, 246);
            this.chkUseLateFinish.Name = "chkUseLateFinish";
            this.chkUseLateFinish.Size = new System.Drawing.Size(100, 17);
            this.chkUseLateFinish.TabIndex = 15;
            this.chkUseLateFinish.Text = "Use late finish";
            this.chkUseLateFinish.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 273);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 13);
            this.label8.Text = "Smiley thresholds %:";
            // 
            // numYellow
            // 
            this.numYellow.BackColor = System.Drawing.Color.Yellow;
            this.numYellow.DecimalPlaces = 0;
            this.numYellow.Location = new System.Drawing.Point(130, 270);
            this.numYellow.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numYellow.Name = "numYellow";
            this.numYellow.Size = new System.Drawing.Size(50, 20);
            this.numYellow.TabIndex = 17;
            this.numYellow.ThousandsSeparator = false;
            // 
            // numOrange
            // 
            this.numOrange.BackColor = System.Drawing.Color.Orange;
            this.numOrange.DecimalPlaces = 0;
            this.numOrange.Location = new System.Drawing.Point(190, 270);
            this.numOrange.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numOrange.Name = "numOrange";
            this.numOrange.Size = new System.Drawing.Size(50, 20);
            this.numOrange.TabIndex = 18;
            this.numOrange.ThousandsSeparator = false;
            // 
            // numRed
            // 
            this.numRed.BackColor = System.Drawing.Color.Red;
            this.numRed.DecimalPlaces = 0;
            this.numRed.Location = new System.Drawing.Point(250, 270);
            this.numRed.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numRed.Name = "numRed";
            this.numRed.Size = new System.Drawing.Size(50, 20);
            this.numRed.TabIndex = 19;
            this.numRed.ThousandsSeparator = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 299);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 13);
            this.label9.Text = "Alerts apply to:";
            // 
            // cmbAlertSave
            // 
            this.cmbAlertSave.Items.AddRange(new object[] {
            "This task",
            "This task and its sub-tasks",
            "All tasks"});
            this.cmbAlertSave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlertSave.Location = new System.Drawing.Point(110, 296);
            this.cmbAlertSave.Name = "cmbAlertSave";
            this.cmbAlertSave.Size = new System.Drawing.Size(200, 21);
            this.cmbAlertSave.TabIndex = 21;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(254, 330);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 22;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(335, 330);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // TaskInformation
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(422, 365);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cmbAlertSave);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.numRed);
            this.Controls.Add(this.numOrange);
            this.Controls.Add(this.numYellow);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.chkUseLateFinish);
            this.Controls.Add(this.chkDelayDisabled);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numBudget);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numTimePrice);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numPaidCosts);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numFixedPrice);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbTaskType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label1);
            this.Name = "TaskInformation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Task information";
            ((System.ComponentModel.ISupportInitialize)(this.numFixedPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPaidCosts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimePrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBudget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYellow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOrange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbTaskType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numFixedPrice;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numPaidCosts;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numTimePrice;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numBudget;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.CheckBox chkDelayDisabled;
        private System.Windows.Forms.CheckBox chkUseLateFinish;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numYellow;
        private System.Windows.Forms.NumericUpDown numOrange;
        private System.Windows.Forms.NumericUpDown numRed;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbAlertSave;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
