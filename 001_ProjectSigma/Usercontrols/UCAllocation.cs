/*
 * Shows each user's daily allocation as a Gantt chart, with one row per user and one time item per
 * allocated day, drawn by hand as a percentage bar. reload fills the user combo with "All" plus
 * every user who has allocations, then FillGrid builds the rows. A task selection from the project
 * limits rows to users assigned to that task, and choosing a single user in the combo limits rows
 * to that user. The draw handlers paint green up to 100% and pink above it, with dotted reference
 * lines. The loaded flag, set at the end of Load, gates the combo and scale handlers, and the move
 * handlers veto every drag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using PlexityHide.GTP;
using ObroBex.classes;
using ObroBex.ProjectEngine;
using ObroBex.Properties;

namespace ObroBex.Usercontrols
{
    public partial class UCAllocation : BaseControl
    {
        /// <summary>
        /// The two splitter settings run after InitializeComponent, so they replace the designer's
        /// SplitterDistance of 40.
        /// </summary>
        public UCAllocation()
        {

            InitializeComponent();
            this.Load += new EventHandler(this.UCAllocation_Load);
            this.splitContainer1.SplitterDistance = 10;
            this.splitContainer1.Height = 20;
        }
        #region Events
        /// <summary>
        /// loaded is set last, so any scale change raised while the timeline calendar is applied
        /// returns early from AllocationGantt_OnScaleChangeEvent instead of calling
        /// UpdateGanttvisual.
        /// </summary>
        private void UCAllocation_Load(object sender, EventArgs e)
        {
            Projectobject.TaskSelected += new ObroBex.ProjectEngine.Project.TaskIsSelected(projectobject_TaskSelected);
            AllocationGantt.OnTimeItem_UserDraw += new PlexityHide.GTP.TimeItemEvent(this.AllocationGantt_OnTimeItem_UserDraw);
            AllocationGantt.OnTimeItem_UserDrawBounds += new PlexityHide.GTP.TimeItemEvent(this.AllocationGantt_OnTimeItem_UserDrawBounds);
            this.OptainLicense(AllocationGantt);
            CurrentView = AllocationGantt;
            UpdateTimelineCalendar();
            loaded = true;
        }

        /// <summary>
        /// A selected task disables the user combo and filters rows to users with an assignment on
        /// Euid; only reload enables the combo again.
        /// </summary>
        private void projectobject_TaskSelected(object Sender, int Euid)
        {
            cmbUsers.Enabled = false;
            FillGrid(Euid);
        }

        internal void UpdateTimelineCalendar()
        {
            BaseGantt.ChangeGanttTimelineSettings(Projectobject, AllocationGantt);
        }
    
        #endregion
        #region Gantt Grid and Settings

        /// <summary>
        /// Combo items are Labels whose Tag holds the user id; the "All" entry uses Tag 0, and the
        /// handlers treat index 0 as "no user filter".
        /// </summary>
        public void reload()
        {
            cmbUsers.Enabled = true;
            cmbUsers.Items.Clear();
            cmbUsers.ValueMember = "Tag";
            cmbUsers.DisplayMember = "Text";

            var item = new Label();
            item.Text = "All";
            item.Tag = 0;
            cmbUsers.Items.Add(item);
            foreach (var user in Projectobject.Users)
            {
                // Users without any UserAllocation entry are left out of the combo, since they
                // would have no row to show.
                if (Projectobject.UserAllocation.Any(alloc => alloc.userID == user.Userid))
                {
                    item = new Label();
                    item.Text = user.Name + " " + user.LastName;
                    item.Tag = user.Userid ;
                    cmbUsers.Items.Add(item);   
                }
            }
            cmbUsers.SelectedIndex = 0;
            FillGrid(0);
        }

        internal void UpdateGantt(DateTime start, DateTime stop, int width)
        {
            AllocationGantt.DateScaler.StartTime = start;
            AllocationGantt.DateScaler.StopTime = stop;
            AllocationGantt.GridWidth = width;
        }

        #endregion

        /// <summary>
        /// Acts only after Load and when Position is 1. Choosing "All" turns off and unchecks the
        /// leveling box; choosing a user selects that user in the project and pushes the current
        /// view range on through UpdateGanttvisual.
        /// </summary>
        private void cmbUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loaded && Position == 1)
            {
                cbShow.Enabled = cmbUsers.SelectedIndex != 0;
                if (!cbShow.Enabled)
                {
                    UpdatePanel(0);
                    cbShow.Checked = false;
                }
                else
                {
                    int id=(int)((Label)cmbUsers.SelectedItem).Tag;
                    UpdatePanel(id);
                    Projectobject.SelectUser(id);
                    UpdateGanttvisual(this, AllocationGantt.DateScaler.StartTime, AllocationGantt.DateScaler.StopTime, AllocationGantt.GridWidth);
                }
                FillGrid(0);
            }
        }

        /// <summary>
        /// TaskEUID 0 means no task filter. The chart zooms to the first and last allocation day
        /// with five days of margin: allocations from the 10th to the 20th show the 5th to the
        /// 25th. When there are no allocations, the rows are cleared and nothing else happens.
        /// </summary>
        internal void FillGrid(int TaskEUID)
        {
            if (Position == 2) splitContainer1.Panel1Collapsed = true;
            else splitContainer1.Panel1Collapsed = false;
            var assignments = Projectobject.GetAllAssignments().Where(ass => ass.TaskEUID == TaskEUID).ToList();
            var userAllocs = Projectobject.UserAllocation;
            var firstAlloc = userAllocs.OrderBy(usl => usl.Day).FirstOrDefault();
            var lastAlloc = userAllocs.OrderBy(usl => usl.Day).LastOrDefault();
            AllocationGantt.Grid.GridStructure.RootNodes.Clear();
            if (firstAlloc != null)
            {
                AllocationGantt.DateScaler.Zoom(firstAlloc.Day.AddDays(-5), lastAlloc.Day.AddDays(5));
                int lastId = 0;
                // Allocations are sorted by userID so that each user's entries are adjacent;
                // lastId detects the change to a new user, so each user gets one row.
                foreach (var item in userAllocs.OrderBy(ual => ual.userID))
                {
                    if (cmbUsers.SelectedIndex != 0 && (int)((Label)cmbUsers.SelectedItem).Tag != item.userID) continue;
                    if (lastId != item.userID && (TaskEUID == 0 || assignments.Any(ass => ass.UserID == item.userID)))
                    {
                        lastId = item.userID;
                        var node = AllocationGantt.Grid.GridStructure.RootNodes.AddNode();
                        // First cannot fail here, because the current item belongs to this user.
                        // The row height follows the user's highest unitTotal, with a floor of 100
                        // and a cap of 500: a peak of 80 gives 100, 250 gives 250, and 700 gives
                        // 500.
                        var percentage = userAllocs.Where(ual => ual.userID == lastId).OrderByDescending(ual => ual.unitTotal).First().unitTotal;
                        if (100m < percentage) node.UserRowHeight = (int) percentage;
                        else node.UserRowHeight = 100;
                        if (node.UserRowHeight > 500) node.UserRowHeight = 500;
                        node.GetCell(0).Content.Value = item.Name;
                        var gr = GanttRow.FromGridNode(node);
                        (gr.Layers[0]).Clear();
                        AddTimeItem(userAllocs.Where(uall => uall.userID == item.userID).OrderBy(uall => uall.Day).ToList(), gr);
                    }
                }
            }
        }

        /// <summary>
        /// Adds an "All Assignments" sub-row under the given node, with one raised blue item, inset
        /// 15 px at top and bottom, for each of the user's assignments.
        /// </summary>
        private void DrawAssignments(int userId, GridNode currentNode)
        {
            var assignments = Projectobject.GetAllAssignments().Where(ass => ass.UserID == userId).ToList();
            var assNode = currentNode.SubNodes.AddNode();
            assNode.GetCell(0).Content.Value = "All Assignments";
            var gr = GanttRow.FromGridNode(assNode);
            foreach (var assignment in assignments)
            {
                var ti = gr.Layers[0].AddNewTimeItem();
                ti.Start = assignment.Start;
                ti.Stop = assignment.Finish;
                ti.TimeItemLayout.TopInset = 15;
                ti.TimeItemLayout.BottomInset = 15;
                ti.TimeItemLayout.TimeItemStyle = TimeItemStyle.Raised;
                ti.TimeItemLayout.Color = Color.Blue;
            }
        }

        /// <summary>
        /// Each day becomes an item from Day to Day plus 23 hours. UserReference carries the
        /// UserAlloc, and the draw handler casts it back, so it must be set.
        /// </summary>
        internal void AddTimeItem(List<UserAlloc> userallocs, GanttRow gr)
        {
            foreach (var ual in userallocs)
            {
                var ti = gr.Layers[0].AddNewTimeItem();
                ti.Start = ual.Day;
                ti.Stop = ual.Day.AddHours(23);
                ti.UserReference = ual;
                ti.TimeItemLayout.TopInset = 0;
                ti.TimeItemLayout.BottomInset = 0;
                ti.TimeItemLayout.TimeItemStyle = PlexityHide.GTP.TimeItemStyle.VerticalBar;
            }
        }

        /// <summary>
        /// x is the pixel of the view's stop time, so the labels and dotted lines span the whole
        /// visible width, starting from pixel 0.
        /// </summary>
        private void AllocationGantt_OnTimeItem_UserDraw(Gantt aGantt, TimeItemEventArgs e)
        {
            int x = AllocationGantt.DateScaler.TimeToPixel(AllocationGantt.DateScaler.StopTime);
            Color c = Color.Black;
            Brush sb = new SolidBrush(c);
            Rectangle r = new Rectangle(0, e.Rect.Y, x, e.Rect.Height);
            Pen dottedPen = new Pen(Color.Black);
            dottedPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            e.G.DrawString("0%", new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold), sb, 0, e.Rect.Y + e.TimeItem.GanttRow.GridNode.UserRowHeight - 20);
            UserAlloc ual = (UserAlloc)e.TimeItem.UserReference;
            float barHeight = 0;
            float top = 0;
            Color c1 = Color.LightGreen;
            Brush sb1 = new SolidBrush(c1);
            // The green part is unitTotal pixels high, capped at 100. With a row height of 250 and
            // unitTotal 60: 250 × 0.6 = 150, then 150 × 100/250 = 60 px, drawn up from the bottom
            // of the row.
            barHeight = e.TimeItem.GanttRow.GridNode.UserRowHeight * (ual.unitTotal <= 100m ? (float)(ual.unitTotal / 100) : 1);
            barHeight= barHeight * (e.TimeItem.GanttRow.GridNode.UserRowHeight <=100 ?1:(float)100/e.TimeItem.GanttRow.GridNode.UserRowHeight);
            top = e.Rect.Y;
            e.G.FillRectangle(sb1, e.Rect.X, top + (e.TimeItem.GanttRow.GridNode.UserRowHeight - barHeight), e.Rect.Width, barHeight);
            if (ual.unitTotal < 100)
            {
                e.G.DrawString((ual.unitTotal).ToString() + "%", new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold), sb, 0, top + (e.TimeItem.GanttRow.GridNode.UserRowHeight - barHeight));
                e.G.DrawLine(dottedPen,0, top+(e.TimeItem.GanttRow.GridNode.UserRowHeight - barHeight), x, top+(e.TimeItem.GanttRow.GridNode.UserRowHeight - barHeight));
            }
            // This is the y of the 100% mark, measured from the row top. A row of height 100 gives
            // 0, so only its label is drawn and no line.
            int line100Offset = e.TimeItem.GanttRow.GridNode.UserRowHeight - 100;
            if (ual.unitTotal > 100m)
            {
                c1 = Color.LightPink;
                sb1 = new SolidBrush(c1);
                // The pink part uses the space above the green bar. With row height 250 and
                // unitTotal 250: the green bar is 100, so barHeight is 150, ratio 1 and offsetY 0,
                // and the pink fills the top 150 px.
                barHeight = e.TimeItem.GanttRow.GridNode.UserRowHeight - barHeight;
                var ratio = (ual.unitTotal >= 500m ? 500 : (float)ual.unitTotal) / e.TimeItem.GanttRow.GridNode.UserRowHeight;
                var offsetY = e.TimeItem.GanttRow.GridNode.UserRowHeight - barHeight * ratio - 100;
                e.G.FillRectangle(sb1, e.Rect.X,top+offsetY, e.Rect.Width, barHeight*ratio);
                e.G.DrawString(ual.unitTotal.ToString() + "%", new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold), sb, 0, top + offsetY);
                e.G.DrawLine(dottedPen, 0, top + offsetY, x, top + offsetY);
            }
            e.G.DrawString("100%", new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold), sb, 0, top +line100Offset);
            if(line100Offset>0)    e.G.DrawLine(dottedPen, 0, top +line100Offset, x, top + line100Offset);
            e.G.DrawRectangle(new Pen(Color.Black), r);
        }

        /// <summary>
        /// Hit testing for an item uses the ellipse inscribed in its rectangle, not the full
        /// rectangle.
        /// </summary>
        private void AllocationGantt_OnTimeItem_UserDrawBounds(PlexityHide.GTP.Gantt aGantt,
           PlexityHide.GTP.TimeItemEventArgs e)
        {
            GraphicsPath p = new GraphicsPath();
            p.AddEllipse(e.Rect);
            e.BoundingRegion = new Region(p);
        }

        private void AllocationGantt_Click(object sender, EventArgs e)
        {

        }

        private void cbShow_CheckedChanged(object sender, EventArgs e)
        {
            FillGrid(0);
        }

        /// <summary>
        /// Forwards the new visible range and the grid width to UpdateGanttvisual, but only after
        /// Load has finished.
        /// </summary>
        private void AllocationGantt_OnScaleChangeEvent(object sender, EventArgs e)
        {
            if (!loaded) return;
            DateScaler scaler = (DateScaler)sender;
            UpdateGanttvisual(this, scaler.StartTime, scaler.StopTime, AllocationGantt.GridWidth);


        }

        /// <summary>
        /// This handler, like the two below it, sets Allow to false, so allocation days can be
        /// neither dragged in time nor moved to another user's row.
        /// </summary>
        private void AllocationGantt_OnTimeItem_AfterMove(Gantt aGantt, TimeItemEventArgs e)
        {
            e.Allow = false;
        }

        private void AllocationGantt_OnTimeItem_ChangeRow(Gantt aGantt, TimeItemEventArgs e)
        {
            e.Allow = false;
        }

        private void AllocationGantt_OnTimeItem_BeforeMove(Gantt aGantt, TimeItemEventArgs e)
        {
            e.Allow = false;
        }
    }
}
