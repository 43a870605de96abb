namespace ObroBex
{
    partial class ProjectContainer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MainSplitter = new System.Windows.Forms.SplitContainer();
            this.MainSplitter.SuspendLayout();
            this.SuspendLayout();
            //
            // MainSplitter
            //
            this.MainSplitter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MainSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplitter.Location = new System.Drawing.Point(0, 0);
            this.MainSplitter.Margin = new System.Windows.Forms.Padding(0);
            this.MainSplitter.Name = "MainSplitter";
            this.MainSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            // MainSplitter.Panel1
            //
            this.MainSplitter.Panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.MainSplitter.Panel1.Resize += new System.EventHandler(this.MainSplitter_Panel1_Resize);
            //
            // MainSplitter.Panel2
            //
            this.MainSplitter.Panel2.AutoScroll = true;
            this.MainSplitter.Panel2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.MainSplitter.Panel2MinSize = 2;
            this.MainSplitter.Size = new System.Drawing.Size(864, 594);
            this.MainSplitter.SplitterDistance = 445;
            this.MainSplitter.TabIndex = 0;
            this.MainSplitter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.MainSplitter_SplitterMoved);
            //
            // ProjectContainer
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 594);
            this.Controls.Add(this.MainSplitter);
            this.Name = "ProjectContainer";
            this.Text = "ProjectMain";
            this.Load += new System.EventHandler(this.ProjectMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectContainer_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProjectContainer_KeyDown);
            this.MainSplitter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer MainSplitter;
    }
}
