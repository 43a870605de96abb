namespace ObroBex
{
    partial class VisualGraphs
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
            this.rbBurndown = new System.Windows.Forms.RadioButton();
            this.rbEarnedValue = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.parts = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tasks = new System.Windows.Forms.ListBox();
            this.cbSummary = new System.Windows.Forms.CheckBox();
            this.cbGraph = new System.Windows.Forms.CheckBox();
            this.run = new System.Windows.Forms.Button();
            this.close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbBurndown
            // 
            this.rbBurndown.AutoSize = true;
            this.rbBurndown.Checked = true;
            this.rbBurndown.Location = new System.Drawing.Point(12, 12);
            this.rbBurndown.Name = "rbBurndown";
            this.rbBurndown.Size = new System.Drawing.Size(105, 17);
            this.rbBurndown.TabIndex = 0;
            this.rbBurndown.TabStop = true;
            this.rbBurndown.Text = "Burndown chart";
            this.rbBurndown.UseVisualStyleBackColor = true;
            this.rbBurndown.CheckedChanged += new System.EventHandler(this.rbBurndown_CheckedChanged);
            // 
            // rbEarnedValue
            // 
            this.rbEarnedValue.AutoSize = true;
            this.rbEarnedValue.Location = new System.Drawing.Point(140, 12);
            this.rbEarnedValue.Name = "rbEarnedValue";
            this.rbEarnedValue.Size = new System.Drawing.Size(90, 17);
            this.rbEarnedValue.TabIndex = 1;
            this.rbEarnedValue.Text = "Earned value";
            this.rbEarnedValue.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Show:";
            // 
            // parts
            // 
            this.parts.FormattingEnabled = true;
            this.parts.Location = new System.Drawing.Point(12, 56);
            this.parts.Name = "parts";
            this.parts.Size = new System.Drawing.Size(130, 160);
            this.parts.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(150, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(220, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Tasks (none selected = all tasks):";
            // 
            // tasks
            // 
            this.tasks.FormattingEnabled = true;
            this.tasks.Location = new System.Drawing.Point(150, 56);
            this.tasks.Name = "tasks";
            this.tasks.Size = new System.Drawing.Size(250, 160);
            this.tasks.TabIndex = 5;
            // 
            // cbSummary
            // 
            this.cbSummary.AutoSize = true;
            this.cbSummary.Location = new System.Drawing.Point(150, 222);
            this.cbSummary.Name = "cbSummary";
            this.cbSummary.Size = new System.Drawing.Size(100, 17);
            this.cbSummary.TabIndex = 6;
            this.cbSummary.Text = "Summary tasks";
            this.cbSummary.UseVisualStyleBackColor = true;
            this.cbSummary.CheckedChanged += new System.EventHandler(this.cbSummary_CheckedChanged);
            // 
            // cbGraph
            // 
            this.cbGraph.AutoSize = true;
            this.cbGraph.Checked = true;
            this.cbGraph.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbGraph.Location = new System.Drawing.Point(12, 222);
            this.cbGraph.Name = "cbGraph";
            this.cbGraph.Size = new System.Drawing.Size(90, 17);
            this.cbGraph.TabIndex = 7;
            this.cbGraph.Text = "Create graph";
            this.cbGraph.UseVisualStyleBackColor = true;
            // 
            // run
            // 
            this.run.Location = new System.Drawing.Point(244, 248);
            this.run.Name = "run";
            this.run.Size = new System.Drawing.Size(75, 23);
            this.run.TabIndex = 8;
            this.run.Text = "&Create";
            this.run.UseVisualStyleBackColor = true;
            this.run.Click += new System.EventHandler(this.run_Click);
            // 
            // close
            // 
            this.close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.close.Location = new System.Drawing.Point(325, 248);
            this.close.Name = "close";
            this.close.Size = new System.Drawing.Size(75, 23);
            this.close.TabIndex = 9;
            this.close.Text = "C&lose";
            this.close.UseVisualStyleBackColor = true;
            this.close.Click += new System.EventHandler(this.close_Click);
            // 
            // VisualGraphs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.close;
            this.ClientSize = new System.Drawing.Size(412, 280);
            this.Controls.Add(this.close);
            this.Controls.Add(this.run);
            this.Controls.Add(this.cbGraph);
            this.Controls.Add(this.cbSummary);
            this.Controls.Add(this.tasks);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.parts);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbEarnedValue);
            this.Controls.Add(this.rbBurndown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VisualGraphs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Excel visuals";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rbBurndown;
        private System.Windows.Forms.RadioButton rbEarnedValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox parts;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox tasks;
        private System.Windows.Forms.CheckBox cbSummary;
        private System.Windows.Forms.CheckBox cbGraph;
        private System.Windows.Forms.Button run;
        private System.Windows.Forms.Button close;
    }
}
