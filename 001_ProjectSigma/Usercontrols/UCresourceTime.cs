/*
 * Shows project assignments as a two-pane usage sheet. The left grid lists one bold summary row
 * per resource, or per task when IsTaskUsage is set, with one child row per assignment. The right
 * grid holds a day-by-day timeline of planned work, actual work and units for each of those rows.
 * LoadAssignments rebuilds both grids from Projectobject when a task is selected or the project
 * signals an update: it creates the day columns first, then calls AddTime for every summary and
 * assignment row. Rows in the two grids are matched by a running row number and by ids kept in
 * hidden cells, which keeps scrolling, expanding and the top visible row in step. For printing,
 * both grids are flattened into the hidden newgrid, which the PrintPage handler pages across first
 * and then down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using ObroBex.ProjectEngine;
using PlexityHide.GTP;
using ObroBex.classes;
using ObroBex.Winforms;
using System.Linq;

namespace ObroBex.Usercontrols
{
    /// <summary>
    /// Holds the two on-screen grids and the hidden print grid. Most methods depend on the fixed
    /// cell positions set up by InitializeComponent for the left grid and by CreateHeader for the
    /// right grid.
    /// </summary>
    public class UCresourceTime : BaseControl
    {
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Left grid. Its cells 0–8 follow the designer column order AssignId, taskid, Name, Start,
        /// Finish, Work, Act. Work, Rem. Work, ID. Cell 8 carries the row number used to line up
        /// the right grid.
        /// </summary>
        private PlexityHide.GTP.Grid ressoursesheet;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Hidden print grid inside panel1. FillPrintGrid refills it as a flat list of rows that
        /// combines both visible grids.
        /// </summary>
        private PlexityHide.GTP.Grid newgrid;
        /// <summary>
        /// Right timeline grid. Columns 0–4 are the label and hidden id columns made by
        /// CreateHeader, and every later column is one calendar day.
        /// </summary>
        private PlexityHide.GTP.Grid Detailview;
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// When true, the sheet is grouped by task with users as child rows, and the Unit% rows are
		/// hidden. When false, it is grouped by user with tasks as children.
		/// </summary>
		private bool _IsTaskUsage;
		public bool IsTaskUsage
        {
			get { return _IsTaskUsage; }
			set { _IsTaskUsage = value; }
        }
		/// <summary>
		/// Task id of the last load, where 0 means all tasks. The update timer and Print both
		/// reload with this value.
		/// </summary>
		int Taskid = -1;
	
        public UCresourceTime()
        {
            InitializeComponent();
           
            this.Load += new EventHandler(UCresourceTime_Load);
           
            // Panel 2 hides its own vertical bar. The three scroll handlers below copy horizontal
            // scroll positions onto Panel 2.
            splitContainer1.Panel2.VerticalScroll.Visible = false;
            splitContainer1.Panel1.Scroll += new ScrollEventHandler(Panel1_Scroll);
            splitContainer1.Panel2.Scroll += new ScrollEventHandler(Panel2_Scroll);
            splitContainer1.Scroll += new ScrollEventHandler(splitContainer1_Scroll);
            // Each redraw of the left grid moves the right grid so that both show the same top
            // row.
            ressoursesheet.OnGridRedrawn+=new EventHandler(ressoursesheet_OnGridRedrawn);
        }

        /// <summary>
        /// Reads the row number in cell 8 of the left grid's top row and makes the right-grid row
        /// with that number in cell 4 the top row. Only the Work row of each right-side block
        /// stores that number, so the right grid lines up on the first row of the matching block.
        /// If nothing matches, the right grid stays where it is.
        /// </summary>
        void ressoursesheet_OnGridRedrawn(object sender, EventArgs e)
        {
            GridNode topNode = ressoursesheet.GridStructure.TopNode;
            if(topNode!=null)
            {
                int row = (int)topNode.GetCell(8).Content.Value;
                GridNode node = FindNodeByRow(row, Detailview.GridStructure.RootNodes);
                if(node!=null)
                Detailview.GridStructure.TopNode = node;
            }
        }
     
      
       
        /// <summary>
        /// Appends one flat row to the print grid. Cells 0–7 are copied from the left row only when
        /// FillLeft is set, so the left text appears once per three-row block. Column 9 gets the
        /// given label in bold grey, and AddDetail copies the right row's day values. Returns the
        /// new row so the caller can hide it.
        /// </summary>
        private GridNode FillOneNode(GridNode rightNode,GridNode leftNode,bool FillLeft,string Name, CellLayout layout)
        {

            GridNode printNode = newgrid.RootNodes.AddNode();
            for (int i = 0; i < 8; i++)
            {

                if (FillLeft)
                    printNode.GetCell(i).Content.Value = leftNode.GetCell(i).Content.Value;

                printNode.GetCell(i).Layout = layout;
            }

            CellLayout wlayout = new CellLayout();
            wlayout.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            wlayout.BackgroundColor = Color.FromKnownColor(KnownColor.LightGray);
            wlayout.BackgroundUse = true;
            printNode.GetCell(9).Layout = wlayout;

            printNode.GetCell(9).Content.Value = Name;
     

            AddDetail(printNode, rightNode, layout);
            
            return printNode;


        }
        
        /// <summary>
        /// Walks the left rows and the right rows in step, then recurses into their children. Each
        /// left row owns three consecutive right rows (Work, Act. Work, Units). For left row i they
        /// sit at i+count, +1 and +2, with count growing by two per row, which gives 3i to 3i+2.
        /// For i = 2, count is 4 and rows 6, 7 and 8 are used.
        /// </summary>
        private void FillGridNodesPrint(GridNodes leftNodes,GridNodes rightNodes,bool isFirstLevel)
        {
            // Below the top level, successive rows alternate between Beige and LightYellow
            // backgrounds. Top-level rows reuse the layout of the left row's cell 7 instead.
            bool odd = true;
         
            int count = 0;

            for (int i = 0; i < leftNodes.Count; i++)
            {
                
                GridNode left = leftNodes[i];
                
                
                CellLayout layout = new CellLayout();
                if (!isFirstLevel)
                {
                    layout.BackgroundUse = true;
                    layout.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Italic);
                    if (odd)
                        layout.BackgroundColor = Color.FromKnownColor(KnownColor.Beige);
                    else
                        layout.BackgroundColor = Color.FromKnownColor(KnownColor.LightYellow);
                    odd = !odd;
                }
                else
                    layout = left.GetCell(7).Layout;
               
               
                 GridNode right = rightNodes[i + count];

                 FillOneNode(right, left, true, "Work", layout);
                    

                 right = rightNodes[i + count+1];
                FillOneNode(right, left, false, "Actual Work", layout);

                
                // Child blocks hang under the Act. Work row in task usage and under the Units row
                // otherwise, as AddTime's return value decides. So the Act. Work row's children
                // are tried first and the Units row's children second.
                GridNodes TimeRight = right.SubNodes;

                right = rightNodes[i + count+2];
                GridNode unit = FillOneNode(right, left, false, "units", layout);
                // In task usage the Units row is hidden in print, just as it is on screen.
                if (IsTaskUsage)
                    unit.Visible = false;

                if (TimeRight.Count == 0)
                    TimeRight = right.SubNodes;

                // Recursion happens only when the right block has children, so assignment rows
                // with no nested block stop here.
                if (TimeRight.Count != 0)
                {
                    FillGridNodesPrint(left.SubNodes, TimeRight, false);
                   
                }
                count++;
                count++;

            }
        }
       
       
        /// <summary>
        /// Builds the print grid's columns as the nine left-grid columns followed by every
        /// right-grid column, keeping titles, widths and hidden flags. Column 9 is then the right
        /// grid's label column, and right-grid column 5+j lands at 14+j. FillOneNode and AddDetail
        /// rely on this numbering.
        /// </summary>
        private void FillPrintGrid()
        {
           
            newgrid.RootNodes.Clear();
            newgrid.Columns.Clear();
            GridColumn newcol;
            foreach (GridColumn col in ressoursesheet.Columns)
            {
                
                newcol = newgrid.Columns.AddNew(CellType.Text);
                newcol.Title = col.Title;
                newcol.Width = col.Width;
                newcol.Hide = col.Hide;
            }
            foreach (GridColumn col in Detailview.Columns)
            {

                newcol = newgrid.Columns.AddNew(CellType.Text);
                newcol.Title = col.Title;
                newcol.Width = col.Width;
                newcol.Hide = col.Hide;
            }

           FillGridNodesPrint(ressoursesheet.RootNodes, Detailview.RootNodes,true);

        }
        
        /// <summary>
        /// Paging state shared by Print, pda_BeginPrint and pda_PrintPage. CountX counts horizontal
        /// steps within a strip of rows, CountY counts strips, and firstInx marks that the next
        /// page starts at the left edge of a strip.
        /// </summary>
        int CountX = 1;
        int CountY = 1;
       
        bool finished = false;
        bool firstInx = true;
        int totalWidth=0;
         int firstWidth = 0;
        int totalheight = 0;
        int height = 0;
        int paperHeight = 0;
        int paperwidth = 0;
        int currentH = 0;
        int NumberofcolinX = 0;
        int NumberofRows = 0;
        /// <summary>
        /// Reloads the sheet for the remembered task, rebuilds the print grid, and sends it either
        /// to the printer chosen in printdialog or to the preview dialog. Page breaking happens in
        /// pda_PrintPage. BeginPrint resets its counters and EndPrint closes the grid's print run.
        /// </summary>
        public override void Print(bool Preview)
        {
            // Reloading first makes the printout match current project data. LoadAssignments ends
            // with its own FillPrintGrid, and the next line builds the print grid again.
            Projectobject_TaskSelected(this,Taskid);
            FillPrintGrid();
           
            // The base class receives the print grid as the current view for the duration of
            // printing.
            CurrentView = newgrid;


            PrintDocument pda = new PrintDocument();
            firstInx = true;
            CountX = 1;
            CountY = 1;
            paperHeight = pda.DefaultPageSettings.Bounds.Height;
            paperwidth = pda.DefaultPageSettings.Bounds.Width;

            NumberofcolinX = 0;
            // Counts the columns that fit across the page while the running width of visible
            // columns stays below the paper width. The loop after it does the same for rows down
            // the page.
            foreach (GridColumn col in newgrid.Columns)
            {
                firstWidth = col.Width;
                if(!col.Hide)
                    totalWidth += col.Width;
                if (totalWidth < paperwidth)
                    NumberofcolinX++;
            }
           
            foreach (GridNode node in newgrid.RootNodes)
            {
                height = node.UserRowHeight;
                totalheight += node.UserRowHeight;
                if (totalheight < paperHeight)
                    NumberofRows++;
            }

            pda.BeginPrint += new PrintEventHandler(pda_BeginPrint);
            pda.EndPrint += new PrintEventHandler(pda_EndPrint);
            pda.PrintPage += new PrintPageEventHandler(pda_PrintPage);
            pda.PrinterSettings = printdialog.PrinterSettings;
           


            if (!Preview)
            {
                pda.Print();
            }
            else
            {
                PrintPreviewDialogObject.Document = pda;
                PrintPreviewDialogObject.ShowDialog(this);
            }
          
        }
       
        int Count = 0;
        /// <summary>
        /// Column-hiding paging variant. It prints the grid as it stands, then hides the next
        /// visible columns: 12 after the first page, 14 after later pages. Each following page
        /// therefore starts with columns not yet printed. It asks for another page whenever any
        /// visible column was left to hide.
        /// </summary>
        private void pda_PrintPage__(object sender, PrintPageEventArgs ev)
        {
            bool HasMorePages = false;
            Rectangle vPrintArea = Rectangle.FromLTRB(5, 5, ev.MarginBounds.Right - 5, ev.MarginBounds.Bottom - 10);
            newgrid.PrintPage(ev.Graphics, vPrintArea, ref HasMorePages);
            foreach (GridColumn col in newgrid.Columns)
            {
                if (col.Hide)
                    continue;

                HasMorePages = true;
                col.Hide = true;
                Count++;
                if (Count == (firstInx ? 12 : 14))
                {
                    break;
                }

            }
            firstInx = false;
            Count = 0;
            
            ev.HasMorePages = HasMorePages;
         
    
        }
        
        /// <summary>
        /// Pages the grid left to right, then top to bottom, by moving its scroll bars between
        /// pages. The first page of a strip scrolls columns to 0. Each later page scrolls right by
        /// one margin width times CountX, clamped to the scroll maximum. With MarginBounds.Right
        /// 750 and a column maximum of 2000, pages scroll to 0, 750, 1500, then 2000 because 2250
        /// is past the maximum, and that last page ends the strip.
        /// </summary>
        private void pda_PrintPage(object sender, PrintPageEventArgs ev)
        {
        
            bool HasMorePages = false;
            Rectangle vPrintArea = Rectangle.FromLTRB(5, 5, ev.MarginBounds.Right-5, ev.MarginBounds.Bottom-5);

            bool right;

            if (firstInx)
            {
                CountX=1;
                newgrid.ScrollbarColumns.Value = 0;
                newgrid.PrintPage(ev.Graphics, vPrintArea, ref HasMorePages,true);
                firstInx = false;
            }

            else
            {
                // True while another page width still fits before the column scroll maximum. False
                // means this page shows the right edge of the grid.
                right = ev.MarginBounds.Right * CountX < newgrid.ScrollbarColumns.Maximum ;
                if (right)
                    newgrid.ScrollbarColumns.Value = ev.MarginBounds.Right * CountX;
                else
                    newgrid.ScrollbarColumns.Value = newgrid.ScrollbarColumns.Maximum;
                
                CountX++;
               
                newgrid.PrintPage(ev.Graphics, vPrintArea, ref HasMorePages,right);

                if (!right)
                {
                    // Rows are taken as 20 pixels high, the height AddTime gives timeline rows, so
                    // the node scroll maximum times 20 estimates the sheet height in pixels.
                    int sheetHeight = newgrid.ScrollbarNodes.Maximum*20;
                    // When rows remain, the next strip starts at the row reached by CountY page
                    // heights divided by 20, and firstInx sends the next page back to the left
                    // edge. With MarginBounds.Bottom 1000 and CountY 1, the next strip starts at
                    // row 50.
                    if ((ev.MarginBounds.Bottom) * CountY < sheetHeight && newgrid.ScrollbarNodes.Maximum<newgrid.RootNodes.Count)
                    {
                        newgrid.ScrollbarNodes.Value = (ev.MarginBounds.Bottom * CountY) / 20;
                        CountY++;
                        firstInx = true;
                        HasMorePages = true;
                    }
                    else
                         newgrid.ScrollbarNodes.Value = newgrid.ScrollbarNodes.Maximum;
                }
            }
            
            // Keeps the grid's own answer from PrintPage, unless a new strip was started above.
            ev.HasMorePages = HasMorePages;

        }

        private void pda_EndPrint(object sender, PrintEventArgs e)
        {
            newgrid.PrintEnd();
        }

        /// <summary>
        /// Resets paging so each print or preview run starts at the top-left of the grid, then
        /// starts the grid's print run.
        /// </summary>
        private void pda_BeginPrint(object sender, PrintEventArgs e)
        {
            firstInx = true;
            CountX = 1;
            CountY = 1;
            newgrid.ScrollbarNodes.Value = 0;
            newgrid.PrintInit();
        }
   
        /// <summary>
        /// Copies each day value of a right-grid row into the print row, applying the given layout
        /// to every copied cell. Day columns start at index 5 in the right grid and at 14 in the
        /// print row, so j counts days from the first.
        /// </summary>
        private void AddDetail(GridNode gn, GridNode Detailnode,CellLayout Layout)
        {
           for (int j = 0; j < Detailview.Columns.Count - 5; j++)
            {
              
                string name = Detailview.Columns[j + 5].Title;

                int index = 14+j;
                 gn.GetCell(index).Content.Value =  Detailnode.GetCell(j + 5).Content.Value;
                 gn.GetCell(index).Layout = Layout;
            }
        }

       
        /// <summary>
        /// Depth-first search for the right-grid row whose cell 4 equals row, returning the first
        /// hit or null. A row's children are searched only when the row itself does not match. Only
        /// Work rows carry a number in cell 4; the null check passes over all other rows.
        /// </summary>
        private GridNode FindNodeByRow(int row,GridNodes Children)
        {
            GridNode find = null;
            foreach (GridNode subnode in Children)
            {
                object value = subnode.GetCell(4).Content.Value;

                if (value!=null && (int)value == row)
                {
                    find = subnode;
                    break;
                }
                else if (subnode.SubNodes.Count > 0)
                {
                    //Searching in child nodes
                    find = FindNodeByRow(row, subnode.SubNodes);
                    if (find != null)
                    {
                        break;
                    }
                }
            }

            return find;
        }
        
        private void Detailview_OnGridRedrawn(object sender, EventArgs e)
        {
        }

       #region scroll events
       /// <summary>
       /// All three handlers copy the new horizontal position to Panel 2, so scrolling either panel
       /// or the container moves the right grid's panel.
       /// </summary>
       void splitContainer1_Scroll(object sender, ScrollEventArgs e)
       {
           splitContainer1.Panel2.HorizontalScroll.Value = e.NewValue; 
       }

        void Panel2_Scroll(object sender, ScrollEventArgs e)
       {
           splitContainer1.Panel2.HorizontalScroll.Value = e.NewValue; 
      
       }

        void Panel1_Scroll(object sender, ScrollEventArgs e)
        { 
           splitContainer1.Panel2.HorizontalScroll.Value = e.NewValue; 
      
       }

        #endregion

       
     

        /// <summary>
        /// Task selection reloads the sheet at once, while screen updates reload it after a short
        /// delay.
        /// </summary>
        private void UCresourceTime_Load(object sender, EventArgs e)
        {
 
           
            Projectobject.TaskSelected += new ObroBex.ProjectEngine.Project.TaskIsSelected(Projectobject_TaskSelected);
            Projectobject.UpdateScreen += new Project.LinesUpdated(Projectobject_UpdateScreen);
 
            
        }

        /// <summary>
        /// Each update starts a new 200 ms timer. Its first tick stops it and reloads the sheet for
        /// the remembered Taskid, so the reload runs on a later message-loop tick rather than
        /// inside the update notification.
        /// </summary>
        void Projectobject_UpdateScreen()
        {
            Timer tm = new Timer();
            tm.Interval = 200;
            tm.Tick+=new EventHandler(timer_Tick);
            tm.Start();
        }

        void timer_Tick(object sender, EventArgs e)
        {
            ((Timer)sender).Stop();
            Projectobject_TaskSelected(this,Taskid);
        }

        public void Projectobject_TaskSelected(object Sender, int Euid)
        {
            LoadAssignments(Euid);
        }

       
    
        /// <summary>
        /// Rebuilds both grids for one task, or for all tasks when TaskEUID is 0. Assignments are
        /// joined to their user and task, and any assignment whose user or task is missing drops
        /// out of the join. Day columns are created first, then rows are grouped by the left-side
        /// id. A new id starts a bold summary row and its right-hand total block; every assignment
        /// adds a child row on the left and a three-row block under the total on the right.
        /// </summary>
        public void LoadAssignments(int TaskEUID)
        {
            Taskid = TaskEUID;
       
            ressoursesheet.GridStructure.RootNodes.Clear();

            Detailview.GridStructure.RootNodes.Clear();

            int lastid;

            GridNode topnode = ressoursesheet.GridStructure.TopNode;
            GridNode Detailnode = Detailview.GridStructure.TopNode;


            var taskAssignments = Projectobject.GetAllAssignments().Where(allass => TaskEUID == 0 ||  allass.TaskEUID == TaskEUID).ToList();
            
            // The query is deferred, so each Count, OrderBy and foreach below runs the join again
            // against Projectobject.
            var assignments = from user in Projectobject.Users
                              join ass in taskAssignments
                              on user.Userid equals ass.UserID
                              join tsk in Projectobject.GetAllTasks().Where(tsk => TaskEUID == 0 || tsk.EUID == TaskEUID).ToList()
                              on ass.TaskEUID equals tsk.EUID
                              select new { user, ass, tsk };
            lastid = 0;
            

            // With no matching assignments, both grids stay empty and the day columns from the
            // previous load are kept.
            if (assignments.Count() == 0)
                return;

            GridNode node = new GridNode();
            GridNode wheretoadd;
            GridNode WhereToAddRightBase = new GridNode();
            

            // These bounds cover every assignment in the join, so every day AddTime later looks up
            // in Index has a column.
            DateTime starttime = assignments.OrderBy(ass => ass.ass.Start).First().ass.Start;
            DateTime finishtime = assignments.OrderBy(ass => ass.ass.Finish).Last().ass.Finish;

            CreateHeader(starttime, finishtime);

            // Running row number shared with AddTime. A group's summary row takes the next value
            // and each assignment row the one after. The value is stored in cell 8 on the left and
            // in cell 4 of the matching Work row on the right. A group with two assignments
            // numbers its summary 0 and its rows 1 and 3, because the loop step also advances for
            // the second assignment. Values only grow, so each one is unique.
            int countNode = -1;
            // Sorting by the left-side id keeps each group's assignments together, which the
            // lastid comparison needs in order to start one summary row per id.
            foreach (var a in assignments.OrderBy(ass => IsTaskUsage ? ass.tsk.EUID : ass.user.Userid))
            {
                countNode++;
                int leftsideid = IsTaskUsage ? a.tsk.EUID : a.user.Userid;
                int rightsideid = IsTaskUsage ? a.user.Userid : a.tsk.EUID;

                string rightsideName = IsTaskUsage ? a.user.Name + " " + a.user.LastName : a.tsk.Name;
                string leftsideName = IsTaskUsage ? a.tsk.Name : a.user.Name + " " + a.user.LastName;

                if (lastid != leftsideid)
                {
                    CellLayout Layout = new CellLayout();
                    Layout.BackgroundUse = true;
                    Layout.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                    Layout.Name = "Main";
                    Layout.BackgroundColor = Color.FromArgb(225, 225, 128);

                    lastid = leftsideid;
                    node = ressoursesheet.GridStructure.RootNodes.AddNode();
                    // Close to the combined height of the two (task usage) or three 20-pixel rows
                    // that AddTime adds on the right.
                    node.UserRowHeight = (IsTaskUsage ? 41 : 62);
                    node.GetCell(0).Content.Value = leftsideid;
                    node.GetCell(0).Layout = Layout;

                    node.GetCell(2).Layout = Layout;
                    node.GetCell(2).Content.Value = leftsideName;
                    node.GetCell(1).Layout = Layout;
                    node.GetCell(3).Layout = Layout;
                    node.GetCell(4).Layout = Layout;
                    node.GetCell(5).Layout = Layout;
                    node.GetCell(6).Layout = Layout;
                    node.GetCell(7).Layout = Layout;
                    node.Expanded = true;
                    if (IsTaskUsage)
                    {
                        
                        node.GetCell(3).Content.Value = a.tsk.Start;
                        node.GetCell(4).Content.Value = a.tsk.Finish;
                        node.GetCell(5).Content.Value = Math.Round(a.tsk.Work, 2).ToString() + "h";
                        node.GetCell(6).Content.Value = Math.Round(a.tsk.ActualWork, 2).ToString() + "h";
                        node.GetCell(7).Content.Value = Math.Round(a.tsk.RemainingWork, 2).ToString() + "h";
                        
                    }
                    else
                    {
                        // In user mode, the summary totals use all of the user's assignments in
                        // the project, not only those for TaskEUID. Work keeps two decimals, while
                        // the actual and remaining sums are rounded to whole hours.
                        var userAssignments = Projectobject.GetAllAssignments().Where(ass => ass.UserID == lastid);
                        node.GetCell(3).Content.Value = userAssignments.OrderBy(ass => ass.Start).First().Start;
                        node.GetCell(4).Content.Value = userAssignments.OrderBy(ass => ass.Finish).Last().Finish;
                        node.GetCell(5).Content.Value = Math.Round(userAssignments.Sum(ass=>ass.Work), 2).ToString() + "h";
                        node.GetCell(6).Content.Value = Math.Round(userAssignments.Sum(ass => ass.ActualWork)).ToString() + "h";
                        node.GetCell(7).Content.Value = Math.Round(userAssignments.Sum(ass => ass.RemainingWork)).ToString() + "h";
 
                    }
                    node.GetCell(8).Content.Value = countNode;

                    // Adds the right-hand total block over the full date range. The row it returns
                    // becomes the parent of every later assignment block in this group.
                    WhereToAddRightBase = AddTime(leftsideid, rightsideid, Detailview.GridStructure.RootNodes, true, starttime, finishtime, ref countNode);
                    WhereToAddRightBase.Expanded = true;

                }

                #region Add Timeline
                countNode++;

                wheretoadd = node.SubNodes.AddNode();

                CellLayout layout = new CellLayout();
                layout.Name = "Detail";
                layout.BackgroundUse = true;
                layout.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
                layout.BackgroundColor = Color.FromKnownColor(KnownColor.LightYellow);
                // Child rows copy the summary height so each left row stays level with its
                // right-hand block.
                wheretoadd.UserRowHeight = node.UserRowHeight;

                wheretoadd.GetCell(0).Content.Value = leftsideid;
                wheretoadd.GetCell(1).Content.Value = rightsideid;
                wheretoadd.GetCell(2).Content.Value = rightsideName;
                wheretoadd.GetCell(3).Content.Value = a.ass.Start;
                wheretoadd.GetCell(4).Content.Value = a.ass.Finish;
                wheretoadd.GetCell(5).Content.Value = Math.Round(a.ass.Work, 2).ToString() + "h";
                wheretoadd.GetCell(6).Content.Value = Math.Round(a.ass.ActualWork, 2).ToString() + "h";
                wheretoadd.GetCell(7).Content.Value = Math.Round(a.ass.RemainingWork, 2).ToString() + "h";
                wheretoadd.GetCell(8).Content.Value = countNode;
                // Adds the block for this assignment's dates alone beneath the group's total
                // block.
                AddTime(leftsideid, rightsideid, WhereToAddRightBase.SubNodes, false, a.ass.Start, a.ass.Finish, ref countNode);
                #endregion
            }


            ressoursesheet.GridStructure.TopNode = topnode;
            Detailview.GridStructure.TopNode = Detailnode;



          // Rebuilds the print copy after every load.
          FillPrintGrid();
        }
           
        /// <summary>
        /// Adds the Work, Act. Work and Unit% rows for one pair of ids and fills one cell per day
        /// from Start to Finish. Firstid and Secondid go to cells 2 and 3 for editing and expand
        /// syncing; row goes to cell 4 of the Work row only and is not changed here. With parent
        /// set, the rows sum every assignment of Firstid; otherwise only those that also match
        /// Secondid. Returns Act. Work in task usage and Unit% otherwise, so child blocks can nest
        /// under it.
        /// </summary>
        private GridNode AddTime(int Firstid, int Secondid, GridNodes Subnodes, bool parent, DateTime Start, DateTime Finish, ref int row)
        {
            CellLayout wlayout = new CellLayout();
            wlayout.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            wlayout.BackgroundColor = Color.FromKnownColor(KnownColor.LightGray);
            wlayout.BackgroundUse = true;
        
            GridNode wgn = Subnodes.AddNode();
            GridNode agn = Subnodes.AddNode();
            GridNode ugn = Subnodes.AddNode();


            CellLayout layout = new CellLayout();
            layout.BackgroundUse = true;
            layout.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Italic);
            layout.BackgroundColor = Color.FromKnownColor(KnownColor.LightYellow);
            wgn.GetCell(0).Layout = wlayout;
            wgn.GetCell(0).Content.Value = "Work";
            agn.GetCell(0).Content.Value = "Act. Work";
            ugn.GetCell(0).Content.Value = "Unit%";
            wgn.UserRowHeight = 20;
            agn.UserRowHeight = 20;
            ugn.UserRowHeight = 20;

            wgn.GetCell(2).Content.Value = Firstid;
            agn.GetCell(2).Content.Value = Firstid;
            ugn.GetCell(2).Content.Value = Firstid;

            wgn.GetCell(3).Content.Value = Secondid;
            agn.GetCell(3).Content.Value = Secondid;
            ugn.GetCell(3).Content.Value = Secondid;

            agn.GetCell(0).Layout = wlayout;
            ugn.GetCell(0).Layout = wlayout;

            if (IsTaskUsage)
                ugn.Visible = false;

            if (parent)
            {
                layout = new CellLayout();
                layout.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                layout.BackgroundColor = Color.FromArgb(225, 225, 128);
                layout.BackgroundUse = true;

                wgn.GetCell(0).Content.Value = "Work (Total)";
                agn.GetCell(0).Content.Value = "Act. Work (Total)";
                ugn.GetCell(0).Content.Value = "Unit% (Total)";
            }

            wgn.GetCell(4).Content.Value = row;

            for (DateTime dt = Start.Date; dt <= Finish.Date; dt = dt.AddDays(1))
            {
                // Index.First throws if the day has no column. This is why LoadAssignments builds
                // the header from the earliest start and latest finish before adding rows.
                int index = Index.First(idx => idx.Key == dt).Value;
                // Firstid is the task in task usage and the user otherwise; Secondid is the other
                // id.
                var assignments = Projectobject.GetAllAssignments().Where(ass => IsTaskUsage ? ass.TaskEUID == Firstid : ass.UserID == Firstid).ToList();
                if(!parent)
                    assignments.RemoveAll(ass => !((IsTaskUsage ? ass.UserID : ass.TaskEUID) == Secondid));

                decimal actualHours = 0;
                decimal plannedHours = 0;
                decimal unit = 0;
                wgn.GetCell(index).Layout = layout;
                agn.GetCell(index).Layout = layout;
                ugn.GetCell(index).Layout = layout;
                // Only assignments running on this day contribute.
                foreach (Assignments item in assignments.Where(ass => ass.Start.Date <= dt.Date && ass.Finish.Date >= dt.Date))
                {
                    actualHours += item.TimeScaleData.Where(tsd => tsd.WorkingDate.Date == dt).Sum(tsd => tsd.Hours);

                    double hours =0;

                    // Planned hours per day: a one-day assignment counts finish minus start. Its
                    // first day counts from the start time to WorkFinish, its last day from
                    // WorkStart to the finish time, and any day in between counts WorkingHours.
                    // Starting at 13:30 with WorkFinish 17 gives 17 − 13.5 = 3.5 hours on the
                    // first day.
                    if (item.Start.Date == dt.Date && item.Start.Date == item.Finish.Date)
                    {
                        hours = (item.Finish - item.Start).TotalHours;
                        plannedHours += (decimal)hours;

                    }
                    else if (item.Start.Date == dt.Date)
                    {
                        hours = item.Start.Hour + item.Start.Minute / 60.0;
                        plannedHours += Projectobject.WorkFinish - (decimal)hours;

                    }
                    else if (item.Finish.Date == dt.Date)
                    {
                        hours = item.Finish.Hour + item.Finish.Minute / 60.0;
                        plannedHours += (decimal)hours - Projectobject.WorkStart;
                    }
                    else if (item.Start.Date < dt.Date && item.Finish.Date > dt.Date)
                    {
                        plannedHours += Projectobject.WorkingHours;
                    }

                    // If the user's total units on this day exceed 100, the units cell turns red,
                    // and in user mode so do the Work and Act. Work cells. The units cell carries
                    // a text that the MouseMove handler shows as a tooltip, and flags are set on
                    // the rows themselves.
                    var UserAlloc = Projectobject.UserAllocation.FirstOrDefault(usa => usa.userID == item.UserID && usa.Day == dt.Date);
                    
                    unit += item.Unit;
                    if (UserAlloc != null && UserAlloc.unitTotal > 100)
                    {


                        CellLayout layoutred = new CellLayout();
                        layoutred.Font = new Font("Microsoft Sans Serif", 9, parent ? FontStyle.Bold : FontStyle.Italic);
                        if (parent)
                            layoutred.BackgroundColor = Color.FromArgb(225, 225, 128);
                        else
                            layoutred.BackgroundColor = Color.FromKnownColor(KnownColor.LightYellow);
                        layoutred.FontColor = Color.FromKnownColor(KnownColor.Red);
                        layoutred.BackgroundUse = true;
                        ugn.GetCell(index).Content.UserReference = dt.Date.ToShortDateString() + "- Total unit:" + UserAlloc.unitTotal.ToString() + "%";
                        ugn.GetCell(index).Layout = layoutred;
                        agn.UserReference = parent;
                        wgn.UserReference = true;
                        ugn.UserReference = true;
                        if (!IsTaskUsage)
                        {
                            agn.GetCell(index).Content.UserReference = dt.Date.ToShortDateString() + "- Total unit:" + UserAlloc.unitTotal.ToString() + "%";
                            wgn.GetCell(index).Content.UserReference = dt.Date.ToShortDateString() + "- Total unit:" + UserAlloc.unitTotal.ToString() + "%";

                            agn.GetCell(index).Layout = layoutred;
                            wgn.GetCell(index).Layout = layoutred;
                        }
                    }
 

                }



                // Zero hours leave the cell empty, while the units cell always shows a value, 0%
                // included.
                if (actualHours > 0)
                {
                    agn.GetCell(index).Content.Value = Math.Round(actualHours, 2).ToString() + "h";
                   
                }

                if (plannedHours > 0)
                {

                    wgn.GetCell(index).Content.Value = Math.Round(plannedHours, 2).ToString() + "h";
                  
                }

                ugn.GetCell(index).Content.Value = unit.ToString() + "%";
            }



            return IsTaskUsage ? agn : ugn;
        }

        /// <summary>
        /// Maps each calendar day to its right-grid column. CreateHeader fills it, AddTime reads
        /// it, and the edit handler reads it in reverse.
        /// </summary>
        Dictionary<DateTime, int> Index = new Dictionary<DateTime, int>();
        /// <summary>
        /// Replaces the right grid's columns with five fixed ones, followed by one 75-wide column
        /// per day from Start.Date to Finish.Date inclusive. The fixed ones are a 120-wide label
        /// column and hidden tree, FirstId, secondif and id columns. A range touching three
        /// calendar days gives day columns 5, 6 and 7.
        /// </summary>
        private void CreateHeader(DateTime Start, DateTime Finish)
        {
            Detailview.GridStructure.Columns.Clear();

            GridColumn column;

            column = Detailview.GridStructure.Columns.AddNew(CellType.Text);
            column.ReadOnly = true;
            column.Width = 120;
            column.Title = "";
            column.AllowMove = false;
            column.LayoutName = "Default";

            column = Detailview.GridStructure.Columns.AddNew(CellType.Text);
            column.ReadOnly = true;
            column.Hide = true;
            column.Width = 20;
            column.Title = "[+]";
            column.Tree = true;
            column.AllowMove = false;
            column.LayoutName = "Default";

            column = Detailview.GridStructure.Columns.AddNew(CellType.Text);
            column.ReadOnly = true;
            column.Hide = true;
            column.Width = 80;
            column.Title = "FirstId";
            column.AllowMove = false;
            column.LayoutName = "Default";


            column = Detailview.GridStructure.Columns.AddNew(CellType.Text);
            column.ReadOnly = true;
            column.Hide = true;
            column.Width = 80;
            column.Title = "secondif";
            column.AllowMove = false;
            column.LayoutName = "Default";

            column = Detailview.GridStructure.Columns.AddNew(CellType.Text);
            column.ReadOnly = true;
            column.Hide = true;
            column.Width = 80;
            column.Title = "id";
            column.AllowMove = false;
            column.LayoutName = "Default";


            int columnIndex = 5;
            Index.Clear();
            for (DateTime dt = Start.Date; dt <= Finish.Date; dt = dt.AddDays(1))
            {
                Index.Add(dt, columnIndex);
                column = Detailview.GridStructure.Columns.AddNew(CellType.Text);
                columnIndex++;


                column.Width = 75;
                column.Title = dt.ToShortDateString();
                column.AllowMove = false;

                CellLayout layout = new CellLayout();
                layout.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                column.ColumnCell.Layout = layout;
                column.Layout.HorzAlign = StringAlignment.Center;
                column.Layout.VertAlign = StringAlignment.Center;

                
            }
        }

        /// <summary>
        /// Copies a left row's expand state onto every right-grid root row whose FirstId in cell 2
        /// matches the id in the row's cell 0. This covers the whole three-row total block.
        /// </summary>
        private void ressoursesheet_OnNodeExpandStatus(GridNode node)
        {
            object value = node.GetCell(0).Content.Value;
            foreach(GridNode detail in Detailview.RootNodes)
            {
                object dvalue= detail.GetCell(2).Content.Value;
                if (dvalue != null && (int)dvalue == (int)value)
                {
                    detail.Expanded = node.Expanded;
                }
            }
        }

        /// <summary>
        /// Shows the overallocation text AddTime stored on the cell; any other cell clears the
        /// tooltip with an empty string.
        /// </summary>
        private void Detailview_MouseMove(object sender, MouseEventArgs e)
        {
            Cell c = Detailview.GridStructure.CellFromXY(e.X, e.Y);
            string tooltip = "";
            
            if (c != null)
            {
                if (c.Content.UserReference is string)
                {
                   
                        tooltip = (string)c.Content.UserReference;
                       
                }
            }
            toolTip1.SetToolTip(Detailview, tooltip);
        }

        /// <summary>
        /// Only child Act. Work rows are editable, and only in day columns (index above 4). Summary
        /// rows read "Act. Work (Total)", so they fail the text match.
        /// </summary>
        private void Detailview_OnBeforeEditCell(Grid grid, BeforeEditEventArgs beforeEdit)
        {
            beforeEdit.editAllowed = false;
            if (beforeEdit.Cell.Node.GetCell(0).Content.Value.ToString().Equals("Act. Work") && beforeEdit.Cell.Index>4)
                beforeEdit.editAllowed=true;
 
        }

        /// <summary>
        /// Writes an edited actual-work value back to the project. The text is lower-cased and
        /// stripped of "h" before conversion, so "3.5h" becomes 3.5. The ids in cells 2 and 3 are
        /// mapped to user and task by mode, the column index is mapped back to its day through
        /// Index, and the day is moved to WorkStart hours. ReadyForUndo runs before the change.
        /// </summary>
        private void Detailview_OnAfterEditCell(Grid grid, AfterEditEventArgs afterEdit)
        {
            string hours = afterEdit.Cell.Content.Value.ToString();
            
   
            
            hours = hours.ToLower().Replace("h","");
            decimal WorkHours = Helper.ConvertToDecimal(hours);

           int idleft = (int)afterEdit.Cell.Node.GetCell(2).Content.Value;
            int idright = (int)afterEdit.Cell.Node.GetCell(3).Content.Value;

            int Userid = IsTaskUsage ? idright : idleft;
            // This local Taskid hides the field of the same name, so the remembered load filter is
            // not changed.
            int Taskid = IsTaskUsage ? idleft : idright;

            DateTime day = Index.First(idx => idx.Value == afterEdit.Cell.Index).Key;
            day=day.AddHours((double)Projectobject.WorkStart);
            
            ReadyForUndo();
            Projectobject.ChangeTimeScaleByUserID(day, WorkHours, Taskid, Userid);


        }

        /// <summary>
        /// The left grid is read only.
        /// </summary>
        private void ressoursesheet_OnBeforeEditCell(Grid grid, BeforeEditEventArgs beforeEdit)
        {
            beforeEdit.editAllowed = false;
        }

        private void Detailview_Resize(object sender, EventArgs e)
        {
            resize();
        }

        /// <summary>
        /// Keeps the hidden print panel as wide as the control.
        /// </summary>
        void resize()
        {
            panel1.Width = this.Width;
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            int i= newgrid.ScrollbarColumns.Value;
        }

        /// <summary>
        /// Opens a non-modal search window. Each search request runs the same text search over both
        /// grids, and empty text is ignored.
        /// </summary>
        internal void Find()
        {
            frmFind search = new frmFind();
            search.FindMyText += new frmFind.FindText(search_FindMyText);
            search.Show();
        }

        void search_FindMyText(string text, frmFind.SearchType searchType)
        {

            if (text.Length > 0)
            {
                BaseGantt.FindText(ressoursesheet.Columns, ressoursesheet.GridStructure.RootNodes, text, searchType);
                BaseGantt.FindText(Detailview.Columns, Detailview.GridStructure.RootNodes, text, searchType);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: the split container holds the left and right grids, and the hidden
        /// panel1 holds newgrid. The nine left-grid columns are added in a fixed order, and the
        /// rest of the class uses those positions as cell indices. Each grid has one Default cell
        /// layout, which the columns' LayoutName values refer to.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PlexityHide.GTP.CellLayout sheetLayout = new PlexityHide.GTP.CellLayout();
            PlexityHide.GTP.LineOption sheetLineBottom = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption sheetLineLeft = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption sheetLineRight = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption sheetLineTop = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.GridColumn colAssignId = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn colTaskId = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn colName = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn colStart = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn colFinish = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn colWork = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn colActWork = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn colRemWork = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn colId = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.CellLayout detailLayout = new PlexityHide.GTP.CellLayout();
            PlexityHide.GTP.LineOption detailLineBottom = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption detailLineLeft = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption detailLineRight = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption detailLineTop = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.CellLayout printLayout = new PlexityHide.GTP.CellLayout();
            PlexityHide.GTP.LineOption printLineBottom = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption printLineLeft = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption printLineRight = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption printLineTop = new PlexityHide.GTP.LineOption();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ressoursesheet = new PlexityHide.GTP.Grid(this.components);
            this.Detailview = new PlexityHide.GTP.Grid(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.newgrid = new PlexityHide.GTP.Grid(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.ressoursesheet);
            this.splitContainer1.Panel2.Controls.Add(this.Detailview);
            this.splitContainer1.Size = new System.Drawing.Size(853, 612);
            this.splitContainer1.SplitterDistance = 472;
            this.splitContainer1.TabIndex = 0;
            // 
            // ressoursesheet
            // 
            this.ressoursesheet.AllowRowResize = true;
            this.ressoursesheet.AutoCreateColumnsFromDataset = false;
            this.ressoursesheet.BackColor = System.Drawing.Color.LightYellow;
            this.ressoursesheet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ressoursesheet.BottomColor = System.Drawing.Color.FromArgb(255, 255, 192);
            sheetLayout.BackgroundColor = System.Drawing.Color.White;
            sheetLayout.BackgroundUse = false;
            sheetLayout.DateTimeFormat = null;
            sheetLayout.DeSelectedColor = System.Drawing.SystemColors.Highlight;
            sheetLayout.EndEllipsis = false;
            sheetLayout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            sheetLayout.FontColor = System.Drawing.SystemColors.ControlText;
            sheetLayout.FontColorSelected = System.Drawing.SystemColors.HighlightText;
            sheetLayout.HeaderBackgroundColor = System.Drawing.SystemColors.ControlDark;
            sheetLayout.HeaderBackgroundGradiantColor = System.Drawing.SystemColors.ControlLight;
            sheetLayout.HorzAlign = System.Drawing.StringAlignment.Near;
            sheetLayout.ImageIndex_Select = -1;
            sheetLayout.ImageIndex_UnSelect = -1;
            sheetLineBottom.Color = System.Drawing.Color.LightGray;
            sheetLineBottom.Use = true;
            sheetLineBottom.Width = 1;
            sheetLayout.LineBottom = sheetLineBottom;
            sheetLineLeft.Color = System.Drawing.Color.LightGray;
            sheetLineLeft.Use = false;
            sheetLineLeft.Width = 1;
            sheetLayout.LineLeft = sheetLineLeft;
            sheetLineRight.Color = System.Drawing.Color.LightGray;
            sheetLineRight.Use = true;
            sheetLineRight.Width = 1;
            sheetLayout.LineRight = sheetLineRight;
            sheetLineTop.Color = System.Drawing.Color.LightGray;
            sheetLineTop.Use = false;
            sheetLineTop.Width = 1;
            sheetLayout.LineTop = sheetLineTop;
            sheetLayout.MinHeight = 19;
            sheetLayout.Name = "Default";
            sheetLayout.Padding = new System.Drawing.Rectangle(0, 0, 0, 0);
            sheetLayout.SelectedColor = System.Drawing.SystemColors.Highlight;
            sheetLayout.Spacing = new System.Drawing.Rectangle(0, 0, 0, 0);
            sheetLayout.VertAlign = System.Drawing.StringAlignment.Near;
            this.ressoursesheet.CellLayouts.Add(sheetLayout);
            colAssignId.AllowMove = false;
            colAssignId.AllowResize = true;
            colAssignId.ColumnDerivedFromDS = false;
            colAssignId.CurrentSortState = 0;
            colAssignId.DataSourceColumn = null;
            colAssignId.DataSourceColumnType = null;
            colAssignId.DesiredSize = 0;
            colAssignId.Hide = true;
            colAssignId.LayoutName = "Default";
            colAssignId.ReadOnly = true;
            colAssignId.SortEnable = false;
            colAssignId.Title = "AssignId";
            colAssignId.Tree = false;
            colAssignId.Type = PlexityHide.GTP.CellType.Text;
            colAssignId.Width = 50;
            colAssignId.WrapHeaderText = false;
            colTaskId.AllowMove = false;
            colTaskId.AllowResize = true;
            colTaskId.ColumnDerivedFromDS = false;
            colTaskId.CurrentSortState = 0;
            colTaskId.DataSourceColumn = null;
            colTaskId.DataSourceColumnType = null;
            colTaskId.DesiredSize = 0;
            colTaskId.Hide = true;
            colTaskId.LayoutName = "Default";
            colTaskId.ReadOnly = false;
            colTaskId.SortEnable = false;
            colTaskId.Title = "taskid";
            colTaskId.Tree = false;
            colTaskId.Type = PlexityHide.GTP.CellType.Text;
            colTaskId.Width = 100;
            colTaskId.WrapHeaderText = false;
            colName.AllowMove = true;
            colName.AllowResize = true;
            colName.ColumnDerivedFromDS = false;
            colName.CurrentSortState = 0;
            colName.DataSourceColumn = null;
            colName.DataSourceColumnType = null;
            colName.DesiredSize = 0;
            colName.Hide = false;
            colName.LayoutName = "Default";
            colName.ReadOnly = true;
            colName.SortEnable = false;
            colName.Title = "Name";
            colName.Tree = true;
            colName.Type = PlexityHide.GTP.CellType.Text;
            colName.Width = 150;
            colName.WrapHeaderText = false;
            colStart.AllowMove = true;
            colStart.AllowResize = true;
            colStart.ColumnDerivedFromDS = false;
            colStart.CurrentSortState = 0;
            colStart.DataSourceColumn = null;
            colStart.DataSourceColumnType = null;
            colStart.DesiredSize = 0;
            colStart.Hide = false;
            colStart.LayoutName = "Default";
            colStart.ReadOnly = true;
            colStart.SortEnable = false;
            colStart.Title = "Start";
            colStart.Tree = false;
            colStart.Type = PlexityHide.GTP.CellType.Text;
            colStart.Width = 90;
            colStart.WrapHeaderText = false;
            colFinish.AllowMove = true;
            colFinish.AllowResize = true;
            colFinish.ColumnDerivedFromDS = false;
            colFinish.CurrentSortState = 0;
            colFinish.DataSourceColumn = null;
            colFinish.DataSourceColumnType = null;
            colFinish.DesiredSize = 0;
            colFinish.Hide = false;
            colFinish.LayoutName = "Default";
            colFinish.ReadOnly = true;
            colFinish.SortEnable = false;
            colFinish.Title = "Finish";
            colFinish.Tree = false;
            colFinish.Type = PlexityHide.GTP.CellType.Text;
            colFinish.Width = 90;
            colFinish.WrapHeaderText = false;
            colWork.AllowMove = true;
            colWork.AllowResize = true;
            colWork.ColumnDerivedFromDS = false;
            colWork.CurrentSortState = 0;
            colWork.DataSourceColumn = null;
            colWork.DataSourceColumnType = null;
            colWork.DesiredSize = 0;
            colWork.Hide = false;
            colWork.LayoutName = "Default";
            colWork.ReadOnly = false;
            colWork.SortEnable = false;
            colWork.Title = "Work";
            colWork.Tree = false;
            colWork.Type = PlexityHide.GTP.CellType.Text;
            colWork.Width = 50;
            colWork.WrapHeaderText = false;
            colActWork.AllowMove = true;
            colActWork.AllowResize = true;
            colActWork.ColumnDerivedFromDS = false;
            colActWork.CurrentSortState = 0;
            colActWork.DataSourceColumn = null;
            colActWork.DataSourceColumnType = null;
            colActWork.DesiredSize = 0;
            colActWork.Hide = false;
            colActWork.LayoutName = "Default";
            colActWork.ReadOnly = false;
            colActWork.SortEnable = false;
            colActWork.Title = "Act. Work";
            colActWork.Tree = false;
            colActWork.Type = PlexityHide.GTP.CellType.Text;
            colActWork.Width = 50;
            colActWork.WrapHeaderText = false;
            colRemWork.AllowMove = true;
            colRemWork.AllowResize = true;
            colRemWork.ColumnDerivedFromDS = false;
            colRemWork.CurrentSortState = 0;
            colRemWork.DataSourceColumn = null;
            colRemWork.DataSourceColumnType = null;
            colRemWork.DesiredSize = 0;
            colRemWork.Hide = false;
            colRemWork.LayoutName = "Default";
            colRemWork.ReadOnly = false;
            colRemWork.SortEnable = false;
            colRemWork.Title = "Rem. Work";
            colRemWork.Tree = false;
            colRemWork.Type = PlexityHide.GTP.CellType.Text;
            colRemWork.Width = 150;
            colRemWork.WrapHeaderText = false;
            colId.AllowMove = true;
            colId.AllowResize = true;
            colId.ColumnDerivedFromDS = false;
            colId.CurrentSortState = 0;
            colId.DataSourceColumn = null;
            colId.DataSourceColumnType = null;
            colId.DesiredSize = 0;
            colId.Hide = true;
            colId.LayoutName = "Default";
            colId.ReadOnly = false;
            colId.SortEnable = false;
            colId.Title = "ID";
            colId.Tree = false;
            colId.Type = PlexityHide.GTP.CellType.Text;
            colId.Width = 150;
            colId.WrapHeaderText = false;
            this.ressoursesheet.Columns.Add(colAssignId);
            this.ressoursesheet.Columns.Add(colTaskId);
            this.ressoursesheet.Columns.Add(colName);
            this.ressoursesheet.Columns.Add(colStart);
            this.ressoursesheet.Columns.Add(colFinish);
            this.ressoursesheet.Columns.Add(colWork);
            this.ressoursesheet.Columns.Add(colActWork);
            this.ressoursesheet.Columns.Add(colRemWork);
            this.ressoursesheet.Columns.Add(colId);
            this.ressoursesheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ressoursesheet.DrawPyjamas = true;
            this.ressoursesheet.FlipView = false;
            this.ressoursesheet.FocusedCell = null;
            this.ressoursesheet.HasHeader = true;
            this.ressoursesheet.ImageList = null;
            this.ressoursesheet.Location = new System.Drawing.Point(0, 0);
            this.ressoursesheet.MinWidthOfFlipViewColumns = 20;
            this.ressoursesheet.Name = "ressoursesheet";
            this.ressoursesheet.PrintStartNodeForNextPage = null;
            this.ressoursesheet.PyjamasColor = System.Drawing.Color.LightYellow;
            this.ressoursesheet.PyjamasGradientColor = System.Drawing.Color.LightYellow;
            this.ressoursesheet.RootNodes_DataMember = null;
            this.ressoursesheet.RootNodes_DataSource = null;
            this.ressoursesheet.SelectNewdataBoundRows = false;
            this.ressoursesheet.SelectNewdataBoundRows_KeepColumn = true;
            this.ressoursesheet.Size = new System.Drawing.Size(468, 608);
            this.ressoursesheet.StepCellOnTab = true;
            this.ressoursesheet.TabIndex = 1;
            this.ressoursesheet.Text = "grid1";
            this.ressoursesheet.TreeLevelInset = 13;
            this.ressoursesheet.OnBeforeEditCell += new PlexityHide.GTP.EditCellHandler(this.ressoursesheet_OnBeforeEditCell);
            this.ressoursesheet.OnNodeExpandStatus += new PlexityHide.GTP.NodeExpandStatusHandler(this.ressoursesheet_OnNodeExpandStatus);
            // 
            // Detailview
            // 
            this.Detailview.AllowRowResize = true;
            this.Detailview.AutoCreateColumnsFromDataset = false;
            this.Detailview.BackColor = System.Drawing.Color.LightYellow;
            this.Detailview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Detailview.BottomColor = System.Drawing.Color.White;
            detailLayout.BackgroundColor = System.Drawing.Color.White;
            detailLayout.BackgroundUse = false;
            detailLayout.DateTimeFormat = null;
            detailLayout.DeSelectedColor = System.Drawing.SystemColors.Highlight;
            detailLayout.EndEllipsis = false;
            detailLayout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            detailLayout.FontColor = System.Drawing.SystemColors.ControlText;
            detailLayout.FontColorSelected = System.Drawing.SystemColors.HighlightText;
            detailLayout.HeaderBackgroundColor = System.Drawing.SystemColors.ControlDark;
            detailLayout.HeaderBackgroundGradiantColor = System.Drawing.SystemColors.ControlLight;
            detailLayout.HorzAlign = System.Drawing.StringAlignment.Near;
            detailLayout.ImageIndex_Select = -1;
            detailLayout.ImageIndex_UnSelect = -1;
            detailLineBottom.Color = System.Drawing.Color.LightGray;
            detailLineBottom.Use = true;
            detailLineBottom.Width = 1;
            detailLayout.LineBottom = detailLineBottom;
            detailLineLeft.Color = System.Drawing.Color.LightGray;
            detailLineLeft.Use = false;
            detailLineLeft.Width = 1;
            detailLayout.LineLeft = detailLineLeft;
            detailLineRight.Color = System.Drawing.Color.LightGray;
            detailLineRight.Use = true;
            detailLineRight.Width = 1;
            detailLayout.LineRight = detailLineRight;
            detailLineTop.Color = System.Drawing.Color.LightGray;
            detailLineTop.Use = false;
            detailLineTop.Width = 1;
            detailLayout.LineTop = detailLineTop;
            detailLayout.MinHeight = 19;
            detailLayout.Name = "Default";
            detailLayout.Padding = new System.Drawing.Rectangle(0, 0, 0, 0);
            detailLayout.SelectedColor = System.Drawing.SystemColors.Highlight;
            detailLayout.Spacing = new System.Drawing.Rectangle(0, 0, 0, 0);
            detailLayout.VertAlign = System.Drawing.StringAlignment.Near;
            this.Detailview.CellLayouts.Add(detailLayout);
            this.Detailview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Detailview.DrawPyjamas = true;
            this.Detailview.FlipView = false;
            this.Detailview.FocusedCell = null;
            this.Detailview.HasHeader = true;
            this.Detailview.ImageList = null;
            this.Detailview.Location = new System.Drawing.Point(0, 0);
            this.Detailview.MinWidthOfFlipViewColumns = 20;
            this.Detailview.Name = "Detailview";
            this.Detailview.PrintStartNodeForNextPage = null;
            this.Detailview.PyjamasColor = System.Drawing.Color.LightYellow;
            this.Detailview.PyjamasGradientColor = System.Drawing.Color.LightYellow;
            this.Detailview.RootNodes_DataMember = null;
            this.Detailview.RootNodes_DataSource = null;
            this.Detailview.SelectNewdataBoundRows = false;
            this.Detailview.SelectNewdataBoundRows_KeepColumn = true;
            this.Detailview.Size = new System.Drawing.Size(373, 608);
            this.Detailview.StepCellOnTab = true;
            this.Detailview.TabIndex = 1;
            this.Detailview.Text = "grid1";
            this.Detailview.TreeLevelInset = 13;
            this.Detailview.OnAfterEditCell += new PlexityHide.GTP.AfterEditCellHandler(this.Detailview_OnAfterEditCell);
            this.Detailview.OnBeforeEditCell += new PlexityHide.GTP.EditCellHandler(this.Detailview_OnBeforeEditCell);
            this.Detailview.Resize += new System.EventHandler(this.Detailview_Resize);
            this.Detailview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Detailview_MouseMove);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.newgrid);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(850, 218);
            this.panel1.TabIndex = 1;
            this.panel1.Visible = false;
            // 
            // newgrid
            // 
            this.newgrid.AllowRowResize = true;
            this.newgrid.AutoCreateColumnsFromDataset = false;
            this.newgrid.BackColor = System.Drawing.Color.LightYellow;
            this.newgrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.newgrid.BottomColor = System.Drawing.Color.White;
            printLayout.BackgroundColor = System.Drawing.Color.White;
            printLayout.BackgroundUse = false;
            printLayout.DateTimeFormat = null;
            printLayout.DeSelectedColor = System.Drawing.SystemColors.Highlight;
            printLayout.EndEllipsis = false;
            printLayout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            printLayout.FontColor = System.Drawing.SystemColors.ControlText;
            printLayout.FontColorSelected = System.Drawing.SystemColors.HighlightText;
            printLayout.HeaderBackgroundColor = System.Drawing.SystemColors.ControlDark;
            printLayout.HeaderBackgroundGradiantColor = System.Drawing.SystemColors.ControlLight;
            printLayout.HorzAlign = System.Drawing.StringAlignment.Near;
            printLayout.ImageIndex_Select = -1;
            printLayout.ImageIndex_UnSelect = -1;
            printLineBottom.Color = System.Drawing.Color.LightGray;
            printLineBottom.Use = true;
            printLineBottom.Width = 1;
            printLayout.LineBottom = printLineBottom;
            printLineLeft.Color = System.Drawing.Color.LightGray;
            printLineLeft.Use = false;
            printLineLeft.Width = 1;
            printLayout.LineLeft = printLineLeft;
            printLineRight.Color = System.Drawing.Color.LightGray;
            printLineRight.Use = true;
            printLineRight.Width = 1;
            printLayout.LineRight = printLineRight;
            printLineTop.Color = System.Drawing.Color.LightGray;
            printLineTop.Use = false;
            printLineTop.Width = 1;
            printLayout.LineTop = printLineTop;
            printLayout.MinHeight = 19;
            printLayout.Name = "Default";
            printLayout.Padding = new System.Drawing.Rectangle(0, 0, 0, 0);
            printLayout.SelectedColor = System.Drawing.SystemColors.Highlight;
            printLayout.Spacing = new System.Drawing.Rectangle(0, 0, 0, 0);
            printLayout.VertAlign = System.Drawing.StringAlignment.Near;
            this.newgrid.CellLayouts.Add(printLayout);
            this.newgrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newgrid.DrawPyjamas = true;
            this.newgrid.FlipView = false;
            this.newgrid.FocusedCell = null;
            this.newgrid.HasHeader = true;
            this.newgrid.ImageList = null;
            this.newgrid.Location = new System.Drawing.Point(0, 0);
            this.newgrid.MinWidthOfFlipViewColumns = 20;
            this.newgrid.Name = "newgrid";
            this.newgrid.PrintStartNodeForNextPage = null;
            this.newgrid.PyjamasColor = System.Drawing.Color.LightYellow;
            this.newgrid.PyjamasGradientColor = System.Drawing.Color.LightYellow;
            this.newgrid.RootNodes_DataMember = null;
            this.newgrid.RootNodes_DataSource = null;
            this.newgrid.SelectNewdataBoundRows = false;
            this.newgrid.SelectNewdataBoundRows_KeepColumn = true;
            this.newgrid.Size = new System.Drawing.Size(850, 218);
            this.newgrid.StepCellOnTab = true;
            this.newgrid.TabIndex = 2;
            this.newgrid.Text = "grid1";
            this.newgrid.TreeLevelInset = 13;
            // 
            // UCresourceTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitContainer1);
            this.Name = "UCresourceTime";
            this.Size = new System.Drawing.Size(853, 612);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }

}
