/*
 * A light blue, single-bordered 200 by 90 box that holds a list box and the task it shows;
 * ChangeScale resizes its font.
 */
using System.Drawing;
using System.Windows.Forms;
using ObroBex.ProjectEngine;

namespace ObroBex.Usercontrols
{
    /// <summary>
    /// One task box of the Windows Forms WBS diagram (UCTaskDiagram.AddWbs).
    /// </summary>
    public class WBSContainer : UserControl
    {
        public ListBox lb;
        public ProjectBase task;

        public WBSContainer()
        {
            InitializeComponent();
        }

        public void ChangeScale(SizeF size)
        {
            // Scales the current font, so calls compound: 8pt with Height 1.5 gives 12pt, then
            // 18pt; Width is ignored.
            this.Font = new Font(this.Font.FontFamily, this.Font.Size * size.Height, this.Font.Style);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WBSContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Name = "WBSContainer";
            this.ResizeRedraw = true;
            this.Size = new System.Drawing.Size(200, 90);
            this.ResumeLayout(false);
        }
    }
}
