/*
 * Builds and refreshes Gantt grids on the PlexityHide control from project data, and carries cell
 * edits back into the project. AddColumns fixes the column order, and FillGrid, UpdateGridnode and
 * FindAssignmentNode read and write cells by those positions, with index 11 holding the task EUID.
 * AddTimeItem and the two FillMaster methods draw bars on layer 0 of each row. AddTimeItem keeps
 * at most two items per row: the main bar and an overlay for progress or critical path.
 * DataChanged dispatches an edited grid value to the matching Project change method, then runs the
 * project's rules for task-level edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PlexityHide.GTP;
using ObroBex.ProjectEngine;
using System.Drawing;
using ObroBex.Winforms;
using ObroBex.Reports;
using System.Windows.Forms;
namespace ObroBex.classes
{
    /// <summary>
    /// Static helpers shared by the Gantt forms; every method takes the Gantt, grid or project it
    /// works on as an argument.
    /// </summary>
    internal class BaseGantt
    {
        /// <summary>
        /// Adds twelve columns to an empty grid, so their positions become cell indices 0 to 11:
        /// Id, Note, Name, unit, Start, Finish, Duration, Work, Actual, Remaining, Work% and
        /// TASKEUID. Other methods here hard-code index 11 for TASKEUID and cast
        /// Project.TaskColumns values to indices, so reordering or inserting a column shifts every
        /// one of those lookups.
        /// </summary>
        internal static void AddColumns(Grid AssignmentsList)
        {
            PlexityHide.GTP.GridColumn newcol = AssignmentsList.GridStructure.Columns.AddNew(PlexityHide.GTP.CellType.TextBox);

            newcol.Title = "Id";
            // The Id column shows the assignment ID written by UpdateGridnode and is not meant for
            // editing.
            newcol.ReadOnly = true;
            newcol.Width = 20;

            newcol = AssignmentsList.GridStructure.Columns.AddNew(PlexityHide.GTP.CellType.Note);
            newcol.Title = "Note";
            newcol.Hide = false;
            newcol.Width = 20;

            // Name uses the Icon cell type, so the cell can show an image next to the text.
            newcol = AssignmentsList.GridStructure.Columns.AddNew(PlexityHide.GTP.CellType.Icon);
            newcol.Title = "Name";
            newcol.Width = 180;

            newcol = AssignmentsList.GridStructure.Columns.AddNew(PlexityHide.GTP.CellType.TextBox);
            newcol.Title = "unit";
            newcol.Width = 80;

            newcol = AssignmentsList.GridStructure.Columns.AddNew(PlexityHide.GTP.CellType.TextBox);
            newcol.Title = "Start";
            newcol.Width = 120;

            newcol = AssignmentsList.GridStructure.Columns.AddNew(PlexityHide.GTP.CellType.TextBox);
            newcol.Title = "Finish";
            newcol.Width = 120;

            newcol = AssignmentsList.GridStructure.Columns.AddNew(PlexityHide.GTP.CellType.TextBox);
            newcol.Title = "Duration";
            newcol.Width = 50;

            newcol = AssignmentsList.GridStructure.Columns.AddNew(PlexityHide.GTP.CellType.TextBox);
            newcol.Title = "Work";
            newcol.Width = 50;

            newcol = AssignmentsList.GridStructure.Columns.AddNew(PlexityHide.GTP.CellType.TextBox);
            newcol.Title = "Actual";
            newcol.Width = 50;

            newcol = AssignmentsList.GridStructure.Columns.AddNew(PlexityHide.GTP.CellType.TextBox);
            newcol.Title = "Remaining";
            newcol.Width = 50;

            newcol = AssignmentsList.GridStructure.Columns.AddNew(PlexityHide.GTP.CellType.TextBox);
            newcol.Title = "Work%";
            newcol.Width = 50;


            // Index 11; FindAssignmentNode matches assignments to rows by the task EUID stored
            // here when it is not searching by task.
            newcol = AssignmentsList.GridStructure.Columns.AddNew(PlexityHide.GTP.CellType.TextBox);
            newcol.Title = "TASKEUID";
            newcol.Width = 20;

        }

        /// <summary>
        /// Paints one full-height column per calendar day behind the time items: white for working
        /// periods, light grey (242,242,242) for non-working ones. Each period is walked day by day
        /// from From, including the day at span.Days. For example, a period running Monday 00:00 to
        /// Wednesday 00:00 has span.Days 2 and paints Monday, Tuesday and Wednesday. A span of 1.5
        /// days truncates to 1, so only two days are painted.
        /// </summary>
        internal static void OnTimeItemAreaPaintBackground(Project projectobject, PlexityHide.GTP.Gantt gantt1, PlexityHide.GTP.OffscreenDraw aOffscreenDraw, OffscreenDrawArgs e)
        {


            // ToList takes a snapshot of the calendar periods, so the loop works on a fixed list
            // while painting.
            foreach (CalPeriod period in projectobject.BaseCalander.CalPeriod.ToList())
            {
                var span = period.To - period.From;
                for (int i = 0; i <= span.Days; i++)
                {
                    DateTime current = period.From.AddDays(i);
                    // Days outside the visible time range are skipped. The comparison is strict,
                    // so a day starting exactly at StartTime or StopTime is not painted.
                    if (gantt1.DateScaler.StartTime < current && gantt1.DateScaler.StopTime > current)
                    {
                        Color backColor = period.Working ? Color.White : Color.FromArgb(242, 242, 242);
                        SolidBrush bkgrBrush = new SolidBrush(backColor);
                        // Pixel positions come from the scaler, so the width follows the zoom
                        // level and any hidden days or hours; a hidden day can give a width of
                        // zero.
                        int x1 = gantt1.DateScaler.TimeToPixel(current);
                        int x2 = gantt1.DateScaler.TimeToPixel(current.AddDays(1));
                        int width = x2 - x1;
                        e.G.FillRectangle(bkgrBrush, x1, 0, width, gantt1.Height);
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for task-level edits; passing AssignmentID 0 makes the full overload treat
        /// EUID as a task rather than an assignment.
        /// </summary>
        internal static void DataChanged(Project projectobject, object Newvalue, int EUID, int columnId)
        {
            DataChanged(projectobject, Newvalue, EUID, columnId, 0);
        }

        /// <summary>
        /// Tells whether a node is visible in the tree: true for a root node, otherwise true only
        /// when its parent is expanded and, recursively, every ancestor above it is too. For
        /// example, a grandchild under an expanded child of a collapsed root returns false once the
        /// recursion reaches the root's expansion state.
        /// </summary>
        internal static bool IsParentExpanded(PlexityHide.GTP.GridNode node)
        {
            bool response = true;
            if (node.ParentNode != null)
            {
                object action = node.GetCell(2).Content.Value;
                response = node.ParentNode.Expanded;
            }
            // Recursion stops as soon as one collapsed parent is found, so higher ancestors are
            // not checked.
            if (node.ParentNode != null && response)
                response = IsParentExpanded(node.ParentNode);

            return response;
        }

        /// <summary>
        /// Searches grid cells only, without looking at time item texts.
        /// </summary>
        internal static bool FindText(PlexityHide.GTP.GridColumns Columns, GridNodes nodes, string Text, frmFind.SearchType searchType)
        {
            return FindText(Columns, nodes, Text, searchType, false);
        }

        /// <summary>
        /// Walks the node tree depth-first. On each node that is either visible or reached with the
        /// search-hidden option, it clears and then sets cell selection for matching cells,
        /// expanding the parents of any match. With Links set, it also clears selection on the
        /// layer-0 time items of each row and recolours the ones whose text matches. Without match
        /// case, both the search text and each value are lowered, so "Plan" finds "PLANNING" in
        /// substring mode.
        /// </summary>
        internal static bool FindText(PlexityHide.GTP.GridColumns Columns, GridNodes nodes, string Text, frmFind.SearchType searchType, bool Links)
        {
            bool matchCase = frmFind.IsMatchCaseChecked(searchType);
            bool wholeWord = frmFind.IsWholeWordChecked(searchType);
            bool found = false;
            // The search text is lowered once here; each value is lowered below so both sides
            // compare in the same case.
            string thetext = matchCase ? Text : Text.ToLower();
            for (int nodecount = 0; nodecount < nodes.Count; nodecount++)
            {
                PlexityHide.GTP.GridNode currentnode = nodes[nodecount];

                // Hidden nodes are only searched when that option is checked. Their sub-nodes are
                // still visited below either way, and IsParentExpanded filters them one by one.
                if (frmFind.IsSearchHiddenChecked(searchType) || IsParentExpanded(currentnode))
                {
                    if (Links)
                    {
                        var currentti = PlexityHide.GTP.GanttRow.FromGridNode(currentnode);
                        // Only layer 0 is searched; that is the layer every fill method in this
                        // class writes bars to.
                        foreach (TimeItem item in currentti.Layers[0])
                        {
                            item.Selected = false;
                            foreach (TimeItemText it in item.TimeItemTexts)
                            {
                                if (it.Text != null)
                                {
                                    string cellValue = matchCase ? it.Text.ToString() : it.Text.ToString().ToLower();

                                    // Time item texts use GlobalData.MatchFound for the whole-word
                                    // rule, while grid cells below use their own Contains and
                                    // split logic.
                                    var matchfound = GlobalData.MatchFound(wholeWord, cellValue, thetext);

                                    if (matchfound)
                                    {
                                        // A matching bar gets a fresh layout with an azure frame
                                        // and blue fill. Any colours from the fill methods are
                                        // replaced until the row is drawn again.
                                        item.TimeItemLayout = new TimeItemLayout();
                                        item.TimeItemLayout.FrameColor = System.Drawing.Color.Azure;
                                        item.TimeItemLayout.Color = System.Drawing.Color.Blue;
                                    }
                                }
                            }
                        }
                    }
                    for (int i = 0; i < Columns.Count; i++)
                    {
                        // Each cell's selection is cleared before testing, so results from a
                        // previous search do not stay highlighted.
                        currentnode.GetCell(i).Selected = false;
                        object cellContent = currentnode.GetCell(i).Content.Value;
                        if (cellContent != null)
                        {
                            string cellValue = matchCase ? cellContent.ToString() : cellContent.ToString().ToLower();
                            // Substring mode: "lan" inside "plan" counts as a match.
                            if (!wholeWord && cellValue.Contains(thetext))
                            {
                                currentnode.GetCell(i).Selected = true;
                                currentnode.ExpandAllParents();

                            }
                            else if (wholeWord)
                            {
                                // Whole-word mode splits only on spaces and compares whole pieces
                                // exactly. "plan," with a trailing comma does not equal "plan",
                                // and a search text containing a space never matches a single
                                // piece.
                                var wordArray = cellValue.Split(new char[] { ' ' });
                                if (wordArray.Any(tsx => tsx.Equals(thetext)))
                                {
                                    currentnode.GetCell(i).Selected = true;
                                    currentnode.ExpandAllParents();
                                }
                            }
                        }
                    }
                }
                // Recurses into children after the node's own cells, so matches are marked in the
                // order rows appear in the tree.
                if (currentnode.HasSubNodes)
                {
                    found = FindText(Columns, currentnode.SubNodes, Text, searchType, Links);
                }

                // Ends the loop over sibling nodes once a recursive call reports true.
                if (found)
                {
                    break;
                }
            }

            return found;
        }




        /// <summary>
        /// Applies a value edited in the grid to the project. columnId is mapped to a
        /// Project.TaskColumns value, and that value chooses the change method. AssignmentID 0
        /// means the edit is on a task identified by EUID; any other value targets that assignment
        /// of the task. Some columns apply to only one of the two: Name, Status, Predecessor,
        /// Resources and custom fields apply to tasks, and Unit applies to assignments. Numbers go
        /// through Helper.FilterNumber and dates through Helper.ConvertTodate before they reach the
        /// project.
        /// </summary>
        internal static void DataChanged(Project projectobject, object Newvalue, int EUID, int columnId, int AssignmentID)
        {
            var column = Project.GetNameById(columnId);

            switch (column)
            {

                case Project.TaskColumns.Name:
                    // An empty name cell arrives as null and is stored as an empty string.
                    if (Newvalue == null)
                        Newvalue = "";

                    if (AssignmentID == 0)
                        projectobject.ChangeTaskName(Newvalue.ToString(), EUID);

                    break;
                case Project.TaskColumns.Note:
                    if (AssignmentID == 0)
                        projectobject.ChangeNote(Newvalue.ToString(), EUID);
                    else
                        projectobject.ChangeNote(Newvalue.ToString(), EUID, AssignmentID);
                    break;
                case Project.TaskColumns.Unit:
                    // Unit edits only apply to assignment rows; the filtered number is truncated
                    // to an int, so 50.7 becomes 50.
                    if (AssignmentID != 0)
                        projectobject.ChangeUnit((int)Helper.FilterNumber(Newvalue), EUID, AssignmentID);
                    break;
                case Project.TaskColumns.Work:
                    if (AssignmentID == 0)
                        projectobject.ChangeWork(Helper.FilterNumber(Newvalue), EUID);
                    else
                    {
                        projectobject.ChangeWork(Helper.FilterNumber(Newvalue), EUID, AssignmentID);
                    }
                    break;
                case Project.TaskColumns.Status:
                    if (AssignmentID == 0)
                    {
                        // The status text is mapped to a scrum status by Task.GetScrumStatus
                        // before it is stored.
                        projectobject.ChangeScrumStatus(Task.GetScrumStatus(Newvalue.ToString()), EUID);
                    }
                    break;
                case Project.TaskColumns.Duration:

                    // The duration is filtered once and shared by both branches.
                    var duration = Helper.FilterNumber(Newvalue);
                    if (AssignmentID == 0)
                        projectobject.ChangeDuration(duration, EUID);
                    else
                        projectobject.ChangeDuration(duration, EUID, AssignmentID);
                    break;
                case Project.TaskColumns.Work_Percent:
                    if (AssignmentID == 0)
                        projectobject.ChangeWorkPercent(Helper.FilterNumber(Newvalue), EUID);
                    else
                        projectobject.ChangeWorkPercent(Helper.FilterNumber(Newvalue), EUID, AssignmentID);
                    break;
                case Project.TaskColumns.Start:
                    if (AssignmentID == 0)
                        projectobject.ChangeStartDate(Helper.ConvertTodate(Newvalue), EUID);
                    else
                        projectobject.ChangeStartDate(Helper.ConvertTodate(Newvalue), EUID, AssignmentID);
                    break;
                case Project.TaskColumns.Finish:
                    if (AssignmentID == 0)
                        projectobject.ChangeFinishDate(Helper.ConvertTodate(Newvalue), EUID);
                    else
                        projectobject.ChangeFinishDate(Helper.ConvertTodate(Newvalue), EUID, AssignmentID);
                    break;
                case Project.TaskColumns.Remaining_Work:
                    if (AssignmentID == 0)
                        projectobject.ChangeRemaingWork(Helper.FilterNumber(Newvalue), EUID);
                    else
                        projectobject.ChangeRemaingWork(Helper.FilterNumber(Newvalue), EUID, AssignmentID);
                    break;
                case Project.TaskColumns.Actual_Work:
                    if (AssignmentID == 0)
                        projectobject.ChangeActualWork(Helper.FilterNumber(Newvalue), EUID);
                    else
                        projectobject.ChangeActualWork(Helper.FilterNumber(Newvalue), EUID, AssignmentID);
                    break;
                case Project.TaskColumns.Predecessor:
                    if (AssignmentID == 0)
                    {
                        // Normalises the predecessor list so each entry ends with ";". A trailing
                        // ";" is added before splitting, then each piece is re-joined with ";".
                        // For example, "3;5" becomes "3;5;", splits to "3", "5" and "", and
                        // rebuilds as "3;5;;". AddTasklink receives the whole string.
                        string predecessors = Newvalue.ToString() + ";";

                        string[] entries = predecessors.Split(';');

                        predecessors = "";

                        foreach (string s in entries)
                        {
                            predecessors = predecessors + s + ";";
                        }

                        projectobject.AddTasklink(predecessors, EUID);
                    }

                    break;
                case Project.TaskColumns.Budget:
                    string textvalue = Newvalue.ToString();
                    // Trims characters from the end until Helper.IsNumeric accepts the text or
                    // nothing is left. For example, "150 EUR" shrinks to "150" if IsNumeric
                    // rejects every longer prefix. Only the end is trimmed, so a value with a
                    // non-numeric start can end empty, and then the budget stays unchanged.
                    while (!Helper.IsNumeric(textvalue) && textvalue.Length > 0)
                    {
                        textvalue = textvalue.Substring(0, textvalue.Length - 1);
                    }

                    if (textvalue.Length > 0 && Helper.IsNumeric(textvalue))
                        projectobject.ChangeBudget(Convert.ToDecimal(textvalue), EUID);

                    break;
                case Project.TaskColumns.Resources:
                    {

                        if (AssignmentID == 0)
                        {
                            User user = null;

                            string res = Newvalue.ToString();

                            // Makes sure a non-empty list ends with ";" so the split below always
                            // yields each name as a whole piece, followed by one empty piece.
                            if (res.Length != 0)
                            {
                                if (res.LastIndexOf(";") != res.Length - 1)
                                    res += ";";
                            }

                            // Collects the users named in the cell. An empty cell leaves this list
                            // empty, and the task's assignments are then set from an empty list.
                            List<User> resourcelist = new List<User>();

                            if (res.Length != 0)
                            {
                                string[] reslist = res.Split(';');
                                for (int d = 0; d < reslist.Count(); d++)
                                {
                                    // Empty pieces come from the trailing ";" or from doubled
                                    // separators such as "AB;;CD", and are ignored.
                                    if (reslist[d].Length == 0)
                                        continue;

                                    res = reslist[d];
                                    // An entry matches a user by initials ignoring case, or by
                                    // exact name. For example, "ab" finds a user with initials
                                    // "AB", but "carl" does not find a user named "Carl" unless
                                    // the initials also match.
                                    user = projectobject.Users.FirstOrDefault(us => res.ToLower().Equals(us.Initials.ToLower()) || res.Equals(us.Name));

                                    if (user == null)
                                    {
                                        // An unknown entry creates a new project user, with the
                                        // text used as both of the first two arguments.
                                        resourcelist.Add(projectobject.AddUser(
                                            reslist[d], reslist[d], "", 0, 0));
                                    }
                                    else
                                        resourcelist.Add(user);
                                }
                            }

                            // Distinct removes repeats when two entries resolve to the same User
                            // instance, for example "AB;Anna B" for one user.
                            projectobject.AddAssignment(resourcelist.Distinct().ToList(), EUID);
                        }
                        break;
                    }
                default:
                    if (AssignmentID == 0)
                        projectobject.ChangeCustomField(Newvalue, EUID, column);
                    break;
            }

            // Rules run only after task-level edits. Single needs exactly one task with this EUID,
            // so none or several matching tasks throw.
            if (AssignmentID == 0)
            {
                Task currenttask = projectobject.GetAllTasks().Single(tsk => tsk.EUID == EUID);
                // The column name is passed as text, so the rules can react to the field that
                // changed.
                projectobject.ExcecuteRules(currenttask, column.ToString());
            }
        }

        /// <summary>
        /// Finds a root node by ID. With forTask it compares the text of cell 0; otherwise it
        /// compares cell 11, the TASKEUID column. Only root nodes are scanned and the first match
        /// wins. An id of 0 returns null at once, and rows with an empty first cell are skipped.
        /// </summary>
        private static GridNode FindAssignmentNode(PlexityHide.GTP.Gantt gantt1, int id, bool forTask)
        {
            GridNode result = null;

            if (id == 0) return null;

            for (int i = 0; i < gantt1.Grid.GridStructure.RootNodes.Count; i++)
            {
                PlexityHide.GTP.GridNode current = gantt1.Grid.GridStructure.RootNodes[i];

                object firstCell = current.GetCell(0).Content.Value;

                if (firstCell == null) continue;

                if (forTask)
                {
                    // The comparison is done on text, so a cell holding the int 42 matches id 42
                    // whatever type the cell stores.
                    if (current.GetCell(0).Content.Value.ToString().Equals(id.ToString()))
                    {
                        result = current;
                        break;
                    }
                }
                else
                    if (current.GetCell(11).Content.Value.ToString().Equals(id.ToString()))
                    {
                        result = current;
                        break;
                    }
            }

            return result;
        }

        /// <summary>
        /// Sets the row selection flag on every node in the tree, children included, to the same
        /// value.
        /// </summary>
        internal static void SelectNodes(GridNodes nodes, bool Select)
        {
            foreach (GridNode node in nodes)
            {
                node.RowSelected = Select;
                if (node.HasSubNodes)
                    SelectNodes(node.SubNodes, Select);

            }
        }

        /// <summary>
        /// Sets the row selection of the node whose EUID cell equals EUID, reading the cell
        /// position from the active project. Once a node matches, its sub-nodes are not visited;
        /// non-matching nodes are searched recursively.
        /// </summary>
        internal static void SelectNode(GridNodes nodes, bool Select, int EUID)
        {
            foreach (GridNode node in nodes)
            {
                var cell = node.GetCell(Project.ActiveProject.GetCellPosition(Project.TaskColumns.EUID));
                // The empty checks guard the cast; (int) unboxing only works when the cell holds a
                // boxed int, so a cell holding "12" as text would throw here.
                if (cell.Content != null && cell.Content.Value != null && cell.Content.Value.ToString() != "" && (int)cell.Content.Value == EUID)
                {
                    node.RowSelected = Select;
                }
                else
                    if (node.HasSubNodes)
                        SelectNode(node.SubNodes, Select, EUID);


            }
        }

        /// <summary>
        /// Returns every row-selected node in tree order, each parent before its children. A child
        /// is included even when its parent is not selected.
        /// </summary>
        internal static List<GridNode> GetSelectedNodes(GridNodes nodes)
        {
            List<GridNode> response = new List<GridNode>();
            foreach (GridNode node in nodes)
            {
                if (node.RowSelected)
                    response.Add(node);

                if (node.HasSubNodes)
                    response.AddRange(GetSelectedNodes(node.SubNodes));
            }
            return response;
        }

        /// <summary>
        /// Adds one root row for a user and draws a bar on layer 0 for each task assigned to that
        /// user. Tasks with EUID 0 or less are left out, and bars are ordered by start. Cells 0, 1,
        /// 3 and 4 hold the user id, name and the Start and Finish passed in, and the row is 100
        /// pixels tall.
        /// </summary>
        internal static void FillMasterAssignment(PlexityHide.GTP.Gantt gantt1, User user, List<Task> tasks, DateTime Start, DateTime Finish)
        {
            GridNode currentNode = gantt1.Grid.GridStructure.RootNodes.AddNode();
            currentNode.GetCell(0).Content.Value = user.Userid;
            // UserReference keeps the user id on the row, so code reading the grid can get back to
            // the user.
            currentNode.UserReference = user.Userid;
            currentNode.GetCell(1).Content.Value = user.Name;
            currentNode.GetCell(3).Content.Value = Start;
            currentNode.GetCell(4).Content.Value = Finish;
            currentNode.UserRowHeight = 100;

            PlexityHide.GTP.GanttRow ganttRow = PlexityHide.GTP.GanttRow.FromGridNode(currentNode);

            // Collision detection is off within the layer, so overlapping tasks of one user are
            // drawn over each other rather than stacked.
            ganttRow.CollisionDetect = false;
            ganttRow.CollisionDetectBetweenLayers = true;
            foreach (var task in tasks.Where(tsk => tsk.EUID > 0 && tsk.AssignemtsList.Any(ass => ass.UserID == user.Userid)).OrderBy(tsk => tsk.Start))
            {
                PlexityHide.GTP.TimeItem currentTimeItem = ganttRow.Layers[0].AddNewTimeItem();
                currentTimeItem.Start = task.Start;
                // Each bar keeps the task EUID, so bar events can find the task.
                currentTimeItem.UserReference = task.EUID;
                currentTimeItem.Stop = task.Finish;
                currentTimeItem.TimeItemLayout = new TimeItemLayout();
                currentTimeItem.TimeItemLayout.FrameColor = Color.Black;
                // BackColor is stored as the text of an ARGB integer; Convert.ToInt32 turns it
                // into a Color. For example, "-65536" gives opaque red.
                if (task.BackColor.Length > 0)
                {
                    currentTimeItem.TimeItemLayout = new TimeItemLayout();
                    currentTimeItem.TimeItemLayout.Color = System.Drawing.Color.FromArgb(Convert.ToInt32(task.BackColor));
                }
                else
                    currentTimeItem.TimeItemLayout.Color = Color.LightBlue;
                currentTimeItem.TimeItemTexts.Clear();
                PlexityHide.GTP.TimeItemText textnodes = new PlexityHide.GTP.TimeItemText();
                textnodes.Text = task.Name;
                textnodes.TimeItemTextLayout = new PlexityHide.GTP.TimeItemTextLayout();
                // The bar text uses the task's own font name and size in bold, and is centred
                // inside the bar with 2-pixel padding.
                textnodes.TimeItemTextLayout.Font = new System.Drawing.Font(task.FontName, task.FontSize, FontStyle.Bold);
                textnodes.TimeItemTextLayout.OutsideText = false;
                textnodes.TimeItemTextLayout.VertAlign = StringAlignment.Center;
                textnodes.TimeItemTextLayout.HorzAlign = StringAlignment.Center;
                textnodes.TimeItemTextLayout.Padding = new Rectangle(2, 2, 2, 2);
                textnodes.TimeItemTextLayout.EndEllipsis = false;
                if (task.ForeColor == null || task.ForeColor.Length == 0)
                    textnodes.TimeItemTextLayout.Color = Color.Black;
                else
                    textnodes.TimeItemTextLayout.Color = System.Drawing.Color.FromArgb(Convert.ToInt32(task.ForeColor));

                currentTimeItem.TimeItemTexts.Add(textnodes);
            }
        }
        /// <summary>
        /// Adds one master-plan row for a parent task and draws each child with EUID above 0 as a
        /// bar, ordered by start. Each bar can carry up to three texts: the name in the centre, a
        /// delay note at the top and the work percent at the bottom. The row height comes from the
        /// active project's settings.
        /// </summary>
        internal static void FillMaster(PlexityHide.GTP.Gantt gantt1, Task Parent)
        {
            GridNode currentNode = gantt1.Grid.GridStructure.RootNodes.AddNode();
            currentNode.GetCell(0).Content.Value = Parent.Name;
            currentNode.GetCell(1).Content.Value = Parent.Start;
            currentNode.GetCell(2).Content.Value = Parent.Finish;
            // Work percent is rounded with Math.Round's default rounding to even, so 42.5 shows as
            // 42 and 43.5 as 44.
            currentNode.GetCell(3).Content.Value = Math.Round(Parent.WorkPercent);
            currentNode.UserRowHeight = Project.ActiveProject.Settings.MasterPlanGridHeight;

            PlexityHide.GTP.GanttRow ganttRow = PlexityHide.GTP.GanttRow.FromGridNode(currentNode);

            // Unlike FillMasterAssignment, collision detection is on, so overlapping children are
            // stacked within the row.
            ganttRow.CollisionDetect = true;
            ganttRow.CollisionDetectBetweenLayers = true;
            foreach (var task in Parent.Children.Where(tsk => tsk.EUID > 0).OrderBy(tsk => tsk.Start))
            {
                PlexityHide.GTP.TimeItem currentTimeItem = ganttRow.Layers[0].AddNewTimeItem();
                currentTimeItem.Start = task.Start;
                currentTimeItem.UserReference = task.EUID;
                currentTimeItem.Stop = task.Finish;
                currentTimeItem.TimeItemLayout = new TimeItemLayout();
                currentTimeItem.TimeItemLayout.FrameColor = Color.Black;
                if (task.BackColor.Length > 0)
                {
                    currentTimeItem.TimeItemLayout = new TimeItemLayout();
                    currentTimeItem.TimeItemLayout.Color = System.Drawing.Color.FromArgb(Convert.ToInt32(task.BackColor));
                }
                else
                    currentTimeItem.TimeItemLayout.Color = Color.LightBlue;
                currentTimeItem.TimeItemTexts.Clear();
                // Children marked MasterItemNameDisabled get no name text, only the delay and
                // percent texts below.
                if (task.MasterItemNameDisabled == false)
                {
                    PlexityHide.GTP.TimeItemText textnodes = new PlexityHide.GTP.TimeItemText();
                    textnodes.Text = task.Name;
                    textnodes.TimeItemTextLayout = new PlexityHide.GTP.TimeItemTextLayout();
                    textnodes.TimeItemTextLayout.Font = new System.Drawing.Font(task.FontName, task.FontSize, FontStyle.Bold);
                    textnodes.TimeItemTextLayout.OutsideText = false;
                    textnodes.TimeItemTextLayout.VertAlign = StringAlignment.Center;
                    textnodes.TimeItemTextLayout.HorzAlign = StringAlignment.Center;
                    textnodes.TimeItemTextLayout.Padding = new Rectangle(2, 2, 2, 2);
                    textnodes.TimeItemTextLayout.EndEllipsis = false;
                    if (task.ForeColor == null || task.ForeColor.Length == 0)
                        textnodes.TimeItemTextLayout.Color = Color.Black;
                    else
                        textnodes.TimeItemTextLayout.Color = System.Drawing.Color.FromArgb(Convert.ToInt32(task.ForeColor));

                    currentTimeItem.TimeItemTexts.Add(textnodes);
                }

                // A delay note is shown when the child has a warning level or a delay finish later
                // than its finish, and delays are not disabled for it. The frame and text colour
                // follow Smily: yellow, orange or red frame, with OrangeRed text for Alert. Any
                // other value, such as 0 with only a late delay date, keeps the frame and gives
                // green text.
                if (task.Smily > 0 || task.DelayDateFinish > task.Finish)
                {
                    Color frameColor = Color.Green;
                    if (task.DelayDisabled == false)
                    {
                        switch (task.Smily)
                        {
                            case CellColors.MinorWarning:
                                currentTimeItem.TimeItemLayout.FrameColor = System.Drawing.Color.Yellow;
                                frameColor = Color.Yellow;
                                break;
                            case CellColors.Warning:
                                currentTimeItem.TimeItemLayout.FrameColor = System.Drawing.Color.Orange;
                                frameColor = Color.Orange;
                                break;
                            case CellColors.Alert:
                                currentTimeItem.TimeItemLayout.FrameColor = System.Drawing.Color.Red;
                                frameColor = Color.OrangeRed;
                                break;
                        }
                        PlexityHide.GTP.TimeItemText textnodes = new PlexityHide.GTP.TimeItemText();
                        // The delay date is joined with default DateTime formatting, so the text
                        // follows the current culture.
                        var delaytext = "Delay:" + task.DelayDateFinish;
                        textnodes.TimeItemTextLayout = new PlexityHide.GTP.TimeItemTextLayout();
                        textnodes.TimeItemTextLayout.Font = new System.Drawing.Font(task.FontName, task.FontSize, FontStyle.Bold);
                        textnodes.TimeItemTextLayout.OutsideText = false;
                        textnodes.TimeItemTextLayout.VertAlign = StringAlignment.Near;
                        textnodes.TimeItemTextLayout.HorzAlign = StringAlignment.Center;
                        textnodes.TimeItemTextLayout.Padding = new Rectangle(2, 2, 2, 2);
                        textnodes.TimeItemTextLayout.EndEllipsis = false;
                        textnodes.TimeItemTextLayout.Color = frameColor;
                        textnodes.Text = delaytext;

                        currentTimeItem.TimeItemTexts.Add(textnodes);
                    }
                }

                // The percent text sits at the bottom of the bar in bold italic brown. For
                // example, 42.6 shows as "W%=43%".
                if (task.WorkPercent > 0)
                {
                    PlexityHide.GTP.TimeItemText textnodes1 = new PlexityHide.GTP.TimeItemText();
                    textnodes1.Text = "W%=" + Math.Round(task.WorkPercent) + "%";
                    textnodes1.TimeItemTextLayout = new PlexityHide.GTP.TimeItemTextLayout();
                    textnodes1.TimeItemTextLayout.Font = new System.Drawing.Font(task.FontName, task.FontSize, FontStyle.Bold | FontStyle.Italic);
                    textnodes1.TimeItemTextLayout.OutsideText = false;
                    textnodes1.TimeItemTextLayout.VertAlign = StringAlignment.Far;
                    textnodes1.TimeItemTextLayout.HorzAlign = StringAlignment.Center;
                    textnodes1.TimeItemTextLayout.Padding = new Rectangle(2, 2, 2, 2);
                    textnodes1.TimeItemTextLayout.EndEllipsis = false;
                    textnodes1.TimeItemTextLayout.Color = Color.Brown;

                    currentTimeItem.TimeItemTexts.Add(textnodes1);
                }
            }
        }


        /// <summary>
        /// Fills grid rows from assignments. With ClearALL the grid is emptied and a new root row
        /// is added for each assignment. Without it, each assignment updates the existing row found
        /// by FindAssignmentNode: by assignment ID against cell 0 when forTask, otherwise by task
        /// EUID against cell 11. Rows that cannot be found and assignments with ID 0 are skipped.
        /// In ClearALL mode an assignment with ID 0 still gets an added row, but that row is left
        /// blank.
        /// </summary>
        internal static void FillGrid(PlexityHide.GTP.Gantt gantt1, Project projectobject, List<Assignments> assignments, bool ClearALL, bool forTask)
        {
            if (ClearALL)
                gantt1.Grid.GridStructure.RootNodes.Clear();

            foreach (Assignments item in assignments)
            {
                GridNode currentNode;

                if (ClearALL)
                    currentNode = gantt1.Grid.GridStructure.RootNodes.AddNode();
                else
                    currentNode = FindAssignmentNode(gantt1, forTask ? item.ID : item.TaskEUID, forTask);

                if (currentNode != null && item.ID != 0)
                {
                    UpdateGridnode(item, currentNode, projectobject);
                }
            }
        }

        /// <summary>
        /// Writes one assignment's values into a row and then redraws its bar. Cells are addressed
        /// by casting Project.TaskColumns to an int, so the enum values must line up with the order
        /// from AddColumns; cell 11 is set directly to the task EUID.
        /// </summary>
        internal static void UpdateGridnode(Assignments item, GridNode currentNode, Project projectobject)
        {
            currentNode.GetCell((int)Project.TaskColumns.Id).Content.Value = item.ID;
            currentNode.GetCell((int)Project.TaskColumns.Name).Content.Value = item.Name;
            currentNode.GetCell((int)Project.TaskColumns.Unit).Content.Value = item.Unit;
            currentNode.GetCell((int)Project.TaskColumns.Note).Content.Value = item.Note;
            currentNode.GetCell((int)Project.TaskColumns.Start).Content.Value = item.Start;
            currentNode.GetCell((int)Project.TaskColumns.Finish).Content.Value = item.Finish;
            // Duration is converted from hours to days using the project's working hours and shown
            // with a "d" suffix. For example, 20 hours at 8 working hours shows "2.5d". Rounding
            // and the decimal separator follow Math.Round and the current culture.
            currentNode.GetCell((int)Project.TaskColumns.Duration).Content.Value = Math.Round(item.Duration / projectobject.WorkingHours, 2).ToString() + "d";
            // Work, actual work and remaining work are rounded to two decimals and shown as hours,
            // for example 7.456 as "7.46h".
            currentNode.GetCell((int)Project.TaskColumns.Work).Content.Value = Math.Round(item.Work, 2).ToString() + "h";
            currentNode.GetCell((int)Project.TaskColumns.Actual_Work).Content.Value = Math.Round(item.ActualWork, 2).ToString() + "h";
            currentNode.GetCell((int)Project.TaskColumns.Remaining_Work).Content.Value = Math.Round(item.RemainingWork, 2).ToString() + "h";
            currentNode.GetCell((int)Project.TaskColumns.Work_Percent).Content.Value = Math.Round(item.WorkPercent);
            // Cell 11 is what FindAssignmentNode matches on when FillGrid refreshes rows by task
            // EUID.
            currentNode.GetCell(11).Content.Value = item.TaskEUID;

            AddTimeItem(item, currentNode, projectobject);
        }

        /// <summary>
        /// Copies the project's view settings onto the date scaler: weekend days, the fish-eye
        /// zoom, and week or day numbers. When ShowOnlyWorkhours is set, it also limits the visible
        /// hours to the working day. Zoom codes "M1" to "M10" map to magnifications from smallest
        /// to widest; any other code leaves the current magnification unchanged.
        /// </summary>
        internal static void ChangeGanttTimelineSettings(Project projectobject, PlexityHide.GTP.Gantt gantt)
        {
            if (projectobject.Settings.ShowWeekends)
                gantt.DateScaler.ShowDays(DayOfWeek.Saturday, DayOfWeek.Sunday);
            else
                gantt.DateScaler.HideDays(DayOfWeek.Saturday, DayOfWeek.Sunday);

            gantt.DateScaler.FishEyeenabled = projectobject.Settings.FishEyeEnabled;

            switch (projectobject.Settings.FishEyeZoom)
            {
                case "M1":
                    gantt.DateScaler.FishEyeMagnification = FishEyeMagnification.Smallest;
                    break;

                case "M2":
                    gantt.DateScaler.FishEyeMagnification = FishEyeMagnification.Smaller;
                    break;

                case "M3":
                    gantt.DateScaler.FishEyeMagnification = FishEyeMagnification.Small;
                    break;

                case "M4":
                    gantt.DateScaler.FishEyeMagnification = FishEyeMagnification.MediumSmall;
                    break;

                case "M5":
                    gantt.DateScaler.FishEyeMagnification = FishEyeMagnification.Medium;
                    break;

                case "M6":
                    gantt.DateScaler.FishEyeMagnification = FishEyeMagnification.MediumWider;
                    break;

                case "M7":
                    gantt.DateScaler.FishEyeMagnification = FishEyeMagnification.Wider;
                    break;

                case "M8":
                    gantt.DateScaler.FishEyeMagnification = FishEyeMagnification.SuperWide;
                    break;
                case "M9":
                    gantt.DateScaler.FishEyeMagnification = FishEyeMagnification.Widest;
                    break;

                case "M10":
                    gantt.DateScaler.FishEyeMagnification = FishEyeMagnification.MegaWidest;
                    break;

            }

            gantt.DateScaler.ShowWeekNumbers = projectobject.Settings.ShowWeekNumbers;
            // Week numbers and day numbers are set as opposites, so exactly one of them is shown.
            gantt.DateScaler.UseDayNumbersNotWeeks = !projectobject.Settings.ShowWeekNumbers;


            // Splits the 24 hours into working and non-working sets, using the integer parts of
            // WorkStart and WorkFinish. For example, a start of 8 and a finish of 17 give 9
            // working hours (8 to 16) and 15 hidden hours (0 to 7 and 17 to 23). A finish above 24
            // is capped at 24 for the length.
            if (projectobject.Settings.ShowOnlyWorkhours)
            {
                decimal Worktimestart = projectobject.WorkStart;
                decimal worktimestop = projectobject.WorkFinish;
                decimal workingtimelenght = Math.Min(24, (int)worktimestop) - (int)Worktimestart;


                // The array sizes must equal the counts the loop produces below, or the indexing
                // there goes out of range.
                int[] non_working_hours = new int[24 - (int)workingtimelenght];
                int[] working_hours = new int[(int)workingtimelenght];

                int counter_nonwork = 0;
                int counter_work = 0;

                for (int i = 0; i < 24; i++)
                {
                    // An hour is working when it lies in [start, finish); the finish hour itself
                    // is hidden.
                    if (i < (int)Worktimestart || i >= (int)worktimestop)
                    {
                        // Add nonworking hours
                        non_working_hours[counter_nonwork] = i;
                        counter_nonwork++;
                    }
                    else
                    {
                        // Add working hours
                        working_hours[counter_work] = i;
                        counter_work++;
                    }
                }

                // Working hours are shown before non-working ones are hidden, so hours hidden by
                // an earlier call come back.
                gantt.DateScaler.ShowHours(working_hours);
                gantt.DateScaler.HideHours(non_working_hours);
            }
            else
            {
                // Without the work-hours option, all 24 hours are shown again, undoing an earlier
                // restriction.
                int[] allworkhours = new int[24];

                for (int i = 0; i < 24; i++)
                    allworkhours[i] = i;

                gantt.DateScaler.ShowHours(allworkhours);
            }
        }

        /// <summary>
        /// Draws or updates the bar of a task or assignment row, using at most two items on layer
        /// 0. Item 0 is the main bar: its colour and shape depend on whether the item is a summary,
        /// milestone, critical or ordinary task, or an assignment. Item 1 is an overlay used for
        /// the progress bar or the critical-path marker on summaries. The branch is chosen by
        /// whether item.ToString() ends with "Task" or "Assignments".
        /// </summary>
        internal static void AddTimeItem(ProjectBase item, GridNode currentNode, Project projectobject)
        {
            var Classname = item.ToString();

            PlexityHide.GTP.GanttRow ganttRow = PlexityHide.GTP.GanttRow.FromGridNode(currentNode);
            // Reuses existing items so repeated refreshes do not pile up bars. On an empty layer,
            // the first line adds item 0 and the second then sees a count of 1 and adds item 1. On
            // a layer with one item, only item 1 is added. With two or more, both are reused.
            TimeItem currentTimeItem = ganttRow.Layers[0].Count == 0 ? ganttRow.Layers[0].AddNewTimeItem() : ganttRow.Layers[0][0];
            TimeItem currentTimeItem1 = ganttRow.Layers[0].Count == 1 ? ganttRow.Layers[0].AddNewTimeItem() : ganttRow.Layers[0][1];

            currentTimeItem.Start = item.Start;
            currentTimeItem.Stop = item.Finish;

            PlexityHide.GTP.TimeItemText textnodes = new PlexityHide.GTP.TimeItemText();

            // Task bars show the task's resources as text; assignment bars show the name of the
            // owning task. Single throws if the assignment's TaskEUID matches no task or several.
            if (Classname.EndsWith("Task"))
                textnodes.Text = ((Task)item).Resources;
            else
                textnodes.Text = projectobject.GetAllTasks().Single(tsk => tsk.EUID == ((Assignments)item).TaskEUID).Name;

            textnodes.TimeItemTextLayout = new PlexityHide.GTP.TimeItemTextLayout();
            textnodes.TimeItemTextLayout.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSerif, 9, FontStyle.Bold);
            // The text is drawn outside the bar on its far side, so it stays readable on short
            // bars.
            textnodes.TimeItemTextLayout.OutsideText = true;
            textnodes.TimeItemTextLayout.VertAlign = StringAlignment.Center;
            textnodes.TimeItemTextLayout.HorzAlign = StringAlignment.Far;
            textnodes.TimeItemTextLayout.Padding = new Rectangle(2, 2, 2, 2);
            textnodes.TimeItemTextLayout.EndEllipsis = false;
            textnodes.TimeItemTextLayout.Color = Color.Black;

            currentTimeItem.TimeItemTexts.Clear();
            currentTimeItem.TimeItemTexts.Add(textnodes);

            if (currentTimeItem.TimeItemLayout != null)
                currentTimeItem.TimeItemLayout = new TimeItemLayout();

            // Midnight blue is the default fill; later steps may replace it with the task colour,
            // red for the critical path, or black for summaries and milestones.
            currentTimeItem.TimeItemLayout.Color = Color.FromKnownColor(KnownColor.MidnightBlue);
            if (Classname.EndsWith("Task"))
            {
                // A task's own BackColor only colours the bar when ColorTimeLine is set and the
                // colour text is not empty.
                if (((Task)item).ColorTimeLine)
                {
                    if (((Task)item).BackColor.Length > 0)
                    {
                        currentTimeItem.TimeItemLayout.Color = System.Drawing.Color.FromArgb(Convert.ToInt32(((Task)item).BackColor));
                    }
                }
            }

            // When critical path display is on, critical non-summary tasks are red, overriding any
            // task colour set above.
            if (Classname.EndsWith("Task") && ((Task)item).IsSummary == false &&
                projectobject.Settings.CriticalPath && ((Task)item).IsInCriticalPath)
            {
                currentTimeItem.TimeItemLayout.Color = Color.Red;
            }

            currentTimeItem.TimeItemLayout.TimeItemStyle = TimeItemStyle.DisplayEndCaps;
            // Summaries are drawn as a bar without end caps and with 15-pixel insets. When they
            // are critical, item 1 spans the same dates as a thinner red bar with 40-pixel insets.
            if (Classname.EndsWith("Task") && ((Task)item).IsSummary == true)
            {
                currentTimeItem.TimeItemLayout.TopInset = 15;
                currentTimeItem.TimeItemLayout.BottomInset = 15;
                currentTimeItem.TimeItemLayout.Color = Color.Black;
                currentTimeItem.TimeItemLayout.TimeItemStyle = TimeItemStyle.DisplayJustBar;
                if (projectobject.Settings.CriticalPath && ((Task)item).IsInCriticalPath)
                {
                    currentTimeItem1.Start = item.Start;
                    currentTimeItem1.Stop = item.Finish;
                    currentTimeItem1.TimeItemLayout = new TimeItemLayout();
                    currentTimeItem1.TimeItemLayout.SelectHandles = Color.Red;
                    currentTimeItem1.TimeItemLayout.Color = Color.Red;
                    currentTimeItem1.TimeItemLayout.TopInset = 40;
                    currentTimeItem1.TimeItemLayout.BottomInset = 40;
                    currentTimeItem1.TimeItemLayout.TimeItemStyle = TimeItemStyle.DisplayEndCaps;
                }
            }
            else if (Classname.EndsWith("Task") && ((Task)item).IsMilestone == true)
            {
                // Milestones get a black milestone shape; the stop is moved 8 hours past the
                // finish, so a milestone whose start equals its finish still has a span to draw.
                currentTimeItem.TimeItemLayout.TimeItemStyle = PlexityHide.GTP.TimeItemStyle.Milestone;
                currentTimeItem.TimeItemLayout.Color = Color.Black;
                currentTimeItem.Stop = item.Finish.AddHours(8);
            }
            else
            {
                // Ordinary tasks and assignments use 20-pixel insets, thinner than summaries.
                currentTimeItem.TimeItemLayout.TopInset = 20;
                currentTimeItem.TimeItemLayout.BottomInset = 20;
            }

            // The progress overlay covers the share of the span given by WorkPercent and is drawn
            // for assignments and for ordinary tasks only. For example, a start on Monday 09:00
            // and a finish on Wednesday 09:00 give 48 hours; at 25 percent that is 12 hours, so
            // the overlay stops at Monday 21:00. The 45-pixel insets make it a thin black line
            // inside the bar.
            if (item.WorkPercent > 0 &&
               (Classname.EndsWith("Assignments") ||
               (Classname.EndsWith("Task") && !((Task)item).IsSummary && !((Task)item).IsMilestone)))
            {
                var durationtimespan = item.Finish - item.Start;
                double hours = durationtimespan.TotalHours * (((double)item.WorkPercent / 100));

                currentTimeItem1.Start = item.Start;
                currentTimeItem1.Stop = item.Start.AddHours(hours);
                currentTimeItem1.TimeItemLayout = new TimeItemLayout();
                currentTimeItem1.TimeItemLayout.SelectHandles = Color.Black;
                currentTimeItem1.TimeItemLayout.Color = Color.Black;
                currentTimeItem1.TimeItemLayout.TopInset = 45;
                currentTimeItem1.TimeItemLayout.BottomInset = 45;
            }

            // Only non-summary tasks get a warning frame, and only when delays are enabled for
            // them: yellow, orange or red by Smily level. Other Smily values keep the frame colour
            // already set.
            if (Classname.EndsWith("Task") && ((Task)item).IsSummary == false)
            {
                if (((Task)item).Smily > 0 && ((Task)item).DelayDisabled == false)
                {
                    switch (((Task)item).Smily)
                    {
                        case CellColors.MinorWarning:
                            currentTimeItem.TimeItemLayout.FrameColor = System.Drawing.Color.Yellow;
                            break;
                        case CellColors.Warning:
                            currentTimeItem.TimeItemLayout.FrameColor = System.Drawing.Color.Orange;
                            break;
                        case CellColors.Alert:
                            currentTimeItem.TimeItemLayout.FrameColor = System.Drawing.Color.Red;
                            break;
                    }
                }
            }
        }
    }
}
