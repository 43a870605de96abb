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
    class MonthlyPlan : ExcelBase
    {
        internal void DrawMasterPlan(System.Windows.Forms.ListBox collection, System.Windows.Forms.ListBox Fields)
        {
            bool MergeWeeks = true;
            int rowoffset = 3;
            var focused_tasks = new List<Task>();

            foreach (var field in Fields.SelectedItems)
            {
               var task=field as Task;
                focused_tasks.AddRange(ObroBex.ProjectEngine.Project.ActiveProject.GetAllTasks().Where((tsk) => tsk.EUID == task.EUID));
            }

            var period_start = focused_tasks.OrderBy(tsk => tsk.Start).First().Start;
            var period_end = focused_tasks.OrderBy(tsk => tsk.Finish).Last().Finish.AddDays(1);
            object Mmcellanchor = ExcelApp.Cells[2, rowoffset];
            object Mmrange = ExcelApp.Cells[2, rowoffset];
            foreach (var item in collection.Items)
            {

                int row = 3;
                ExcelApp.Cells[2, rowoffset] = item;
                wsSHeet.Cells[2, rowoffset].EntireColumn.ColumnWidth = 10;
                foreach (var field in Fields.SelectedItems)
                {
                    var element = field as Task;
                    if (item.ToString() == "Smily")
                    {
                        var color =(Color)GlobalData.GetValue(item.ToString(),element);
                        wsSHeet.Range[ExcelApp.Cells[row, rowoffset], ExcelApp.Cells[row, rowoffset]].Cells.Interior.Color = System.Drawing.ColorTranslator.ToOle(color);

                    }
                    else
                        ExcelApp.Cells[row, rowoffset] =  GlobalData.GetValue(item.ToString(), element);
                    row++;
                }
                rowoffset++;
            }
                var days = 0;
                var culturec = CultureInfo.CurrentCulture;
                var previous_euid = 0;
                for (DateTime dt = period_start; dt <= period_end;)
                {
                    var dtFirst = dt;
                    days = (MergeWeeks) ? 7 : 1;
                    dt = dt.AddDays(days);
                    var name = "W" + Helper.GetWeekNumber(dtFirst).ToString();
                    ExcelApp.Cells[2, rowoffset] = name;
                    Mmrange = ExcelApp.Cells[2, rowoffset];
                    wsSHeet.Cells[2, rowoffset].EntireColumn.ColumnWidth = 5;
                    int row = 3;
                    foreach (var field in Fields.SelectedItems)
                    {
                        var element = field as Task;
                        
                        var range = ExcelApp.Cells[row, rowoffset];

                        var child = element.Children.FirstOrDefault((tsk) => tsk.Start < dt && tsk.Finish > dtFirst);
                        if (child != null)
                        {
                            if (previous_euid != child.EUID)
                            {
                                previous_euid = child.EUID;
                                string Comment = "";
                                if (child.WorkPercent > 0)
                                {
                                    Comment = "Work%:" + Math.Round(child.WorkPercent, 1) + "%";
                                }
                                if (!child.DelayDisabled && child.Delayed_Percent > 0)
                                    Comment = Comment + "\nDelayed%=" + Math.Round(child.Delayed_Percent, 1) + "%";
                                if (!child.DelayDisabled && child.Delayed_Percent > 24)
                                    Comment = Comment + "\nDelayed date:" + child.DelayDateFinish;

                                if (Comment.ToString().Length > 0)
                                    wsSHeet.Cells[row, rowoffset].AddComment(Comment);
                            }

                        }
                        if (child != null)
                        {
                            var gtCh = child.IsSummary ? child.Children[0] : child;

                            if (gtCh.BackColor.Length > 0)
                                wsSHeet.Range[range, range].Cells.Interior.Color = System.Drawing.ColorTranslator.ToOle( Color.FromArgb( Convert.ToInt32( gtCh.BackColor)));
                            else
                               wsSHeet.Range[range,range].Cells.Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Lavender);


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
                    rowoffset++;
                }
            wsSHeet.Range[Mmcellanchor, Mmrange].Cells.Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.Gray);
            wsSHeet.Range[Mmcellanchor, Mmrange].Cells.Font.Bold = true;
        }

        private void DrawGanttToExcel(GridNodes Nodes)
        {
        }

        internal void ExportMonthlyToExcel(Project project,int LengthSeconds ,System.Windows.Forms.ListBox SecondFeilds, System.Windows.Forms.ListBox Elements)
        {
            int colnumber = 4;
            int rowoffset = 2;

            object Mmcellanchor = ExcelApp.Cells[1, colnumber];

            ExcelApp.Cells[1, colnumber] = "Monthly Report";
            ExcelApp.get_Range(Mmcellanchor, Mmcellanchor).Font.Size = 25;

            Mmcellanchor = ExcelApp.Cells[3, colnumber];
            object yrMMCell = ExcelApp.Cells[2, colnumber];
            object yrMMRange = ExcelApp.Cells[2, colnumber];
            object Mmrange = ExcelApp.Cells[3, colnumber];

            var focused_tasks = new List<Task>();

            foreach (var field in Elements.SelectedItems)
            {
                var task = field as Task;
                focused_tasks.AddRange(ObroBex.ProjectEngine.Project.ActiveProject.GetAllTasks().Where((tsk) => tsk.EUID == task.EUID));
            }
            var period_start = focused_tasks.OrderBy(tsk => tsk.Start).First().Start;
            var period_end = focused_tasks.OrderBy(tsk => tsk.Finish).Last().Finish.AddDays(1);
            var dtMinus = new DateTime(period_start.Year, period_start.Month, 1);
            var dtPlus = new DateTime(period_end.Year, period_end.Month, 1);
            var dateRange = new List<Color>();
            var periods = new List<DateTime>();
            var prev = 0;
            for (var start = dtMinus; start <= dtPlus; start = start.AddMonths(1))
            {
                periods.Add(start);
                ExcelApp.Cells[rowoffset + 2, colnumber] = start.ToString("MMM", CultureInfo.InvariantCulture);

                if (prev != start.Year)
                {
                    ExcelApp.Cells[rowoffset + 1, colnumber] = start.Year;
                    if (prev > 0)
                    {
                        ExcelApp.get_Range(yrMMCell, yrMMRange).Borders[XlBordersIndex.xlEdgeBottom].Color = System.Drawing.Color.Black.ToArgb();
                        ExcelApp.get_Range(yrMMCell, yrMMRange).Borders[XlBordersIndex.xlEdgeRight].Color = System.Drawing.Color.Black.ToArgb();
                        ExcelApp.get_Range(yrMMCell, yrMMRange).Borders[XlBordersIndex.xlEdgeLeft].Color = System.Drawing.Color.Black.ToArgb();
                        ExcelApp.get_Range(yrMMCell, yrMMRange).Borders[XlBordersIndex.xlEdgeTop].Color = System.Drawing.Color.Black.ToArgb();
                        ExcelApp.get_Range(yrMMCell, yrMMRange).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Gray);
                    }
                    yrMMCell = ExcelApp.Cells[rowoffset + 1, colnumber];
                    prev = start.Year;
                }
                yrMMRange = ExcelApp.Cells[rowoffset + 1, colnumber];
                Mmrange = ExcelApp.Cells[rowoffset + 2, colnumber];
                colnumber++;
            }
            ExcelApp.get_Range(yrMMCell, yrMMRange).Borders[XlBordersIndex.xlEdgeBottom].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(yrMMCell, yrMMRange).Borders[XlBordersIndex.xlEdgeRight].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(yrMMCell, yrMMRange).Borders[XlBordersIndex.xlEdgeLeft].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(yrMMCell, yrMMRange).Borders[XlBordersIndex.xlEdgeTop].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(yrMMCell, yrMMRange).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Gray);
            ExcelApp.get_Range(Mmcellanchor, Mmrange).Borders[XlBordersIndex.xlEdgeBottom].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(Mmcellanchor, Mmrange).Borders[XlBordersIndex.xlEdgeRight].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(Mmcellanchor, Mmrange).Borders[XlBordersIndex.xlEdgeLeft].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(Mmcellanchor, Mmrange).Borders[XlBordersIndex.xlEdgeTop].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(Mmcellanchor, Mmrange).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);

            ExcelApp.Cells[rowoffset + 2, colnumber] = "Total";
            Mmcellanchor = ExcelApp.Cells[rowoffset + 2, colnumber];
            Mmrange = ExcelApp.Cells[rowoffset + 2, colnumber]; ExcelApp.get_Range(Mmcellanchor, Mmrange).Borders[XlBordersIndex.xlEdgeBottom].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(Mmcellanchor, Mmrange).Borders[XlBordersIndex.xlEdgeRight].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(Mmcellanchor, Mmrange).Borders[XlBordersIndex.xlEdgeLeft].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(Mmcellanchor, Mmrange).Borders[XlBordersIndex.xlEdgeTop].Color = System.Drawing.Color.Black.ToArgb();
            ExcelApp.get_Range(Mmcellanchor, Mmrange).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);
            colnumber = 3;
            rowoffset = rowoffset + 3;
            var max2 = 0;
            var max3 = 0;
            bool single_element = SecondFeilds.SelectedItems.Count == 1;
            srowdict.Clear();
            foreach (var task in focused_tasks.OrderBy(ts=>ts.Name))
            {

                foreach (var field in SecondFeilds.SelectedItems)
                {
                    colnumber = 2;

                    ExcelApp.Cells[rowoffset, colnumber] = task.Name;
                    if (max2 < task.Name.Length)
                        max2 = task.Name.Length;
                    wsSHeet.Cells[rowoffset, colnumber].EntireColumn.ColumnWidth = max2;
                    wsSHeet.Cells[rowoffset, colnumber].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);




                    if (max3 < field.ToString().Length)
                        max3 = field.ToString().Length;
                    ExcelApp.Cells[rowoffset, colnumber+1] = field;
                    wsSHeet.Cells[rowoffset, colnumber + 1].EntireColumn.ColumnWidth = max3;
                    wsSHeet.Cells[rowoffset, colnumber + 1].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);

                    CreateMountlyData(task, field.ToString(), rowoffset, periods);
                    rowoffset++;
                }

            }
            if (single_element)
            {
                colnumber = 4;
                ExcelApp.Cells[rowoffset, 3] = "Total";
                Mmcellanchor = ExcelApp.Cells[rowoffset, 3]; 
                foreach (var period in periods)
                {

                    ExcelApp.Cells[rowoffset, colnumber] = ExcelApp.Cells[rowoffset, colnumber] = Totals[period];

                    colnumber = colnumber + 1;
                }
                ExcelApp.Cells[rowoffset, colnumber]= Totals.Sum((to) => to.Value);
                Mmrange = ExcelApp.Cells[rowoffset, colnumber];
                ExcelApp.get_Range(Mmcellanchor, Mmrange).Borders[XlBordersIndex.xlEdgeBottom].Color = System.Drawing.Color.Black.ToArgb();
                ExcelApp.get_Range(Mmcellanchor, Mmrange).Borders[XlBordersIndex.xlEdgeRight].Color = System.Drawing.Color.Black.ToArgb();
                ExcelApp.get_Range(Mmcellanchor, Mmrange).Borders[XlBordersIndex.xlEdgeLeft].Color = System.Drawing.Color.Black.ToArgb();
                ExcelApp.get_Range(Mmcellanchor, Mmrange).Borders[XlBordersIndex.xlEdgeTop].Color = System.Drawing.Color.Black.ToArgb();
                ExcelApp.get_Range(Mmcellanchor, Mmrange).Font.Bold = true;
                ExcelApp.get_Range(Mmcellanchor, Mmrange).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);
            }
            ExcelApp.ActiveWorkbook.SaveCopyAs(Excelpath);
            ExcelApp.ActiveWorkbook.Saved = true;
            ExcelApp.Quit();
            Process Excel;
            Excel = Process.Start("Excel.exe" ,FileAssociation.ToShortPathName(Excelpath));
        }
        Dictionary<DateTime, int> srowdict = new Dictionary<DateTime, int>();

        int lastCol = 0;
        private void CreateMountlyData(Task Field,string FieldName,int row, List<DateTime> Period)
        {
            var colnumber = 4;
            var PlanData = Convert.ToDouble( GlobalData.GetValue(FieldName,Field));
            double TotalField = 0;
            foreach (var item in Period)
            {
                var Info = GetMonthDays(Field, FieldName, item, PlanData);
                TotalField = TotalField + Info;
                if (!srowdict.Any((sr) => sr.Key == item)) srowdict.Add(item, 0);
                if (!Totals.Any((sr) => sr.Key == item)) Totals.Add(item, Info); else Totals[item] = Totals[item] + Info;
                if (srowdict[item] < Info.ToString("N0").Length)
                {
                    srowdict[item] = Info.ToString("N0").Length;
                    if (srowdict[item] > 5 )
                        wsSHeet.Cells[row, colnumber].EntireColumn.ColumnWidth = srowdict[item];
                }
                ExcelApp.Cells[row, colnumber] = GetMonthDays(Field, FieldName, item, PlanData);
                wsSHeet.Cells[row, colnumber].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightYellow);
                colnumber++;
            }
            if (lastCol < TotalField.ToString("N0").Length)
            {
                lastCol = TotalField.ToString("N0").Length;
                if (lastCol > 5)
                    wsSHeet.Cells[row, colnumber].EntireColumn.ColumnWidth = lastCol;
            }
            wsSHeet.Cells[row, colnumber].Font.Bold = true;
            wsSHeet.Cells[row, colnumber].Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.LightGray);
            ExcelApp.Cells[row, colnumber] = TotalField;
        }
        Dictionary<DateTime, double> Totals = new Dictionary<DateTime, double>();
        double GetMonthDays(Task task, string item, DateTime periodStart, double data)
        {
            double result = 0;
            periodStart = new DateTime(periodStart.Year, periodStart.Month, 1, 0, 0, 0);
            //start on epoch of month

            DateTime periodEnd = periodStart.AddMonths(1);

            double TotalTaskDays = (task.Finish - task.Start).TotalDays;

            //check if period includes task
            if (periodEnd >= task.Start && periodStart <= task.Finish)
            {
                var sinceStartOfTask = (periodStart - task.Start);
                var untilEndOfTask = (task.Finish - periodEnd);
                double DataPerDay = data / TotalTaskDays;
                if (untilEndOfTask.TotalDays >= 0 && sinceStartOfTask.TotalDays >= 0)
                {
                    result = TotalTaskDays - (untilEndOfTask.TotalDays + sinceStartOfTask.TotalDays);
                    result = DataPerDay * result;
                }
                else if (untilEndOfTask.TotalDays < 0 && sinceStartOfTask.TotalDays >= 0)
                {
                    result = TotalTaskDays - (sinceStartOfTask.TotalDays);
                    result = DataPerDay * result;
                }
                else if (untilEndOfTask.TotalDays >= 0 && sinceStartOfTask.TotalDays < 0)
                {
                    result = TotalTaskDays - (untilEndOfTask.TotalDays);
                    result = DataPerDay * result;
                }
                else if (untilEndOfTask.TotalDays < 0 && sinceStartOfTask.TotalDays < 0)
                {
                    result = (double)data;
                }
            }
            return result;
        }
    }
}
