/*
 * Builds Scrum and earned-value reports in an Excel workbook through COM interop: sprint task
 * boards, sprint task lists, burndown tables and charts per project, sprint, task set and user,
 * and an earned-value line chart with a metrics table. Each internal entry point reads tasks,
 * assignments and users from Project.ActiveProject, reuses the worksheets of ExcelApp by index or
 * adds new ones, and writes cells and formatting. Every entry point ends the same way: save a copy
 * to Excelpath, mark the workbook saved, quit ExcelApp, and start a separate Excel.exe on that
 * copy. The burndown entry points hand each sheet's table and chart to the ExportToFullScrumExcel
 * overloads, and the board builder calls DefineSheet for the headers and ExportToFullScrumBoards
 * for each card. Where sheet references are collected in ObjList, they are handed to
 * Helper.releaseObject near the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Data;
using ObroBex.ProjectEngine;



namespace ObroBex
{
    /// <summary>
    /// Report writer built on ExcelBase; ExcelApp, wsSHeet and Excelpath are used here but not
    /// declared in this class. Each internal method is a complete run that ends by calling
    /// ExcelApp.Quit. So only one report entry point can be called per ExcelApp instance, and it
    /// must be the last call that uses that instance.
    /// </summary>
    class ScrumExcelReport:ExcelBase
    {

        internal void ExportBurndownchart()
        {
        }

        /// <summary>
        /// Builds one kanban-style sheet per summary task whose Status is SPRINT. Each sheet gets
        /// four lanes, and each child task is drawn as a five-row card in the lane for its status.
        /// The result is saved to Excelpath and then opened in a new Excel process.
        /// </summary>
        internal void CreateScrumBoard()
        {
            // i is the worksheet index for the next sprint. Existing sheets 1, 2, … are
            // overwritten in order, and a sheet is added only once the workbook runs out of them.
            int i = 1;
            object missing = System.Reflection.Missing.Value;
            Excel.Worksheet excelSheet=null;
            // Holds every worksheet COM reference taken in the loop so that each can be handed to
            // Helper.releaseObject after Excel has quit.
            List<object> ObjList = new List<object>();

            //crate structure
            //for first row
            i = 1;

            //crate for user stories
            foreach (Task sprint in Project.ActiveProject.GetAllTasks().Where(tsk => (tsk.IsSummary && tsk.Status == ScrumStatus.SPRINT)))
            {
                // Reuses the i-th existing worksheet when there is one. Worksheets.Add with all
                // arguments Missing inserts a new sheet at Excel's default position.
                if (ExcelApp.Worksheets.Count >= i)
                {

                    excelSheet = (Excel.Worksheet)ExcelApp.Worksheets[i];
                }
                else
                    excelSheet = (Excel.Worksheet)ExcelApp.Worksheets.Add(missing, missing, missing, missing);

                // Excel limits sheet names to 31 characters, so only the first 15 characters of
                // the sprint name are kept, behind the ID and ")". Example: ID 7 with name "Sprint
                // for release alpha" gives "7)Sprint for rele", and ID 3 with name "Alpha" gives
                // "3)Alpha".
                if (sprint.Name.Length > 15)
                    excelSheet.Name = sprint.ID + ")" + sprint.Name.Substring(0, 15);
                else
                    excelSheet.Name = sprint.ID + ")" + sprint.Name;

                // The sheet is recorded before it is filled, so it is released even if nothing is
                // written to it.
                ObjList.Add(excelSheet);

                DefineSheet(excelSheet);

                // Advances the worksheet index here, so the next sprint goes to the next sheet no
                // matter how many cards this one has.
                i++;

                //CreatePoint
                int todoRow = 2;
                // Each lane keeps its own next row. All lanes start at row 2, just under the
                // header, so the lanes grow independently. A card occupies the lane's label column
                // and the column to its right.
                int todoColumn = 2;
                int doingRow = 2;
                int doingColumn = 5;
                int testedRow = 2;
                int testedColumn = 11;
                int doneRow = 2;
                int doneColumn = 8;

                //write point on board
                foreach (Task tsk in sprint.Children.Where(it =>it.Status!=ScrumStatus.Not_Scrum && it.Status!=ScrumStatus.SPRINT).OrderBy(it => it.Status))
                {
                    // row and column take the values of the lane matching the task's status. Only
                    // the four board statuses are given a lane by the switch. Children with
                    // Not_Scrum or SPRINT status were already filtered out, and the rest are
                    // ordered by the ScrumStatus enum value.
                    int row = 0;
                    int column = 0;

                    // Picks the lane's current row and column. ExportToFullScrumBoards then
                    // advances row by reference past the card it writes.
                    switch(tsk.Status)
                    {
                        case ScrumStatus.ToDo:
                            row=todoRow;
                            column=todoColumn;
                            break;

                        case ScrumStatus.Doing:
                            row=doingRow;
                            column=doingColumn;
                            break;

                        case ScrumStatus.Tested:
                            row=testedRow;
                            column=testedColumn;
                            break;

                        case ScrumStatus.Done:
                            row=doneRow;
                            column=doneColumn;
                            break;
                    }

                    //write Point on board
                    ExportToFullScrumBoards(tsk, excelSheet, ref row, column);


                    //update position
                    switch (tsk.Status)
                    {
                        case ScrumStatus.ToDo:
                            todoRow = row;
                            break;

                        case ScrumStatus.Doing:
                            doingRow = row;
                            break;

                        case ScrumStatus.Tested:
                            testedRow = row;
                            break;

                        case ScrumStatus.Done:
                            doneRow = row;
                            break;
                    }

                }//end for task


            }//end for userstory



            // SaveCopyAs writes the workbook to Excelpath without changing the open workbook's own
            // file. Setting Saved to true lets Quit close without a save prompt. After Quit,
            // Excel.exe is started on the copy's path (as converted by
            // FileAssociation.ToShortPathName), and each collected sheet is then passed to
            // Helper.releaseObject repeatedly until that call returns zero or less.
            ExcelApp.ActiveWorkbook.SaveCopyAs(Excelpath);
            ExcelApp.ActiveWorkbook.Saved = true;
            ExcelApp.Quit();



            // start the file
            System.Diagnostics.Process.Start("Excel.exe", FileAssociation.ToShortPathName(Excelpath));

            //close the excel
            foreach (object obj in ObjList)
                while (Helper.releaseObject(obj) > 0) ;


        }

        /// <summary>
        /// Writes an earned-value time series for projectbase into wsSHeet: 20 dated columns of
        /// planned, earned and actual value in rows 3–6. It then writes the CreateEarnvalue metrics
        /// block further down and, when Graph is true, adds a line chart over the series. The file
        /// is saved and opened the same way as the other reports.
        /// </summary>
        internal void CreateEarnvalueGraph(ProjectBase projectbase, bool Graph)
        {
            Excel.Worksheet excelSheet = wsSHeet;

           

            DateTime current = DateTime.Now<projectbase.Finish ?DateTime.Now : projectbase.Finish;

            TimeSpan tsstart = current - projectbase.Start;
            TimeSpan tsfinish = projectbase.Finish - projectbase.Start;


            decimal work = projectbase.ActualWork;
            decimal TotalDay = projectbase.DayDuration;

            // Splits the whole planned duration into 20 equal steps for the date header. Example:
            // a ten-day project (240 hours) gives a step of 12 hours, so column 2 shows Start and
            // column 21 shows Start plus 19 × 12 hours.
            double hourToAdd = (tsfinish.TotalHours / 20);

            // PV, EV and AC become per-day increments: the totals are divided by DayDuration. A
            // zero or negative DayDuration gives 0, which also avoids dividing by zero. Example:
            // PV_BCWS 10,000 over 20 days gives 500 per step.
            decimal PV = TotalDay > 0 ? projectbase.PV_BCWS / TotalDay : 0;

            decimal EV = TotalDay > 0 ? projectbase.EV_BCWP / TotalDay : 0;
            decimal AC = TotalDay > 0 ? projectbase.AC_ACWP / TotalDay : 0;


            // MyTitle and MySEnd are cell references that mark the corners of the chart's source
            // range. MySEnd is moved to row 6 of each new column inside the loop.
            object MyTitle = excelSheet.Cells[1, 5];
            object MySEnd = excelSheet.Cells[3, 6];
            // Title
            excelSheet.Cells[1, 5] =  projectbase.Name;
            // get_Range(MyTitle, MyTitle) is the single title cell at row 1, column 5, and it is
            // made bold.
            excelSheet.get_Range(MyTitle, MyTitle).Cells.Font.Bold = true;

            // Write Row title
            MyTitle =  excelSheet.Cells[2, 1];
            excelSheet.Cells[3, 1] =  "";
            // Rows 4–6 of column 1 hold the series names. Row 3 of column 1 is cleared so that the
            // date row lines up with these labels as the chart's category row.
            excelSheet.Cells[4, 1] =  "Planned value";
            excelSheet.Cells[5, 1] =  "Earned Value";
            excelSheet.Cells[6, 1] =  "Actual Value";
            hourToAdd = (tsfinish.TotalHours / 20);
            int column = 2;
            DateTime hourx = projectbase.Start;


            // Exactly 20 points are written, in columns 2 through 21, whatever the project length.
            for (int i = 0; i < 20; i++)
            {
                // Each date header combines the short date and the short time. This keeps sub-day
                // steps distinct, because a step is 1/20 of the project's span.
                excelSheet.Cells[3, column] = hourx.ToShortDateString() + " T" + hourx.ToShortTimeString();
                // The planned series grows linearly: column 2 holds 0, column 3 holds PV, column 4
                // holds 2 × PV, and so on up to 19 × PV.
                excelSheet.Cells[4, column] =   PV * i;

                // Earned and actual values are written only while the step index does not pass the
                // day count. Example: with DayDuration 5, rows 5 and 6 are filled for i = 0..5,
                // which is columns 2–7, and left empty after that.
                if (TotalDay >= (decimal)i)
                {
                    excelSheet.Cells[5, column] =  EV * i;
                    excelSheet.Cells[6, column] =  AC * i;
                    
                }

                // After the loop this points to row 6 of column 21. The chart range is therefore
                // rows 2–6 from column 1 to column 21.
                MySEnd = excelSheet.Cells[6, column];
                 



                // Moves the header time forward by the fixed step computed from the planned span.
                hourx = hourx.AddHours(hourToAdd);

                column++;
            }

            //write down
            column += 20;


            // After the loop column is 22, and adding 20 makes it 42. CreateEarnvalue uses its
            // second argument as the starting row, so the 14 metric rows land in rows 42–55.
            CreateEarnvalue(projectbase, column);

            object missing = System.Reflection.Missing.Value;


            Excel.Range chartRange;

            // The chart is optional. Without it the sheet still has the table and the metrics, and
            // it is still saved and opened.
            if (Graph)
            {
                Excel.ChartObjects xlCharts;
                Excel.ChartObject myChart;
                Excel.Chart chartPage;
                xlCharts = (Excel.ChartObjects)excelSheet.ChartObjects(Type.Missing);
                // Adds an embedded chart at left 5, top 20, sized 800 by 500 points. Its source
                // range, MyTitle (2,1) to MySEnd (6,21), covers the date row and the three series.
                myChart = xlCharts.Add(5, 20, 800, 500);
                chartPage =  myChart.Chart;
                Excel.Axis MainAxis = (Excel.Axis)chartPage.Axes(Excel.XlAxisType.xlCategory, Excel.XlAxisGroup.xlPrimary);
                // MyTitle was moved to cell (2,1) earlier, so the range starts one row above the
                // dates and includes the series labels in column 1.
                chartRange = excelSheet.get_Range(MyTitle, MySEnd);
                chartPage.SetSourceData(chartRange, missing);
                chartPage.ChartType = Excel.XlChartType.xlLine;
            }
            
            // Same save, quit and reopen sequence as the board report. Unlike the other entry
            // points, no sheet references are collected or released here.
            ExcelApp.ActiveWorkbook.SaveCopyAs(Excelpath);
            ExcelApp.ActiveWorkbook.Saved = true;
            ExcelApp.Quit();

            // start the file
            System.Diagnostics.Process.Start("Excel.exe", FileAssociation.ToShortPathName(Excelpath));
        }

        /// <summary>
        /// Writes 14 labelled earned-value figures starting at row i. Each row has a bold label in
        /// column 3, a rounded value in column 4 and an explanation in column 6. Currency figures
        /// are rounded to whole units and followed by Project.ActiveProject.Currency. Ratios are
        /// multiplied by 100 and shown with "%".
        /// </summary>
        internal void CreateEarnvalue(ProjectBase tsk,int i)
        {

            Excel.Worksheet excelSheet = wsSHeet;
            // Column 3 holds the labels and is widened to 35 so they fit. That setting affects the
            // whole column, including cells above the block.
            object title = excelSheet.Cells[1, 3];
            ((Excel.Range)excelSheet.Cells[1, 3]).EntireColumn.ColumnWidth = 35;

            // Writing cell values

            excelSheet.Cells[i, 4] = tsk.Name;
            excelSheet.Cells[i, 5] = "";
            excelSheet.Cells[i, 6] = "";

            // Math.Round on a decimal rounds half to even with no decimals. Example: 1234.5
            // becomes 1234 and 1235.5 becomes 1236, before the currency text is appended.
            excelSheet.Cells[i, 4] =  Math.Round(tsk.PV_BCWS) + Project.ActiveProject.Currency; ;
            excelSheet.Cells[i, 6] =  "Planned or Scheduled Budget based on Baseline";

            // title is taken before the label write below. The bold therefore lands on the same
            // row as the label, and only then does i++ move to the next metric.
            title = excelSheet.Cells[i, 3];
            excelSheet.get_Range(title, title).Cells.Font.Bold = true;
            // The post-increment on the label write is the only place the row advances. Each
            // metric block must keep the value, explanation and bold steps above this line.
            excelSheet.Cells[i++, 3] =  "PV or BCWS ";


            excelSheet.Cells[i, 4] =  Math.Round(tsk.AC_ACWP) + Project.ActiveProject.Currency;
            excelSheet.Cells[i, 6] =  "Actual Cost";
            title = excelSheet.Cells[i, 3];
            excelSheet.get_Range(title, title).Cells.Font.Bold = true;
            excelSheet.Cells[i++, 3] =  "AC or ACWP";

            excelSheet.Cells[i, 4] =   Math.Round(tsk.EV_BCWP) + Project.ActiveProject.Currency;
            excelSheet.Cells[i, 6] =   "Earned value: Indicates your actual work accomplisment";
            title = excelSheet.Cells[i, 3];
            excelSheet.get_Range(title, title).Cells.Font.Bold = true;
            excelSheet.Cells[i++, 3] =  "EV or BCWP ";

            excelSheet.Cells[i, 4] =  Math.Round(tsk.BAC) + Project.ActiveProject.Currency;
            excelSheet.Cells[i, 6] =  "is the total budget allocated to the project";
            title = excelSheet.Cells[i, 3];
            excelSheet.get_Range(title, title).Cells.Font.Bold = true;
            excelSheet.Cells[i++, 3] =  "Budget At Completion (BAC) ";

            excelSheet.Cells[i, 4] =   Math.Round(tsk.EAC) +  Project.ActiveProject.Currency;
            excelSheet.Cells[i, 6] =   "Estimate To Complete (ETC) is the estimated cost required to complete the remainder of the project.";
            title = excelSheet.Cells[i, 3];
            excelSheet.get_Range(title, title).Cells.Font.Bold = true;
            excelSheet.Cells[i++, 3] =  "Estimate  At Completion (EAC)";

            excelSheet.Cells[i, 4] =   Math.Round(tsk.VAC) + Project.ActiveProject.Currency;
            excelSheet.Cells[i, 6] =   "is the variance on the total budget at the end of the project.";
            title = excelSheet.Cells[i, 3];
            excelSheet.get_Range(title, title).Cells.Font.Bold = true;
            excelSheet.Cells[i++, 3] =  "Variance At Completion (VAC) ";

            // Percent metrics keep two decimals after scaling. Example: CompletedPlanned 0.45678
            // gives 45.68%.
            excelSheet.Cells[i, 4] =  Math.Round(tsk.CompletedPlanned * 100, 2) + "%";
            excelSheet.Cells[i, 6] =  "The percentage of work which was planned to be completed by the Reporting Date.";
            title = excelSheet.Cells[i, 3];
            excelSheet.get_Range(title, title).Cells.Font.Bold = true;
            excelSheet.Cells[i++, 3] =  "% Completed Planned (CP%)";

            excelSheet.Cells[i, 4] =  Math.Round(tsk.CompletedActual * 100, 2) + "%"; 
            excelSheet.Cells[i, 6] =  "The percentage of work which was actually completed by the Reporting Date."; 
            title = excelSheet.Cells[i, 3];
            excelSheet.get_Range(title, title).Cells.Font.Bold = true;
            excelSheet.Cells[i++, 3] =  "% Completed Actual (AC%) ";



            // SV, CV and the other variances are shown as they come from the model, with whatever
            // sign it gives them. Only rounding and the currency suffix are added here.
            excelSheet.Cells[i, 4] =   Math.Round(tsk.SV) + Project.ActiveProject.Currency;
            excelSheet.Cells[i, 6] =   "Indicates how much ahead or behind schedule the project is.";
            title = excelSheet.Cells[i, 3];
            excelSheet.get_Range(title, title).Cells.Font.Bold = true;
            excelSheet.Cells[i++, 3] =   "Schedule Variance(SV)";

            excelSheet.Cells[i, 4] =   Math.Round(tsk.SVP * 100, 2) + "%";
            excelSheet.Cells[i, 6] =   "Schedule Variance(SV) in %.";
            title = excelSheet.Cells[i, 3];
            excelSheet.get_Range(title, title).Cells.Font.Bold = true;
            excelSheet.Cells[i++, 3] =   "Schedule Variance%(SVP).";

            excelSheet.Cells[i, 4] =   Math.Round(tsk.SPI * 100, 2) + "%";
            excelSheet.Cells[i, 6] =   "Schedule Performance Indicator is an index showing the efficiency of the time utilized on the project.";
            title = excelSheet.Cells[i, 3];
            excelSheet.get_Range(title, title).Cells.Font.Bold = true;
            excelSheet.Cells[i++, 3] =  "Schedule Performance Indicator (SPI)";




            excelSheet.Cells[i, 4] =   Math.Round(tsk.CV) + Project.ActiveProject.Currency;
            excelSheet.Cells[i, 6] =   "Factor to measure project performance. Cost Variance (CV) indicates how much over or under budget the project is: Positive number indicates  under Budget. Negative number indicates  over Budget";
            title = excelSheet.Cells[i, 3];
            excelSheet.get_Range(title, title).Cells.Font.Bold = true;
            excelSheet.Cells[i++, 3] =   "Cost Variance (CV)";

            // CVP is rounded to a whole percent, while the other percentages keep two decimals.
            // Example: 0.1234 is shown as 12%.
            excelSheet.Cells[i, 4] =   Math.Round(tsk.CVP * 100) + "%";
            excelSheet.Cells[i, 6] =   "Cost Variance % indicates how much over or under budget the project is in terms of percentage. Positive number indicates % under Budget. Negative number indicates % over Budget";
            title = excelSheet.Cells[i, 3];
            excelSheet.get_Range(title, title).Cells.Font.Bold = true;
            excelSheet.Cells[i++, 3] =   "Cost Variance %(CVP)";

            excelSheet.Cells[i, 4] =   Math.Round(tsk.CPI * 100, 2) + "%";
            excelSheet.Cells[i, 6] =   "Cost Performance Indicator is an index showing the efficiency of the utilization of the resources on the project.";
            title = excelSheet.Cells[i, 3];
            excelSheet.get_Range(title, title).Cells.Font.Bold = true;
            excelSheet.Cells[i++, 3] =   "Cost Performance Indicator (CPI)";


        }




        /// <summary>
        /// Builds one tabular sheet per SPRINT summary task. Row 3 is a gray header, and from row 4
        /// down there is one row per child task, coloured by status. The file is saved and opened
        /// like the board report.
        /// </summary>
        internal void CreateScrumBoardList()
        {
            // i is the output row and wscurent is the worksheet index. They are kept apart because
            // i is reset to 4 for every sprint.
            int i = 1, wscurent = 1;
            object missing = System.Reflection.Missing.Value;
            Excel.Worksheet excelSheet = null;
            List<object> ObjList = new List<object>();

            //crate structure
            //for first row
            i = 1;

            //crate for user stories
            foreach (Task sprint in Project.ActiveProject.GetAllTasks().Where(tsk => (tsk.IsSummary && tsk.Status == ScrumStatus.SPRINT)))
            {
                // Worksheets are reused in order from index 1, and new ones are added only when
                // the workbook has too few.
                if (ExcelApp.Worksheets.Count >= wscurent)
                {

                    excelSheet =  (Excel.Worksheet)ExcelApp.Worksheets[wscurent];
                }
                else
                    excelSheet =  (Excel.Worksheet)ExcelApp.Worksheets.Add(missing, missing, missing, missing);
                wscurent++;

                // Long names are cut to 15 characters and prefixed with the ID and ")". Names of
                // 15 characters or fewer are used as they are, without the ID.
                if (sprint.Name.Length > 15)
                    excelSheet.Name = sprint.ID + ")" + sprint.Name.Substring(0, 15);
                else
                    excelSheet.Name = sprint.Name;


                ObjList.Add(excelSheet);

                //write headers
                excelSheet.Cells[3, 1] = "ID";
                excelSheet.Cells[3, 2] = "Sprint Name";
                excelSheet.Cells[3, 3] = "Start";
                excelSheet.Cells[3, 4] = "User story";
                // Column 5 shows either remaining hours or percent finished. The ScrumETCShow
                // setting chooses: 0 means hours, any other value means percent. The task rows
                // below follow the same rule.
                excelSheet.Cells[3, 5] =  Project.ActiveProject.ScrumETCShow == 0 ? "ETC hrs." : "% Finished";
                excelSheet.Cells[3, 6] = "Status";

                
                // Xa and Xb mark A3:F3, so the gray fill and bold cover exactly the six header
                // cells.
                object Xa = excelSheet.Cells[3, 1];
                object Xb = excelSheet.Cells[3, 6];
                excelSheet.get_Range(Xa, Xb).Cells.Interior.Color = ColorTranslator.ToOle(System.Drawing.Color.Gray);
                excelSheet.get_Range(Xa, Xb).Cells.Font.Bold = true;

                ((Excel.Range)excelSheet.Cells[3, 4]).EntireColumn.ColumnWidth = 80;
                ((Excel.Range)excelSheet.Cells[3, 2]).EntireColumn.ColumnWidth = 80;
                ((Excel.Range)excelSheet.Cells[3, 3]).EntireColumn.ColumnWidth = 20;
                ((Excel.Range)excelSheet.Cells[3, 6]).EntireColumn.ColumnWidth = 20;

                //create colour for elements
                i = 4;
                // Lists every child with a positive EUID except nested sprints, ordered by the
                // ScrumStatus enum value. Unlike the board, Not_Scrum children are included here.
                foreach (Task task in sprint.Children.Where(it => it.Status != ScrumStatus.SPRINT && it.EUID >0).OrderBy(it => it.Status))
                {
                    excelSheet.Cells[i, 1] = task.ID;
                    excelSheet.Cells[i, 2] = task.Name;
                    excelSheet.Cells[i, 3] = task.Start;
                    excelSheet.Cells[i, 4] = task.Note;
                    ((Excel.Range)excelSheet.Cells[i, 4]).EntireRow.RowHeight = Project.ActiveProject.ScrumNoteHeight ;
                    // RemainingWork is written as text from ToString, or WorkPercent followed by
                    // "%". Excel receives these as strings.
                    excelSheet.Cells[i, 5] =  Project.ActiveProject.ScrumETCShow == 0 ? task.RemainingWork.ToString() : task.WorkPercent.ToString() + "%";
                    excelSheet.Cells[i, 6] = task.Status.ToString();

                    // Xa and Xb span columns 2–6 of the current row. The status colour therefore
                    // leaves the ID cell in column 1 unfilled.
                    Xa = excelSheet.Cells[i, 2];
                    Xb = excelSheet.Cells[i, 6];


                    ((Excel.Range)excelSheet.Cells[i, 1]).VerticalAlignment =  Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
                    ((Excel.Range)excelSheet.Cells[i, 2]).VerticalAlignment =  Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
                    ((Excel.Range)excelSheet.Cells[i, 3]).VerticalAlignment =  Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
                    ((Excel.Range)excelSheet.Cells[i, 4]).VerticalAlignment =  Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
                    ((Excel.Range)excelSheet.Cells[i, 5]).VerticalAlignment =  Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
                    ((Excel.Range)excelSheet.Cells[i, 6]).VerticalAlignment =  Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;



                    switch (task.Status)
                    {
                        case ScrumStatus.ToDo:
                            excelSheet.get_Range(Xa, Xb).Cells.Interior.Color =  ColorTranslator.ToOle(System.Drawing.Color.Orange);
                            break;

                        case ScrumStatus.Doing:
                            excelSheet.get_Range(Xa, Xb).Cells.Interior.Color = ColorTranslator.ToOle(System.Drawing.Color.Yellow);  //yellow
                            break;

                        case ScrumStatus.Tested:
                            excelSheet.get_Range(Xa, Xb).Cells.Interior.Color = ColorTranslator.ToOle(System.Drawing.Color.LightYellow);  //yellow
                            break;

                        case ScrumStatus.Done:
                            excelSheet.get_Range(Xa, Xb).Cells.Interior.Color = ColorTranslator.ToOle(System.Drawing.Color.YellowGreen);  //green
                            break;
                    }

                    //next line
                    i++;
                }


            }//end for userstory



            ExcelApp.ActiveWorkbook.SaveCopyAs(Excelpath);
            ExcelApp.ActiveWorkbook.Saved = true;
            ExcelApp.Quit();



            // start the file
            System.Diagnostics.Process.Start("Excel.exe", FileAssociation.ToShortPathName(Excelpath));

            //close the excel
            foreach (object obj in ObjList)
                while (Helper.releaseObject(obj) > 0) ;


        }

        private void ExportToFullScrumList(Task item, Excel.Worksheet ws,ref int x, int y)
        {
            x = x + 1;
            object Xa = ws.Cells[x, y];

            ws.Cells[x, y] = "Sprint:";
            ws.Cells[x, y + 1] = item.Name;
            x = x + 1;

            ws.Cells[x, y] = "Start:";
            ws.Cells[x, y + 1] = item.Start;
            x = x + 1;

            ws.Cells[x, y] = "User Story:";
            ws.Cells[x, y + 1] = item.Note;
            ((Excel.Range)ws.Cells[x, y]).EntireRow.RowHeight = Project.ActiveProject.ScrumNoteHeight;
            ((Excel.Range)ws.Cells[x, y]).VerticalAlignment =  Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
            ((Excel.Range)ws.Cells[x, y + 1]).VerticalAlignment =  Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
            ((Excel.Range)ws.Cells[x, y + 1]).WrapText =  true;
            x = x + 1;


            ws.Cells[x, y] = "ETC:";
            ws.Cells[x, y + 1] = item.RemainingWork;
            x = x + 1;
            ws.Cells[x, y] = "Status:";
            ws.Cells[x, y + 1] = item.Status.ToString();

            
            object Xc = ws.Cells[x, y + 1];

            ws.get_Range(Xa, Xc).Cells.Interior.Color = ColorTranslator.ToOle(System.Drawing.Color.LightYellow);  //yellow




            //next block
            x = x + 1;
        }

        /// <summary>
        /// Writes one five-row card (Sprint, Start, User Story, ETC, Status) with labels in column
        /// y and values in column y+1, and fills it light yellow. The ref parameter x comes in as
        /// the lane's last used row and goes out as the row after the card.
        /// </summary>
        private void ExportToFullScrumBoards(Task item, Excel.Worksheet ws, ref int x, int y)
        {
            // The card starts one row below x, which leaves a blank row between consecutive cards
            // in the same lane.
            x = x + 1;
            object Xa = ws.Cells[x, y];

            ws.Cells[x, y] = "Sprint:";
            ws.Cells[x, y + 1] = item.Name;
            x = x + 1;

            ws.Cells[x, y] = "Start:";
            ws.Cells[x, y + 1] = item.Start;
            x = x + 1;

            ws.Cells[x, y] = "User Story:";
            ws.Cells[x, y + 1] = item.Note;

            ((Excel.Range)ws.Cells[x, y]).EntireRow.RowHeight = Project.ActiveProject.ScrumNoteHeight;

            ((Excel.Range)ws.Cells[x, y]).VerticalAlignment =  Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
            ((Excel.Range)ws.Cells[x, y + 1]).VerticalAlignment =  Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
            ((Excel.Range)ws.Cells[x, y + 1]).WrapText =  true;
            // The note row is given the configured ScrumNoteHeight, is top-aligned and wraps its
            // text so long user stories stay inside the card.
            x = x + 1;


            ws.Cells[x, y] = "ETC:";
            ws.Cells[x, y + 1] = item.RemainingWork;
            x = x + 1;
            ws.Cells[x, y] = "Status:";
            ws.Cells[x, y + 1] = item.Status.ToString();


            // Xa is the card's first label cell and Xc its last value cell, so the fill covers the
            // full two-column, five-row block.
            object Xc = ws.Cells[x, y + 1];

            ws.get_Range(Xa, Xc).Cells.Interior.Color = ColorTranslator.ToOle(System.Drawing.Color.LightYellow);  //yellow




            //next block
            x = x + 1;
        }

        private void DefineSheet(Excel.Worksheet ws)
        {
            // The EntireColumn settings below also apply to row 1. The merged header is recentred
            // afterwards by the range-level HorizontalAlignment.
            ws.Cells[1, 2] = "TODO";


            ((Excel.Range)ws.Cells[1, 2]).Cells.Interior.Color = ColorTranslator.ToOle(System.Drawing.Color.Gray);

            ((Excel.Range)ws.Cells[1, 2]).Cells.Font.Bold = true;


            // Merging B1:C1 makes the header span both columns of the lane. The centring is set on
            // the merged range, not on the single cell.
            object Xa = ws.Cells[1, 2];
            object Xb = ws.Cells[1, 3];
            ws.get_Range(Xa, Xb).Merge(System.Type.Missing);
            ws.get_Range(Xa, Xb).HorizontalAlignment =  Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;


            ((Excel.Range)ws.Cells[1, 2]).EntireColumn.ColumnWidth = 10;
            ((Excel.Range)ws.Cells[1, 2]).EntireColumn.Font.Bold = true;
            ((Excel.Range)ws.Cells[1, 2]).EntireColumn.HorizontalAlignment =  Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;

            
            ((Excel.Range)ws.Cells[1, 3]).EntireColumn.ColumnWidth = 40;


            //create doing
            ws.Cells[1, 5] = "DOING";


            ((Excel.Range)ws.Cells[1, 5]).Cells.Interior.Color = ColorTranslator.ToOle(System.Drawing.Color.Gray);

            ((Excel.Range)ws.Cells[1, 5]).Cells.Font.Bold = true;
            Xa = ws.Cells[1, 5];
            Xb = ws.Cells[1, 6];

            ws.get_Range(Xa, Xb).Merge(System.Type.Missing);
            ws.get_Range(Xa, Xb).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

            ((Excel.Range)ws.Cells[1, 5]).EntireColumn.ColumnWidth = 10;
            ((Excel.Range)ws.Cells[1, 5]).EntireColumn.Font.Bold = true;
            ((Excel.Range)ws.Cells[1, 5]).EntireColumn.HorizontalAlignment =  Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;

            
            ((Excel.Range)ws.Cells[1, 6]).EntireColumn.ColumnWidth = 40;


            //crate done

            ws.Cells[1, 8] = "DONE";


            ((Excel.Range)ws.Cells[1, 8]).Cells.Interior.Color = ColorTranslator.ToOle(System.Drawing.Color.Gray);

            ((Excel.Range)ws.Cells[1, 8]).Cells.Font.Bold = true;


            Xa = ws.Cells[1, 8];
            Xb = ws.Cells[1, 9];
            ws.get_Range(Xa, Xb).Merge(System.Type.Missing);
            ws.get_Range(Xa, Xb).HorizontalAlignment =  Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;


            ((Excel.Range)ws.Cells[1, 8]).EntireColumn.ColumnWidth = 10;
            ((Excel.Range)ws.Cells[1, 8]).EntireColumn.Font.Bold = true;
            ((Excel.Range)ws.Cells[1, 8]).EntireColumn.HorizontalAlignment =  Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;

            ((Excel.Range)ws.Cells[1, 9]).EntireColumn.ColumnWidth = 40;


            //create tested
            ws.Cells[1, 11] = "TESTED";

            Xa = ws.Cells[1, 11];
            Xb = ws.Cells[1, 12];
            ws.get_Range(Xa, Xb).Merge(System.Type.Missing);
            ws.get_Range(Xa, Xb).HorizontalAlignment =  Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

            ((Excel.Range)ws.Cells[1, 11]).Cells.Interior.Color = ColorTranslator.ToOle(System.Drawing.Color.Gray);
            ((Excel.Range)ws.Cells[1, 11]).Cells.Font.Bold = true;

            ((Excel.Range)ws.Cells[1, 11]).EntireColumn.ColumnWidth = 10;
            ((Excel.Range)ws.Cells[1, 11]).EntireColumn.Font.Bold = true;
            ((Excel.Range)ws.Cells[1, 11]).EntireColumn.HorizontalAlignment =  Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;

            ((Excel.Range)ws.Cells[1, 12]).EntireColumn.ColumnWidth = 40;



        }

        /// <summary>
        /// Writes burndown sheets. With SprintId 0 it writes the project summary on wsSHeet, one
        /// sheet per SPRINT summary task and one per user assigned to scrum tasks. With a non-zero
        /// SprintId it writes only the sprint whose EUID matches and the users assigned to that
        /// sprint's child tasks. In that case it also blocks until the opened Excel process exits.
        /// </summary>
        internal void CreateBurndownchart(int SprintId)
        {
            int wscurent = 1;
            object missing = System.Reflection.Missing.Value;
            // SprintId 0 acts as "all sprints". Any other value keeps only the sprint summary task
            // whose EUID equals it, so the list has zero or one entry.
            List<Task> lstask = Project.ActiveProject.GetAllTasks().Where(tsk => (SprintId == 0 || tsk.EUID == SprintId) && tsk.IsSummary && tsk.Status == ScrumStatus.SPRINT).ToList();
            // firstSprint and firstFinishedSprint are only checked for null below. Both are null
            // exactly when lstask is empty.
            Task firstSprint = lstask.OrderBy(scr => scr.Start).FirstOrDefault();
            Task firstFinishedSprint = lstask.OrderBy(scr => scr.Finish).FirstOrDefault();
            List<object> ObjList = new List<object>();

            // The project summary is written only when at least one sprint exists and no single
            // sprint was requested.
            if (firstSprint != null && firstFinishedSprint != null && SprintId == 0)
            {

                //create general summary
                //add project name
                if (Project.ActiveProject.Name.Length > 15)
                    wsSHeet.Name = Project.ActiveProject.Name.Substring(0, 15);
                else
                    wsSHeet.Name =  Project.ActiveProject.Name;

                // The title goes in C1 at font size 20 and bold. ExportToFullScrumExcel then
                // writes its table from row 2 down and adds a chart, because the 3-argument
                // overload always draws one.
                wsSHeet.Cells[1, 3] =  "Burndown chart for project: " + Project.ActiveProject.Name;
                object Xa = wsSHeet.Cells[1, 3];
                object Xb = wsSHeet.Cells[1, 3];
                wsSHeet.get_Range(Xa, Xb).Cells.Font.Size = 20;
                wsSHeet.get_Range(Xa, Xb).Cells.Font.Bold =  true;

                ExportToFullScrumExcel(Project.ActiveProject, true, wsSHeet);

            }// End General sheet 

            //crate for user stories
            wscurent++;
            // wscurent was already raised to 2, so sprint sheets start at worksheet index 2
            // whether or not the summary was written.
            Excel.Worksheet excelSheet = null;
            foreach (Task sprint in lstask)
            {
                // Worksheets are reused by index when they exist and appended otherwise, the same
                // as in the board and list reports.
                if (ExcelApp.Worksheets.Count >= wscurent)
                {

                    excelSheet = (Excel.Worksheet)ExcelApp.Worksheets[wscurent];
                }
                else
                    excelSheet = (Excel.Worksheet)ExcelApp.Worksheets.Add(missing, missing, missing, missing);

                ObjList.Add(excelSheet);

                if (sprint.Name.Length > 15)
                    excelSheet.Name = sprint.ID + ")" + sprint.Name.Substring(0, 15);
                else
                    excelSheet.Name = sprint.Name;


                excelSheet.Cells[1, 3] =  "Burndown chart for : " + sprint.Name;
                object Xa = excelSheet.Cells[1, 3];
                object Xb = excelSheet.Cells[1, 3];

                wscurent++;
                excelSheet.get_Range(Xa, Xb).Cells.Font.Size = 20;
                excelSheet.get_Range(Xa, Xb).Cells.Font.Bold = true;

                ExportToFullScrumExcel(sprint, false, excelSheet);



                // For a single sprint its sheet is activated, so the saved copy opens on it.
                if (SprintId> 0)
                    excelSheet.Activate();
            }//end for userstory



            //List Users
            var Ul = from us in Project.ActiveProject.Users
                     join ass in Project.ActiveProject.GetAllAssignments() on us.Userid equals ass.UserID
                     join tsk in Project.ActiveProject.GetAllTasks().Where(ts => ((ts.Status != ScrumStatus.Not_Scrum && ts.Status != ScrumStatus.SPRINT) && (SprintId == 0 || (ts.Parent != null && ts.Parent.EUID == SprintId)))) on ass.TaskEUID equals tsk.EUID
                     select new { us, ass, tsk };

            // IDUser holds the last user a sheet was made for. The joined rows are sorted by
            // Userid, so all rows of one user are adjacent and only the first of them creates a
            // sheet.
            int IDUser = 0;
            // Each row pairs a user with one assignment on a scrum task. That task is neither
            // Not_Scrum nor SPRINT, and when a sprint was requested, its parent must be that
            // sprint.
            foreach (var it in Ul.OrderBy(us => us.us.Userid))
            {
                // Further assignment rows of the same user are skipped. A user with three
                // assignments still gets exactly one sheet.
                if (!(IDUser == it.us.Userid))
                {

                    IDUser = it.us.Userid;

                    //get User 
                    if (ExcelApp.Worksheets.Count >= wscurent)
                    {

                        excelSheet = (Excel.Worksheet)ExcelApp.Worksheets[wscurent];
                    }
                    else
                        excelSheet = (Excel.Worksheet)ExcelApp.Worksheets.Add(missing, missing, missing, missing);

                    ObjList.Add(excelSheet);
   


                    if (it.us.Initials.Length > 15)
                        excelSheet.Name = it.us.Initials.Substring(0, 15);
                    else
                        excelSheet.Name = it.us.Initials;

                    excelSheet.Cells[1, 3] =  "Burndown chart for : " + it.us.Name + " " + it.us.LastName;
                    object Xa = excelSheet.Cells[1, 3];
                    object Xb = excelSheet.Cells[1, 3];

                    wscurent++;

                    excelSheet.get_Range(Xa, Xb).Cells.Font.Size = 20;
                    excelSheet.get_Range(Xa, Xb).Cells.Font.Bold = true;

                    ExportToFullScrumExcel( it.us, false, excelSheet);

                }

            }//end for resource


            // In the all-sprints case the summary sheet is activated last, so the saved copy opens
            // on it.
            if (SprintId == 0)
            {
                wsSHeet.Activate();
            }
            // The copy is saved and Excel quits before the new Excel.exe starts. The sheet
            // references are released after the start, and only for a single sprint does the
            // method wait on that process. This makes the call block until the user closes Excel.
            ExcelApp.ActiveWorkbook.SaveCopyAs(Excelpath);
            ExcelApp.ActiveWorkbook.Saved = true;

            //close the excel
            ExcelApp.Quit();

         

            // start the file
            System.Diagnostics.Process excelProcess = System.Diagnostics.Process.Start("Excel.exe", FileAssociation.ToShortPathName(Excelpath));

            //release
            foreach (object sh in ObjList)
                while (Helper.releaseObject(sh) > 0) ;

        //wait until close
            if (SprintId > 0)
                excelProcess.WaitForExit();

        }




        /// <summary>
        /// Writes burndown sheets from plain work totals instead of the GlobalData tables. The
        /// strings selected in collection turn on the project, task-set and assignment sections,
        /// and the tasks selected in Elements narrow the task set. graph decides whether each sheet
        /// gets a chart.
        /// </summary>
        internal void CreateNormalBurndownchart(ListBox collection,ListBox Elements, bool graph)
        {

            int wscurent = 1;
            object missing = System.Reflection.Missing.Value;
            List<object> ObjList = new List<object>();
            bool UseProject = false;
            bool UseTask = false;
            bool UseAssig = false;

            // Items are matched by their ToString text: "Project", "Tasks" and "Assignments". Any
            // other selected text has no effect.
            foreach (object obj in collection.SelectedItems)
            {
                if (obj.ToString().Equals("Project"))
                    UseProject = true;

                if (obj.ToString().Equals("Tasks"))
                    UseTask = true;

                if (obj.ToString().Equals("Assignments"))
                    UseAssig = true;

            }


            // firstTask is the earliest-starting non-summary task with a positive EUID. lastTask
            // is the latest-finishing non-summary task, with no EUID filter. Their Start and
            // Finish bound the project chart.
            Task firstTask = Project.ActiveProject.GetAllTasks().Where(tsk => !tsk.IsSummary && tsk.EUID > 0).OrderBy(scr => scr.Start).FirstOrDefault();
            Task lastTask = Project.ActiveProject.GetAllTasks().Where(tsk => !tsk.IsSummary).OrderBy(scr => scr.Finish).LastOrDefault();


            //Use Project
            if (firstTask != null && lastTask != null && UseProject)
            {

                // The three totals cover every non-summary task. Baseline work is preferred
                // further down, and current work is used only when the baseline sum is zero.
                decimal work = Project.ActiveProject.GetAllTasks().Where(tsk => !tsk.IsSummary).Sum(tsk => tsk.Work);
                decimal workBase = Project.ActiveProject.GetAllTasks().Where(tsk => !tsk.IsSummary).Sum(tsk => tsk.WorkBaselineWork);
                decimal ActualWork = Project.ActiveProject.GetAllTasks().Where(tsk => !tsk.IsSummary).Sum(tsk => tsk.ActualWork);


                //create general summary
                //add project name
                if (Project.ActiveProject.Name.Length > 15)
                    wsSHeet.Name = Project.ActiveProject.Name.Substring(0, 15);
                else
                    wsSHeet.Name = Project.ActiveProject.Name;


                wsSHeet.Cells[1, 3] =  "Burndown chart for project: " + Project.ActiveProject.Name;
                object Xa =  wsSHeet.Cells[1, 3];
                object Xb = wsSHeet.Cells[1, 3];
                decimal cost = (workBase == 0 ? work : workBase) != 0 ? Project.ActiveProject.EstimateCost / (workBase == 0 ? work : workBase) : 0;
                wsSHeet.get_Range(Xa, Xb).Cells.Font.Size = 20;
                wsSHeet.get_Range(Xa, Xb).Cells.Font.Bold = true;

                // Example: baseline 0 and work 120 means 120 is the starting work. With work 120
                // and baseline 100, the chart starts at 100.
                ExportToFullScrumExcel(firstTask.Start, lastTask.Finish, workBase == 0 ? work : workBase, ActualWork, wsSHeet,false,0,graph);
                wsSHeet.Activate();

            }// End General sheet 


            //Use Task
            Excel.Worksheet excelSheet = null;
            // The default task set is every leaf task with a positive EUID that is not a
            // milestone.
            List<Task> lstask = Project.ActiveProject.GetAllTasks().Where(tsk => !tsk.IsSummary && tsk.EUID >0 && !tsk.IsMilestone).ToList();
           
            // A selection in Elements replaces the default set. Selected summary tasks contribute
            // all the children GetAllChildren returns, and other items are added directly. Every
            // selected item is expected to be a Task.
            if (Elements.SelectedItems.Count > 0)
            {
                lstask = new List<Task>();
                foreach (object obj in Elements.SelectedItems)
                {
                    if ((obj as Task).IsSummary)
                        lstask.AddRange((obj as Task).GetAllChildren());
                    else
                        lstask.Add((obj as Task));

                }

            }

            // The project chart uses the sheet wsSHeet, so the task-set sheet is looked up at
            // worksheet index 2.
            wscurent++;
            // The task section needs at least one non-milestone. This guarantees that First and
            // Last below find an element.
            if (UseTask && lstask.Any(tsk => !tsk.IsMilestone))
            {
                    if (ExcelApp.Worksheets.Count >= wscurent)
                    {

                        excelSheet = (Excel.Worksheet)ExcelApp.Worksheets[wscurent];
                    }
                    else
                        excelSheet = (Excel.Worksheet)ExcelApp.Worksheets.Add(missing, missing, missing, missing);

                    ObjList.Add(excelSheet);


                // The span runs from the earliest Start to the latest Finish among the
                // non-milestone tasks of the set.
                DateTime start = lstask.Where(tsk =>!tsk.IsMilestone).OrderBy(tsk => tsk.Start).First().Start;
                DateTime finish = lstask.Where(tsk => !tsk.IsMilestone).OrderBy(tsk => tsk.Finish).Last().Finish;
                decimal Work = 0;
                decimal ActualWork = 0;

                // Each task adds its baseline work, or its current work when the baseline is zero,
                // and its actual work.
                foreach (Task shTask in lstask.Where(tsk => !tsk.IsMilestone))
                {
                    Work += (shTask.WorkBaselineWork == 0 ? shTask.Work : shTask.WorkBaselineWork);
                    ActualWork += shTask.ActualWork;
                }

                excelSheet.Cells[1, 3] =  "Burndown chart for " ;
                object Xa = excelSheet.Cells[1, 3];
                object Xb = excelSheet.Cells[1, 3];

                excelSheet.get_Range(Xa, Xb).Cells.Font.Size = 20;
                excelSheet.get_Range(Xa, Xb).Cells.Font.Bold = true;


                // Writes the task-set table with no burn-up and no cost column, and draws a chart
                // only if graph is true.
                ExportToFullScrumExcel(start, finish, Work, ActualWork, excelSheet, false, 0, graph);
                excelSheet.Activate();
                wscurent++;
            }

            //Use Resource
            if (UseAssig)
            {
                //List Users
                var Ul = from us in Project.ActiveProject.Users
                         join ass in Project.ActiveProject.GetAllAssignments() on us.Userid equals ass.UserID
                         join tsk in lstask on ass.TaskEUID equals tsk.EUID
                                 select new { us, ass, tsk };

                // As in CreateBurndownchart, one sheet is made per distinct Userid. The join uses
                // lstask, so only assignments on tasks in the chosen task set count.
                int IDUser = 0;
                foreach (var it in Ul.OrderBy(us => us.us.Userid))
                {
                    if (!UseAssig)
                        continue;

                    // Ul is a deferred LINQ query. Every Where, Sum and OrderBy below re-runs the
                    // joins, so each user's totals are taken over all of that user's joined rows.
                    if (!(IDUser == it.us.Userid))
                    {

                        IDUser = it.us.Userid;

                        //get User 
                        if (ExcelApp.Worksheets.Count >= wscurent)
                        {

                            excelSheet = (Excel.Worksheet)ExcelApp.Worksheets[wscurent];
                        }
                        else
                            excelSheet = (Excel.Worksheet)ExcelApp.Worksheets.Add(missing, missing, missing, missing);

                        ObjList.Add(excelSheet);

                        if (it.us.Initials.Length > 15)
                            excelSheet.Name = it.us.Initials.Substring(0, 15);
                        else
                            excelSheet.Name = it.us.Initials;

                        excelSheet.Cells[1, 3] = "Burndown chart for : " + it.us.Name + " " + it.us.LastName;
                        object Xa = excelSheet.Cells[1, 3];
                        object Xb = excelSheet.Cells[1, 3];

                        wscurent++;
                      
                        excelSheet.get_Range(Xa, Xb).Cells.Font.Size = 20;
                        excelSheet.get_Range(Xa, Xb).Cells.Font.Bold = true;

                        // The user's work totals add up the Work, WorkBaselineWork and ActualWork
                        // of that user's assignments. Baseline work is preferred when it is
                        // non-zero, the same as for the project.
                        decimal Work = Ul.Where(row => row.ass.UserID == IDUser).Sum(row => row.ass.Work);
                        decimal WorkBase = Ul.Where(row => row.ass.UserID == IDUser).Sum(row => row.ass.WorkBaselineWork);
                        decimal cost = (WorkBase == 0 ? Work : WorkBase) != 0 ? Project.ActiveProject.EstimateCost / (WorkBase == 0 ? Work : WorkBase) : 0;
                        decimal ActualWork = Ul.Where(row => row.ass.UserID == IDUser).Sum(row => row.ass.ActualWork);


                        // The user's chart spans from the earliest assignment Start to the latest
                        // assignment Finish. The first row of that user guarantees both queries
                        // have at least one element.
                        DateTime start = Ul.Where(row => row.ass.UserID == IDUser).OrderBy(row => row.ass.Start).First().ass.Start;
                        DateTime finish = Ul.Where(row => row.ass.UserID == IDUser).OrderBy(row => row.ass.Finish).Last().ass.Finish;

                        ExportToFullScrumExcel(start, finish, WorkBase == 0 ? Work : WorkBase, ActualWork, excelSheet, false, 0 , graph  );


                    }

                }//end for resource

                // Activates the last user sheet written, so the saved copy opens there when
                // assignments were charted.
                if (excelSheet != null)
                    excelSheet.Activate();
            }

            // Here the sheet references are released before the workbook is saved and Excel quits.
            foreach (object obj in ObjList)
                while (Helper.releaseObject(obj) > 0) ;

            ExcelApp.ActiveWorkbook.SaveCopyAs(Excelpath);
            ExcelApp.ActiveWorkbook.Saved = true;

            //close the excel
            ExcelApp.Quit();

            // start the file
            System.Diagnostics.Process.Start("Excel.exe", FileAssociation.ToShortPathName(Excelpath));



        }

        /// <summary>
        /// Draws a GlobalData burndown table for source on ws, with no burn-up column, and always
        /// adds a chart.
        /// </summary>
        private void ExportToFullScrumExcel(object projectbase, bool sprint,Excel.Worksheet ws)
        {
            ExportToFullScrumExcel(projectbase, sprint, ws, false, true);

        }

        /// <summary>
        /// Copies a burndown DataTable into columns A–D: Dates, Projected, ETC Trend and ETC. The
        /// header is in row 2 and data starts at row 3, with one row per distinct date. A line
        /// chart over A2 to the last row is added when Graph is true.
        /// </summary>
        private void ExportToFullScrumExcel(object source, bool sprint, Excel.Worksheet ws, bool burnUp, bool Graph)
        {
            string Letter = "D";

            #region init
            int firstrow = 2;
            int line = firstrow;
            int column = 1;
            #endregion

            #region header
            ws.Cells[line, column] = "Dates";
            column++;
            ws.Cells[line, column] = "Projected";
            column++;
            ws.Cells[line, column] = "ETC Trend";
            column++;
            ws.Cells[line, column] = "ETC";
            column++;
            #endregion

            #region Content
            line++;
            #region BigContent
            // Only the simple runtime type name is compared. A "User" uses the user overload of
            // GetDataSetBurnDownChart. Any other object is cast to ProjectBase, which throws
            // InvalidCastException if it is not one.
            Type sourceType = source.GetType();
            DataTable dt = sourceType.Name == "User" ? GlobalData.GetDataSetBurnDownChart((User)source) : GlobalData.GetDataSetBurnDownChart((ProjectBase)source, true);

            // Sorting on "date" requires the table to have a column of that name. It also puts
            // rows of the same date next to each other, which is what lets one sheet row serve a
            // whole date.
            DataView myView = dt.DefaultView;
            myView.Sort = "date";

            // line goes back to the header row. The first data row's new date then moves it to row
            // 3.
            line--;
            column = 1;

            // Starting from DateTime.MinValue makes the first row always count as a new date.
            DateTime last = DateTime.MinValue;

            // Fields are read by position: 0 is a string type, 1 a DateTime and 2 a decimal. A
            // table laid out differently makes these casts throw InvalidCastException.
            foreach (DataRowView dr in myView)
            {
                string type = (string)dr[0];
                DateTime day = (DateTime)dr[1];
                decimal value = (decimal)dr[2];

                // A new date opens a new sheet row, and further rows of the same date write into
                // it. Example: dates d1, d1, d2 fill rows 3, 3 and 4, and the chart range becomes
                // A2:D4.
                if (last != day)
                {
                    last=day;
                    line++;
                }


                    // "Projected" goes to column B, "Trend" to column C (headed ETC Trend) and
                    // "ETC" to column D. Each also writes the date to column A. Rows of any other
                    // type are ignored.
                    switch (type)
                    {
                        case "Projected":
                            ws.Cells[line, 1] = day;
                            ws.Cells[line, 2] = value;
                            break;
                        case "ETC":
                            ws.Cells[line, 1] = day;
                            ws.Cells[line, 4] = value;
                            break;
                        case "Trend":
                            ws.Cells[line, 1] = day;
                            ws.Cells[line, 3] = value;
                            break;
                    }
                    
                
            }

            #endregion 

            #region Graph
            object missing = System.Reflection.Missing.Value;
            if (Graph)
            {
                Microsoft.Office.Interop.Excel.Range chartRange;
                Microsoft.Office.Interop.Excel.ChartObjects xlCharts = (Microsoft.Office.Interop.Excel.ChartObjects)ws.ChartObjects(Type.Missing);
                // Adds an embedded chart at left 10, top 50, sized 700 by 500 points.
                Microsoft.Office.Interop.Excel.ChartObject myChart = xlCharts.Add(10, 50, 700, 500);
                Microsoft.Office.Interop.Excel.Chart chartPage = myChart.Chart;

                // The range runs from A2 to column Letter at the last written row. Example: with
                // three dates the range is A2:D4. With an empty table line stays 2 and the range
                // is A2:D2.
                chartRange = ws.get_Range("A" + firstrow, Letter + line);
                chartPage.SetSourceData(chartRange, missing);
                chartPage.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xlLine;



            }
            #endregion
            #endregion
        }

        /// <summary>
        /// Writes a burndown from totals only, with no burn-up and no cost column, and always adds
        /// a chart.
        /// </summary>
        private void ExportToFullScrumExcel(DateTime Start, DateTime Finish, decimal Work, decimal ActualWork, Excel.Worksheet ws)
        {
            ExportToFullScrumExcel(Start, Finish, Work, ActualWork, ws, false, 0, true);
        }

        /// <summary>
        /// Computes the burndown series itself. Column B falls linearly from Work to the planned
        /// finish. Column D falls by the average actual work per day up to today or the planned
        /// finish. Column C continues that same daily rate until it crosses zero. The table may run
        /// past Finish, up to the forecast end, but if that end is more than 30 days late it stops
        /// 20 days after Finish. Optional burn-up and cost columns follow D.
        /// </summary>
        private void ExportToFullScrumExcel(DateTime Start,DateTime Finish,decimal Work,decimal ActualWork, Excel.Worksheet ws, bool burnUp, decimal ActualCost,bool Graph)
        {
            // Letter is the last column of the charted range. It widens to E only when a burn-up
            // column is added, so a cost column is never inside the chart range.
            string Letter = "D";

            #region init
            int firstrow = 2;
            int line = firstrow;
            int column = 1;
            int BurnUpColumn= 1;
            int CostColumn = 1;
            #endregion

            #region header
            ws.Cells[line, column] = "Dates";
            column++;
            ws.Cells[line, column] = "Projected";
            column++;
            ws.Cells[line, column] = "ETC Trend";
            column++;
            ws.Cells[line, column] = "ETC";
            column++;
            #endregion

            #region Content
            line++;

            // Rows are whole days. The time of day in Start and Finish only matters for the span
            // used as a divisor.
            DateTime TD = Start.Date;


            // Row 3 is day zero: all three series start from the full Work.
            ws.Cells[line, 1] = TD;

            ws.Cells[line, 2] = Work;
            ws.Cells[line, 3] = Work;
            ws.Cells[line, 4] = Work;

            //initial trend
            decimal remainWork = ActualWork;


            // The span plus one is the number of days shared by every average. Example: Start and
            // Finish nine days apart at the same time of day give 9 + 1 = 10. Then Work 100 gives
            // Avework 10 per day, and ActualWork 40 gives an ETC rate of 4 per day.
            TimeSpan datespan = Finish - Start;
            //ave
            decimal avecost = ActualCost / (decimal)(datespan.TotalDays + 1);

            //AffCost
            decimal ETC= remainWork / (decimal)(datespan.TotalDays + 1);

            // Avework is the planned work burned per day, which drives the Projected column and
            // the burn-up trend.
            decimal Avework = Work / (decimal)(datespan.TotalDays + 1);
            decimal Actualvalue = Avework * avecost;
            // The burn-up trend starts at one day of planned work and grows by Avework each day.
            decimal burnupTrend= Avework;

            // The burn-up column takes the first free column, E, and gets its header in the header
            // row.
            if (burnUp)
            {
                ws.Cells[line - 1, column] = "Burn up Trend";
                BurnUpColumn= column;
                ws.Cells[line, column] = burnupTrend;
                column++;
                Letter = "E";

            }

            // The cost column is added only for a positive ActualCost. It goes after the burn-up
            // column when there is one, otherwise in E. Its values are the burn-up trend times the
            // average cost per day.
            if (ActualCost > 0)
            {
                ws.Cells[line - 1, column] = "Cost";
                ws.Cells[line, column] = Actualvalue;
                CostColumn = column;
            }

            // EV feeds column D and trend is not read again. Predicted first serves as the counter
            // for the forecast loop below.
            decimal EV = Work;
            decimal trend = Work;
            decimal Predicted = Work;
            DateTime end = TD;
            DateTime FinishPlan = Finish.Date;

            // Forecast end: one day is added for each ETC rate that fits into Work. Example: Work
            // 100 at 4 per day gives 25 days. With an ETC rate of 0 (no actual work) the loop does
            // not run, and end stays at the start date.
            while (Predicted > 0 && ETC > 0)
            {
                Predicted -= ETC;
                end = end.AddDays(1);
            }

            // Predicted is reset to Work so that column C can replay the same daily decrease on
            // the sheet.
            Predicted = Work;

            // If the forecast overshoots the planned finish by more than 30 days, the table is cut
            // 20 days past Finish. A smaller overshoot extends it to the forecast end, and an
            // earlier forecast leaves it at Finish. Example: Finish on day 9 with a forecast end
            // on day 25 gives 16 days, so the table runs to day 25. An ETC rate of 1 would
            // forecast day 100 instead, a 91-day overshoot, so the table stops on day 29.
            if ((end - FinishPlan).Days > 30)
            {
                FinishPlan = FinishPlan.AddDays(20);
            }
            else
            {
                if ((end - FinishPlan).Days > 0)
                FinishPlan=end;

            }
            
            
            // Counting starts again from the start date, and the loop writes the first new row one
            // day later.
            TD = Start.Date;

            // Stops only when the day equals FinishPlan exactly. FinishPlan must therefore fall on
            // or after Start.Date.
            while (TD != FinishPlan)
            {
                line++;
                TD = TD.AddDays(1);
                ws.Cells[line, 1] = TD;


               

                // Projected falls by Avework only up to the planned finish and is blank after it.
                // Example: from 100 at 10 per day, day 9 shows 10. It does not reach 0, because
                // the divisor counts one more day than the span.
                if (TD <= Finish.Date)
                {
                    Work -= Avework;
                    ws.Cells[line, 2] = Work;

                }
                // The burn-up trend and the cost value are updated every row, whether or not their
                // columns are written.
                burnupTrend += Avework;
                Actualvalue = burnupTrend * avecost;

                remainWork -= ETC;


                // The ETC series in column D keeps falling through the planned period and also up
                // to today when today is later. With an ETC rate of 0 it stays at Work.
                if (ETC > 0 && (TD <= DateTime.Now || TD <= Finish.Date))
                {
                        EV -= ETC;
                        ws.Cells[line, 4] = EV;
                }

                // Column C falls by the ETC rate on every row. In the 100-at-4 example it reaches
                // 0 on day 25, which is where the table ends.
                Predicted -= ETC;

                ws.Cells[line, 3] = Predicted;

                // BurnUpColumn and CostColumn were fixed when their headers were written, so these
                // writes stay aligned with them.
                if (burnUp)
                    ws.Cells[line, BurnUpColumn] = burnupTrend;

                if (ActualCost > 0)
                    ws.Cells[line, CostColumn] = Actualvalue;

                

            }
            #endregion Fill Content

            #region Draw Graph
            object missing = System.Reflection.Missing.Value;
            // The chart is optional. Without it only the table is written.
            if (Graph)
            {
                Microsoft.Office.Interop.Excel.Range chartRange;
                Microsoft.Office.Interop.Excel.ChartObjects xlCharts = (Microsoft.Office.Interop.Excel.ChartObjects)ws.ChartObjects(Type.Missing);
                Microsoft.Office.Interop.Excel.ChartObject myChart = xlCharts.Add(10, 50, 700, 500);
                Microsoft.Office.Interop.Excel.Chart chartPage = myChart.Chart;

                // Example: with burnUp false and a table up to day 25, the rows are 2 to 28, so
                // the chart uses A2:D28.
                chartRange = ws.get_Range("A" + firstrow, Letter + line);
                chartPage.SetSourceData(chartRange, missing);
                chartPage.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xlLine;



            }
            #endregion

            
           
                

        }

    }
}
