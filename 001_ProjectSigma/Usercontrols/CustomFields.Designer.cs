namespace ObroBex.Usercontrols
{
    partial class CustomFields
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.customtype = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isenabled = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Customize = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Close = new System.Windows.Forms.Button();
            this.infoBoxDefualtResource = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoBoxDefualtResource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Customfields for:";
            // 
            // customtype
            // 
            this.customtype.FormattingEnabled = true;
            this.customtype.Items.AddRange(new object[] {
            "Project",
            "Task"});
            this.customtype.Location = new System.Drawing.Point(115, 5);
            this.customtype.Name = "customtype";
            this.customtype.Size = new System.Drawing.Size(121, 21);
            this.customtype.TabIndex = 1;
            this.customtype.SelectedIndexChanged += new System.EventHandler(this.customtype_SelectedIndexChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.type,
            this.title,
            this.isenabled,
            this.Customize});
            this.dataGridView1.Location = new System.Drawing.Point(12, 32);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.Size = new System.Drawing.Size(537, 330);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // type
            // 
            this.type.HeaderText = "Custom Type";
            this.type.Name = "type";
            this.type.ReadOnly = true;
            // 
            // title
            // 
            this.title.HeaderText = "Custom title for the field";
            this.title.Name = "title";
            this.title.Width = 200;
            // 
            // isenabled
            // 
            this.isenabled.HeaderText = "Enabled";
            this.isenabled.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.isenabled.Name = "isenabled";
            this.isenabled.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.isenabled.Width = 50;
            // 
            // Customize
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            this.Customize.DefaultCellStyle = dataGridViewCellStyle1;
            this.Customize.HeaderText = "Customize";
            this.Customize.Name = "Customize";
            // 
            // Close
            // 
            this.Close.Location = new System.Drawing.Point(242, 368);
            this.Close.Name = "Close";
            this.Close.Size = new System.Drawing.Size(75, 23);
            this.Close.TabIndex = 5;
            this.Close.Text = "&Close";
            this.Close.UseVisualStyleBackColor = true;
            this.Close.Click += new System.EventHandler(this.Close_Click);
            // 
            // infoBoxDefualtResource
            // 
            this.infoBoxDefualtResource.Cursor = System.Windows.Forms.Cursors.Hand;
            this.infoBoxDefualtResource.Image = global::ObroBex.Properties.Resources.Help_icon;
            this.infoBoxDefualtResource.Location = new System.Drawing.Point(242, 8);
            this.infoBoxDefualtResource.Name = "infoBoxDefualtResource";
            this.infoBoxDefualtResource.Size = new System.Drawing.Size(18, 18);
            this.infoBoxDefualtResource.TabIndex = 32;
            this.infoBoxDefualtResource.TabStop = false;
            this.infoBoxDefualtResource.Click += new System.EventHandler(this.infoBoxDefualtResource_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::ObroBex.Properties.Resources.Help_icon;
            this.pictureBox1.Location = new System.Drawing.Point(390, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(18, 18);
            this.pictureBox1.TabIndex = 33;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // CustomFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 396);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.infoBoxDefualtResource);
            this.Controls.Add(this.Close);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.customtype);
            this.Controls.Add(this.label1);
            this.Name = "CustomFields";
            this.Text = "CustomFields";
            this.Load += new System.EventHandler(this.CustomFields_Load_1);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoBoxDefualtResource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox customtype;
        private System.Windows.Forms.DataGridView dataGridView1;
        private new System.Windows.Forms.Button Close;
        private System.Windows.Forms.PictureBox infoBoxDefualtResource;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.DataGridViewTextBoxColumn type;
        private System.Windows.Forms.DataGridViewTextBoxColumn title;
        private System.Windows.Forms.DataGridViewComboBoxColumn isenabled;
        private System.Windows.Forms.DataGridViewButtonColumn Customize;
    }
}
