/*
 * Builds an Excel matrix from the selected summary tasks and the chosen fields, then saves a copy
 * and reopens it in Excel. DrawMatrixPlan first walks the selected tasks. It collects each
 * matching project task into a row list, and each distinct child name into a block holding one
 * column per field. It then writes two header rows, appends a column for each custom line and a
 * Notes column, and fills one row per collected task from row 3 down. Cell values come from
 * GlobalData.GetValue; the workbook and target path come from the inherited ExcelApp and
 * Excelpath.
 */
using Microsoft.Office.Interop.Excel;
using PlexityHide.GTP;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ListBox = System.Windows.Forms.ListBox;

namespace ObroBex
{
    class ExportMatrixPlan : ExcelBase
    {
        /// <summary>
        /// Maps the first spreadsheet column of each block to a trimmed child task name. Keys step
        /// by the field count, so blocks never overlap.
        /// </summary>
        private Dictionary<int, string> columns = new Dictionary<int, string>();
        /// <summary>
        /// fields supplies the column labels and, in list order, the value names passed to
        /// GlobalData.GetValue. tasks supplies the selected summary tasks that become rows.
        /// </summary>
        internal void DrawMatrixPlan(ListBox fields, ListBox tasks)
        {
            int total = fields.Items.Count;
            List<ProjectEngine.Task> summary = new List<ProjectEngine.Task>();
            int startColumn = 2;
            foreach (var task in tasks.SelectedItems)
            {
                ProjectEngine.Task currTask = (task as ProjectEngine.Task);
                // Every task in the active project whose EUID matches the selected one is
                // collected, and each match becomes its own row later.
                summary.AddRange(ProjectEngine.Project.ActiveProject.GetAllTasks().Where(tsk => tsk.EUID == currTask.EUID));

                for (int i = 0; i < currTask.Children.Count; i++)
                {
                    ProjectEngine.Task curtask = currTask.Children[i];
                    // Only non-summary children with a name open a new block. A name already
                    // present, compared after trimming, is skipped, so a child name repeated under
                    // several summaries shares one block.
                    if (!curtask.IsSummary && curtask.Name != null && !columns.Any(dic => dic.Value == curtask.Name.Trim()))
                    {
                        columns.Add(startColumn, curtask.Name.Trim());
                        // Example with three fields: the first new name takes column 2, the next
                        // column 5, then column 8.
                        startColumn += total;
                    }
                }
            }
            ExcelApp.Cells[1, 1].EntireRow.RowHeight = 100;
            ExcelApp.Cells[1, 1].EntireColumn.ColumnWidth = 50;
            object headerStart = null;
            object headerEnd = null;
            // If no block was created, the custom and Notes columns start at column 2, where the
            // first block would have gone.
            int lastcell = startColumn;
            // Ordering by key writes the blocks left to right.
            foreach (var kv in columns.OrderBy(dic => dic.Key))
            {
                ExcelApp.Cells[1, kv.Key] = kv.Value;
                // With several fields the name is angled across its merged block. With one field
                // it runs vertically in the single narrow column.
                if (total > 1)
                    ExcelApp.Cells[1, kv.Key].Orientation = -45;
                else
                    ExcelApp.Cells[1, kv.Key].Orientation = -90;
                headerStart = ExcelApp.Cells[1, kv.Key];
                // The row-2 label in column 1 is rewritten and restyled on each pass, with the
                // same result each time.
                ExcelApp.Cells[2, 1] = "Summary tasks";
                ExcelApp.Range[ExcelApp.Cells[2, 1], ExcelApp.Cells[2, 1]].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                ExcelApp.Range[ExcelApp.Cells[2, 1], ExcelApp.Cells[2, 1]].VerticalAlignment = XlVAlign.xlVAlignCenter;
                ExcelApp.Range[ExcelApp.Cells[2, 1], ExcelApp.Cells[2, 1]].Font.Size = 15;
                ExcelApp.Range[ExcelApp.Cells[2, 1], ExcelApp.Cells[2, 1]].Font.Bold = true;
                ExcelApp.Range[ExcelApp.Cells[2, 1], ExcelApp.Cells[2, 1]].Cells.Interior.Color = ColorTranslator.ToOle(Color.Gainsboro);
                for (int l = 0; l < total; l++)
                {
                    ExcelApp.Cells[2, kv.Key + l] = fields.Items[l];
                    ExcelApp.Cells[2, kv.Key + l].EntireColumn.ColumnWidth = 5;
                    ExcelApp.Cells[2, kv.Key + l].Orientation = -90;
                    ExcelApp.Cells[2, kv.Key + l].Cells.Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                    ExcelApp.Cells[2, kv.Key + l].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    ExcelApp.Cells[2, kv.Key + l].VerticalAlignment = XlVAlign.xlVAlignCenter;

                    // headerEnd is the row-1 cell above the block's last field column, which
                    // bounds the merge below.
                    if (l == total - 1)
                        headerEnd = ExcelApp.Cells[1, kv.Key + l];
                }
                // In a single-field block the start and end are the same cell, so no merge is
                // needed.
                if (total > 1)
                {
                    ExcelApp.Range[headerStart, headerEnd].Merge(Type.Missing);
                }
                ExcelApp.Range[headerStart, headerEnd].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                ExcelApp.Range[headerStart, headerEnd].VerticalAlignment = XlVAlign.xlVAlignCenter;
                ExcelApp.Range[headerStart, headerEnd].Cells.Interior.Color = ColorTranslator.ToOle(Color.Gray);
                // After the last block, lastcell is the first column to its right, e.g. column 8
                // for a last block at column 5 with three fields.
                lastcell = kv.Key + total;
            }
            // draw custom lines      
            ListBox clines = new ListBox();
            // The custom line names are gathered into a temporary ListBox so they can be
            // enumerated like the fields list.
            GlobalData.AddCustomline(clines);
            // Remembered so each data row can restart its custom columns at the same place.
            int customstartcolumn = lastcell;
            Dictionary<int, int> columnWidth = new Dictionary<int, int>();
            int customColumn = 0;
            foreach (var line in clines.Items)
            {
                ExcelApp.Cells[2, lastcell] = "";
                ExcelApp.Range[ExcelApp.Cells[2, lastcell], ExcelApp.Cells[2, lastcell]].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                ExcelApp.Range[ExcelApp.Cells[2, lastcell], ExcelApp.Cells[2, lastcell]].VerticalAlignment = XlVAlign.xlVAlignCenter;
                ExcelApp.Range[ExcelApp.Cells[2, lastcell], ExcelApp.Cells[2, lastcell]].Font.Size = 15;
                ExcelApp.Range[ExcelApp.Cells[2, lastcell], ExcelApp.Cells[2, lastcell]].Font.Bold = true;
                ExcelApp.Range[ExcelApp.Cells[2, lastcell], ExcelApp.Cells[2, lastcell]].Cells.Interior.Color = ColorTranslator.ToOle(Color.Gainsboro);
                // Each custom column's width tracker starts at zero and is indexed by position,
                // not by spreadsheet column.
                columnWidth.Add(customColumn, 0);
                ExcelApp.Cells[1, lastcell] = line;
                ExcelApp.Cells[1, lastcell].EntireColumn.ColumnWidth = 5;
                ExcelApp.Cells[1, lastcell].Orientation = -90;
                ExcelApp.Cells[1, lastcell].Cells.Interior.Color = ColorTranslator.ToOle(Color.Gray);
                ExcelApp.Cells[1, lastcell].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                ExcelApp.Cells[1, lastcell].VerticalAlignment = XlVAlign.xlVAlignCenter;
                customColumn++;
                lastcell++;
            }
            // After the custom columns, lastcell points at the Notes column.
            ExcelApp.Cells[2, lastcell] = "";
            ExcelApp.Range[ExcelApp.Cells[2, lastcell], ExcelApp.Cells[2, lastcell]].HorizontalAlignment = XlHAlign.xlHAlignCenter;
            ExcelApp.Range[ExcelApp.Cells[2, lastcell], ExcelApp.Cells[2, lastcell]].VerticalAlignment = XlVAlign.xlVAlignCenter;
            ExcelApp.Range[ExcelApp.Cells[2, lastcell], ExcelApp.Cells[2, lastcell]].Font.Size = 15;
            ExcelApp.Range[ExcelApp.Cells[2, lastcell], ExcelApp.Cells[2, lastcell]].Font.Bold = true;
            ExcelApp.Range[ExcelApp.Cells[2, lastcell], ExcelApp.Cells[2, lastcell]].Cells.Interior.Color = ColorTranslator.ToOle(Color.Gainsboro);

            ExcelApp.Cells[1, lastcell] = "Notes";
            ExcelApp.Cells[1, lastcell].Orientation = -90;
            ExcelApp.Cells[1, lastcell].Cells.Interior.Color = ColorTranslator.ToOle(Color.Gray);
            ExcelApp.Cells[1, lastcell].HorizontalAlignment = XlHAlign.xlHAlignCenter;
            ExcelApp.Cells[1, lastcell].VerticalAlignment = XlVAlign.xlVAlignCenter;
            ExcelApp.Cells[1, lastcell].EntireColumn.ColumnWidth = 50;

            // Data rows start below the two header rows. mlength is one running maximum shared by
            // every block cell in the sheet, so a column's width is the longest value seen
            // anywhere so far, not only in that column.
            int row = 3;
            int mlength = 0;
            foreach (ProjectEngine.Task summ in summary)
            {
                ExcelApp.Cells[row, 1] = summ.Name;
                ExcelApp.Range[ExcelApp.Cells[row, 1], ExcelApp.Cells[row, 1]].HorizontalAlignment = XlHAlign.xlHAlignRight;
                ExcelApp.Range[ExcelApp.Cells[row, 1], ExcelApp.Cells[row, 1]].VerticalAlignment = XlVAlign.xlVAlignCenter;
                ExcelApp.Range[ExcelApp.Cells[row, 1], ExcelApp.Cells[row, 1]].Font.Size = 12;
                ExcelApp.Range[ExcelApp.Cells[row, 1], ExcelApp.Cells[row, 1]].Font.Bold = true;
                Color sumcolor = Color.Lavender;
                // BackColor is a string holding an integer ARGB value. A null or empty string
                // keeps the default Lavender.
                if (summ.BackColor != null)
                    if (summ.BackColor.Length > 0)
                        sumcolor = Color.FromArgb(Convert.ToInt32(summ.BackColor));
                ExcelApp.Range[ExcelApp.Cells[row, 1], ExcelApp.Cells[row, 1]].Cells.Interior.Color = ColorTranslator.ToOle(sumcolor);
                foreach (ProjectEngine.Task childitem in summ.Children)
                {
                    // Children without a name, or with an EUID of zero or below, leave their cells
                    // blank.
                    if (childitem.Name == null || childitem.EUID <= 0)
                        continue;
                    // This match ignores case and surrounding spaces, while block creation only
                    // trimmed. The first matching block is used.
                    if (columns.Any(dic => dic.Value.ToLower().Trim() == childitem.Name.ToLower().Trim()))
                    {
                        KeyValuePair<int, string> first = columns.Where(dic => dic.Value.ToLower().Trim() == childitem.Name.ToLower().Trim()).First();
                        for (int j = 0; j < total; j++)
                        {
                            // The task note is attached as an Excel cell comment to each cell of
                            // the block.
                            if (childitem.Note != null)
                                if (childitem.Note.Length > 0)
                                    ExcelApp.Range[ExcelApp.Cells[row, first.Key + j], ExcelApp.Cells[row, first.Key + j]].AddComment(childitem.Note);
                            // The field's display text names the value to read from the child
                            // task.
                            object value = GlobalData.GetValue(fields.Items[j].ToString(), childitem, true);
                            ExcelApp.Cells[row, first.Key + j] = value;
                            object crnt = ExcelApp.Cells[row, first.Key + j];
                            ExcelApp.Range[crnt, crnt].HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            ExcelApp.Range[crnt, crnt].VerticalAlignment = XlVAlign.xlVAlignCenter;
                            if (value != null && mlength < value.ToString().Length)
                                mlength = value.ToString().Length;
                            // Example: values of length 2 and then 4 give widths 2 and then 4, and
                            // the earlier column keeps width 2.
                            ExcelApp.Range[crnt, crnt].EntireColumn.ColumnWidth = mlength;
                            Color color = Color.AliceBlue;
                            if (childitem.BackColor != null)
                                if (childitem.BackColor.Length > 0)
                                    color = Color.FromArgb(Convert.ToInt32(childitem.BackColor));
                            ExcelApp.Range[crnt, crnt].Cells.Interior.Color = ColorTranslator.ToOle(color);
                        }
                    }
                }
                // Rows that carry a summary note are made taller to fit the wrapped Notes cell.
                if (summ.Note != null && summ.Note.Length > 0)
                    ExcelApp.Range[ExcelApp.Cells[row, 1], ExcelApp.Cells[row, 1]].EntireRow.RowHeight = 35;
                else
                    ExcelApp.Range[ExcelApp.Cells[row, 1], ExcelApp.Cells[row, 1]].EntireRow.RowHeight = 15;

                // Each row restarts at the first custom column and the first width tracker.
                lastcell = customstartcolumn;
                customColumn = 0;
                foreach (var line in clines.Items)
                {
                    object value = GlobalData.GetValue(line.ToString(), summ, true);
                    ExcelApp.Cells[row, lastcell] = value;
                    ExcelApp.Cells[row, lastcell].Cells.Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                    // Unlike the block cells, custom columns track their widths separately, each
                    // keeping the longest value written to it.
                    if (value != null && columnWidth[customColumn] < value.ToString().Length)
                        columnWidth[customColumn] = value.ToString().Length;
                    ExcelApp.Cells[row, lastcell].EntireColumn.ColumnWidth = columnWidth[customColumn];
                    ExcelApp.Cells[row, lastcell].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    ExcelApp.Cells[row, lastcell].VerticalAlignment = XlVAlign.xlVAlignCenter;
                    customColumn++;
                    lastcell++;
                }
                // The summary note goes into the Notes column, which is right after the last
                // custom column.
                ExcelApp.Cells[row, lastcell] = summ.Note;
                ExcelApp.Cells[row, lastcell].Cells.Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                ExcelApp.Cells[row, lastcell].HorizontalAlignment = XlHAlign.xlHAlignLeft;
                ExcelApp.Cells[row, lastcell].VerticalAlignment = XlVAlign.xlVAlignCenter;
                ExcelApp.Cells[row, lastcell].WrapText = true;

                row++;
            }
            // SaveCopyAs writes the workbook to Excelpath. Marking it saved lets Quit close Excel
            // without a save prompt, and a new Excel process then opens the copy by its short path
            // name.
            ExcelApp.ActiveWorkbook.SaveCopyAs(Excelpath);
            ExcelApp.ActiveWorkbook.Saved = true;
            ExcelApp.Quit();
            Process.Start("Excel.exe", FileAssociation.ToShortPathName(Excelpath));
        }

        private void DrawGanttToExcel(GridNodes Nodes)
        {
        }
    }
}
