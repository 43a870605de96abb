// Stand-in for the commercial PlexityHide.GTP Gantt and tree-grid control: the Gantt's time area drawing, mouse work on items, links and printing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PlexityHide.GTP
{
    public partial class Gantt
    {
        private enum DragKind { None, Move, ResizeStart, ResizeStop, Link }

        private DragKind drag;
        private TimeItem dragItem;
        private Point dragFrom;
        private Point dragTo;
        private TimeItem hovered;

        #region drawing

        /// <summary>Draws the background, the rows' items and the links; rows are in the time area's coordinates.</summary>
        internal void DrawTimeArea(Graphics g, Rectangle bounds, List<KeyValuePair<GridNode, Rectangle>> rows)
        {
            using (SolidBrush back = new SolidBrush(area.BackColor))
                g.FillRectangle(back, bounds);
            if (DrawPyjamas)
            {
                for (int i = 1; i < rows.Count; i += 2)
                    using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, rows[i].Value.Y, bounds.Width + 1, rows[i].Value.Height + 1), PyjamasColor, PyjamasGradientColor, LinearGradientMode.Vertical))
                        g.FillRectangle(brush, new Rectangle(0, rows[i].Value.Y, bounds.Width, rows[i].Value.Height));
            }
            DrawDayLines(g, bounds);
            OnTimeItemAreaPaintBackground?.Invoke(new OffscreenDraw(), new OffscreenDrawArgs(g));
            using (Pen rowLine = new Pen(Color.FromArgb(230, 230, 230)))
                foreach (KeyValuePair<GridNode, Rectangle> row in rows)
                    g.DrawLine(rowLine, 0, row.Value.Bottom - 1, bounds.Width, row.Value.Bottom - 1);
            if (TodayLine)
            {
                int x = DateScaler.TimeToPixel(DateTime.Now);
                using (Pen pen = new Pen(TodayLineColor))
                    g.DrawLine(pen, x, 0, x, bounds.Height);
            }
            Dictionary<TimeItem, Rectangle> shown = new Dictionary<TimeItem, Rectangle>();
            foreach (KeyValuePair<GridNode, Rectangle> row in rows)
            {
                GanttRow ganttRow = row.Key.GanttRow;
                if (ganttRow == null)
                    continue;
                for (int l = 0; l < ganttRow.Layers.Count; l++)
                    foreach (TimeItem item in ganttRow.Layers[l])
                    {
                        Rectangle rect = ItemRect(item, row.Value);
                        shown[item] = rect;
                        if (rect.Right >= -20 && rect.Left <= bounds.Width + 20)
                            DrawItem(g, item, rect, row.Value);
                    }
            }
            foreach (TimeItemLink link in TimeItemLinks.List)
            {
                Rectangle from, to;
                if (shown.TryGetValue(link.Start, out from) && shown.TryGetValue(link.Target, out to))
                    DrawLink(g, LinkPoints(from, to), link == TimeItemLinks.SelectedLink ? Color.Red : TimeItemLinks.CreationTimeItemLinkColor, TimeItemLinks.CreationTimeItemLinkDrawStyle);
            }
        }

        /// <summary>Day stripes on the chosen weekdays and vertical lines between days (or weeks when days get narrow).</summary>
        private void DrawDayLines(Graphics g, Rectangle bounds)
        {
            double perDay = DateScaler.PixelsPerDay;
            if (perDay < 2 || (!VerticalDayStripes && !VerticalLines))
                return;
            using (SolidBrush stripe = new SolidBrush(Color.FromArgb(70, VerticalDayStripesColor)))
            using (Pen line = new Pen(Color.FromArgb(60, VerticalLinesColor)) { DashStyle = DashStyle.Dot })
            {
                for (DateTime day = DateScaler.StartTime.Date; day < DateScaler.StopTime; day = day.AddDays(1))
                {
                    int x1 = DateScaler.TimeToPixel(day), x2 = DateScaler.TimeToPixel(day.AddDays(1));
                    if (VerticalDayStripes && VerticalDayStripes_Days != null && VerticalDayStripes_Days.Length == 7 && VerticalDayStripes_Days[(int)day.DayOfWeek])
                        g.FillRectangle(stripe, x1, 0, x2 - x1, bounds.Height);
                    if (VerticalLines && (perDay >= 8 || day.DayOfWeek == DayOfWeek.Monday))
                        g.DrawLine(line, x1, 0, x1, bounds.Height);
                }
            }
        }

        private void DrawItem(Graphics g, TimeItem item, Rectangle rect, Rectangle row)
        {
            TimeItemLayout layout = item.TimeItemLayout;
            using (SolidBrush brush = new SolidBrush(layout.Color))
            using (Pen frame = new Pen(layout.FrameColor))
            {
                switch (layout.TimeItemStyle)
                {
                    case TimeItemStyle.Milestone:
                        {
                            Point[] diamond = { new Point(rect.Left + rect.Width / 2, rect.Top), new Point(rect.Right, rect.Top + rect.Height / 2), new Point(rect.Left + rect.Width / 2, rect.Bottom), new Point(rect.Left, rect.Top + rect.Height / 2) };
                            g.FillPolygon(brush, diamond);
                            g.DrawPolygon(frame, diamond);
                            break;
                        }
                    case TimeItemStyle.DisplayEndCaps:
                        {
                            int barHeight = Math.Max(3, rect.Height / 2);
                            g.FillRectangle(brush, rect.X, rect.Y, rect.Width, barHeight);
                            int cap = Math.Min(rect.Height, 8);
                            g.FillPolygon(brush, new[] { new Point(rect.Left - cap / 2, rect.Y), new Point(rect.Left + cap / 2, rect.Y), new Point(rect.Left, rect.Y + rect.Height) });
                            g.FillPolygon(brush, new[] { new Point(rect.Right - cap / 2, rect.Y), new Point(rect.Right + cap / 2, rect.Y), new Point(rect.Right, rect.Y + rect.Height) });
                            break;
                        }
                    case TimeItemStyle.Raised:
                        g.FillRectangle(brush, rect);
                        ControlPaint.DrawBorder3D(g, rect, Border3DStyle.Raised);
                        break;
                    case TimeItemStyle.Actuals:
                        {
                            Rectangle thin = new Rectangle(rect.X, rect.Y + rect.Height / 3, rect.Width, Math.Max(2, rect.Height / 3));
                            using (HatchBrush hatch = new HatchBrush(HatchStyle.ForwardDiagonal, layout.FrameColor, layout.Color))
                                g.FillRectangle(hatch, thin);
                            g.DrawRectangle(frame, thin);
                            break;
                        }
                    case TimeItemStyle.VerticalBar:
                        {
                            TimeItemEventArgs bounds = new TimeItemEventArgs(item, TimeSpan.Zero, 0, g, rect);
                            OnTimeItem_UserDrawBounds?.Invoke(this, bounds);
                            item.HitRegion = bounds.BoundingRegion;
                            if (OnTimeItem_UserDraw != null)
                                OnTimeItem_UserDraw(this, new TimeItemEventArgs(item, TimeSpan.Zero, 0, g, rect));
                            else
                                g.FillRectangle(brush, rect);
                            break;
                        }
                    default:
                        g.FillRectangle(brush, rect);
                        g.DrawRectangle(frame, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                        break;
                }
                if (item.Selected)
                {
                    using (Pen dashed = new Pen(layout.SelectHandles) { DashStyle = DashStyle.Dot })
                        g.DrawRectangle(dashed, rect.X - 2, rect.Y - 2, rect.Width + 3, rect.Height + 3);
                    using (SolidBrush handles = new SolidBrush(layout.SelectHandles))
                    {
                        g.FillRectangle(handles, rect.Left - 3, rect.Top + rect.Height / 2 - 2, 4, 4);
                        g.FillRectangle(handles, rect.Right - 1, rect.Top + rect.Height / 2 - 2, 4, 4);
                    }
                }
            }
            foreach (TimeItemText text in item.TimeItemTexts)
            {
                TimeItemTextLayout tl = text.TimeItemTextLayout ?? new TimeItemTextLayout();
                Font font = tl.Font ?? area.Font;
                Rectangle box = tl.OutsideText
                    ? new Rectangle(rect.Right + 4, row.Y, Math.Max(0, (int)g.MeasureString(text.Text, font).Width + 4), row.Height)
                    : rect;
                box = new Rectangle(box.X + tl.Padding.Left, box.Y + tl.Padding.Top, box.Width - tl.Padding.Left - tl.Padding.Width, box.Height - tl.Padding.Top - tl.Padding.Height);
                Grid.DrawText(g, text.Text, font, tl.Color, box, tl.OutsideText ? StringAlignment.Near : tl.HorzAlign, tl.VertAlign, true);
            }
        }

        /// <summary>A link's path: out of the start item's right end, down to the target's row, into its left end.</summary>
        private static Point[] LinkPoints(Rectangle from, Rectangle to)
        {
            int y1 = from.Top + from.Height / 2, y2 = to.Top + to.Height / 2;
            int x1 = from.Right, x2 = to.Left;
            int mid = x1 + 6;
            if (mid <= x2 - 6)
                return new[] { new Point(x1, y1), new Point(mid, y1), new Point(mid, y2), new Point(x2, y2) };
            int between = y2 > y1 ? to.Top - 3 : to.Bottom + 3;
            return new[] { new Point(x1, y1), new Point(x1 + 6, y1), new Point(x1 + 6, between), new Point(x2 - 6, between), new Point(x2 - 6, y2), new Point(x2, y2) };
        }

        private static void DrawLink(Graphics g, Point[] points, Color color, TimeItemLinkDrawStyle style)
        {
            using (Pen pen = new Pen(color))
            {
                if (style == TimeItemLinkDrawStyle.Arrow)
                    pen.CustomEndCap = new AdjustableArrowCap(4, 4);
                g.DrawLines(pen, points);
            }
        }

        /// <summary>The drag in progress: the proposed bar, or the link being drawn.</summary>
        internal void DrawDrag(Graphics g)
        {
            if (drag == DragKind.None || dragItem == null)
                return;
            if (drag == DragKind.Link)
            {
                DrawLink(g, new[] { dragFrom, dragTo }, TimeItemLinks.CreationTimeItemLinkColor, TimeItemLinks.CreationTimeItemLinkDrawStyle);
                return;
            }
            Rectangle rect = dragItem.DrawRect();
            TimeSpan diff = DragDiff();
            int x1 = DateScaler.TimeToPixel(dragItem.Start + (drag == DragKind.ResizeStop ? TimeSpan.Zero : diff));
            int x2 = DateScaler.TimeToPixel(dragItem.Stop + (drag == DragKind.ResizeStart ? TimeSpan.Zero : diff));
            int y = rect.Y;
            GanttRow target = drag == DragKind.Move ? GanttRowFromY(dragTo.Y) : null;
            if (target != null && target != dragItem.GanttRow)
                y = ItemRect(dragItem, RowRect(target.GridNode)).Y;
            using (Pen pen = new Pen(Color.Black) { DashStyle = DashStyle.Dash })
                g.DrawRectangle(pen, Math.Min(x1, x2), y, Math.Max(1, Math.Abs(x2 - x1)), Math.Max(1, rect.Height - 1));
            if (TimeMoveMarkerDate)
            {
                DateTime shown = drag == DragKind.ResizeStop ? dragItem.Stop + diff : dragItem.Start + diff;
                Grid.DrawText(g, shown.ToString("g"), area.Font, Color.Black, new Rectangle(Math.Min(x1, x2), y - 16, 160, 16), StringAlignment.Near, StringAlignment.Center, true);
            }
        }

        #endregion

        #region mouse

        private TimeSpan DragDiff()
        {
            return DateScaler.PixelToTime(dragTo.X) - DateScaler.PixelToTime(dragFrom.X);
        }

        internal void AreaMouseDown(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            GanttRow row = GanttRowFromY(e.Y);
            TimeItem item = row?.TimeItemFromXY(e.X, e.Y);
            TimeItemLinks.SelectedLink = item == null ? LinkAt(e.Location) : null;
            if (item == null)
            {
                area.Invalidate();
                return;
            }
            if (item != focusedItem)
            {
                SelectItem(item);
                OnTimeItem_SelectionChanged?.Invoke(this, new TimeItemEventArgs(item, TimeSpan.Zero, e.X, null, item.DrawRect()));
            }
            Rectangle rect = item.DrawRect();
            int grip = Math.Max(1, ResizeAreaSize);
            DragKind kind = item.TimeItemLayout.TimeItemStyle == TimeItemStyle.Milestone ? DragKind.Move
                : e.X <= rect.Left + grip ? DragKind.ResizeStart : e.X >= rect.Right - grip ? DragKind.ResizeStop : DragKind.Move;
            if (kind == DragKind.Move)
            {
                TimeItemEventArgs before = new TimeItemEventArgs(item, TimeSpan.Zero, e.X, null, rect);
                OnTimeItem_BeforeMove?.Invoke(this, before);
                if (linkCreateMode)
                    kind = DragKind.Link;
                else if (!before.Allow || !item.TimeItemLayout.AllowMove)
                    return;
            }
            drag = kind;
            dragItem = item;
            dragFrom = dragTo = e.Location;
            if (kind == DragKind.Link)
                MouseMoveKind = MouseMoveKind.LinkDraw;
            else
                MouseMoveKind = kind == DragKind.Move ? MouseMoveKind.Move : kind == DragKind.ResizeStart ? MouseMoveKind.ResizeStart : MouseMoveKind.ResizeStop;
        }

        internal void AreaMouseMove(MouseEventArgs e)
        {
            if (drag != DragKind.None)
            {
                dragTo = e.Location;
                area.Invalidate();
                return;
            }
            GanttRow row = GanttRowFromY(e.Y);
            TimeItem item = row?.TimeItemFromXY(e.X, e.Y);
            if (item != null && item != hovered)
                OnTimeItem_Hoover?.Invoke(this, new TimeItemEventArgs(item, TimeSpan.Zero, e.X, null, item.DrawRect()));
            hovered = item;
            if (item == null)
                area.Cursor = linkCreateMode ? Cursors.Cross : Cursors.Default;
            else
            {
                Rectangle rect = item.DrawRect();
                bool end = item.TimeItemLayout.TimeItemStyle != TimeItemStyle.Milestone && (e.X <= rect.Left + ResizeAreaSize || e.X >= rect.Right - ResizeAreaSize);
                area.Cursor = end ? Cursors.SizeWE : linkCreateMode ? Cursors.Cross : Cursors.Hand;
            }
        }

        /// <summary>Ends a drag: raises the events with the proposed change (Diff) and applies it unless a handler sets Allow = false.</summary>
        internal void AreaMouseUp(MouseEventArgs e)
        {
            DragKind kind = drag;
            TimeItem item = dragItem;
            drag = DragKind.None;
            dragItem = null;
            MouseMoveKind = MouseMoveKind.None;
            if (kind == DragKind.None || item == null)
                return;
            dragTo = e.Location;
            area.Invalidate();
            TimeSpan diff = DragDiff();
            Rectangle rect = item.DrawRect();
            switch (kind)
            {
                case DragKind.Link:
                    {
                        GanttRow row = GanttRowFromY(e.Y);
                        TimeItem target = row?.TimeItemFromXY(e.X, e.Y);
                        if (target == null || target == item)
                            return;
                        TimeItemEventArgs args = new TimeItemEventArgs(item, TimeSpan.Zero, e.X, null, rect) { LinkTargetTimeItem = target };
                        OnTimeItem_LinkCreate?.Invoke(this, args);
                        if (args.Allow)
                            TimeItemLinks.AddLink(item, target);
                        return;
                    }
                case DragKind.ResizeStart:
                case DragKind.ResizeStop:
                    {
                        if (Math.Abs(dragTo.X - dragFrom.X) < 2)
                            return;
                        TimeItemEventArgs args = new TimeItemEventArgs(item, diff, e.X, null, rect);
                        if (kind == DragKind.ResizeStart)
                            OnTimeItem_StartValueResize?.Invoke(this, args);
                        else
                            OnTimeItem_StopValueResize?.Invoke(this, args);
                        if (!args.Allow || item.Layer.GanttRow.Gantt != this)
                            return;
                        if (kind == DragKind.ResizeStart)
                            item.Start = item.Start + diff < item.Stop ? item.Start + diff : item.Stop;
                        else
                            item.Stop = item.Stop + diff > item.Start ? item.Stop + diff : item.Start;
                        return;
                    }
                default:
                    {
                        GanttRow target = GanttRowFromY(e.Y);
                        bool newRow = target != null && target != item.GanttRow;
                        if (Math.Abs(dragTo.X - dragFrom.X) < 2 && !newRow)
                            return;
                        TimeItemEventArgs args = new TimeItemEventArgs(item, diff, e.X, null, rect);
                        OnTimeItem_Move?.Invoke(this, args);
                        if (!args.Allow)
                            return;
                        if (newRow)
                        {
                            TimeItemEventArgs change = new TimeItemEventArgs(item, diff, e.X, null, rect);
                            OnTimeItem_ChangeRow?.Invoke(this, change);
                            newRow = change.Allow;
                        }
                        TimeItemEventArgs after = new TimeItemEventArgs(item, diff, e.X, null, rect);
                        OnTimeItem_AfterMove?.Invoke(this, after);
                        if (!after.Allow || item.Layer.GanttRow.Gantt != this)
                            return;
                        if (newRow)
                            item.MoveTo(target.Layers[0]);
                        item.Start += diff;
                        item.Stop += diff;
                        return;
                    }
            }
        }

        private TimeItemLink LinkAt(Point p)
        {
            foreach (TimeItemLink link in TimeItemLinks.List)
            {
                Rectangle from = link.Start.DrawRect(), to = link.Target.DrawRect();
                if (from.IsEmpty || to.IsEmpty)
                    continue;
                Point[] points = LinkPoints(from, to);
                for (int i = 1; i < points.Length; i++)
                {
                    Rectangle segment = Rectangle.FromLTRB(Math.Min(points[i - 1].X, points[i].X), Math.Min(points[i - 1].Y, points[i].Y), Math.Max(points[i - 1].X, points[i].X), Math.Max(points[i - 1].Y, points[i].Y));
                    segment.Inflate(3, 3);
                    if (segment.Contains(p))
                        return link;
                }
            }
            return null;
        }

        #endregion

        #region time scroll

        /// <summary>The time scroll bar spans the shown time and as much again on both sides, in hours.</summary>
        private void UpdateTimeScroll()
        {
            double span = Math.Max(1, (DateScaler.StopTime - DateScaler.StartTime).TotalHours);
            timeScroll.Minimum = 0;
            timeScroll.Maximum = (int)Math.Ceiling(span * 3);
            timeScroll.LargeChange = (int)Math.Ceiling(span);
            timeScroll.SmallChange = Math.Max(1, (int)(span / 20));
            timeScroll.Value = (int)Math.Ceiling(span);
        }

        private void TimeScrolled(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll || e.NewValue == e.OldValue)
                return;
            double span = (DateScaler.StopTime - DateScaler.StartTime).TotalHours;
            double shift = e.NewValue - Math.Ceiling(span);
            if (e.Type == ScrollEventType.ThumbTrack)
                return;
            DateScaler.SetSpan(DateScaler.StartTime.AddHours(shift), DateScaler.StopTime.AddHours(shift));
            e.NewValue = timeScroll.Value;
        }

        #endregion

        #region printing

        /// <summary>Starts printing.</summary>
        public void PrintInit(object settings)
        {
            Grid.EndEdit(true);
        }

        /// <summary>Prints the first gridWidth pixels of the grid and the time area of the date scaler's span on one page (all rows, scaled to fit); more = continue.</summary>
        public void PrintPage(Graphics g, Rectangle area, int gridWidth, int scaleHeight, bool continuation, ref bool more, bool continues)
        {
            List<GridNode> nodes = Grid.VisibleRows();
            int header = Grid.HeaderHeight;
            int total = header;
            foreach (GridNode node in nodes)
                total += node.UserRowHeight;
            float scale = Math.Max(0.3f, Math.Min(1f, (float)area.Height / Math.Max(1, total)));
            int width = (int)(area.Width / scale);
            int height = (int)(area.Height / scale);
            gridWidth = Math.Min(gridWidth, width / 2);
            GraphicsState state = g.Save();
            try
            {
                g.TranslateTransform(area.X, area.Y);
                g.ScaleTransform(scale, scale);
                List<KeyValuePair<GridNode, Rectangle>> rows = new List<KeyValuePair<GridNode, Rectangle>>();
                int y = header;
                foreach (GridNode node in nodes)
                {
                    if (y >= height)
                        break;
                    rows.Add(new KeyValuePair<GridNode, Rectangle>(node, new Rectangle(0, y, width, node.UserRowHeight)));
                    y += node.UserRowHeight;
                }
                g.SetClip(new Rectangle(0, 0, gridWidth, y));
                Grid.Draw(g, new Rectangle(0, 0, gridWidth, y), rows, 0, null);
                g.ResetClip();
                int timeWidth = width - gridWidth;
                DateScaler.PixelWidthOverride = timeWidth;
                g.TranslateTransform(gridWidth, 0);
                g.SetClip(new Rectangle(0, 0, timeWidth, y));
                DateScaler.Draw(g, new Rectangle(0, 0, timeWidth, header));
                List<KeyValuePair<GridNode, Rectangle>> timeRows = new List<KeyValuePair<GridNode, Rectangle>>();
                foreach (KeyValuePair<GridNode, Rectangle> row in rows)
                    timeRows.Add(new KeyValuePair<GridNode, Rectangle>(row.Key, new Rectangle(0, row.Value.Y - header, timeWidth, row.Value.Height)));
                g.TranslateTransform(0, header);
                DrawTimeArea(g, new Rectangle(0, 0, timeWidth, y - header), timeRows);
                g.ResetTransform();
                g.ResetClip();
                using (Pen frame = new Pen(Color.Gray))
                    g.DrawRectangle(frame, area.X, area.Y, Math.Min(area.Width, (int)(width * scale)) - 1, (int)(y * scale));
            }
            finally
            {
                DateScaler.PixelWidthOverride = null;
                g.Restore(state);
            }
            more = continues;
        }

        public void PrintEnd()
        {
            DateScaler.PixelWidthOverride = null;
            Invalidate(true);
        }

        #endregion
    }
}
