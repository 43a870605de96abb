namespace ObroBex
{
    partial class ExportToExcel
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
            this.ExportObject = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SecondFeilds = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.export = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.cbGraph = new System.Windows.Forms.CheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Elements = new System.Windows.Forms.ListBox();
            this.cbSummary = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.cmbSaved = new System.Windows.Forms.ComboBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.chcSelectAll = new System.Windows.Forms.CheckBox();
            this.FirstFields = new System.Windows.Forms.ListBox();
            this.takeLeft = new System.Windows.Forms.Button();
            this.btTakeright = new System.Windows.Forms.Button();
            this.btnup = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.cmbLevel = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // ExportObject
            // 
            this.ExportObject.FormattingEnabled = true;
            this.ExportObject.Items.AddRange(new object[] {
            "Project Data",
            "Task Data",
            "Assignment Data",
            "Resource data",
            "TimeSheet",
            "Burndown Data",
            "EVM (Earned Value Management)",
            "MasterPlan",
            "Summary Matrix",
            "Allocation",
            "Monthly Task"});
            this.ExportObject.Location = new System.Drawing.Point(1, 103);
            this.ExportObject.Name = "ExportObject";
            this.ExportObject.Size = new System.Drawing.Size(176, 199);
            this.ExportObject.TabIndex = 0;
            this.ExportObject.SelectedIndexChanged += new System.EventHandler(this.ExportObject_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-2, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Object to export";
            // 
            // SecondFeilds
            // 
            this.SecondFeilds.FormattingEnabled = true;
            this.SecondFeilds.Location = new System.Drawing.Point(409, 103);
            this.SecondFeilds.Name = "SecondFeilds";
            this.SecondFeilds.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.SecondFeilds.Size = new System.Drawing.Size(172, 199);
            this.SecondFeilds.TabIndex = 2;
            this.SecondFeilds.SelectedIndexChanged += new System.EventHandler(this.Feilds_SelectedIndexChanged);
            this.SecondFeilds.DoubleClick += new System.EventHandler(this.SecondFeilds_DoubleClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(406, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Fields to export";
            // 
            // export
            // 
            this.export.Location = new System.Drawing.Point(183, 308);
            this.export.Name = "export";
            this.export.Size = new System.Drawing.Size(75, 23);
            this.export.TabIndex = 4;
            this.export.Text = "Export";
            this.export.UseVisualStyleBackColor = true;
            this.export.Click += new System.EventHandler(this.export_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(264, 308);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 5;
            this.cancel.Text = "&Cancel";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox6.Image = global::ObroBex.Properties.Resources.Help_icon;
            this.pictureBox6.Location = new System.Drawing.Point(133, 82);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(16, 18);
            this.pictureBox6.TabIndex = 35;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Click += new System.EventHandler(this.pictureBox6_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::ObroBex.Properties.Resources.Help_icon;
            this.pictureBox1.Location = new System.Drawing.Point(562, 82);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 18);
            this.pictureBox1.TabIndex = 36;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // cbGraph
            // 
            this.cbGraph.AutoSize = true;
            this.cbGraph.Location = new System.Drawing.Point(117, 312);
            this.cbGraph.Name = "cbGraph";
            this.cbGraph.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbGraph.Size = new System.Drawing.Size(55, 17);
            this.cbGraph.TabIndex = 37;
            this.cbGraph.Text = "Graph";
            this.cbGraph.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Image = global::ObroBex.Properties.Resources.Help_icon;
            this.pictureBox2.Location = new System.Drawing.Point(744, 79);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 18);
            this.pictureBox2.TabIndex = 40;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(584, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(111, 13);
            this.label3.TabIndex = 39;
            this.label3.Text = "Elements to Messaure";
            // 
            // Elements
            // 
            this.Elements.FormattingEnabled = true;
            this.Elements.Location = new System.Drawing.Point(587, 103);
            this.Elements.Name = "Elements";
            this.Elements.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.Elements.Size = new System.Drawing.Size(173, 199);
            this.Elements.TabIndex = 38;
            this.Elements.SelectedIndexChanged += new System.EventHandler(this.Elements_SelectedIndexChanged);
            // 
            // cbSummary
            // 
            this.cbSummary.AutoSize = true;
            this.cbSummary.Location = new System.Drawing.Point(663, 308);
            this.cbSummary.Name = "cbSummary";
            this.cbSummary.Size = new System.Drawing.Size(97, 17);
            this.cbSummary.TabIndex = 41;
            this.cbSummary.Text = "Summary tasks";
            this.cbSummary.UseVisualStyleBackColor = true;
            this.cbSummary.Visible = false;
            this.cbSummary.CheckedChanged += new System.EventHandler(this.cbSummary_CheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(345, 308);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 42;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.TabIndex = 44;
            this.label4.Text = "Custom Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(100, 6);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(148, 20);
            this.txtName.TabIndex = 43;
            // 
            // cmbSaved
            // 
            this.cmbSaved.FormattingEnabled = true;
            this.cmbSaved.Location = new System.Drawing.Point(100, 32);
            this.cmbSaved.Name = "cmbSaved";
            this.cmbSaved.Size = new System.Drawing.Size(148, 21);
            this.cmbSaved.TabIndex = 45;
            this.cmbSaved.SelectedIndexChanged += new System.EventHandler(this.cmbSaved_SelectedIndexChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 36);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(85, 13);
            this.lblTitle.TabIndex = 46;
            this.lblTitle.Text = "Custom Reports:";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(254, 32);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 47;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // chcSelectAll
            // 
            this.chcSelectAll.AutoSize = true;
            this.chcSelectAll.Location = new System.Drawing.Point(587, 308);
            this.chcSelectAll.Name = "chcSelectAll";
            this.chcSelectAll.Size = new System.Drawing.Size(70, 17);
            this.chcSelectAll.TabIndex = 48;
            this.chcSelectAll.Text = "Select All";
            this.chcSelectAll.UseVisualStyleBackColor = true;
            this.chcSelectAll.CheckedChanged += new System.EventHandler(this.chcSelectAll_CheckedChanged);
            // 
            // FirstFields
            // 
            this.FirstFields.FormattingEnabled = true;
            this.FirstFields.Location = new System.Drawing.Point(183, 103);
            this.FirstFields.Name = "FirstFields";
            this.FirstFields.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.FirstFields.Size = new System.Drawing.Size(172, 199);
            this.FirstFields.TabIndex = 49;
            this.FirstFields.DoubleClick += new System.EventHandler(this.FirstFields_DoubleClick);
            // 
            // takeLeft
            // 
            this.takeLeft.Location = new System.Drawing.Point(359, 203);
            this.takeLeft.Name = "takeLeft";
            this.takeLeft.Size = new System.Drawing.Size(46, 23);
            this.takeLeft.TabIndex = 50;
            this.takeLeft.Text = "<";
            this.takeLeft.UseVisualStyleBackColor = true;
            this.takeLeft.Click += new System.EventHandler(this.takeLeft_Click);
            // 
            // btTakeright
            // 
            this.btTakeright.Location = new System.Drawing.Point(359, 174);
            this.btTakeright.Name = "btTakeright";
            this.btTakeright.Size = new System.Drawing.Size(46, 23);
            this.btTakeright.TabIndex = 51;
            this.btTakeright.Text = ">";
            this.btTakeright.UseVisualStyleBackColor = true;
            this.btTakeright.Click += new System.EventHandler(this.btTakeright_Click);
            // 
            // btnup
            // 
            this.btnup.Location = new System.Drawing.Point(359, 145);
            this.btnup.Name = "btnup";
            this.btnup.Size = new System.Drawing.Size(46, 23);
            this.btnup.TabIndex = 52;
            this.btnup.Text = "&Up";
            this.btnup.UseVisualStyleBackColor = true;
            this.btnup.Click += new System.EventHandler(this.btnup_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(359, 232);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(46, 23);
            this.button1.TabIndex = 53;
            this.button1.Text = "&Down";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // cmbLevel
            // 
            this.cmbLevel.FormattingEnabled = true;
            this.cmbLevel.Location = new System.Drawing.Point(587, 329);
            this.cmbLevel.Name = "cmbLevel";
            this.cmbLevel.Size = new System.Drawing.Size(148, 21);
            this.cmbLevel.TabIndex = 55;
            this.cmbLevel.SelectedIndexChanged += new System.EventHandler(this.cmbLevel_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(460, 329);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(121, 13);
            this.label5.TabIndex = 56;
            this.label5.Text = "Summary Level (Outline)";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Image = global::ObroBex.Properties.Resources.Help_icon;
            this.pictureBox3.Location = new System.Drawing.Point(744, 332);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 18);
            this.pictureBox3.TabIndex = 57;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // ExportToExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(778, 364);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbLevel);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnup);
            this.Controls.Add(this.btTakeright);
            this.Controls.Add(this.takeLeft);
            this.Controls.Add(this.FirstFields);
            this.Controls.Add(this.chcSelectAll);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.cmbSaved);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cbSummary);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Elements);
            this.Controls.Add(this.cbGraph);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.export);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.SecondFeilds);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ExportObject);
            this.Name = "ExportToExcel";
            this.Text = "Export To Excel";
            this.Load += new System.EventHandler(this.ExportToExcel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListBox ExportObject;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox SecondFeilds;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button export;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.CheckBox cbGraph;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox Elements;
        private System.Windows.Forms.CheckBox cbSummary;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.ComboBox cmbSaved;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.CheckBox chcSelectAll;
        private System.Windows.Forms.ListBox FirstFields;
        private System.Windows.Forms.Button takeLeft;
        private System.Windows.Forms.Button btTakeright;
        private System.Windows.Forms.Button btnup;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox cmbLevel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox3;
    }
}
