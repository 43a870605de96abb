/*
 * Writes the tasks selected in the given list boxes into the Excel worksheet held by ExcelBase, in
 * one of two layouts. DrawMasterPlan builds a week-by-week plan: field columns come first, then
 * one shaded column per week, colored by whichever child task is active that week.
 * ExportMonthlyToExcel builds a year and month header, then writes one row per task and selected
 * field. For those rows, CreateMonthlyData spreads the field value across the months through
 * GetMonthDays and adds each month's share to Totals. The export ends by saving a copy to
 * Excelpath, quitting Excel and reopening the saved file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObroBex.ProjectEngine;
using System.Drawing;
using PlexityHide.GTP;
using Microsoft.Office.Interop.Excel;
using System.Globalization;
using System.Diagnostics;
using System.Data;
using Microsoft.VisualBasic;
using ObroBex.Reports;
using System.Windows;
using System.ComponentModel.Design;
using System.Windows.Controls;
#pragma warning disable 0618

namespace ObroBex
{
    /// <summary>
    /// Relies on ExcelApp, wsSHeet, Excelpath and BorderAround from ExcelBase being ready before
    /// either drawing method is called.
    /// </summary>
    class MonthlyPlan : ExcelBase
    {
        /// <summary>
        /// Row 2 holds headers, and each selected task gets one row from row 3 down, in the order
        /// of tasks.SelectedItems. Every entry in fields.Items is written, not only the selected
        /// ones, starting at column 3, and the week columns follow.
        /// </summary>
        internal void DrawMasterPlan(System.Windows.Forms.ListBox fields, System.Windows.Forms.ListBox tasks)
        {
            // Fixed to true, so each timeline column covers 7 days; false would give one column
            // per day.
            bool MergeWeeks = true;
            int column = 3;
            // Gathers every task in the active project whose EUID matches a selected item, only to
            // find the date range; with nothing selected, First() below throws.
            var focused_tasks = new List<Task>();

            foreach (var selected in tasks.SelectedItems)
            {
               var task=selected as Task;
                focused_tasks.AddRange(ObroBex.ProjectEngine.Project.ActiveProject.GetAllTasks().Where((tsk) => tsk.EUID == task.EUID));
            }

            var period_start = focused_tasks.OrderBy(tsk => tsk.Start).First().Start;
            // One day is added to the latest Finish so the week holding the final finish day is
            // still reached by the loop.
            var period_end = focused_tasks.OrderBy(tsk => tsk.Finish).Last().Finish.AddDays(1);
            // rangeStart stays on row 2, column 3, while rangeEnd later moves to the last week
            // header, so the final gray bold fill covers the field headers and the week headers
            // together.
            object rangeStart = ExcelApp.Cells[2, column];
            object rangeEnd = ExcelApp.Cells[2, column];
            foreach (var item in fields.Items)
            {

                int row = 3;
                ExcelApp.Cells[2, column] = item;
                wsSHeet.Cells[2, column].EntireColumn.ColumnWidth = 10;
                foreach (var selected in tasks.SelectedItems)
                {
                    var element = selected as Task;
                    // The "Smily" field is shown as a fill color instead of a value, so GetValue
                    // must return a Color for it or the cast fails.
                    if (item.ToString() == "Smily")
                    {
                        var color =(Color)GlobalData.GetValue(item.ToString(),element);
                        wsSHeet.Range[ExcelApp.Cells[row, column], ExcelApp.Cells[row, column]].Cells.Interior.Color = System.Drawing.ColorTranslator.ToOle(color);

                    }
                    else
                        ExcelApp.Cells[row, column] =  GlobalData.GetValue(item.ToString(), element);
                    row++;
                }
                column++;
            }
                var days = 0;
                // Shared by every row and column and never reset per row. A cell comment is added
                // only when the matched child differs from the last child seen in scan order,
                // which runs column by column, then top to bottom.
                var previous_euid = 0;
                // dt is advanced inside the body. For example, if dtFirst is a Monday, dt becomes
                // the next Monday and the column covers that half-open week; the label uses the
                // week number of dtFirst.
                for (DateTime dt = period_start; dt <= period_end;)
                {
                    var dtFirst = dt;
                    days = (MergeWeeks) ? 7 : 1;
                    dt = dt.AddDays(days);
                    var name = "W" + Helper.GetWeekNumber(dtFirst).ToString();
                    ExcelApp.Cells[2, column] = name;
                    rangeEnd = ExcelApp.Cells[2, column];
                    wsSHeet.Cells[2, column].EntireColumn.ColumnWidth = 5;
                    int row = 3;
                    foreach (var selected in tasks.SelectedItems)
                    {
                        var element = selected as Task;
                        
                        var range = ExcelApp.Cells[row, column];

                        // Takes the first child whose span overlaps the week, using strict
                        // comparisons. A child starting exactly at dt or finishing exactly at
                        // dtFirst does not match, and the cell is left blank.
                        var child = element.Children.FirstOrDefault((tsk) => tsk.Start < dt && tsk.Finish > dtFirst);
                        if (child != null)
                        {
                            if (previous_euid != child.EUID)
                            {
                                previous_euid = child.EUID;
                                string Comment = "";
                                // Builds the cell comment from work percent and, unless delays are
                                // disabled for the child, the delay percent. The delayed finish
                                // date is added only above 24 percent.
                                if (child.WorkPercent > 0)
                                {
                                    Comment = "Work%:" + Math.Round(child.WorkPercent, 1) + "%";
                                }
                                if (!child.DelayDisabled && child.Delayed_Percent > 0)
                                    Comment = Comment + "\nDelayed%=" + Math.Round(child.Delayed_Percent, 1) + "%";
                                if (!child.DelayDisabled && child.Delayed_Percent > 24)
                                    Comment = Comment + "\nDelayed date:" + child.DelayDateFinish;

                                if (Comment.Length > 0)
                                    wsSHeet.Cells[row, column].AddComment(Comment);
                            }

                        }
                        if (child != null)
                        {
                            // A summary child takes its color from its first child, so it must
                            // have at least one child.
                            var colorTask = child.IsSummary ? child.Children[0] : child;

                            // BackColor holds an ARGB integer as text; an empty string falls back
                            // to Lavender.
                            if (colorTask.BackColor.Length > 0)
                                wsSHeet.Range[range, range].Cells.Interior.Color = System.Drawing.ColorTranslator.ToOle( Color.FromArgb( Convert.ToInt32( colorTask.BackColor)));
                            else
                               wsSHeet.Range[range,range].Cells.Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Lavender);


                            // This border check reads Delayed_Percent without looking at
                            // DelayDisabled. The border color comes from Smily, and any value not
                            // listed in the switch keeps green.
                            if (child.Delayed_Percent > 24)
                            {
                                var clr = Color.Green;
                                switch (child.Smily)
                                {
                                    case CellColors.MinorWarning: { clr = Color.Yellow; } break;
                                    case CellColors.Warning: { clr = Color.Orange; } break;
                                    case CellColors.Alert: { clr = Color.OrangeRed; } break;

                                }
                                BorderAround(wsSHeet.Range[range, range], System.Drawing.ColorTranslator.ToOle(clr));
                            }

                        }

                        row++;
                    }
                    column++;
                }
            // Shades and bolds the whole header row, from column 3 through the last week column
            // written.
            wsSHeet.Range[rangeStart, rangeEnd].Cells.Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Gray);
            wsSHeet.Range[rangeStart, rangeEnd].Cells.Font.Bold = true;
        }

        private void DrawGanttToExcel(GridNodes Nodes)
        {
        }

        /// <summary>
        /// Layout: the title is in row 1, column 4, years are in row 3, months in row 4, and data
        /// starts at row 5. Column 2 holds the task name, column 3 the field, months start at
        /// column 4, and the Total column follows the last month.
        /// </summary>
        internal void ExportMonthlyToExcel(Project project,int exportObjectIndex ,System.Windows.Forms.ListBox SecondFeilds, System.Windows.Forms.ListBox Elements)
        {
            int colnumber = 4;
            int rowoffset = 2;

            object rangeStart = ExcelApp.Cells[1, colnumber];

            ExcelApp.Cells[1, colnumber] = "Monthly Report";
            ExcelApp.get_Range(rangeStart, rangeStart).Font.Size = 25;

            rangeStart = ExcelApp.Cells[3, colnumber];
            object yearStart = ExcelApp.Cells[2, colnumber];
            object yearEnd = ExcelApp.Cells[2, colnumber];
            object rangeEnd = ExcelApp.Cells[3, colnumber];

            var focused_tasks = new List<Task>();

            foreach (var selected in Elements.SelectedItems)
            {
                var task = selected as Task;
                focused_tasks.AddRange(ObroBex.ProjectEngine.Project.ActiveProject.GetAllTasks().Where((tsk) => tsk.EUID == task.EUID));
            }
            var period_start = focused_tasks.OrderBy(tsk => tsk.Start).First().Start;
            var period_end = focused_tasks.OrderBy(tsk => tsk.Finish).Last().Finish.AddDays(1);
            // Both ends are snapped to the first of their month. A span from mid-November to early
            // February gives periods for November, December, January and February: columns 4 to 7,
            // with Total in column 8.
            var dtMinus = new DateTime(period_start.Year, period_start.Month, 1);
            var dtPlus = new DateTime(period_end.Year, period_end.Month, 1);
            var periods = new List<DateTime>();
            var prev = 0;
            for (var start = dtMinus; start <= dtPlus; start = start.AddMonths(1))
            {
                periods.Add(start);
                ExcelApp.Cells[rowoffset + 2, colnumber] = start.ToString("MMM", CultureInfo.InvariantCulture);

                // prev starts at 0, so the first month writes its year without closing a block.
                // Each later change of year boxes and grays the cells of the year just finished
                // before starting a new block.
                if (prev != start.Year)
                {
                    ExcelApp.Cells[rowoffset + 1, colnumber] = start.Year;
                    if (prev > 0)
                    {
                        ExcelApp.get_Range(yearStart, yearEnd).Borders[XlBordersIndex.xlEdgeBottom].Color = System.Drawing.Color.Black.ToArgb();
                        ExcelApp.get_Range(yearStart, yearEnd).Borders[XlBordersIndex.xlEdgeRight].Color = System.Drawing.Color.Black.ToArgb();
                        ExcelApp.get_Range(yearStart, yearEnd).Borders[XlBordersIndex.xlEdgeLeft].Color = System.Drawing.Color.Black.ToArgb();
                        ExcelApp.get_Range(yearStart, yearEnd).Borders[XlBordersIndex.xlEdgeTop].Color = System.Drawing.Color.Black.ToArgb();
                        ExcelApp.get_Range(yearStart, yearEnd).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Gray);
                    }
                    yearStart = ExcelApp.Cells[rowoffset + 1, colnumber];
                    prev = start.Year;
                }
                yearEnd = ExcelApp.Cells[rowoffset + 1, colnumber];
                rangeEnd = ExcelApp.Cells[rowoffset + 2, colnumber];
                colnumber++;
            }
            // Closes the last year block, which the loop never reaches, and then boxes the month
            // header row from its first to its last month.
            ExcelApp.get_Range(yearStart, yearEnd).Borders[XlBordersIndex.xlEdgeBottom].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(yearStart, yearEnd).Borders[XlBordersIndex.xlEdgeRight].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(yearStart, yearEnd).Borders[XlBordersIndex.xlEdgeLeft].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(yearStart, yearEnd).Borders[XlBordersIndex.xlEdgeTop].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(yearStart, yearEnd).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Gray);
            ExcelApp.get_Range(rangeStart, rangeEnd).Borders[XlBordersIndex.xlEdgeBottom].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(rangeStart, rangeEnd).Borders[XlBordersIndex.xlEdgeRight].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(rangeStart, rangeEnd).Borders[XlBordersIndex.xlEdgeLeft].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(rangeStart, rangeEnd).Borders[XlBordersIndex.xlEdgeTop].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(rangeStart, rangeEnd).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);

            // The Total header sits in the column right after the last month, matching where
            // CreateMonthlyData writes each row total.
            ExcelApp.Cells[rowoffset + 2, colnumber] = "Total";
            rangeStart = ExcelApp.Cells[rowoffset + 2, colnumber];
            rangeEnd = ExcelApp.Cells[rowoffset + 2, colnumber]; ExcelApp.get_Range(rangeStart, rangeEnd).Borders[XlBordersIndex.xlEdgeBottom].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(rangeStart, rangeEnd).Borders[XlBordersIndex.xlEdgeRight].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(rangeStart, rangeEnd).Borders[XlBordersIndex.xlEdgeLeft].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(rangeStart, rangeEnd).Borders[XlBordersIndex.xlEdgeTop].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(rangeStart, rangeEnd).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);
            // rowoffset moves to 5, the first data row below the month headers.
            colnumber = 3;
            rowoffset = rowoffset + 3;
            var nameColumnWidth = 0;
            var fieldColumnWidth = 0;
            // A Total row is written below the data only when exactly one field is selected, so
            // only like values are summed in it.
            bool single_element = SecondFeilds.SelectedItems.Count == 1;
            // Only the month widths are reset here; Totals and totalColumnWidth keep whatever
            // earlier calls on this instance left in them.
            monthColumnWidths.Clear();
            // Tasks are sorted by name, and each gets one row per selected field, with the name
            // repeated on every row. Name and field column widths grow to the longest text written
            // so far, measured in characters.
            foreach (var task in focused_tasks.OrderBy(ts=>ts.Name))
            {

                foreach (var field in SecondFeilds.SelectedItems)
                {
                    colnumber = 2;

                    ExcelApp.Cells[rowoffset, colnumber] = task.Name;
                    if (nameColumnWidth < task.Name.Length)
                        nameColumnWidth = task.Name.Length;
                    wsSHeet.Cells[rowoffset, colnumber].EntireColumn.ColumnWidth = nameColumnWidth;
                    wsSHeet.Cells[rowoffset, colnumber].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);




                    if (fieldColumnWidth < field.ToString().Length)
                        fieldColumnWidth = field.ToString().Length;
                    ExcelApp.Cells[rowoffset, colnumber+1] = field;
                    wsSHeet.Cells[rowoffset, colnumber + 1].EntireColumn.ColumnWidth = fieldColumnWidth;
                    wsSHeet.Cells[rowoffset, colnumber + 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);

                    CreateMonthlyData(task, field.ToString(), rowoffset, periods);
                    rowoffset++;
                }

            }
            // Totals[period] has a key for every period only if at least one task and field row
            // was written, because CreateMonthlyData adds those keys.
            if (single_element)
            {
                colnumber = 4;
                ExcelApp.Cells[rowoffset, 3] = "Total";
                rangeStart = ExcelApp.Cells[rowoffset, 3]; 
                foreach (var period in periods)
                {

                    ExcelApp.Cells[rowoffset, colnumber] = Totals[period];

                    colnumber = colnumber + 1;
                }
                // Sums every entry in Totals, not only those matching the current periods.
                ExcelApp.Cells[rowoffset, colnumber]= Totals.Sum((to) => to.Value);
                rangeEnd = ExcelApp.Cells[rowoffset, colnumber];
                ExcelApp.get_Range(rangeStart, rangeEnd).Borders[XlBordersIndex.xlEdgeBottom].Color = System.Drawing.Color.Black.ToArgb();
                ExcelApp.get_Range(rangeStart, rangeEnd).Borders[XlBordersIndex.xlEdgeRight].Color = System.Drawing.Color.Black.ToArgb();
                ExcelApp.get_Range(rangeStart, rangeEnd).Borders[XlBordersIndex.xlEdgeLeft].Color = System.Drawing.Color.Black.ToArgb();
                ExcelApp.get_Range(rangeStart, rangeEnd).Borders[XlBordersIndex.xlEdgeTop].Color = System.Drawing.Color.Black.ToArgb();
                ExcelApp.get_Range(rangeStart, rangeEnd).Font.Bold = true;
                ExcelApp.get_Range(rangeStart, rangeEnd).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);
            }
            // Marking the workbook saved after SaveCopyAs lets Quit close Excel without a save
            // prompt. The copy is then reopened in a new Excel process.
            ExcelApp.ActiveWorkbook.SaveCopyAs(Excelpath);
            ExcelApp.ActiveWorkbook.Saved = true;
            ExcelApp.Quit();
            Process.Start("Excel.exe" ,FileAssociation.ToShortPathName(Excelpath));
        }
        /// <summary>
        /// Per month, the longest "N0" text written so far, used to widen month columns only when a
        /// value outgrows the earlier ones.
        /// </summary>
        Dictionary<DateTime, int> monthColumnWidths = new Dictionary<DateTime, int>();

        /// <summary>
        /// Longest "N0" text of a row total so far; it is never reset by ExportMonthlyToExcel.
        /// </summary>
        int totalColumnWidth = 0;
        /// <summary>
        /// Writes one data row. The field value from GlobalData.GetValue is converted to double,
        /// which throws if it cannot be converted, and is then prorated into each month column from
        /// column 4 on. The row total goes in the column after the last month, and each month's
        /// share is added to Totals. A column is widened only when its text exceeds 5 characters;
        /// narrower columns keep Excel's width.
        /// </summary>
        private void CreateMonthlyData(Task task,string FieldName,int row, List<DateTime> months)
        {
            var colnumber = 4;
            var PlanData = Convert.ToDouble( GlobalData.GetValue(FieldName,task));
            double TotalField = 0;
            foreach (var item in months)
            {
                var monthValue = GetMonthDays(task, FieldName, item, PlanData);
                TotalField = TotalField + monthValue;
                if (!monthColumnWidths.Any((sr) => sr.Key == item)) monthColumnWidths.Add(item, 0);
                if (!Totals.Any((sr) => sr.Key == item)) Totals.Add(item, monthValue); else Totals[item] = Totals[item] + monthValue;
                if (monthColumnWidths[item] < monthValue.ToString("N0").Length)
                {
                    monthColumnWidths[item] = monthValue.ToString("N0").Length;
                    if (monthColumnWidths[item] > 5 )
                        wsSHeet.Cells[row, colnumber].EntireColumn.ColumnWidth = monthColumnWidths[item];
                }
                // Calls GetMonthDays a second time with the same inputs, so the value written
                // equals monthValue.
                ExcelApp.Cells[row, colnumber] = GetMonthDays(task, FieldName, item, PlanData);
                wsSHeet.Cells[row, colnumber].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightYellow);
                colnumber++;
            }
            if (totalColumnWidth < TotalField.ToString("N0").Length)
            {
                totalColumnWidth = TotalField.ToString("N0").Length;
                if (totalColumnWidth > 5)
                    wsSHeet.Cells[row, colnumber].EntireColumn.ColumnWidth = totalColumnWidth;
            }
            wsSHeet.Cells[row, colnumber].Font.Bold = true;
            wsSHeet.Cells[row, colnumber].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);
            ExcelApp.Cells[row, colnumber] = TotalField;
        }
        /// <summary>
        /// Per-month sum over every row written by CreateMonthlyData, read by the Total row of the
        /// export.
        /// </summary>
        Dictionary<DateTime, double> Totals = new Dictionary<DateTime, double>();
        /// <summary>
        /// Spreads data evenly over the task's duration and returns the share that falls in the
        /// calendar month starting at periodStart. For example, a 10-day task with data 100 gives
        /// 10 per day. If the month starts 4 days after the task starts and the task ends 3 days
        /// after the month ends, the result is (10 − 4 − 3) × 10 = 30.
        /// </summary>
        double GetMonthDays(Task task, string fieldName, DateTime periodStart, double data)
        {
            double result = 0;
            periodStart = new DateTime(periodStart.Year, periodStart.Month, 1, 0, 0, 0);
            //start on epoch of month

            DateTime periodEnd = periodStart.AddMonths(1);

            // Measured in fractional days, so times of day on Start and Finish change the per-day
            // rate.
            double TotalTaskDays = (task.Finish - task.Start).TotalDays;

            //check if period includes task
            if (periodEnd >= task.Start && periodStart <= task.Finish)
            {
                var sinceStartOfTask = (periodStart - task.Start);
                var untilEndOfTask = (task.Finish - periodEnd);
                double DataPerDay = data / TotalTaskDays;
                if (untilEndOfTask.TotalDays >= 0 && sinceStartOfTask.TotalDays >= 0)
                {
                    // The task starts before the month and ends after it, so the overlap is the
                    // whole month: total days minus the days before and after it.
                    result = TotalTaskDays - (untilEndOfTask.TotalDays + sinceStartOfTask.TotalDays);
                    result = DataPerDay * result;
                }
                else if (untilEndOfTask.TotalDays < 0 && sinceStartOfTask.TotalDays >= 0)
                {
                    // The task starts before the month and ends inside it. A task ending exactly
                    // at the month's first midnight passes the inclusive overlap test but gets 0
                    // here, since sinceStartOfTask equals TotalTaskDays.
                    result = TotalTaskDays - (sinceStartOfTask.TotalDays);
                    result = DataPerDay * result;
                }
                else if (untilEndOfTask.TotalDays >= 0 && sinceStartOfTask.TotalDays < 0)
                {
                    // The task starts inside the month and ends after it, so the overlap runs from
                    // the task start to the month end.
                    result = TotalTaskDays - (untilEndOfTask.TotalDays);
                    result = DataPerDay * result;
                }
                else if (untilEndOfTask.TotalDays < 0 && sinceStartOfTask.TotalDays < 0)
                {
                    // The task lies wholly inside the month, so the full value is returned without
                    // dividing.
                    result = data;
                }
            }
            return result;
        }
    }
}
