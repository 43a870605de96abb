/*
 * Writes project data into an Excel worksheet through Office interop, saves a copy of the workbook
 * to Excelpath, quits Excel and reopens that copy in a new Excel process. ExportGridToExcel writes
 * the visible grid column titles and then walks the grid's node tree depth first through
 * ExportChildnodes, which shares a running row counter by reference while SummaryTask decides
 * which nodes become rows. ExportToExcel builds a header row from the chosen field names and fills
 * rows according to a numeric type, optionally adding a column chart over the written cells.
 * ExportAllocationToExcel lays out one column per calendar day and one row per selected user,
 * showing daily allocation percentages on holiday-coloured cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using PlexityHide.GTP;
using ObroBex.ProjectEngine;
using System.Drawing;

namespace ObroBex
{
    class ExportExcel : ExcelBase
    {
        /// <summary>
        /// Backing field for the node filter used by ExportChildnodes: 0 writes every node, 1
        /// writes only nodes that have subnodes, 2 writes only leaf nodes; any other value writes
        /// no rows, though the recursion still runs.
        /// </summary>
        int summaryTask;
        public int SummaryTask
        {
            get { return summaryTask; }
            set { summaryTask = value; }
        }
        private void DrawCells()
        {

        }

        
      /// <summary>
      /// Walks the nodes depth first, writing one sheet row per node that passes the SummaryTask
      /// filter; i is the next free row, passed by ref so nested calls continue the same numbering.
      /// Example with SummaryTask 0 and i = 2: parent A with children B and C gives A on row 2, B
      /// on row 3, C on row 4, and i ends at 5.
      /// </summary>
      private void ExportChildnodes(Grid List, GridNodes children, ref int i)
        {
            string colTitle = "";
            try
            {
                foreach (GridNode node in children)
                {
                    
                    // Both corners start at column 1 of the current row; end is moved to each
                    // exported cell so the later fill spans the whole written row.
                    Excel.Range start = ExcelApp.Cells[i, 1];
                    Excel.Range end = ExcelApp.Cells[i, 1];
                    if ((!node.HasSubNodes && SummaryTask == 2) ||(node.HasSubNodes && SummaryTask == 1) || SummaryTask==0)
                    {
                        
                            // A node whose cell 14 is null or "-1" is skipped, and because
                            // continue ends this iteration its subnodes are skipped too.
                            if (node.GetCell(14).Content.Value == null || node.GetCell(14).Content.Value.ToString() == "-1" || node.GetCell(14).Content.Value == "")
                                continue;
                        // Cell 0 is read as the task ID; any exception here or below is rethrown
                        // and ends in the message box of ExportGridToExcel.
                        int taskId = (int)node.GetCell(0).Content.Value;

                        int cel = 0;
                        int exportColumn = 0;
                        // The matching task is only used to attach its note as a cell comment; it
                        // is null when no task has this ID.
                        Task tsk = Project.ActiveProject.GetAllTasks().FirstOrDefault(t => t.ID == taskId);
                        Color back = node.GetCell(1).Layout.BackgroundColor;
                        // cel indexes every grid column, matching the node's cell positions, while
                        // exportColumn counts only visible ones, so hidden columns leave no gaps.
                        // Example: columns ID, hidden, Name put cells 0 and 2 into sheet columns 1
                        // and 2.
                        foreach (GridColumn col in List.Columns)
                        {
                            
                            string title = col.Title;
                            colTitle = title;
                            if (col.Hide == false)
                            {
                                // Overwritten for each visible cell, so the row fill below uses
                                // the background of the last visible cell.
                                back = node.GetCell(cel).Layout.BackgroundColor;
                                end = ExcelApp.Cells[i, exportColumn + 1];
                                object Value = node.GetCell(cel).Content.Value;
                                if(title=="Note" && tsk!=null && tsk.Note!=null)
                                {
                                    wsSHeet.get_Range(end, end).AddComment(tsk.Note);
                                   
                                }
                                ExcelApp.Cells[i, exportColumn + 1] = Value;
                                // Widens the sheet column to the text length of the value when it
                                // is currently narrower; columns are never narrowed. Example:
                                // width 8 and value "Design review" (13 characters) set the width
                                // to 13.
                                int maxLen = 0;
                                if (Value != null)
                                    maxLen = Value.ToString().Length;
                                object v = wsSHeet.get_Range(end, end).EntireColumn.ColumnWidth;
                                if (Helper.IsNumeric(v) && Convert.ToInt16(v) < maxLen)
                                    wsSHeet.get_Range(end, end).EntireColumn.ColumnWidth = maxLen;

                                // The task's outline value becomes the Excel row outline level, so
                                // the sheet can group rows like the task hierarchy.
                                object outlineLevel = node.GetCell(Project.ActiveProject.GetCellPosition( Project.TaskColumns.Outline)).Content.Value;
                                if (outlineLevel!=null && Helper.IsNumeric( outlineLevel))
                                    wsSHeet.get_Range(end, end).EntireRow.OutlineLevel = Convert.ToInt32(outlineLevel);
                                exportColumn++;
                            }
                            cel++;
                        }

                        wsSHeet.get_Range(start, end).Cells.Interior.Color = System.Drawing.ColorTranslator.ToOle(back);
                        i++;
                    }
                    // Recursion happens whether or not this node produced a row, so with
                    // SummaryTask 2 the leaves under filtered-out summary nodes are still
                    // exported.
                    if (node.HasSubNodes)
                    {
                        wsSHeet.get_Range(start, end).Cells.Font.Bold = true;
                        ExportChildnodes(List, node.SubNodes, ref i);
                    }
                }
            }
            catch (Exception exx)
            {
                throw;
            }

        }

        /// <summary>
        /// Writes the visible column titles in row 1 with a gray bold fill, then the nodes from row
        /// 2 on; any exception is shown in a message box and the save, quit and reopen steps are
        /// then skipped.
        /// </summary>
        internal void ExportGridToExcel(Grid List)
        {
            try
            {
                int i = 1;
                // Stay null when every column is hidden, which makes the header range call throw
                // into the message box.
                object start = null;
                object end = null;
                for (int c = 0; c < List.Columns.Count; c++)
                {
                    if (List.Columns[c].Hide == false)
                    {
                        ExcelApp.Cells[1, i] = List.Columns[c].Title;
                        if (start == null)
                            start = ExcelApp.Cells[1, i];
                        end = ExcelApp.Cells[1, i];
                        i++;
                    }
                }

                wsSHeet.get_Range(start, end).Cells.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Gray);
                wsSHeet.get_Range(start, end).Cells.Font.Bold = true;
                i = 2;
                ExportChildnodes(List, List.RootNodes, ref i);
                // SaveCopyAs writes the file; setting Saved to true marks the workbook as
                // unchanged so Quit closes it without asking to save, and the copy is then opened
                // in a new Excel process with its path passed through ToShortPathName.
                ExcelApp.ActiveWorkbook.SaveCopyAs(Excelpath);
                ExcelApp.ActiveWorkbook.Saved = true;
                ExcelApp.Quit();
                System.Diagnostics.Process.Start("Excel.exe", FileAssociation.ToShortPathName(Excelpath));
            }
            catch (Exception ex)
            {  
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Exports one kind of data chosen by type: 0 a single row of project values, 1 tasks, 2
        /// assignments, 3 users, 4 hours per assignment and day for selected users. collection
        /// lists field names that become columns; Elements optionally narrows the rows for types 1
        /// and 2.
        /// </summary>
        internal void ExportToExcel(Project project, int type, ListBox collection, ListBox Elements, bool DrawGraph)
        {
            // Sets every column to width 20 before individual columns are widened below.
            ExcelApp.Columns.ColumnWidth = 20;
            
            int ExportRow = 1;
            int ExportColumn = 1;

            // The first worksheet is used for all range formatting and the chart in this method.
            Excel.Worksheet wsSHeet = ExcelApp.Worksheets[1] as Excel.Worksheet;
            object TopHeaderRow = null;
            object EndHeaderRow = null;
            object lastCell = null;
            if (type != 4)
            {
                // Here the counter named ExportRow walks across header columns, one per field,
                // with units appended by GetValueUnit.
                foreach (var item in collection.Items)
                {
                    string name = (string)item;
                    ExcelApp.Cells[1, ExportRow] = GetValueUnit(name);
                    if (TopHeaderRow == null)
                        TopHeaderRow = ExcelApp.Cells[1, ExportRow];
                    EndHeaderRow = ExcelApp.Cells[1, ExportRow];
                    ExportRow++;
                }
            }
            else/// Resource assignment grid with timescales
            {
                // Type 4 uses fixed headers, with per-day columns added from column 5 on.
                ExcelApp.Cells[1, 1] = "Name";
                ExcelApp.Cells[1, 2] = "Task Name";
                ExcelApp.Cells[1, 3] = "Work (Hrs.)";
                ExcelApp.Cells[1, 4] = "Actual Work (Hrs.)";

                TopHeaderRow = ExcelApp.Cells[1, 1];
                EndHeaderRow = ExcelApp.Cells[1, 3];
                List<User> theusers = new List<User>();
                foreach (var item in collection.Items)
                {
                    string name = (string)item;
                    // The list text must hold the user's initials before a "(" ; a text without
                    // "(" makes Substring throw, and Single throws unless exactly one user has
                    // those initials.
                    string theinitial = name.Substring(0, name.IndexOf("(")).Trim();
                    theusers.Add(Project.ActiveProject.Users.Single(us => us.Initials.Equals(theinitial)));
                }
                // Deferred LINQ join of the selected users to all assignments; it is enumerated
                // twice below, once to build the date columns and once to write rows.
                var originaldata = from us in theusers
                                   join ass in Project.ActiveProject.GetAllAssignments()
                                     on us.Userid equals ass.UserID
                                   select (new { ass, us });

                List<DateTime> datecolumns = new List<DateTime>();
                Dictionary<DateTime, int> daycol = new Dictionary<DateTime, int>();
                ExportColumn = 5;
                // Each distinct WorkingDate gets the next column from 5 on, in order of first
                // appearance over assignments sorted by start; daycol records the column so the
                // row loop can look it up directly.
                foreach (var item in originaldata.OrderBy(ass => ass.ass.Start)) //We make it by date for perfomance in next loop and the colum position will be dynamic
                {
                    foreach (var itemdate in item.ass.TimeScaleData)
                    {
                        if (!datecolumns.Any(ldy => ldy == itemdate.WorkingDate))
                        {
                            datecolumns.Add(itemdate.WorkingDate);
                            ExcelApp.Cells[1, ExportColumn] = itemdate.WorkingDate;
                            EndHeaderRow = ExcelApp.Cells[1, ExportColumn];
                            daycol.Add(itemdate.WorkingDate, ExportColumn);
                            ExportColumn++;
                        }
                    }
                }
                ExportRow = 2;
                int maximalLenName = 0;
                int maximalLenTask = 0;
                // One row per assignment that has timescale data, ordered by user ID.
                foreach (var item in originaldata.OrderBy(ass => ass.ass.UserID))
                {
                    if (item.ass.TimeScaleData.Count > 0)
                    {
                        if (maximalLenName < item.ass.Name.Length)
                        {
                            maximalLenName = item.ass.Name.Length;
                            // Column 1 grows whenever a longer assignment name is met, ending at
                            // the longest one seen.
                            wsSHeet.get_Range(ExcelApp.Cells[ExportRow, 1], ExcelApp.Cells[ExportRow, 1]).ColumnWidth = maximalLenName;
                        }

                        // Single throws when no task, or more than one, carries the assignment's
                        // task EUID.
                        var taskverify = project.GetAllTasks().Single(tsk => tsk.EUID == item.ass.TaskEUID);
                        string taskname = taskverify.Name;

                        if (maximalLenTask < taskname.Length)
                        {
                            maximalLenTask = taskname.Length;
                            // Sets the width of both columns 1 and 2 to the longest task name seen
                            // so far.
                            wsSHeet.get_Range(ExcelApp.Cells[ExportRow, 1], ExcelApp.Cells[ExportRow, 2]).ColumnWidth = maximalLenTask;
                        }

                        ExcelApp.Cells[ExportRow, 1] = item.ass.Name;
                        ExcelApp.Cells[ExportRow, 2] = taskname;
                        ExcelApp.Cells[ExportRow, 3] = item.ass.Work;
                        ExcelApp.Cells[ExportRow, 4] = item.ass.ActualWork;

                        foreach (var dayscale in item.ass.TimeScaleData)
                        {
                            // The lookup always finds a column because the first pass registered
                            // every date of the same assignments; lastCell ends at the last hours
                            // cell written.
                            ExportColumn = daycol[dayscale.WorkingDate];
                            ExcelApp.Cells[ExportRow, ExportColumn] = dayscale.Hours;
                            lastCell = ExcelApp.Cells[ExportRow, ExportColumn];
                        }
                        ExportRow++;
                    }
                }

            }
            // With no fields selected for types 0 to 3 both header corners are still null here.
            wsSHeet.get_Range(TopHeaderRow, EndHeaderRow).Cells.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Gray);
            wsSHeet.get_Range(TopHeaderRow, EndHeaderRow).Cells.Font.Bold = true;

            // Rows start at 2 again; only one of the type branches below runs, and none of them
            // for type 4.
            ExportRow = 2;
            ExportColumn = 1;
            if (type == 0)
            {
                foreach (var item in collection.Items)
                {
                    string name = (string)item;
                    // The "Smily" field writes nothing for project values but still takes its
                    // column.
                    if (name != "Smily")
                        ExcelApp.Cells[ExportRow, ExportColumn] = GlobalData.GetValue(name, project);
                    lastCell = ExcelApp.Cells[ExportRow, ExportColumn];
                    ExportColumn++;
                }
            }
            if (type == 1)
            {
                // By default all non-summary tasks with an EUID above 0; any selection in Elements
                // replaces this list with the selected tasks.
                List<Task> theElements = project.GetAllTasks().Where(tsk => tsk.IsSummary == false && tsk.EUID > 0).ToList();
                if (Elements.SelectedItems.Count > 0)
                {
                    theElements = new List<Task>();
                    foreach (var item in Elements.SelectedItems)
                    {
                        theElements.Add(item as Task);
                    }
                }
                int maximalTaskLen = 0;
                int maximalNoteLen = 0;
                foreach (Task tsk in theElements)
                {
                    ExportColumn = 1;
                    foreach (var item in collection.Items)
                    {
                        string name = (string)item;

                        // For "Smily" the value from GetValue is cast to a Color and used as the
                        // cell fill instead of being written as text.
                        if (name == "Smily")
                            wsSHeet.get_Range(ExcelApp.Cells[ExportRow, ExportColumn], ExcelApp.Cells[ExportRow, ExportColumn]).Cells.Interior.Color = System.Drawing.ColorTranslator.ToOle((Color)GlobalData.GetValue(name, tsk));
                        else
                        {
                            object Value = GlobalData.GetValue(name, tsk);
                            // The Name and Note columns widen to the longest value met so far in
                            // that column.
                            if (name == "Name" && Value.ToString() != null && maximalTaskLen < Value.ToString().Length)
                            {
                                maximalTaskLen = Value.ToString().Length;
                                wsSHeet.get_Range(ExcelApp.Cells[ExportRow, ExportColumn], ExcelApp.Cells[ExportRow, ExportColumn]).ColumnWidth = maximalTaskLen;
                            }
                            else if (name == "Note" && Value != null && maximalNoteLen < Value.ToString().Length)
                            {
                                maximalNoteLen = Value.ToString().Length;
                                wsSHeet.get_Range(ExcelApp.Cells[ExportRow, ExportColumn], ExcelApp.Cells[ExportRow, ExportColumn]).ColumnWidth = maximalNoteLen;
                            }
                            wsSHeet.get_Range(ExcelApp.Cells[ExportRow, ExportColumn], ExcelApp.Cells[ExportRow, ExportColumn]).VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                            ExcelApp.Cells[ExportRow, ExportColumn] = Value;

                        }
                        lastCell = ExcelApp.Cells[ExportRow, ExportColumn];
                        ExportColumn++;
                    }
                    ExportRow++;
                }
            }
            if (type == 2)
            {
                List<Assignments> theassignments = project.GetAllAssignments();
                if (Elements.SelectedItems.Count > 0)
                {
                    // The type name of the first selected item decides whether the whole selection
                    // is read as users or as tasks.
                    Type tsttype = Elements.SelectedItems[0].GetType();
                    List<User> theusers = new List<User>();
                    if (tsttype.ToString().EndsWith("User"))
                    {
                        foreach (var item in Elements.SelectedItems)
                        {
                            theusers.Add(item as User);
                        }

                        // Keeps only assignments belonging to the selected users, in the order
                        // GetAllAssignments returns them.
                        var originaldata = from ass in project.GetAllAssignments()
                                           join uss in theusers
                                             on ass.UserID equals uss.Userid
                                           select ass; //Join Assignments
                        theassignments = originaldata.ToList();
                    }
                    else
                    {
                        List<Task> thetasks = new List<Task>();
                        foreach (var item in Elements.SelectedItems)
                        {
                            thetasks.Add(item as Task);
                        }

                        // Keeps only assignments whose task EUID matches one of the selected
                        // tasks.
                        var originaldata = from ass in project.GetAllAssignments()
                                           join tsk in thetasks
                                             on ass.TaskEUID equals tsk.EUID
                                           select ass; //Join Assignments
                        theassignments = originaldata.ToList();
                    }
                }


                foreach (var item in theassignments)
                {
                    ExportColumn = 1;
                    foreach (var namer in collection.Items)
                    {
                        string name = (string)namer;
                        // Assignments have no "Smily" value, so that column stays empty.
                        if (name == "Smily") { }
                        else
                            ExcelApp.Cells[ExportRow, ExportColumn] = GlobalData.GetValue(name, item);
                        lastCell = ExcelApp.Cells[ExportRow, ExportColumn];
                        ExportColumn++;
                    }
                    ExportRow++;
                }
            }
            if (type == 3)
            {
                // Every user of the project gets a row; the selection in Elements is not used
                // here.
                foreach (User item in project.Users)
                {
                    ExportColumn = 1;
                    foreach (var namer in collection.Items)
                    {
                        string name = (string)namer;
                        ExcelApp.Cells[ExportRow, ExportColumn] = GetUserValue(name, item);
                        lastCell = ExcelApp.Cells[ExportRow, ExportColumn];
                        ExportColumn++;
                    }
                    ExportRow++;
                }
            }
            if (DrawGraph)
            {
                Excel.ChartObjects chartObjects = wsSHeet.ChartObjects(Type.Missing) as Excel.ChartObjects;
             
                // Adds the chart at offset 10, 50 with size 700 by 500 points, fed by the range
                // from A1 to the last cell written, headers included.
                Excel.ChartObject chartObject = chartObjects.Add(10, 50, 700, 500);
                Excel.Chart chart = chartObject.Chart;
                object missing = System.Reflection.Missing.Value;
                Excel.Range cells = wsSHeet.get_Range("A1", lastCell);
               chart.SetSourceData(cells, missing);

                chart.ChartType = Excel.XlChartType.xlColumnClustered;
            }
            ExcelApp.ActiveWorkbook.SaveCopyAs(Excelpath);
            ExcelApp.ActiveWorkbook.Saved = true;
            ExcelApp.Quit();
            System.Diagnostics.Process.Start("Excel.exe", FileAssociation.ToShortPathName(Excelpath));
        }

        /// <summary>
        /// Returns the header label with its unit appended; currency fields take the active
        /// project's currency, and any other name is returned unchanged. Example: "Work" becomes
        /// "Work Hrs.".
        /// </summary>
        private object GetValueUnit(string item)
        {
            string theitem = item;
            switch (item)
            {
                case "Unit":
                    theitem = item + " %";
                    break;
                case "Work":
                    theitem = item + " Hrs.";
                    break;
                case "Actual Work":
                    theitem = item + " Hrs.";
                    break;
                case "Remaining Work":
                    theitem = item + " Hrs.";
                    break;
                case "Work Percent":
                    theitem = item + " %";
                    break;
                case "Duration":
                    theitem = item + " Days";
                    break;
                case "Budget":
                    theitem = item + " " + Project.ActiveProject.Currency;
                    break;
                case "Remaining Budget":
                    theitem = item + " " + Project.ActiveProject.Currency;
                    break;
                case "EstimatedCost":
                    theitem = item + " " + Project.ActiveProject.Currency;
                    break;
                case "Actual Cost":
                    theitem = item + " " + Project.ActiveProject.Currency;
                    break;
            }
            return theitem;
        }
        /// <summary>
        /// Maps a user field name to the user's value; names not listed return null.
        /// </summary>
        private object GetUserValue(string item, User user)
        {
            object theitem = null;
            switch (item)
            {
                case "Name":
                    theitem = user.Name;
                    break;
                case "LastName":
                    theitem = user.LastName;
                    break;
                case "Type":
                    theitem = user.Type;
                    break;
                case "Initials":
                    theitem = user.Initials;
                    break;
                case "HourRate":
                    theitem = user.HourRate;
                    break;
                case "Currency":
                    theitem = user.Currency;
                    break;
                case "CurrencyRate":
                    theitem = user.CurrencyRate;
                    break;
            }
            return theitem;
        }


        /// <summary>
        /// Writes a day-by-user allocation grid: narrow day columns (width 3) under rotated date
        /// headers in a tall first row, and one row per entry in collection. With no assignments in
        /// the active project it returns before saving, so no file is written or opened.
        /// </summary>
        internal void ExportAllocationToExcel(Project project, int type, ListBox collection, ListBox Elements, bool DrawGraph)
        {
            ExcelApp.Columns.ColumnWidth = 3;
            int ExportRow = 1;
            int ExportColumn = 1;

            object TopHeaderRow = null;
            object EndHeaderRow = null;

            ExcelApp.Cells[1, ExportRow] = "Name";
            TopHeaderRow = ExcelApp.Cells[1, ExportRow];
            
            wsSHeet.get_Range(TopHeaderRow, TopHeaderRow).Cells.EntireRow.RowHeight = 80;

            List<Assignments> allass = Project.ActiveProject.GetAllAssignments();
            if (allass.Count == 0)
                return;
            // Columns run from the date of the earliest assignment start for spaning.Days + 1
            // days. Example: earliest start on day 1 at 09:00 and latest finish on day 3 at 17:00
            // give a span of 2 days 8 hours, so Days is 2 and three columns are made.
            DateTime firstDate = allass.OrderBy(ass => ass.Start).First().Start;
            DateTime lastdate = allass.OrderByDescending(ass => ass.Finish).First().Finish;
            List<DateTime> datecolumns = new List<DateTime>();
            TimeSpan spaning = lastdate - firstDate;
            for (int i = 0; i < spaning.Days + 1; i++)
            {
                DateTime itemday = firstDate.Date.AddDays(i) ;
                datecolumns.Add(itemday);
                // Column 1 holds names, so day i goes to column i + 2.
                ExcelApp.Cells[1, i + 2] = itemday.Date; EndHeaderRow = ExcelApp.Cells[1, i + 2];
                ((Excel.Range)ExcelApp.Cells[1, i + 2]).Orientation = 90;
                
            }

            ExportRow++;
            int maximalLen = 0;
            wsSHeet.get_Range(TopHeaderRow, EndHeaderRow).Cells.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);
            
            var allocations = Project.ActiveProject.UserAllocation;
            foreach (string item in collection.Items)
            {
                // maximalLen is a running maximum over the entries so far, so column 1 ends at the
                // longest entry's length.
                if (maximalLen < item.Length)
                    maximalLen = item.Length;
                string theinitial = item.Substring(0, item.IndexOf("(")).Trim();
                // Entries whose initials match no user still get a name cell but no day cells.
                User theuser = Project.ActiveProject.Users.FirstOrDefault(us => us.Initials.Equals(theinitial));
                if (theuser != null)
                {
                    // Deferred query filtering allocations to this user; it is re-evaluated for
                    // every day looked up below.
                    var uservalue = from allo in allocations //Assingments
                                                   where allo.userID==theuser.Userid
                                                   select allo;
                    ExportColumn = 2;

                             foreach (var itemday in datecolumns)
                    {
                        // TopHeaderRow is reused from here on as the current cell.
                        TopHeaderRow = ExcelApp.Cells[ExportRow, ExportColumn];
                        // Holidays of this user in the base calendar are filled light salmon,
                        // other days light yellow.
                        if (Project.ActiveProject.BaseCalander.IsHolliday(itemday, theuser.Userid))
                            wsSHeet.get_Range(TopHeaderRow, TopHeaderRow).Cells.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.LightSalmon));
                        else
                            wsSHeet.get_Range(TopHeaderRow, TopHeaderRow).Cells.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.LightYellow));

                        // Only the first allocation on the day is shown, as a percentage; 100 or
                        // less is dark green, above 100 red. Example: unitTotal 120 shows "120%"
                        // in red.
                        var itemuse = uservalue.FirstOrDefault(use => use.Day.Date == itemday);
                        if (itemuse != null)
                        {
                            ExcelApp.Cells[ExportRow, ExportColumn] = itemuse.unitTotal + "%";
                        
                            wsSHeet.get_Range(TopHeaderRow, EndHeaderRow).Cells.Font.Size = 10;
                           
                            if( itemuse.unitTotal <= 100)
                                wsSHeet.get_Range(TopHeaderRow, TopHeaderRow).Cells.Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.DarkGreen);
                            else
                                wsSHeet.get_Range(TopHeaderRow, TopHeaderRow).Cells.Font.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Red);
                        }
                        ExportColumn++;
                    }
                }
                // The name goes in column 1 with a light gray fill, after its day cells are
                // written.
                ExcelApp.Cells[ExportRow, 1] = item;
                TopHeaderRow = ExcelApp.Cells[ExportRow, 1];
                wsSHeet.get_Range(TopHeaderRow, TopHeaderRow).Cells.EntireColumn.ColumnWidth = maximalLen;
                wsSHeet.get_Range(TopHeaderRow, TopHeaderRow).Cells.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);
                ExportRow++;
            }

            // Same ending as the other exports: save a copy, mark the workbook saved, quit, and
            // reopen the copy in Excel.
            ExcelApp.ActiveWorkbook.SaveCopyAs(Excelpath);
            ExcelApp.ActiveWorkbook.Saved = true;
            ExcelApp.Quit();
            System.Diagnostics.Process.Start("Excel.exe", FileAssociation.ToShortPathName(Excelpath));
        }
    }
}
