// Stand-in for the commercial PlexityHide.GTP Gantt and tree-grid control: enums, delegates and event arguments.
using System;
using System.Drawing;

namespace PlexityHide.GTP
{
    public enum CellType { Text, String, TextBox, SingleText, SingleLineText, MultilineText, Numeric, Note, Icon, Smily, Custom, CheckBox, Date, DateTime, DateTimePicker, Combo, ComboText }

    public enum CompleteSortStates { None, Ascending, Descending }

    public enum FishEyeMagnification { NoMagnification, Normal, Linear, Enable, Smallest, Smaller, Small, MediumSmall, Medium, MediumWider, Wider, Widest, SuperWide, MegaWidest }

    public enum ResizingType { None, Standard, Fixed, Zoom, ResizeBothHeightAndWidth }

    public class NonLinearTime
    {
        public enum TimeResolution { Hour, Day, Days, days }
    }

    public enum TimeItemStyle { DisplayEndCaps, DisplayJustBar, Milestone, Raised, VerticalBar, Actuals }

    public enum TimeItemLinkDrawStyle { Line, Arrow }

    public enum MouseMoveKind { None, Move, ResizeStart, ResizeStop, LinkDraw }

    public delegate void TimeItemEvent(Gantt aGantt, TimeItemEventArgs e);
    public delegate void EditCellHandler(Grid grid, BeforeEditEventArgs e);
    public delegate void EndEditCellHandler(Grid grid, BeforeEndEditEventArgs e);
    public delegate void AfterEditCellHandler(Grid grid, AfterEditEventArgs e);
    public delegate void CustomCellEventHandler(Grid aGrid, CustomCellEventArgs e);
    public delegate void ColumnOrderEventHandler(Grid grid, ColumnOrderArgs e);
    public delegate void RowResizeDoneEventHandler(Grid aGrid, RowResizeDoneArgs e);
    public delegate void NodeExpandStatusHandler(GridNode node);
    public delegate void CellSelectChangedHandler(Cell cell, CellSelectChangedEventArgs e);
    public delegate void OffscreenDrawEvent(OffscreenDraw aOffscreenDraw, OffscreenDrawArgs e);

    public class TimeItemEventArgs : EventArgs
    {
        internal TimeItemEventArgs(TimeItem item, TimeSpan diff, int x, Graphics g, Rectangle rect)
        {
            TimeItem = item;
            Diff = diff;
            this.x = x;
            G = g;
            Rect = rect;
            BoundingRectangle = rect;
        }

        public TimeItem TimeItem { get; }
        public TimeSpan Diff { get; }
        public int x { get; }
        public bool Allow { get; set; } = true;
        public Graphics G { get; }
        public Rectangle Rect { get; }
        public Rectangle BoundingRectangle { get; }
        public Region BoundingRegion { get; set; }
        public TimeItem LinkTargetTimeItem { get; internal set; }
    }

    public class BeforeEditEventArgs : EventArgs
    {
        internal BeforeEditEventArgs(Cell cell) { Cell = cell; }
        public Cell Cell { get; }
        public bool editAllowed { get; set; } = true;
    }

    public class BeforeEndEditEventArgs : EventArgs
    {
        internal BeforeEndEditEventArgs(Cell cell) { Cell = cell; }
        public Cell Cell { get; }
    }

    public class AfterEditEventArgs : EventArgs
    {
        internal AfterEditEventArgs(Cell cell) { Cell = cell; }
        public Cell Cell { get; }
    }

    public class CustomCellEventArgs : EventArgs
    {
        internal CustomCellEventArgs(Cell cell, Graphics g, Rectangle rect) { Cell = cell; G = g; DrawRect = rect; }
        public Cell Cell { get; }
        public Graphics G { get; }
        public Rectangle DrawRect { get; }
    }

    public class ColumnOrderArgs : EventArgs
    {
        internal ColumnOrderArgs(int moved, int newIndex) { MovedColumnIndex = moved; NewIndex = newIndex; }
        public int MovedColumnIndex { get; }
        public int NewIndex { get; }
        public bool Allow { get; set; } = true;
    }

    public class RowResizeDoneArgs : EventArgs
    {
        internal RowResizeDoneArgs(GridNode node) { GridNode = node; }
        public GridNode GridNode { get; }
    }

    public class CellSelectChangedEventArgs : EventArgs
    {
    }

    /// <summary>The offscreen surface of the time area, sender of OnTimeItemAreaPaintBackground.</summary>
    public class OffscreenDraw
    {
        internal OffscreenDraw()
        {
        }
    }

    public class OffscreenDrawArgs : EventArgs
    {
        internal OffscreenDrawArgs(Graphics g) { G = g; }
        public Graphics G { get; }
    }
}
