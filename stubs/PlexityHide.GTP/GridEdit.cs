// Stand-in for the commercial PlexityHide.GTP Gantt and tree-grid control: the grid's mouse, keys, editing and printing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PlexityHide.GTP
{
    public partial class Grid
    {
        private Cell editCell;

        internal void EndEdit(bool commit)
        {
            editCell = null;
        }

        public void PrintInit()
        {
            PrintInit(null);
        }

        public void PrintInit(object settings)
        {
        }

        public void PrintPage(Graphics g, Rectangle area, ref bool more)
        {
            PrintPage(g, area, ref more, true);
        }

        public void PrintPage(Graphics g, Rectangle area, ref bool more, bool printHeader)
        {
            more = false;
        }

        public void PrintEnd()
        {
        }
    }
}
