/*
 * Builds small projects through the engine, hosts the graph control on a shown form, reloads it,
 * and checks the charts' series against the project's own totals and the engine's burndown table.
 * Each test starts from TestProject.New, which pins the culture and fixes the dates, so labels and
 * date points compare exactly. Charts are looked up by their first title, after Charts walks the
 * whole control tree. One test also changes the selection in the control's task list and checks
 * that the charts shown before were disposed and new ones built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ObroBex.ProjectEngine;
using ObroBex.Usercontrols;
using Xunit;

namespace ObroBex.Tests
{
    public class GraphTests
    {
        [Fact]
        public void GraphsOfTheProjectShowItsWorkAndItsBurndown()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "Build", TestProject.Monday);
            // The 40 hours are baselined before work rises to 48 and 12 are logged, so the
            // baseline work differs from the current work and actual work is nonzero.
            project.ChangeWork(40, euid);
            project.SaveAllBaseLines(false);
            project.ChangeWork(48, euid);
            project.ChangeActualWork(12, euid);

            using (Form form = new Form())
            {
                UCGraphShow graphs = new UCGraphShow { Dock = DockStyle.Fill };
                form.Controls.Add(graphs);
                form.Show();
                graphs.ReLoad();
                List<Chart> charts = Charts(graphs).ToList();
                // Drawing each chart into a bitmap makes every chart paint once, so an exception
                // in any chart's drawing fails the test; the bitmap is disposed right after.
                foreach (Chart chart in charts)
                {
                    using (Bitmap bitmap = new Bitmap(chart.Width, chart.Height))
                    {
                        chart.DrawToBitmap(bitmap, new Rectangle(0, 0, chart.Width, chart.Height));
                    }
                }

                // Single over all charts reads Titles[0] of each one, so every chart must have at
                // least one title or the lookup throws.
                Series work = charts.Single(chart => chart.Titles[0].Text == "Work Progress").Series.Single();
                Assert.Equal(new[] { "BaseLine Work", "Work", "Actual Work", "Remaining Work" }, work.Points.Select(point => point.AxisLabel));
                // Points are compared in label order, with the engine's decimal totals cast to
                // double.
                Assert.Equal(new[] { project.WorkBaselineWork, project.Work, project.ActualWork, project.RemainingWork }.Select(value => (double)value), work.Points.Select(point => point.YValues[0]));

                // The engine's burndown table is the expected data: rows are tagged by their
                // "Serie" column and carry "date" and a boxed decimal "Value", which is why it is
                // unboxed as decimal before the cast to double.
                DataTable burndown = GlobalData.GetDataSetBurnDownChart(project, false);
                List<Series> series = charts.Single(chart => chart.Titles[0].Text == "Burndown Charts").Series.ToList();
                Assert.Equal(new[] { "ETC", "Projected", "Trend" }, series.Select(serie => serie.Name));
                foreach (Series serie in series)
                {
                    // Each series must hold exactly its rows, in row order; X values are stored as
                    // OLE automation dates and turned back with FromOADate for the comparison.
                    Assert.Equal(burndown.Rows.Cast<DataRow>().Where(row => (string)row["Serie"] == serie.Name).Select(row => Tuple.Create((DateTime)row["date"], (double)(decimal)row["Value"])),
                        serie.Points.Select(point => Tuple.Create(DateTime.FromOADate(point.XValue), point.YValues[0])));
                }
            }
        }

        [Fact]
        public void BurndownEtcEndsAtTheRemainingWork()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "Build", TestProject.Monday);
            project.ChangeWork(16, euid);
            // A user is added and assigned to the task, and 6 is booked on Monday against that
            // assignment, so remaining work is no longer the full 16.
            project.AddTimeScaleByAssignmentID(TestProject.Monday, 6, euid, project.AddAssignment(project.AddUser("JD", "John", "Doe", 0, 50).Userid, euid));

            using (Form form = new Form())
            {
                UCGraphShow graphs = new UCGraphShow { Dock = DockStyle.Fill };
                form.Controls.Add(graphs);
                form.Show();
                graphs.ReLoad();
                Series etc = Charts(graphs).Single(chart => chart.Titles[0].Text == "Burndown Charts").Series.Single(serie => serie.Name == "ETC");
                Assert.Equal((double)project.RemainingWork, etc.Points.Last().YValues[0]);
            }
        }

        [Fact]
        public void SelectingATaskWithoutWorkReplacesTheChartsShown()
        {
            Project project = TestProject.New();
            project.ChangeWork(16, TestProject.AddTask(project, "Build", TestProject.Monday));
            int review = TestProject.AddTask(project, "Review", TestProject.Monday);
            project.ChangeTaskType(TaskType.FixedDuration, review);
            project.ChangeWork(0, review); // keeps its day
            int phase = TestProject.AddTask(project, "Phase", TestProject.Monday);
            int gate = TestProject.AddTask(project, "Gate", TestProject.Monday);
            project.ChangeWork(0, gate);
            project.Outdent(gate); // a summary over a milestone only

            using (Form form = new Form())
            {
                UCGraphShow graphs = new UCGraphShow { Dock = DockStyle.Fill };
                form.Controls.Add(graphs);
                form.Show();
                graphs.ReLoad();
                // The charts are captured before the selection changes, to check afterwards that
                // selecting a task disposed them.
                List<Chart> shown = Charts(graphs).ToList();
                // Setting SelectedItem on the private task list, read by reflection, runs the
                // control's own selection handling; the item is the engine's task found by EUID.
                Ui.Field<ListBox>(graphs, "tasklist").SelectedItem = project.GetAllTasks().Single(task => task.EUID == review);
                Assert.All(shown, chart => Assert.True(chart.IsDisposed));
                Series facts = Charts(graphs).Single(chart => chart.Titles[0].Text == "Project Facts").Series.Single(serie => serie.Name == "Progress %");
                // The zero-work task gives a single progress point of 0.
                Assert.Equal(0, facts.Points.Single().YValues[0]);

                Ui.Field<ListBox>(graphs, "tasklist").SelectedItem = project.GetAllTasks().Single(task => task.EUID == phase);
                // Every S-curve point of the summary must be zero; an S-curve with no points at
                // all also passes.
                Assert.Empty(Charts(graphs).Single(chart => chart.Titles[0].Text == "Hours S-Curve").Series.SelectMany(serie => serie.Points).Where(point => point.YValues[0] != 0));
            }
        }

        [Fact]
        public void EarnedValueCurveEndsAtThePlannedValue()
        {
            Project project = TestProject.New();
            int euid = TestProject.AddTask(project, "Build", TestProject.Monday);
            project.ChangeWork(40, euid);
            // The task is assigned but nothing is logged, so the planned curve is checked on its
            // own.
            project.AddAssignment(project.AddUser("JD", "John", "Doe", 0, 50).Userid, euid);

            using (Form form = new Form())
            {
                UCGraphShow graphs = new UCGraphShow { Dock = DockStyle.Fill };
                form.Controls.Add(graphs);
                form.Show();
                graphs.ReLoad();
                Series planned = Charts(graphs).Single(chart => chart.Titles[0].Text == "Earned Value, S-Curve").Series.Single(serie => serie.Name == "Planned");
                // Compared to 6 decimal places, since the curve's double values are built from the
                // engine's figures.
                Assert.Equal((double)project.PV_BCWS, planned.Points.Last().YValues[0], 6);
            }
        }

        /// <summary>
        /// Depth-first in control order: a chart is yielded and then searched too, so charts inside
        /// other charts or panels are all found.
        /// </summary>
        private static IEnumerable<Chart> Charts(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is Chart) yield return (Chart)control;
                foreach (Chart chart in Charts(control)) yield return chart;
            }
        }
    }
}
