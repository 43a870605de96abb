// Stand-in for Microsoft.VisualBasic.PowerPacks.LineShape: a straight line drawn by the ShapeContainer it is parented to.
namespace Microsoft.VisualBasic.PowerPacks
{
    /// <summary>
    /// Unlike the PowerPacks LineShape, this class derives from neither Shape nor Component.
    /// </summary>
    public class LineShape
    {
        ShapeContainer parent;
        int x1, y1, x2, y2;

        public int X1 { get { return x1; } set { x1 = value; Redraw(); } }
        public int Y1 { get { return y1; } set { y1 = value; Redraw(); } }
        public int X2 { get { return x2; } set { x2 = value; Redraw(); } }
        public int Y2 { get { return y2; } set { y2 = value; Redraw(); } }

        public ShapeContainer Parent
        {
            get { return parent; }
            set
            {
                if (parent != null)
                {
                    parent.Shapes.Remove(this);
                    parent.Invalidate();
                }
                parent = value;
                if (parent != null)
                    parent.Shapes.Add(this);
                Redraw();
            }
        }

        void Redraw()
        {
            if (parent != null)
                parent.Invalidate();
        }
    }
}
