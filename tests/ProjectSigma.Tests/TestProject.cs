using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using ObroBex.ProjectEngine;
using Xunit;

// The engine keeps the active project in a static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObroBex.Tests
{
    /// <summary>A project made as the program makes one, with the culture pinned and dates fixed.</summary>
    internal static class TestProject
    {
        /// <summary>A Monday, 8:00.</summary>
        internal static readonly DateTime Monday = new DateTime(2024, 3, 4, 8, 0, 0);

        internal static Project New()
        {
            // Pinning en-US makes the dates and numbers the engine parses and prints match what
            // the tests expect.
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
            Project project = Project.Instance(new Project(true));
            // An empty handler, so the engine has a subscriber when it sends status messages.
            project.SendStatusMessage += (text, refresh) => { };
            project.Start = Monday;
            project.StatusDate = Monday;
            // Adds the empty rows that AddTask fills in; the tests filter them out with IsEmpty.
            project.AddLinesMargin();
            return project;
        }

        /// <summary>Names the first empty row, as typing into it does, and starts it on <paramref name="start"/>; returns its EUID.</summary>
        internal static int AddTask(Project project, string name, DateTime start)
        {
            // First throws when no empty row is left, so the number of tasks is limited by the
            // margin.
            int euid = project.UndoTaskEmpty(project.GetAllTasks().First(task => task.IsEmpty).ID);
            project.ChangeTaskName(name, euid);
            project.ChangeStartDate(start, euid);
            return euid;
        }
    }
}
