using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObroBex.ProjectEngine;

namespace ObroBex.Usercontrols
{
    /// <summary>
    /// One task box of the Windows Forms WBS diagram: WBS code, name and the values chosen in <see cref="lb"/> (at most four).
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
            this.Font = new Font(this.Font.FontFamily, this.Font.Size * size.Height, this.Font.Style);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (task == null)
                return;
            Task tsk = task as Task;
            int line = this.Font.Height;
            int y = 2;
            using (Font bold = new Font(this.Font, FontStyle.Bold))
            {
                e.Graphics.DrawString(tsk == null ? "0" : tsk.WBS, bold, Brushes.Black, 3, y);
                y += line;
                e.Graphics.DrawString(task.Name, bold, Brushes.Black, 3, y);
            }
            if (lb == null)
                return;
            foreach (object name in lb.SelectedItems.Cast<object>().Take(4))
            {
                y += line;
                e.Graphics.DrawString(name + ": " + GlobalData.GetValue(name.ToString(), task), this.Font, Brushes.Black, 3, y);
            }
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
