/*
 * Builds a master-plan worksheet in Excel from the tasks selected in one list box and the field
 * names in another. Each selected task gets a row from row 3 down. Each field gets a column from
 * column 2, and week columns follow to cover the tasks' date span. Each week cell is colored and
 * annotated from the first child task that overlaps that week. The sheet is then saved as a copy
 * at Excelpath, Excel is quit, and the copy is reopened in a new Excel process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PlexityHide.GTP;
using System.Windows.Forms;
using ObroBex.ProjectEngine;
using ObroBex.Reports;
using System.Drawing;
using Microsoft.Office.Interop.Excel;
using System.Diagnostics;
using System.Globalization;

namespace ObroBex
{
    /// <summary>
    /// Uses ExcelApp, wsSHeet, Excelpath and BorderAround from ExcelBase, so the base must have an
    /// open workbook and sheet before DrawMasterPlan runs.
    /// </summary>
    class ExportMasterPlan : ExcelBase
    {
        
        internal void DrawMasterPlan(System.Windows.Forms.ListBox fields, System.Windows.Forms.ListBox tasks)
        {
            bool isOneColumnPerWeek = true;
            int column=2;
            List<Task> selectedTasks = new List<Task>();
            foreach (var selected in tasks.SelectedItems)
            {
                Task task = selected as Task;
                // Every task in the active project whose EUID matches a selection is collected,
                // and only for the date range; the row loops below use the selected items
                // themselves.
                selectedTasks.AddRange(Project.ActiveProject.GetAllTasks().Where(tsk=> tsk.EUID == task.EUID ));
            }
            // With no task selected, First throws InvalidOperationException before anything is
            // written.
            DateTime date1 = selectedTasks.OrderBy(tsk => tsk.Start).First().Start;
            // The extra day keeps the last finish date inside the week loop's dt <= date2 test.
            DateTime date2 = selectedTasks.OrderBy(tsk => tsk.Finish).Last().Finish.AddDays(1);

            // Row 2 is the header row, and headerStart stays at its first column so the final
            // gray, bold range spans field headers and week headers alike.
            object headerStart = ExcelApp.Cells[2, column];
            object headerEnd = ExcelApp.Cells[2, column];
            foreach (var name in fields.Items)
            {

                int row = 3;
                ExcelApp.Cells[2, column] = name;
                wsSHeet.Cells[2, column].EntireColumn.ColumnWidth = 10;
                foreach (var selected in tasks.SelectedItems)
                {
                    Task task = selected as Task;
                    // For the Smily field, GlobalData returns a Color that is painted as the cell
                    // fill instead of being written as a value.
                    if (name.ToString() == "Smily")
                    {
                        Color clr = (Color)GlobalData.GetValue(name.ToString(), task);
                        wsSHeet.get_Range(ExcelApp.Cells[row, column], ExcelApp.Cells[row, column]).Cells.Interior.Color = ColorTranslator.ToOle(clr);
                    } else                    
                        ExcelApp.Cells[row, column] = GlobalData.GetValue(name.ToString(), task);
                    row++;
                }
                column++;
            }
                //Цикл по времени
                int StepInDays = 0;
                // lastEUID is shared across all rows and week columns, so it holds the EUID of the
                // last child annotated anywhere, not per row.
                int lastEUID = 0;
                
                string comment = "";
                // Example: tasks spanning 10 days give date2 = date1 + 11, so the loop makes
                // columns for date1 and date1 + 7, then stops at date1 + 14.
                for (DateTime dt = date1; dt <= date2; )
                {
                    var dtFirst = dt;
                    StepInDays = isOneColumnPerWeek ? 7 : 1;
                    dt = dt.AddDays(StepInDays);
                    string s = "W" + Helper.GetWeekNumber(dtFirst).ToString();
                    ExcelApp.Cells[2, column] = s;
                    headerEnd = ExcelApp.Cells[2, column];
                    wsSHeet.Cells[2, column].EntireColumn.ColumnWidth = 5;
                    int row = 3;
                    foreach (var selected in tasks.SelectedItems)
                    {
                        Task task = selected as Task;
                        object cell = ExcelApp.Cells[row, column];
                        // A child is picked if it overlaps the half-open week [dtFirst, dt); only
                        // the first such child in Children order is used.
                        Task child = task.Children.FirstOrDefault(tsk => tsk.Start < dt && tsk.Finish > dtFirst);
                        // A child spanning consecutive weeks gets its comment only where its EUID
                        // first differs from lastEUID.
                        if (child != null && lastEUID != child.EUID)
                        {
                            lastEUID = child.EUID;
                            comment = "";
                            if (child.WorkPercent > 0)
                            {
                                comment = "Work%:" + Math.Round(child.WorkPercent, 1) + "%";
                            }
                            //Отставание от базового плана
                            if (!child.DelayDisabled && child.Delayed_Percent > 0)
                            {
                                comment = comment + "\nDelayed%=" + Math.Round(child.Delayed_Percent, 1) + "%";
                            }
                            // The delayed date is added only above 24 percent, the same threshold
                            // that draws a border below.
                            if (!child.DelayDisabled && child.Delayed_Percent > 24)
                            {
                                comment = comment + "\nDelayed date:" + child.DelayDateFinish;
                            }
                            if (comment.Length > 0)
                                wsSHeet.Cells[row, column].AddComment(comment);
                        }
                        if (child != null)
                        {
                            // A summary child takes its fill from its first child. BackColor holds
                            // an ARGB integer as text, and an empty string falls back to Lavender.
                            Task colorTask = child.IsSummary ? child.Children[0] : child;
                            if (colorTask.BackColor.Length > 0)
                                wsSHeet.get_Range(cell, cell).Cells.Interior.Color = ColorTranslator.ToOle(System.Drawing.Color.FromArgb(Convert.ToInt32(colorTask.BackColor)));
                            else
                                wsSHeet.get_Range(cell, cell).Cells.Interior.Color = ColorTranslator.ToOle(System.Drawing.Color.Lavender);
                            // The border ignores DelayDisabled. Its color follows Smily, staying
                            // Green for any other value.
                            if (child.Delayed_Percent > 24)
                            {
                                Color borderColor = Color.Green;
                                switch (child.Smily)
                                {
                                    case CellColors.MinorWarning:
                                        borderColor = Color.Yellow;
                                        break;
                                    case CellColors.Warning:
                                        borderColor = Color.Orange;
                                        break;
                                    case CellColors.Alert:
                                        borderColor = Color.OrangeRed;
                                        break;
                                }
                                BorderAround(wsSHeet.get_Range(cell, cell), ColorTranslator.ToOle(borderColor));
                            }

                        }
                        row++;
                    }
                    column++;
                }
            wsSHeet.get_Range(headerStart, headerEnd).Cells.Interior.Color = ColorTranslator.ToOle(Color.Gray);
            wsSHeet.get_Range(headerStart, headerEnd).Cells.Font.Bold = true;

            ExcelApp.ActiveWorkbook.SaveCopyAs(Excelpath);
            // Marking the workbook saved lets Quit close Excel without a save prompt, since only
            // the copy was written.
            ExcelApp.ActiveWorkbook.Saved = true;
            ExcelApp.Quit();
            // The short path form is passed so a path with spaces reaches Excel.exe as one
            // argument.
            Process.Start("Excel.exe", FileAssociation.ToShortPathName(Excelpath));
        }
        private void DrawGanttToExcel(GridNodes Nodes)
        {

        }
    }
}
