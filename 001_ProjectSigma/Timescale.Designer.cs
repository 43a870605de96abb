namespace ObroBex
{
    partial class Timescale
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
            this.timescaleGrid = new System.Windows.Forms.DataGridView();
            this.workingDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hours = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ok = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.timescaleGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // timescaleGrid
            // 
            this.timescaleGrid.AllowUserToDeleteRows = false;
            this.timescaleGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.timescaleGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.workingDate,
            this.hours});
            this.timescaleGrid.Location = new System.Drawing.Point(12, 12);
            this.timescaleGrid.Name = "timescaleGrid";
            this.timescaleGrid.RowTemplate.Height = 20;
            this.timescaleGrid.Size = new System.Drawing.Size(300, 250);
            this.timescaleGrid.TabIndex = 0;
            // 
            // workingDate
            // 
            dataGridViewCellStyle1.Format = "d";
            this.workingDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.workingDate.HeaderText = "Date";
            this.workingDate.Name = "workingDate";
            this.workingDate.ValueType = typeof(System.DateTime);
            this.workingDate.Width = 120;
            // 
            // hours
            // 
            this.hours.HeaderText = "Hours";
            this.hours.Name = "hours";
            this.hours.ValueType = typeof(decimal);
            this.hours.Width = 120;
            // 
            // ok
            // 
            this.ok.Location = new System.Drawing.Point(156, 268);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 1;
            this.ok.Text = "&OK";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(237, 268);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 2;
            this.cancel.Text = "&Cancel";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // Timescale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(324, 300);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.timescaleGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Timescale";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hours per day";
            ((System.ComponentModel.ISupportInitialize)(this.timescaleGrid)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView timescaleGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn workingDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn hours;
        private System.Windows.Forms.Button ok;
        private System.Windows.Forms.Button cancel;
    }
}
