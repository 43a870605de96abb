namespace ObroBex.Usercontrols
{
    partial class RuleContainer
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.TaskFeilds = new System.Windows.Forms.ComboBox();
            this.Feilds = new System.Windows.Forms.ComboBox();
            this.Operator = new System.Windows.Forms.ComboBox();
            this.cbCompare = new System.Windows.Forms.ComboBox();
            this.txtFreetext = new System.Windows.Forms.TextBox();
            this.btnAnd = new System.Windows.Forms.Button();
            this.btnOR = new System.Windows.Forms.Button();
            this.theRuleView = new System.Windows.Forms.DataGridView();
            this.type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Condition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Next = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Customize = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panelResult = new System.Windows.Forms.Panel();
            this.lblof = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.btnElse = new System.Windows.Forms.Button();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.ActionBox = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.resultBox = new System.Windows.Forms.TextBox();
            this.cmResult = new System.Windows.Forms.ComboBox();
            this.cmbResultFields = new System.Windows.Forms.ComboBox();
            this.rslObject = new System.Windows.Forms.ComboBox();
            this.listAgr = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnThen = new System.Windows.Forms.Button();
            this.txtRuleName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.ActionGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TOValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.ResultView = new System.Windows.Forms.TextBox();
            this.dataGridViewElse = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.theRuleView)).BeginInit();
            this.panelResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewElse)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "IF";
            // 
            // TaskFeilds
            // 
            this.TaskFeilds.FormattingEnabled = true;
            this.TaskFeilds.Items.AddRange(new object[] {
            "Select",
            "Summary task",
            "Task"});
            this.TaskFeilds.Location = new System.Drawing.Point(50, 46);
            this.TaskFeilds.Name = "TaskFeilds";
            this.TaskFeilds.Size = new System.Drawing.Size(148, 21);
            this.TaskFeilds.TabIndex = 1;
            this.TaskFeilds.SelectedIndexChanged += new System.EventHandler(this.TaskFeilds_SelectedIndexChanged);
            // 
            // Feilds
            // 
            this.Feilds.FormattingEnabled = true;
            this.Feilds.Location = new System.Drawing.Point(199, 46);
            this.Feilds.Name = "Feilds";
            this.Feilds.Size = new System.Drawing.Size(148, 21);
            this.Feilds.TabIndex = 2;
            this.Feilds.Visible = false;
            this.Feilds.SelectedIndexChanged += new System.EventHandler(this.Feilds_SelectedIndexChanged);
            // 
            // Operator
            // 
            this.Operator.FormattingEnabled = true;
            this.Operator.Items.AddRange(new object[] {
            "Select",
            "Is Equal to",
            "Is Less Than",
            "Is Greater Than",
            "Is different from"});
            this.Operator.Location = new System.Drawing.Point(350, 46);
            this.Operator.Name = "Operator";
            this.Operator.Size = new System.Drawing.Size(148, 21);
            this.Operator.TabIndex = 3;
            this.Operator.Visible = false;
            this.Operator.SelectedIndexChanged += new System.EventHandler(this.Operator_SelectedIndexChanged);
            // 
            // cbCompare
            // 
            this.cbCompare.FormattingEnabled = true;
            this.cbCompare.Items.AddRange(new object[] {
            "Select",
            "Is Equal to",
            "Is Less Than",
            "Is Greater Than",
            "Is different from"});
            this.cbCompare.Location = new System.Drawing.Point(499, 46);
            this.cbCompare.Name = "cbCompare";
            this.cbCompare.Size = new System.Drawing.Size(108, 21);
            this.cbCompare.TabIndex = 4;
            this.cbCompare.Visible = false;
            this.cbCompare.SelectedIndexChanged += new System.EventHandler(this.cbCompare_SelectedIndexChanged);
            // 
            // txtFreetext
            // 
            this.txtFreetext.Location = new System.Drawing.Point(350, 20);
            this.txtFreetext.Name = "txtFreetext";
            this.txtFreetext.Size = new System.Drawing.Size(100, 20);
            this.txtFreetext.TabIndex = 5;
            this.txtFreetext.Visible = false;
            this.txtFreetext.TextChanged += new System.EventHandler(this.txtFreetext_TextChanged);
            this.txtFreetext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtFreetext_MouseDown);
            // 
            // btnAnd
            // 
            this.btnAnd.Location = new System.Drawing.Point(609, 46);
            this.btnAnd.Name = "btnAnd";
            this.btnAnd.Size = new System.Drawing.Size(75, 23);
            this.btnAnd.TabIndex = 7;
            this.btnAnd.Text = "A&nd";
            this.btnAnd.UseVisualStyleBackColor = true;
            this.btnAnd.Click += new System.EventHandler(this.btnAnd_Click);
            // 
            // btnOR
            // 
            this.btnOR.Location = new System.Drawing.Point(690, 46);
            this.btnOR.Name = "btnOR";
            this.btnOR.Size = new System.Drawing.Size(75, 23);
            this.btnOR.TabIndex = 9;
            this.btnOR.Text = "&OR";
            this.btnOR.UseVisualStyleBackColor = true;
            this.btnOR.Visible = false;
            this.btnOR.Click += new System.EventHandler(this.btnOR_Click);
            // 
            // theRuleView
            // 
            this.theRuleView.AllowUserToAddRows = false;
            this.theRuleView.AllowUserToDeleteRows = false;
            this.theRuleView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.theRuleView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.type,
            this.title,
            this.Value1,
            this.Condition,
            this.Value,
            this.Next,
            this.Customize});
            this.theRuleView.Location = new System.Drawing.Point(33, 73);
            this.theRuleView.Name = "theRuleView";
            this.theRuleView.RowTemplate.Height = 20;
            this.theRuleView.Size = new System.Drawing.Size(808, 72);
            this.theRuleView.TabIndex = 10;
            this.theRuleView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.theRuleView_CellEndEdit);
            this.theRuleView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.theRuleView_CellContentClick);
            // 
            // type
            // 
            this.type.HeaderText = "IF";
            this.type.Name = "type";
            this.type.ReadOnly = true;
            this.type.Width = 50;
            // 
            // title
            // 
            this.title.HeaderText = "Object";
            this.title.Name = "title";
            this.title.ReadOnly = true;
            this.title.Width = 200;
            // 
            // Value1
            // 
            this.Value1.HeaderText = "Value";
            this.Value1.Name = "Value1";
            this.Value1.ReadOnly = true;
            // 
            // Condition
            // 
            this.Condition.HeaderText = "Condition";
            this.Condition.Name = "Condition";
            this.Condition.ReadOnly = true;
            this.Condition.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Value
            // 
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";
            this.Value.ReadOnly = true;
            // 
            // Next
            // 
            this.Next.HeaderText = "Next";
            this.Next.Items.AddRange(new object[] {
            "AND",
            "OR",
            "THEN"});
            this.Next.Name = "Next";
            // 
            // Customize
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            this.Customize.DefaultCellStyle = dataGridViewCellStyle1;
            this.Customize.HeaderText = "Delete";
            this.Customize.Name = "Customize";
            // 
            // panelResult
            // 
            this.panelResult.Controls.Add(this.lblof);
            this.panelResult.Controls.Add(this.label7);
            this.panelResult.Controls.Add(this.lblStep1);
            this.panelResult.Controls.Add(this.btnElse);
            this.panelResult.Controls.Add(this.dateTimePicker2);
            this.panelResult.Controls.Add(this.ActionBox);
            this.panelResult.Controls.Add(this.btnAdd);
            this.panelResult.Controls.Add(this.resultBox);
            this.panelResult.Controls.Add(this.cmResult);
            this.panelResult.Controls.Add(this.cmbResultFields);
            this.panelResult.Controls.Add(this.rslObject);
            this.panelResult.Controls.Add(this.listAgr);
            this.panelResult.Controls.Add(this.label2);
            this.panelResult.Location = new System.Drawing.Point(33, 151);
            this.panelResult.Name = "panelResult";
            this.panelResult.Size = new System.Drawing.Size(806, 73);
            this.panelResult.TabIndex = 11;
            // 
            // lblof
            // 
            this.lblof.AutoSize = true;
            this.lblof.Location = new System.Drawing.Point(529, 11);
            this.lblof.Name = "lblof";
            this.lblof.Size = new System.Drawing.Size(34, 13);
            this.lblof.TabIndex = 25;
            this.lblof.Text = "of the";
            this.lblof.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(240, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 13);
            this.label7.TabIndex = 24;
            this.label7.Text = "'s";
            // 
            // lblStep1
            // 
            this.lblStep1.AutoSize = true;
            this.lblStep1.Location = new System.Drawing.Point(435, 8);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(37, 13);
            this.lblStep1.TabIndex = 22;
            this.lblStep1.Text = "to the:";
            // 
            // btnElse
            // 
            this.btnElse.Location = new System.Drawing.Point(335, 34);
            this.btnElse.Name = "btnElse";
            this.btnElse.Size = new System.Drawing.Size(141, 23);
            this.btnElse.TabIndex = 21;
            this.btnElse.Text = "Add to &Otherwise";
            this.btnElse.UseVisualStyleBackColor = true;
            this.btnElse.Visible = false;
            this.btnElse.Click += new System.EventHandler(this.btnElse_Click);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(24, 40);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(141, 20);
            this.dateTimePicker2.TabIndex = 17;
            this.dateTimePicker2.Visible = false;
            this.dateTimePicker2.ValueChanged += new System.EventHandler(this.dateTimePicker2_ValueChanged);
            // 
            // ActionBox
            // 
            this.ActionBox.FormattingEnabled = true;
            this.ActionBox.Items.AddRange(new object[] {
            "Value",
            "Sum",
            "Avarage",
            "Max",
            "Min",
            "And",
            "Or"});
            this.ActionBox.Location = new System.Drawing.Point(472, 5);
            this.ActionBox.Name = "ActionBox";
            this.ActionBox.Size = new System.Drawing.Size(57, 21);
            this.ActionBox.TabIndex = 18;
            this.ActionBox.SelectedIndexChanged += new System.EventHandler(this.ActionBox_SelectedIndexChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(188, 34);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(141, 23);
            this.btnAdd.TabIndex = 17;
            this.btnAdd.Text = "&Add to Action";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Visible = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // resultBox
            // 
            this.resultBox.Location = new System.Drawing.Point(24, 60);
            this.resultBox.Name = "resultBox";
            this.resultBox.Size = new System.Drawing.Size(141, 20);
            this.resultBox.TabIndex = 15;
            this.resultBox.Visible = false;
            this.resultBox.TextChanged += new System.EventHandler(this.resultBox_TextChanged);
            this.resultBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.resultBox_MouseDown);
            this.resultBox.MouseEnter += new System.EventHandler(this.resultBox_MouseEnter);
            // 
            // cmResult
            // 
            this.cmResult.FormattingEnabled = true;
            this.cmResult.Location = new System.Drawing.Point(595, 6);
            this.cmResult.Name = "cmResult";
            this.cmResult.Size = new System.Drawing.Size(143, 21);
            this.cmResult.TabIndex = 16;
            this.cmResult.Visible = false;
            this.cmResult.SelectedIndexChanged += new System.EventHandler(this.cmResult_SelectedIndexChanged);
            // 
            // cmbResultFields
            // 
            this.cmbResultFields.FormattingEnabled = true;
            this.cmbResultFields.Location = new System.Drawing.Point(256, 5);
            this.cmbResultFields.Name = "cmbResultFields";
            this.cmbResultFields.Size = new System.Drawing.Size(179, 21);
            this.cmbResultFields.TabIndex = 15;
            this.cmbResultFields.Visible = false;
            this.cmbResultFields.SelectedIndexChanged += new System.EventHandler(this.cmbResultFields_SelectedIndexChanged);
            // 
            // rslObject
            // 
            this.rslObject.FormattingEnabled = true;
            this.rslObject.Items.AddRange(new object[] {
            "Select",
            "Project",
            "Summary task",
            "Task"});
            this.rslObject.Location = new System.Drawing.Point(98, 5);
            this.rslObject.Name = "rslObject";
            this.rslObject.Size = new System.Drawing.Size(144, 21);
            this.rslObject.TabIndex = 3;
            this.rslObject.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // listAgr
            // 
            this.listAgr.FormattingEnabled = true;
            this.listAgr.Location = new System.Drawing.Point(595, 33);
            this.listAgr.Name = "listAgr";
            this.listAgr.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listAgr.Size = new System.Drawing.Size(143, 56);
            this.listAgr.TabIndex = 19;
            this.listAgr.SelectedIndexChanged += new System.EventHandler(this.listAgr_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Then change the";
            // 
            // btnThen
            // 
            this.btnThen.Location = new System.Drawing.Point(766, 46);
            this.btnThen.Name = "btnThen";
            this.btnThen.Size = new System.Drawing.Size(75, 23);
            this.btnThen.TabIndex = 12;
            this.btnThen.Text = "&THEN";
            this.btnThen.UseVisualStyleBackColor = true;
            this.btnThen.Visible = false;
            this.btnThen.Click += new System.EventHandler(this.btnThen_Click);
            // 
            // txtRuleName
            // 
            this.txtRuleName.Location = new System.Drawing.Point(50, 20);
            this.txtRuleName.Name = "txtRuleName";
            this.txtRuleName.Size = new System.Drawing.Size(297, 20);
            this.txtRuleName.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Name:";
            // 
            // colorDialog1
            // 
            this.colorDialog1.AllowFullOpen = false;
            // 
            // ActionGridView
            // 
            this.ActionGridView.AllowUserToAddRows = false;
            this.ActionGridView.AllowUserToDeleteRows = false;
            this.ActionGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ActionGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.TOValue,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewButtonColumn1});
            this.ActionGridView.Location = new System.Drawing.Point(32, 245);
            this.ActionGridView.Name = "ActionGridView";
            this.ActionGridView.RowTemplate.Height = 20;
            this.ActionGridView.Size = new System.Drawing.Size(808, 74);
            this.ActionGridView.TabIndex = 15;
            this.ActionGridView.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.ActionGridView_RowStateChanged);
            this.ActionGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ActionGridView_CellContentClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Actions";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 50;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Object";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 200;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Field";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // TOValue
            // 
            this.TOValue.HeaderText = "";
            this.TOValue.Name = "TOValue";
            this.TOValue.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Value";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewButtonColumn1
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            this.dataGridViewButtonColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewButtonColumn1.HeaderText = "Delete";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(499, 16);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(185, 20);
            this.dateTimePicker1.TabIndex = 16;
            this.dateTimePicker1.Visible = false;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // ResultView
            // 
            this.ResultView.BackColor = System.Drawing.Color.White;
            this.ResultView.Location = new System.Drawing.Point(31, 437);
            this.ResultView.Multiline = true;
            this.ResultView.Name = "ResultView";
            this.ResultView.ReadOnly = true;
            this.ResultView.Size = new System.Drawing.Size(804, 116);
            this.ResultView.TabIndex = 17;
            // 
            // dataGridViewElse
            // 
            this.dataGridViewElse.AllowUserToAddRows = false;
            this.dataGridViewElse.AllowUserToDeleteRows = false;
            this.dataGridViewElse.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewElse.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewButtonColumn2});
            this.dataGridViewElse.Location = new System.Drawing.Point(31, 339);
            this.dataGridViewElse.Name = "dataGridViewElse";
            this.dataGridViewElse.RowTemplate.Height = 20;
            this.dataGridViewElse.Size = new System.Drawing.Size(808, 78);
            this.dataGridViewElse.TabIndex = 18;
            this.dataGridViewElse.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewElse_CellContentClick);
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Actions";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 50;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Object";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 200;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Field";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Value";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // dataGridViewButtonColumn2
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Silver;
            this.dataGridViewButtonColumn2.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewButtonColumn2.HeaderText = "Delete";
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(36, 229);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "Action:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(31, 323);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "Otherwise:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(35, 421);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(103, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "Rule description:";
            // 
            // RuleContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dataGridViewElse);
            this.Controls.Add(this.ResultView);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.ActionGridView);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtRuleName);
            this.Controls.Add(this.btnThen);
            this.Controls.Add(this.panelResult);
            this.Controls.Add(this.txtFreetext);
            this.Controls.Add(this.theRuleView);
            this.Controls.Add(this.btnOR);
            this.Controls.Add(this.btnAnd);
            this.Controls.Add(this.cbCompare);
            this.Controls.Add(this.Operator);
            this.Controls.Add(this.Feilds);
            this.Controls.Add(this.TaskFeilds);
            this.Controls.Add(this.label1);
            this.Name = "RuleContainer";
            this.Size = new System.Drawing.Size(961, 733);
            this.Load += new System.EventHandler(this.RuleContainer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.theRuleView)).EndInit();
            this.panelResult.ResumeLayout(false);
            this.panelResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewElse)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox TaskFeilds;
        private System.Windows.Forms.ComboBox Feilds;
        private System.Windows.Forms.ComboBox Operator;
        private System.Windows.Forms.ComboBox cbCompare;
        private System.Windows.Forms.TextBox txtFreetext;
        private System.Windows.Forms.Button btnAnd;
        private System.Windows.Forms.Button btnOR;
        private System.Windows.Forms.DataGridView theRuleView;
        private System.Windows.Forms.Panel panelResult;
        private System.Windows.Forms.ComboBox rslObject;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnThen;
        private System.Windows.Forms.TextBox txtRuleName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbResultFields;
        private System.Windows.Forms.TextBox resultBox;
        private System.Windows.Forms.ComboBox cmResult;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridView ActionGridView;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.ComboBox ActionBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn TOValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn type;
        private System.Windows.Forms.DataGridViewTextBoxColumn title;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Condition;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridViewComboBoxColumn Next;
        private System.Windows.Forms.DataGridViewButtonColumn Customize;
        private System.Windows.Forms.ListBox listAgr;
        private System.Windows.Forms.TextBox ResultView;
        private System.Windows.Forms.Button btnElse;
        private System.Windows.Forms.DataGridView dataGridViewElse;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblof;
    }
}
