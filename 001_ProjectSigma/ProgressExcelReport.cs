/*
 * Builds Excel workbooks from the active project's scrum tasks, then reopens the saved file in a
 * new Excel process. It has three entry points: CreateProgress draws a card board per sprint in
 * four status columns, CreateScrumBoardList writes a status-coloured task table per sprint, and
 * CreateBurndownchart writes a burndown table and line chart for the project, for each sprint and
 * for each user. Each entry point reuses the workbook's existing worksheets by 1-based index
 * before adding new ones. Each then saves a copy to Excelpath, marks the workbook saved, quits
 * Excel, starts Excel.exe on the copy and releases the collected sheet references. ExcelApp,
 * Excelpath and wsSHeet come from ExcelBase.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ObroBex.ProjectEngine;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;

namespace ObroBex
{
    /// <summary>
    /// Report generator over the ExcelApp workbook it inherits; callers pick one Create method per
    /// export, since each one quits Excel when it finishes.
    /// </summary>
    class ProgressExcelReport : ExcelBase
    {
        #region Burndown Chart Report
        internal void ExportBurndownchart()
        {

        }

        internal void CreateProgress()
        {

            int i = 1;
            // Missing.Value fills the optional COM arguments of Worksheets.Add, so new sheets get
            // Excel's default position and type.
            object misValue = System.Reflection.Missing.Value;
            Worksheet ws = null;
            List<object> sheets = new List<object>();
            i = 1;
            // Only summary tasks whose status is SPRINT get a sheet; their order here decides
            // which worksheet index each one takes.
            foreach(var Sprint in Project.ActiveProject.GetAllTasks().Where(tsk => tsk.IsSummary && tsk.Status == ScrumStatus.SPRINT))
            {
                // Worksheets is 1-based, so sprint i reuses sheet i when it exists and only later
                // sprints append new sheets.
                if(ExcelApp.Worksheets.Count >= i)
                {
                    ws = (Worksheet)ExcelApp.Worksheets[i];
                }
                else
                    ws = (Worksheet)ExcelApp.Worksheets.Add(misValue, misValue, misValue, misValue);
                // Names longer than 15 characters are cut to 15 and prefixed with the ID and ")",
                // so ID 7 "Release planning sprint" becomes "7)Release plannin"; shorter names are
                // used as they are, with no prefix.
                if(Sprint.Name.Length > 15)
                    ws.Name = Sprint.ID + ")" + Sprint.Name.Substring(0,15);
                else
                    ws.Name = Sprint.Name;
                // Kept so each sheet's COM reference can be released after Excel has quit.
                sheets.Add(ws);
                // Writes the row 1 headings whose columns match the start columns set below.
                DefineSheet(ws);
                 i++;
                // Each status has its own next-free row, and all of them start at row 2, just
                // under the headings; columns 2, 5, 8 and 11 are the label columns of DefineSheet.
                int todoRow, testedRow, doneColumn,
                    todoColumn, testedColumn, doingRow, doingColumn, doneRow;
                    todoRow =2;
                    todoColumn =2;
                    doingRow = 2;
                    doingColumn = 5;
                doneRow = 2;
                    doneColumn = 8;
                    testedRow = 2;
                        testedColumn = 11;
                // Ordering by status writes all cards of one status before the next, and each card
                // goes into its own column anyway.
                foreach (var task in Sprint.Children.Where(it => it.Status != ScrumStatus.Not_Scrum && !(it.Status == ScrumStatus.SPRINT)).OrderBy(it => it.Status))
                {
                    int row = 0, column = 0;
                    switch (task.Status)
                    {
                        case ScrumStatus.ToDo:
                            row = todoRow;
                            column = todoColumn;
                            break;
                        case ScrumStatus.Doing:
                            row = doingRow;
                            column = doingColumn;
                            break;
                        case ScrumStatus.Done:
                            row = doneRow;
                            column = doneColumn;
                            break;
                        case ScrumStatus.Tested:
                            row = testedRow;
                            column = testedColumn;
                            break;
                    }
                    // The card fills rows row+1 to row+5 and returns row+6, so from row 2 a card
                    // takes rows 3 to 7 and the next one starts at row 9, leaving one blank row
                    // between cards.
                    ExportToFullScrumBoards(task, ws, ref row, column);
                    
                    
                // Stores the advanced row back in the counter of that status, so the next card of
                // that status goes below this one.
                switch (task.Status)
                {
                    case ScrumStatus.ToDo:
                        todoRow = row;
                        break;
                    case ScrumStatus.Doing:
                        doingRow = row;
                        break;
                    case ScrumStatus.Done:
                        doneRow = row;
                        break;
                    case ScrumStatus.Tested:
                        testedRow = row;
                        break;
                }
                }
            }
            // SaveCopyAs writes the file to Excelpath, and Saved = true lets Quit close Excel
            // without a save prompt; the copy is then opened in a fresh Excel.exe process.
            ExcelApp.ActiveWorkbook.SaveCopyAs(Excelpath);
            ExcelApp.ActiveWorkbook.Saved = true;
            ExcelApp.Quit(); 
            System.Diagnostics.Process.Start("Excel.exe", FileAssociation.ToShortPathName(Excelpath));

            // Calls Helper.releaseObject on each sheet again and again until it returns zero or
            // less.
            foreach (object obj in sheets)
            {
                while (Helper.releaseObject(obj) > 0)
                {
                }
            }
        }
        /// <summary>
        /// Writes one table per sprint: headings in row 3 and one row per child task from row 4,
        /// each row coloured by its status.
        /// </summary>
        internal void CreateScrumBoardList()
        {

            // sheet tracks the worksheet index across sprints, while i is reset to 4 for each
            // sprint and counts table rows.
            int i = 1, sheet = 1;
            object misValue = System.Reflection.Missing.Value;
            Worksheet ws = null;
            List<object> sheets = new List<object>();
            i = 1;
            foreach (var Sprint in Project.ActiveProject.GetAllTasks().Where(tsk => tsk.IsSummary && tsk.Status == ScrumStatus.SPRINT))
            {
                if (ExcelApp.Worksheets.Count >= sheet)
                {
                    ws = (Worksheet)ExcelApp.Worksheets[sheet];
                }
                else
                    ws = (Worksheet)ExcelApp.Worksheets.Add(misValue, misValue, misValue, misValue);
                sheet++;
                if (Sprint.Name.Length > 15)
                    ws.Name = Sprint.ID + ")" + Sprint.Name.Substring(0,15);
                else
                    ws.Name = Sprint.Name;
                sheets.Add(ws);

                ws.Cells[3, 1] = "ID";
                ws.Cells[3, 2] = "Sprint Name";
                ws.Cells[3, 3] = "Start";
                ws.Cells[3, 4] = "User story";
                // ScrumETCShow 0 shows remaining work; any other value shows percent finished. The
                // value in column 5 further down uses the same test, so heading and data always
                // agree.
                ws.Cells[3, 5] = Project.ActiveProject.ScrumETCShow == 0 ? "ETC hrs." : "% Finished";
                ws.Cells[3, 6] = "Status";
               object Start1, Finish1;
                Start1 = ws.Cells[3, 1];
                Finish1 = ws.Cells[3, 6];
                // The heading block A3:F3 is gray and bold.
                ws.get_Range(Start1, Finish1).Cells.Interior.Color = ColorTranslator.ToOle(Color.Gray);
                ws.get_Range(Start1, Finish1).Cells.Font.Bold = true;
                (ws.Cells[3,4] as Excel.Range).EntireColumn.ColumnWidth = 80;
                (ws.Cells[3, 2] as Excel.Range).EntireColumn.ColumnWidth = 80;
                (ws.Cells[3, 3] as Excel.Range).EntireColumn.ColumnWidth = 20;
                (ws.Cells[3, 6] as Excel.Range).EntireColumn.ColumnWidth = 20;
                    i = 4;
                    // Tasks with EUID 0 or lower and nested SPRINT tasks are left out; sorting by
                    // status groups the rows by status in enum order.
                    foreach (var task in Sprint.Children.Where(it => it.Status != ScrumStatus.SPRINT && it.EUID >0).OrderBy(it => it.Status))
                    {
                       
                        ws.Cells[i, 1] = task.ID;
                        ws.Cells[i, 2] = task.Name;
                        ws.Cells[i, 3] = task.Start;
                        ws.Cells[i, 4] = task.Note;
                        (ws.Cells[i, 4] as Excel.Range).EntireRow.RowHeight = Project.ActiveProject.ScrumNoteHeight;
                        // For example, WorkPercent 40 shows as "40%"; RemainingWork is written as
                        // text, without a unit.
                        ws.Cells[i, 5] = Project.ActiveProject.ScrumETCShow == 0 ? task.RemainingWork.ToString() : task.WorkPercent.ToString() + "%";


                        ws.Cells[i, 6] = task.Status.ToString();
                        // The status colour covers columns B to F of the row and leaves the ID
                        // cell in column A unfilled.
                        Start1 = ws.Cells[i, 2];
                        Finish1 = ws.Cells[i, 6];
                    (ws.Cells[i, 1] as Excel.Range).VerticalAlignment = XlVAlign.xlVAlignTop;
                    (ws.Cells[i, 2] as Excel.Range).VerticalAlignment = XlVAlign.xlVAlignTop;
                    (ws.Cells[i, 3] as Excel.Range).VerticalAlignment = XlVAlign.xlVAlignTop;
                    (ws.Cells[i, 4] as Excel.Range).VerticalAlignment = XlVAlign.xlVAlignTop;
                    (ws.Cells[i, 5] as Excel.Range).VerticalAlignment = XlVAlign.xlVAlignTop;
                    (ws.Cells[i, 6] as Excel.Range).VerticalAlignment = XlVAlign.xlVAlignTop;
                    switch (task.Status)
                    {
                        case ScrumStatus.ToDo:
                            ws.get_Range(Start1, Finish1).Cells.Interior.Color = ColorTranslator.ToOle(Color.Orange);
                            break;
                        case ScrumStatus.Doing:
                            ws.get_Range(Start1, Finish1).Cells.Interior.Color = ColorTranslator.ToOle(Color.Yellow);
                            break;
                        case ScrumStatus.Done:
                            ws.get_Range(Start1, Finish1).Cells.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);
                            break;
                        case ScrumStatus.Tested:
                            ws.get_Range(Start1, Finish1).Cells.Interior.Color = ColorTranslator.ToOle(Color.YellowGreen);
                            break;
                    }
                    i++;
                    }
            }
            ExcelApp.ActiveWorkbook.SaveCopyAs(Excelpath);
            ExcelApp.ActiveWorkbook.Saved = true;
            ExcelApp.Quit();
            System.Diagnostics.Process.Start("Excel.exe", FileAssociation.ToShortPathName(Excelpath));

            foreach (object obj in sheets)
            {
                while (Helper.releaseObject(obj) > 0)
                {
                }
            }
        }
        /// <summary>
        /// Writes five label/value rows (name, start, user story, ETC, status) in columns y and
        /// y+1, starting at row x+1, and leaves x on the row after the last one; this is the same
        /// layout as ExportToFullScrumBoards.
        /// </summary>
        private void ExportToFullScrumList(Task Sprint, Worksheet ws, ref int x, int y)
        {
            x = x + 1;

            object Start1, Finish1;

            Start1 = ws.Cells[x, y];
            ws.Cells[x, y] = "Sprint:";
            ws.Cells[x, y + 1] = Sprint.Name;
            x = x + 1;

            ws.Cells[x, y] = "Start:";
            ws.Cells[x, y + 1] = Sprint.Start;
            x = x + 1;

            ws.Cells[x, y] = "User Story:";
            ws.Cells[x, y + 1] = Sprint.Note;
            (ws.Cells[x, y] as Excel.Range).EntireRow.RowHeight = Project.ActiveProject.ScrumNoteHeight;
            (ws.Cells[x, y] as Excel.Range).VerticalAlignment = XlVAlign.xlVAlignTop;
            (ws.Cells[x, y + 1] as Excel.Range).VerticalAlignment = XlVAlign.xlVAlignTop;
            (ws.Cells[x, y + 1] as Excel.Range).WrapText = true;
            x = x + 1;

            ws.Cells[x, y] = "ETC:";
            ws.Cells[x, y + 1] = Sprint.RemainingWork;
            x = x + 1;

            ws.Cells[x, y] = "Status:";
            ws.Cells[x, y + 1] = Sprint.Status.ToString();
            Finish1 = ws.Cells[x, y + 1];

            ws.get_Range(Start1, Finish1).Cells.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);

            x = x + 1;
        }

        /// <summary>
        /// Draws one task card: five label/value rows in columns y and y+1 starting at row x+1. On
        /// return x points to the row after the card, which is how CreateProgress advances each
        /// status column.
        /// </summary>
        private void ExportToFullScrumBoards(Task task, Worksheet ws, ref int x, int y)
        {
            x = x + 1;

            object Start1, Finish1;

            // Start1 is the card's top-left label cell and Finish1 its bottom-right value cell, so
            // the whole 5-by-2 block gets the light yellow fill.
            Start1 = ws.Cells[x, y];
            // The "Sprint:" label is shown next to the task's own name.
            ws.Cells[x, y] = "Sprint:";
            ws.Cells[x, y + 1] = task.Name;
            x = x + 1;

            ws.Cells[x, y] = "Start:";
            ws.Cells[x, y + 1] = task.Start;
            x = x + 1;

            ws.Cells[x, y] = "User Story:";
            ws.Cells[x, y + 1] = task.Note;
            (ws.Cells[x, y] as Excel.Range).EntireRow.RowHeight =  Project.ActiveProject.ScrumNoteHeight;
            (ws.Cells[x, y] as Excel.Range).VerticalAlignment = XlVAlign.xlVAlignTop;
            (ws.Cells[x, y + 1] as Excel.Range).VerticalAlignment = XlVAlign.xlVAlignTop;
            (ws.Cells[x, y + 1] as Excel.Range).WrapText = true;
             x = x + 1;

            ws.Cells[x, y] = "ETC:";
            ws.Cells[x, y + 1] = task.RemainingWork;
            x = x + 1;

            ws.Cells[x, y] = "Status:";
            ws.Cells[x, y + 1] = task.Status.ToString();
            Finish1 = ws.Cells[x, y + 1];

            ws.get_Range(Start1, Finish1).Cells.Interior.Color = ColorTranslator.ToOle(Color.LightYellow);

            x = x + 1;
        }

        /// <summary>
        /// Writes the four status headings in row 1 at columns B, E, H and K, and merges each
        /// heading with the column to its right.
        /// </summary>
        private void DefineSheet(Worksheet ws)
        {
            object Start1, Finish1;
            // Columns D, G and J get no heading and stay as gaps between the status columns.
            ws.Cells[1,2] = "TODO";
            (ws.Cells[1,2] as Excel.Range).Cells.Interior.Color =ColorTranslator.ToOle(Color.Gray);
            (ws.Cells[1,2] as Excel.Range).Cells.Font.Bold = true;
            Start1 = ws.Cells[1,2];
            Finish1 = ws.Cells[1,3];
            ws.get_Range(Start1, Finish1).Merge(Type.Missing);
            ws.get_Range(Start1, Finish1).HorizontalAlignment = XlHAlign.xlHAlignCenter;
            (ws.Cells[1, 2] as Excel.Range).EntireColumn.ColumnWidth = 10;
            (ws.Cells[1, 2] as Excel.Range).EntireColumn.Font.Bold = true;
            (ws.Cells[1, 2] as Excel.Range).EntireColumn.HorizontalAlignment =XlHAlign.xlHAlignRight;
            (ws.Cells[1, 3] as Excel.Range).EntireColumn.ColumnWidth = 40;

            ws.Cells[1, 5] = "DOING";
            (ws.Cells[1, 5] as Excel.Range).Cells.Interior.Color = ColorTranslator.ToOle(Color.Gray);
            (ws.Cells[1, 5] as Excel.Range).Cells.Font.Bold = true;
            Start1 = ws.Cells[1, 5];
            Finish1 = ws.Cells[1, 6];
            ws.get_Range(Start1, Finish1).Merge(Type.Missing);
            ws.get_Range(Start1, Finish1).HorizontalAlignment = XlHAlign.xlHAlignCenter;
            (ws.Cells[1, 5] as Excel.Range).EntireColumn.ColumnWidth = 10;
            (ws.Cells[1, 5] as Excel.Range).EntireColumn.Font.Bold = true;
            (ws.Cells[1, 5] as Excel.Range).EntireColumn.HorizontalAlignment = XlHAlign.xlHAlignRight;
            (ws.Cells[1, 6] as Excel.Range).EntireColumn.ColumnWidth = 40;

            ws.Cells[1, 8] = "DONE";
            (ws.Cells[1, 8] as Excel.Range).Cells.Interior.Color= ColorTranslator.ToOle(Color.Gray);
            (ws.Cells[1, 8] as Excel.Range).Cells.Font.Bold = true;
            Start1 = ws.Cells[1, 8];
            Finish1 = ws.Cells[1, 9];
            ws.get_Range(Start1, Finish1).Merge(Type.Missing);
            ws.get_Range(Start1, Finish1).HorizontalAlignment = XlHAlign.xlHAlignCenter;
            (ws.Cells[1, 8] as Excel.Range).EntireColumn.ColumnWidth = 10;
            (ws.Cells[1, 8] as Excel.Range).EntireColumn.Font.Bold = true;
            (ws.Cells[1, 8] as Excel.Range).EntireColumn.HorizontalAlignment = XlHAlign.xlHAlignRight;
            (ws.Cells[1, 9] as Excel.Range).EntireColumn.ColumnWidth = 40;

            // TESTED is merged before it is filled and made bold; its cells end up formatted like
            // the other three headings.
            ws.Cells[1, 11] = "TESTED";
            Start1 = ws.Cells[1, 11];
            Finish1 = ws.Cells[1, 12];
            ws.get_Range(Start1, Finish1).Merge(Type.Missing);
            ws.get_Range(Start1, Finish1).HorizontalAlignment = XlHAlign.xlHAlignCenter;
            (ws.Cells[1, 11] as Excel.Range).Cells.Interior.Color = ColorTranslator.ToOle(Color.Gray);
            (ws.Cells[1, 11] as Excel.Range).Cells.Font.Bold = true;
            (ws.Cells[1, 11] as Excel.Range).EntireColumn.ColumnWidth = 10;
            (ws.Cells[1, 11] as Excel.Range).EntireColumn.Font.Bold = true;
            (ws.Cells[1, 11] as Excel.Range).EntireColumn.HorizontalAlignment = XlHAlign.xlHAlignRight;
            (ws.Cells[1, 12] as Excel.Range).EntireColumn.ColumnWidth = 40;

        }
        /// <summary>
        /// Fills the first worksheet (wsSHeet) with a burndown over all sprints, then one sheet per
        /// sprint from index 2, then one sheet per assigned user.
        /// </summary>
        internal void CreateBurndownchart()
        {
            int i = 1;
            object misValue = System.Reflection.Missing.Value;
            ObroBex.ProjectEngine.Task firstSprint, lastSprint; 
            // The project chart runs from the earliest sprint start to the latest sprint finish;
            // both are null only when there is no sprint.
            firstSprint = Project.ActiveProject.GetAllTasks().Where(tsk => tsk.IsSummary && tsk.Status == ScrumStatus.SPRINT).OrderBy(scr => scr.Start).FirstOrDefault();
            lastSprint = Project.ActiveProject.GetAllTasks().Where(tsk => tsk.IsSummary && tsk.Status == ScrumStatus.SPRINT).OrderBy(scr => scr.Finish).LastOrDefault();
            List<object> sheets = new List<object>();
            // With no sprints, the project sheet is skipped, but i is still increased, so the
            // later sheets still start at index 2.
            if (firstSprint != null && lastSprint != null)
            {
                decimal totalWorkHours, totalActualHours;
                // The totals add Work and ActualWork over the sprint summary tasks only, not over
                // their children.
                totalWorkHours = Project.ActiveProject.GetAllTasks().Where(tsk => tsk.IsSummary && tsk.Status == ScrumStatus.SPRINT).Sum(tsk => tsk.Work);
                totalActualHours = Project.ActiveProject.GetAllTasks().Where(tsk => tsk.IsSummary && tsk.Status == ScrumStatus.SPRINT).Sum(tsk => tsk.ActualWork);
                // The project sheet is cut to 15 characters and gets no ID prefix.
                if (Project.ActiveProject.Name.Length > 15)
                    wsSHeet.Name = Project.ActiveProject.Name.Substring(0, 15);
                else
                    wsSHeet.Name = Project.ActiveProject.Name;

                wsSHeet.Cells[1, 3] = "Burndown chart for project: " + Project.ActiveProject.Name;
                // Both ends point at C1, so the range is that single title cell.
                object name = wsSHeet.Cells[1, 3];
                object titleCell = wsSHeet.Cells[1, 3];
                wsSHeet.get_Range(name, titleCell).Cells.Font.Size = 20;
                wsSHeet.get_Range(name, titleCell).Cells.Font.Bold = true;
                ExportToFullScrumExcel(firstSprint.Start, lastSprint.Finish, totalWorkHours, totalActualHours, wsSHeet);
            }
            i++;
            Worksheet ws = null;

            foreach (var Sprint in Project.ActiveProject.GetAllTasks().Where(tsk => tsk.IsSummary && tsk.Status == ScrumStatus.SPRINT))
            {
                if (ExcelApp.Worksheets.Count >= i)
                {
                    ws = (Worksheet)ExcelApp.Worksheets[i];
                }
                else
                    ws = (Worksheet)ExcelApp.Worksheets.Add(misValue, misValue, misValue, misValue);
                sheets.Add(ws);
                if (Sprint.Name.Length > 15)
                    ws.Name = Sprint.ID + ")" + Sprint.Name.Substring(0,15);
                else
                    ws.Name = Sprint.Name;
                ws.Cells[1, 3] = "Burndown chart for : " + Sprint.Name;
                object name = ws.Cells[1, 3];
                object titleCell = ws.Cells[1, 3];
                i++;
                ws.get_Range(name, titleCell).Cells.Font.Size = 20;
                ws.get_Range(name, titleCell).Cells.Font.Bold = true;
                // Each sprint sheet charts its own start, finish and work figures.
                ExportToFullScrumExcel(Sprint.Start, Sprint.Finish, Sprint.Work, Sprint.ActualWork, ws);
            }

            // Joins users to their assignments by user id, and assignments to scrum tasks (neither
            // Not_Scrum nor SPRINT) by EUID. Each result holds one user, one assignment and one
            // task; the query runs again each time it is enumerated.
            var perperson = from us in Project.ActiveProject.Users
                          join ass in Project.ActiveProject.GetAllAssignments() on us.Userid equals ass.UserID
                            join task in Project.ActiveProject.GetAllTasks().Where(ts=>ts.Status != ScrumStatus.Not_Scrum && !(ts.Status == ScrumStatus.SPRINT)) on ass.TaskEUID equals task.EUID
                            select new
                            {
                                tsk = task,
                                us = us,
                                ass = ass
                            };

            
            int lastuid = 0;
            // Sorting by Userid keeps each user's rows together, so a new sheet is opened only
            // when the id changes. Because lastuid starts at 0, rows with Userid 0 never open a
            // sheet.
            foreach (var task in perperson.OrderBy(us => us.us.Userid))
            { 
                if(lastuid != task.us.Userid){
                    lastuid = task.us.Userid;
                    if (ExcelApp.Worksheets.Count >= i)
                    {
                        ws = (Worksheet)ExcelApp.Worksheets[i];
                    }
                    else
                        ws = (Worksheet)ExcelApp.Worksheets.Add(misValue, misValue, misValue, misValue);
                    sheets.Add(ws);
                    // User sheets are named by initials, cut to 15 characters.
                    if(task.us.Initials.Length > 15)
                        ws.Name = task.us.Initials.Substring(0, 15);
                    else
                        ws.Name = task.us.Initials;
                    ws.Cells[1, 3] = "Burndown chart for : " + task.us.Name + " " + task.us.LastName;
                    object name = ws.Cells[1, 3];
                    object titleCell = ws.Cells[1, 3];
                    i++;
                    ws.get_Range(name, titleCell).Cells.Font.Size = 20;
                    ws.get_Range(name, titleCell).Cells.Font.Bold = true;
                    DateTime starTime, endTime; decimal TotalT, totDone;
                    // First and Last always find a row, since the current row matches lastuid. The
                    // span runs from the user's earliest assignment start to their latest
                    // assignment finish, and the totals add up that user's assignment work.
                    starTime = perperson.Where(row => row.ass.UserID == lastuid).OrderBy(row => row.ass.Start).First().ass.Start;
                    endTime = perperson.Where(row => row.ass.UserID == lastuid).OrderBy(row => row.ass.Finish).Last().ass.Finish;
                    TotalT = perperson.Where(row => row.ass.UserID == lastuid).Sum(row => row.ass.Work);
                    totDone = perperson.Where(row => row.ass.UserID == lastuid).Sum(row => row.ass.ActualWork);
                    ExportToFullScrumExcel(starTime, endTime, TotalT, totDone, ws);
                }
            }

            // The project sheet is made active before the copy is saved.
            wsSHeet.Activate();
            ExcelApp.ActiveWorkbook.SaveCopyAs(Excelpath);
            ExcelApp.ActiveWorkbook.Saved = true;
            ExcelApp.Quit();
            System.Diagnostics.Process.Start("Excel.exe", FileAssociation.ToShortPathName(Excelpath));

            foreach (object obj in sheets)
            {
                while (Helper.releaseObject(obj) > 0)
                {
                }
            }
        }
        /// <summary>
        /// Writes a Dates/Projected/Trend/ETC table starting at row 40, one row per day, and adds a
        /// 700 by 500 line chart at (10, 50) that sits above the table.
        /// </summary>
        private void ExportToFullScrumExcel(DateTime Start, DateTime Finish, decimal Work, decimal ActualWork, Worksheet ws)
        {
            int row = 40;
            int firstRow = row;

            ws.Cells[row, 1] = "Dates";
            ws.Cells[row, 2] = "Projected";
            ws.Cells[row, 3] = "Trend";
            ws.Cells[row, 4] = "ETC";
            row++;

            DateTime StartD = Start.Date;
            ws.Cells[row, 1] = StartD;
            ws.Cells[row, 2] = Work;
            ws.Cells[row, 3] = Work;
            ws.Cells[row, 4] = Work;

            decimal ActualHoursPerDay = ActualWork;
            // Both rates divide by the span in days, and are 0 when Finish is not after Start. For
            // example, Work 100, ActualWork 20 and a 10-day span give 10 planned and 2 projected
            // hours per day.
            decimal ProjectedHoursPerDay = Finish > Start ? ActualWork / (decimal)(Finish - Start).TotalDays : 0;
            decimal plannedHoursPerDay = Finish > Start ? Work / (decimal)(Finish - Start).TotalDays : 0;
            decimal TotalWork = Work;

            decimal HoursDone = Work;

            decimal HourLeft = Work;
            DateTime TheoriticalFinish, Max;

            TheoriticalFinish = StartD;
            Max = Finish.Date;
            // Counts the days needed to burn Work at the projected rate: 100 hours at 2 a day
            // lands 50 days after the start. A zero rate leaves the finish on the start day.
            while (HourLeft > 0 && ProjectedHoursPerDay > 0)
            { 
                HourLeft -=ProjectedHoursPerDay;
                TheoriticalFinish = TheoriticalFinish.AddDays(1);
            }
            HourLeft = Work;
            // A projected finish more than 30 days past Finish extends the chart only 20 days past
            // Finish. A later finish within 30 days becomes the end; otherwise the chart ends at
            // Finish.Date. In the example, 40 days late means the chart ends on start plus 30.
            if ((TheoriticalFinish - Max).Days > 30)
            {
                Max = Max.AddDays(20);
            }
            else if((TheoriticalFinish - Max).Days > 0)
                Max = TheoriticalFinish;
            StartD = Start.Date;
            // Adds one row per day from the day after the start up to and including Max, comparing
            // whole dates.
            while (StartD != Max)
            {
                row++;
                StartD = StartD.AddDays(1);
                ws.Cells[row, 1] = StartD;

                // Projected falls by the planned rate only up to Finish.Date, for example 90, 80
                // and so on down to 0 on day 10; later rows leave it blank.
                if (StartD <= Finish.Date)
                {
                    HoursDone -= plannedHoursPerDay;
                    ws.Cells[row, 2] = HoursDone;
                }

                ActualHoursPerDay -= ProjectedHoursPerDay ;

                // ETC is written only while the projected rate is positive and the day is not
                // after today or not after Finish.
                if (ProjectedHoursPerDay > 0 && (StartD <= DateTime.Now || StartD <= Finish.Date))
                {
                    HourLeft -= ProjectedHoursPerDay;
                    ws.Cells[row, 4] = HourLeft;

                }

                // Trend keeps falling by the projected rate on every row up to Max, for example
                // 98, 96 and so on.
                TotalWork -= ProjectedHoursPerDay;
                ws.Cells[row, 3] = TotalWork;
            }
            Excel.Range range;
            object misValue = System.Reflection.Missing.Value;
            Excel.ChartObjects xlCharts = (Excel.ChartObjects)ws.ChartObjects(Type.Missing);
            Excel.ChartObject myChart = xlCharts.Add(10, 50, 700, 500);
            Excel.Chart chartPage = myChart.Chart;
            // The source range runs from the heading row at row 40 to the last day written, over
            // columns A to D.
            range = ws.get_Range("A" + firstRow.ToString(), "D" + row.ToString());
            chartPage.SetSourceData(range, misValue);
            chartPage.ChartType = Excel.XlChartType.xlLine;
        }
        #endregion
    }
}
