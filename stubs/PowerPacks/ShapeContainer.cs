// Stand-in for Microsoft.VisualBasic.PowerPacks.ShapeContainer: a control filling its parent that draws its shapes.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public class ShapeContainer : Control
    {
        internal readonly List<LineShape> Shapes = new List<LineShape>();

        public ShapeContainer()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.Transparent;
            Dock = DockStyle.Fill;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (LineShape line in Shapes)
            {
                // Lines are drawn thin and black, ignoring each LineShape's own colour and width.
                e.Graphics.DrawLine(Pens.Black, line.X1, line.Y1, line.X2, line.Y2);
            }
        }
    }
}
