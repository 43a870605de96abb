using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObroBex.ProjectEngine;
using Xunit;

namespace ObroBex.Tests
{
    /// <summary>The Excel reports, each through its own class, read back from the workbook copy it saved (the Excel stand-in's text form).</summary>
    public class ExcelReportTests
    {
        static readonly DateTime Monday = TestProject.Monday;

        /// <summary>The saved workbook's sheets in order, each with its lines split at tabs (Cell, Format, Merged, Comment, Chart).</summary>
        static List<(string Name, List<string[]> Lines)> Read(ExcelBase report)
        {
            var sheets = new List<(string Name, List<string[]> Lines)>();
            foreach (string[] line in File.ReadAllLines(report.Excelpath).Select(line => line.Split('\t')))
            {
                if (line[0] == "Sheet")
                    sheets.Add((line[1], new List<string[]>()));
                else
                    sheets.Last().Lines.Add(line);
            }
            File.Delete(report.Excelpath);
            return sheets;
        }

        static string Cell(List<string[]> lines, string address)
        {
            return lines.Single(line => line[0] == "Cell" && line[1] == address)[2];
        }

        /// <summary>Project "Demo" with "Sprint 1": its "Work Item" ToDo (as making a sprint gives) and "Build" Doing, 16 h, noted.</summary>
        static Project ScrumProject()
        {
            Project project = TestProject.New();
            project.Name = "Demo";
            int sprint = TestProject.AddTask(project, "Sprint 1", Monday);
            project.ChangeScrumStatus(ScrumStatus.SPRINT, sprint);
            int build = TestProject.AddTask(project, "Build", Monday); // joins the sprint, as the row under its item
            project.ChangeWork(16, build);
            project.ChangeNote("Login page", build);
            project.ChangeScrumStatus(ScrumStatus.Doing, build);
            return project;
        }

        [Fact]
        public void ScrumBoardPutsEachSprintItemUnderItsStatus()
        {
            ScrumProject();
            using (ScrumExcelReport report = new ScrumExcelReport())
            {
                report.CreateScrumBoard();
                var sheet = Read(report).Single();
                Assert.Equal("1)Sprint 1", sheet.Name);
                Assert.Equal("TODO", Cell(sheet.Lines, "B1"));
                Assert.Equal("DOING", Cell(sheet.Lines, "E1"));
                Assert.Contains(sheet.Lines, line => line[0] == "Merged" && line[1] == "E1:F1");
                Assert.Equal("Work Item", Cell(sheet.Lines, "C3"));
                Assert.Equal("Build", Cell(sheet.Lines, "F3"));
                Assert.Equal("Login page", Cell(sheet.Lines, "F5"));
                Assert.Equal("16", Cell(sheet.Lines, "F6"));
                Assert.Equal("Doing", Cell(sheet.Lines, "F7"));
            }
        }
    }
}
