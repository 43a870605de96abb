/*
 * A plain dark gray control, the same 200 by 90 size as a WBSContainer, with no behaviour of its
 * own.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ObroBex.Usercontrols
{
    /// <summary>
    /// The drop shadow placed behind a WBSContainer.
    /// </summary>
    public class WBSShaddow : UserControl
    {
        public WBSShaddow()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WBSShaddow
            // 
            this.BackColor = System.Drawing.Color.DarkGray;
            this.Name = "WBSShaddow";
            this.Size = new System.Drawing.Size(200, 90);
            this.ResumeLayout(false);
        }
    }
}
