// Stand-in for the commercial PlexityHide.GTP Gantt and tree-grid control: the Gantt (grid, date scale and time area).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PlexityHide.GTP
{
    public partial class Gantt : Control
    {
        private readonly Splitter splitter = new Splitter();
        private readonly Panel right = new Panel();
        private readonly TimeArea area;
        private readonly HScrollBar timeScroll = new HScrollBar();
        private int dateScalerHeight = 40;

        public Gantt()
        {
            Grid = new Grid { Dock = DockStyle.Left, Width = 250, Gantt = this };
            DateScaler = new DateScaler { Dock = DockStyle.Top, Height = dateScalerHeight };
            area = new TimeArea(this) { Dock = DockStyle.Fill };
            GridProperties = new GridProperties(Grid);
            DateScalerProperties = new DateScalerProperties(DateScaler);
            TimeItemLinks = new TimeItemLinks(this);
            Grid.HeaderHeight = dateScalerHeight;
            right.Controls.Add(area);
            right.Controls.Add(timeScroll);
            right.Controls.Add(DateScaler);
            timeScroll.Dock = DockStyle.Bottom;
            timeScroll.Scroll += TimeScrolled;
            UpdateTimeScroll();
            right.Dock = DockStyle.Fill;
            Controls.Add(right);
            Controls.Add(splitter);
            Controls.Add(Grid);
            Grid.Scrolled += (s, e) => area.Invalidate();
            DateScaler.SizeChanged += (s, e) => Grid.HeaderHeight = DateScaler.Height;
            Grid.CellSelectChanged += (s, e) => OnGridCellSelectChanged?.Invoke((Cell)s, new CellSelectChangedEventArgs());
            Grid.MouseClick += (s, e) => OnGridClick?.Invoke(Grid, e);
            Grid.KeyDown += (s, e) => OnGridKeyDown?.Invoke(Grid, e);
            DateScaler.ScaleChanged += (s, e) =>
            {
                UpdateTimeScroll();
                area.Invalidate();
                OnScaleChangeEvent?.Invoke(DateScaler, EventArgs.Empty);
            };
        }

        public Gantt(IContainer container) : this()
        {
            container?.Add(this);
        }

        public Grid Grid { get; }
        public DateScaler DateScaler { get; }
        public GridProperties GridProperties { get; }
        public DateScalerProperties DateScalerProperties { get; }
        public TimeItemLinks TimeItemLinks { get; }
        public Control TimeItemArea { get { return area; } }

        public int GridWidth
        {
            get { return Grid.Width; }
            set { Grid.Width = value; }
        }

        public int DateScalerHeight
        {
            get { return dateScalerHeight; }
            set { dateScalerHeight = value; DateScaler.Height = value; }
        }

        public ContextMenuStrip ContextMenuStripTimeItemArea
        {
            get { return area.ContextMenuStrip; }
            set { area.ContextMenuStrip = value; }
        }

        public bool AllowAreaSelect { get; set; }
        public bool AllowAreaSelectPartlyInside { get; set; }
        public bool AutoScrollGridEnable { get; set; }
        public bool AutoScrollTimeEnable { get; set; }
        public bool CollisionDetectionSyncron { get; set; }
        public bool DrawPyjamas { get; set; }
        public Color PyjamasColor { get; set; } = SystemColors.ControlLightLight;
        public Color PyjamasGradientColor { get; set; } = SystemColors.ControlLight;
        public ImageList ImageList { get; set; }
        public int ResizeAreaSize { get; set; } = 3;
        public bool ScheduleMode { get; set; }
        public bool TimeMoveMarkerDate { get; set; }
        public bool TimeMoveMarkerRow { get; set; }
        public bool TodayLine { get; set; }
        public Color TodayLineColor { get; set; } = Color.Red;
        public bool TurnOffAllCollisionDetect { get; set; }
        public bool VerticalDayStripes { get; set; }
        public Color VerticalDayStripesColor { get; set; } = Color.LightBlue;
        public NonLinearTime.TimeResolution VerticalDayStripesHighestResolution { get; set; }
        public NonLinearTime.TimeResolution VerticalDayStripesLowestResolution { get; set; }
        public bool[] VerticalDayStripes_Days { get; set; } = new bool[7];
        public bool VerticalLines { get; set; }
        public Color VerticalLinesColor { get; set; } = Color.DarkBlue;
        public MouseMoveKind MouseMoveKind { get; private set; }

        /// <summary>The licence key of the real control; kept, not checked.</summary>
        public void RegisterRuntimeKey(string key, string licenseId)
        {
            RuntimeKey = key + "/" + licenseId;
        }

        internal string RuntimeKey { get; private set; }

        public TimeItem FocusedTimeItem
        {
            get { return focusedItem; }
            set { SelectItem(value); }
        }

        private TimeItem focusedItem;

        public event CellSelectChangedHandler OnGridCellSelectChanged;
        public event EventHandler OnGridClick;
        public event KeyEventHandler OnGridKeyDown;
        public event EventHandler OnScaleChangeEvent;
        public event EventHandler OnTimeItemAreaClick;
        public event KeyEventHandler OnTimeItemAreaKeyDown;
        public event KeyEventHandler OnTimeItemAreaKeyUp;
        public event MouseEventHandler OnTimeItemAreaMouseDown;
        public event EventHandler OnTimeItemAreaMouseHover;
        public event MouseEventHandler OnTimeItemAreaMouseMove;
        public event MouseEventHandler OnTimeItemAreaMouseUp;
        public event OffscreenDrawEvent OnTimeItemAreaPaintBackground;
        public event TimeItemEvent OnTimeItem_AfterMove;
        public event TimeItemEvent OnTimeItem_BeforeMove;
        public event TimeItemEvent OnTimeItem_ChangeRow;
        public event TimeItemEvent OnTimeItem_Hoover;
        public event TimeItemEvent OnTimeItem_LinkCreate;
        public event TimeItemEvent OnTimeItem_Move;
        public event TimeItemEvent OnTimeItem_SelectionChanged;
        public event TimeItemEvent OnTimeItem_StartValueResize;
        public event TimeItemEvent OnTimeItem_StopValueResize;
        public event TimeItemEvent OnTimeItem_UserDraw;
        public event TimeItemEvent OnTimeItem_UserDrawBounds;

        /// <summary>true: a drag from an item draws a link to another item.</summary>
        public void EnterLinkCreateMode(bool on)
        {
            linkCreateMode = on;
        }

        private bool linkCreateMode;

        /// <summary>The row at a y of the time area, or null.</summary>
        public GanttRow GanttRowFromY(int y)
        {
            GridNode node = Grid.RowAt(y + Grid.HeaderHeight);
            return GanttRow.FromGridNode(node);
        }

        internal void TimeItemAreaChanged()
        {
            area.Invalidate();
        }

        internal void ItemRemoved(TimeItem item)
        {
            if (focusedItem == item)
                focusedItem = null;
            TimeItemLinks.List.RemoveAll(l => l.Start == item || l.Target == item);
            if (TimeItemLinks.SelectedLink != null && !TimeItemLinks.List.Contains(TimeItemLinks.SelectedLink))
                TimeItemLinks.SelectedLink = null;
        }

        private void SelectItem(TimeItem item)
        {
            if (focusedItem == item)
                return;
            if (focusedItem != null)
                focusedItem.Selected = false;
            focusedItem = item;
            if (item != null)
                item.Selected = true;
            area.Invalidate();
        }

        /// <summary>The row's rectangle in the time area (rows line up with the grid's rows).</summary>
        internal Rectangle RowRect(GridNode node)
        {
            foreach (KeyValuePair<GridNode, Rectangle> row in area.Rows)
                if (row.Key == node)
                    return row.Value;
            return Rectangle.Empty;
        }

        internal Rectangle ItemRect(TimeItem item)
        {
            Rectangle row = RowRect(item.GanttRow.GridNode);
            if (row.IsEmpty)
                return Rectangle.Empty;
            return ItemRect(item, row);
        }

        /// <summary>The item's rectangle in a row: from Start to Stop, the insets in per cent of the row height.</summary>
        internal Rectangle ItemRect(TimeItem item, Rectangle row)
        {
            int x1 = DateScaler.TimeToPixel(item.Start);
            int x2 = DateScaler.TimeToPixel(item.Stop);
            TimeItemLayout layout = item.TimeItemLayout;
            int lane, lanes;
            item.GanttRow.Lane(item, out lane, out lanes);
            if (TurnOffAllCollisionDetect)
                lanes = 1;
            int laneHeight = row.Height / lanes;
            row = new Rectangle(row.X, row.Y + laneHeight * Math.Min(lane, lanes - 1), row.Width, laneHeight);
            int top = row.Height * Math.Max(0, layout.TopInset) / 100;
            int height = Math.Max(2, row.Height - top - row.Height * Math.Max(0, layout.BottomInset) / 100);
            if (layout.TimeItemStyle == TimeItemStyle.Milestone)
            {
                int size = Math.Max(6, height);
                return new Rectangle(x1 - size / 2, row.Y + top, size, size);
            }
            return new Rectangle(x1, row.Y + top, Math.Max(1, x2 - x1), height);
        }

        /// <summary>The time area: one row per row shown in the grid; its mouse and keys work on the time items.</summary>
        private class TimeArea : Control
        {
            private readonly Gantt gantt;

            internal TimeArea(Gantt gantt)
            {
                this.gantt = gantt;
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
                BackColor = SystemColors.Window;
            }

            /// <summary>The grid's rows shown, in time-area coordinates.</summary>
            internal List<KeyValuePair<GridNode, Rectangle>> Rows
            {
                get
                {
                    List<KeyValuePair<GridNode, Rectangle>> rows = new List<KeyValuePair<GridNode, Rectangle>>();
                    foreach (KeyValuePair<GridNode, Rectangle> row in gantt.Grid.RowsShown())
                        rows.Add(new KeyValuePair<GridNode, Rectangle>(row.Key, new Rectangle(0, row.Value.Y - gantt.Grid.HeaderHeight, Width, row.Value.Height)));
                    return rows;
                }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                gantt.DrawTimeArea(e.Graphics, ClientRectangle, Rows);
                gantt.DrawDrag(e.Graphics);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                Focus();
                base.OnMouseDown(e);
                gantt.OnTimeItemAreaMouseDown?.Invoke(this, e);
                gantt.AreaMouseDown(e);
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                gantt.AreaMouseMove(e);
                gantt.OnTimeItemAreaMouseMove?.Invoke(this, e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                gantt.AreaMouseUp(e);
                gantt.OnTimeItemAreaMouseUp?.Invoke(this, e);
            }

            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                gantt.OnTimeItemAreaClick?.Invoke(this, e);
            }

            protected override void OnMouseHover(EventArgs e)
            {
                base.OnMouseHover(e);
                gantt.OnTimeItemAreaMouseHover?.Invoke(this, e);
            }

            protected override void OnMouseWheel(MouseEventArgs e)
            {
                base.OnMouseWheel(e);
                ScrollBar rows = gantt.Grid.ScrollbarNodes;
                if (rows.Visible)
                    rows.Value = Math.Max(0, Math.Min(rows.Value - Math.Sign(e.Delta) * 3, rows.Maximum - rows.LargeChange + 1));
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                base.OnKeyDown(e);
                gantt.OnTimeItemAreaKeyDown?.Invoke(this, e);
            }

            protected override void OnKeyUp(KeyEventArgs e)
            {
                base.OnKeyUp(e);
                gantt.OnTimeItemAreaKeyUp?.Invoke(this, e);
            }
        }
    }
}
