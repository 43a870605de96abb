using System;
using System.Collections.Generic;
using System.Linq;
using PlexityHide.GTP;
using System.Windows.Forms;
using ObroBex.ProjectEngine;
using System.Drawing;
using Microsoft.Office.Interop.Excel;
using System.Diagnostics;
using System.Globalization;

namespace ObroBex
{
    class ExportMasterPlan : ExcelBase
    {
        
        internal void DrawMasterPlan(System.Windows.Forms.ListBox collection, System.Windows.Forms.ListBox Fields)
        {
            bool isOneColumnPerFortnight = true;
            int assigncolos=2;
            List<Task> RS = new List<Task>();
            foreach (var fild in Fields.SelectedItems)
            {
                object oTask = fild;
                Task task = oTask as Task;
                RS.AddRange(Project.ActiveProject.GetAllTasks().Where(tsk=> tsk.EUID == task.EUID ));
            }
            DateTime date1 = RS.OrderBy(tsk => tsk.Start).First().Start;
            DateTime date2 = RS.OrderBy(tsk => tsk.Finish).Last().Finish.AddDays(1);

            object cll1 = ExcelApp.Cells[2, assigncolos];
            object cll2 = ExcelApp.Cells[2, assigncolos];
            foreach (var name in collection.Items)
            {

                int assignrow = 3;
                ExcelApp.Cells[2, assigncolos] = name;
                wsSHeet.Cells[2, assigncolos].EntireColumn.ColumnWidth = 10;
                foreach (var fild in Fields.SelectedItems)
                {
                    object oTask = fild;
                    Task task = oTask as Task;
                    if (name.ToString() == "Smily")
                    {
                        Color clr = (Color)GlobalData.GetValue(name.ToString(), task);
                        wsSHeet.get_Range(ExcelApp.Cells[assignrow, assigncolos], ExcelApp.Cells[assignrow, assigncolos]).Cells.Interior.Color = ColorTranslator.ToOle(clr);
                    } else                    
                        ExcelApp.Cells[assignrow, assigncolos] = GlobalData.GetValue(name.ToString(), task);
                    assignrow++;
                }
                assigncolos++;
            }
                //Цикл по времени
                int StepInDays = 0;
                CultureInfo cid = CultureInfo.CurrentCulture;
                int lastEUID = 0;
                
                string sfString = "";
                for (DateTime dt = date1; dt <= date2; )
                {
                    var dtFirst = dt;
                    StepInDays = isOneColumnPerFortnight ? 7 : 1;
                    dt = dt.AddDays(StepInDays);
                    string s = "W" + Helper.GetWeekNumber(dtFirst).ToString();
                    ExcelApp.Cells[2, assigncolos] = s;
                    cll2 = ExcelApp.Cells[2, assigncolos];
                    wsSHeet.Cells[2, assigncolos].EntireColumn.ColumnWidth = 5;
                    int assignrow = 3;
                    foreach (var fild in Fields.SelectedItems)
                    {
                        object oTask = fild;
                        Task task = oTask as Task;
                        object ttCA = ExcelApp.Cells[assignrow, assigncolos];
                        Task Ftask = task.Children.FirstOrDefault(tsk => tsk.Start < dt && tsk.Finish > dtFirst);
                        if (Ftask != null && lastEUID != Ftask.EUID)
                        {
                            lastEUID = Ftask.EUID;
                            sfString = "";
                            if (Ftask.WorkPercent > 0)
                            {
                                sfString = "Work%:" + Math.Round(Ftask.WorkPercent, 1) + "%";
                            }
                            //Отставание от базового плана
                            if (!Ftask.DelayDisabled && Ftask.Delayed_Percent > 0)
                            {
                                sfString = (object)sfString + "\nDelayed%=" + Math.Round(Ftask.Delayed_Percent, 1) + "%";
                            }
                            if (!Ftask.DelayDisabled && Ftask.Delayed_Percent > 24)
                            {
                                sfString = sfString + "\nDelayed date:" + Ftask.DelayDateFinish;
                            }
                            if (sfString.ToString().Length > 0)
                                wsSHeet.Cells[assignrow, assigncolos].AddComment(sfString);
                        }
                        if (Ftask != null)
                        {
                            Task ss = Ftask.IsSummary ? Ftask.Children[0] : Ftask;
                            if (ss.BackColor.Length > 0)
                                wsSHeet.get_Range(ttCA, ttCA).Cells.Interior.Color = ColorTranslator.ToOle(System.Drawing.Color.FromArgb(Convert.ToInt32(ss.BackColor)));
                            else
                                wsSHeet.get_Range(ttCA, ttCA).Cells.Interior.Color = ColorTranslator.ToOle(System.Drawing.Color.Lavender);
                            if (Ftask.Delayed_Percent > 24)
                            {
                                Color Fillr = Color.Green;
                                switch (Ftask.Smily)
                                {
                                    case 1:
                                        Fillr = Color.Yellow;
                                        break;
                                    case 2:
                                        Fillr = Color.Orange;
                                        break;
                                    case 3:
                                        Fillr = Color.OrangeRed;
                                        break;
                                }
                                BorderAround(wsSHeet.get_Range(ttCA, ttCA), ColorTranslator.ToOle(Fillr));
                            }

                        }
                        assignrow++;
                    }
                    assigncolos++;
                }
            wsSHeet.get_Range(cll1, cll2).Cells.Interior.Color = ColorTranslator.ToOle(Color.Gray);
            wsSHeet.get_Range(cll1, cll2).Cells.Font.Bold = true;

            ExcelApp.ActiveWorkbook.SaveCopyAs(Excelpath);
            ExcelApp.ActiveWorkbook.Saved = true;
            ExcelApp.Quit();
            Process proc = Process.Start("Excel.exe", FileAssociation.ToShortPathName(Excelpath));
        }
        private void DrawGanttToExcel(GridNodes Nodes)
        {

        }
    }
}
