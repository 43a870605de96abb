/*
 * Collects static helpers used across the application: a settings-flag check that can prompt the
 * user, gzip compression and decompression of single files, extraction of a zip archive with every
 * entry kept inside the target folder, removal of downloaded update files, text matching,
 * burn-down chart tables for a project item or a user, and turning a column name into a display
 * value. GetValue and AddBaseline share a text convention. AddBaseline lists a baseline as "Base
 * line " followed by its date, and GetValue recognises that prefix and parses the rest back into a
 * date. The user chart, AddCustomline and several GetValue cases read Project.ActiveProject, so a
 * project must be loaded before they are called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using ObroBex.ProjectEngine;
using System.IO;
using System.Data;
using System.IO.Compression;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using ObroBex.Properties;
using System.Diagnostics;
using ICSharpCode.SharpZipLib.Core;

namespace ObroBex
{
    /// <summary>
    /// Holds only static methods and no fields, so every call works on its arguments, the settings
    /// or the active project.
    /// </summary>
    class GlobalData
    {
        /// <summary>
        /// Same as IsFullVersion(true), so the prompt may be shown.
        /// </summary>
        public static bool IsFullVersion()
        {
            return IsFullVersion(true);
        }

        /// <summary>
        /// Returns the stored Overdue setting unchanged. Show only decides whether the user is
        /// asked with a Yes/No box when that setting is true; on Yes, the order page is opened
        /// through Process.Start.
        /// </summary>
        public static bool IsFullVersion(bool Show)
        {
            bool Overdue = Settings.Default.Overdue;
            if (Show && Overdue !=false)
            {
                if (MessageBox.Show("this function is Only available in professional version. Do you want to order a full version", "Not in free version", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    Process.Start("http://www.vendor-shop.example/buynow.aspx");
                }
            }
            return Overdue;
        }
        /// <summary>
        /// Writes fi's content gzip-compressed to a sibling file with .gz appended, so report.txt
        /// becomes report.txt.gz, and File.Create overwrites any existing file of that name. Hidden
        /// files and files already ending in .gz are left alone and nothing is written for them.
        /// The source is opened before the check, so a missing or locked file throws even if it
        /// would have been skipped.
        /// </summary>
        public static void Compress(FileInfo fi)
        {
            // Get the stream of the source file.
            using (FileStream inFile = fi.OpenRead())
            {
                // Prevent compressing hidden and already compressed files.
                if ((File.GetAttributes(fi.FullName) & FileAttributes.Hidden)
                    != FileAttributes.Hidden & fi.Extension != ".gz")
                {
                    // Create the compressed file.
                    using (FileStream outFile =
                                File.Create(fi.FullName + ".gz"))
                    {
                        using (GZipStream Compress =
                            new GZipStream(outFile,
                            CompressionMode.Compress))
                        {
                            // Copy the source file into 
                            // the compression stream.
                            inFile.CopyTo(Compress);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the decompressed data in 16 KB chunks until Read returns 0, which marks the end
        /// of the stream. A shorter read just writes the bytes it got.
        /// </summary>
        public static void CopyTo(GZipStream input, Stream output)
        {
            byte[] buffer = new byte[16 * 1024];
            int len;
            while ((len = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, len);
            }
        }
        /// <summary>
        /// Removes the update download folder under the common application data folder. Each file
        /// is deleted in its own try, so one failing file does not stop the others.
        /// </summary>
        public static void CleanUpSetupFiles()
        {
            string FileUpdatePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            if (Directory.Exists(FileUpdatePath + "\\SampleVendor\\UpdateZip"))
            {
                string[] files = Directory.GetFiles(FileUpdatePath + "\\SampleVendor\\UpdateZip");
                foreach (string file in files)
                {
                    try
                    {
                        System.IO.File.Delete(file);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                // Runs last because Directory.Delete without the recursive flag removes only an
                // empty folder. Unlike the file deletes, it is not inside a try.
                Directory.Delete(FileUpdatePath + "\\SampleVendor\\UpdateZip");
            }
        }
        /// <summary>
        /// Extracts every file entry of the archive into outFolder, creating subfolders as the
        /// entry paths need and overwriting existing files. The result reports failure: false means
        /// the loop finished, true means an exception stopped it. Entries written before the
        /// failure stay on disk.
        /// </summary>
        public static bool ExtractZipFile(string archiveFilenameIn, string password, string outFolder)
        {
            bool retvalue = false;
            ICSharpCode.SharpZipLib.Zip.ZipFile zf = null;
            try
            {
                FileStream fs = File.OpenRead(archiveFilenameIn);
                zf = new ICSharpCode.SharpZipLib.Zip.ZipFile(fs);
                // A null or empty password is never set on the archive, so encrypted entries can't
                // be decrypted in that case.
                if (!String.IsNullOrEmpty(password))
                {
                    zf.Password = password;		// optional.
                }
                foreach (ICSharpCode.SharpZipLib.Zip.ZipEntry zipEntry in zf)
                {
                    if (!zipEntry.IsFile)
                    {
                        continue;			// Ignore directories
                    }
                    String entryFileName = zipEntry.Name;
                    // GetFullPath resolves any ".." segments in the entry name before the folder
                    // check, so the check compares the real target location.
                    String fullZipToPath = Path.GetFullPath(Path.Combine(outFolder, entryFileName));
                    // With outFolder C:\out, an entry named ..\x.txt resolves to C:\x.txt, which
                    // does not start with C:\out\, so it is skipped rather than written outside
                    // the folder.
                    if (!IsInsideFolder(fullZipToPath, outFolder))
                    {
                        continue;			// Ignore entries outside the output folder
                    }
                    byte[] buffer = new byte[4096];
                    Stream zipStream = zf.GetInputStream(zipEntry);
                    string directoryName = Path.GetDirectoryName(fullZipToPath);
                    if (directoryName.Length > 0)
                        Directory.CreateDirectory(directoryName);
                    using (FileStream streamWriter = File.Create(fullZipToPath))
                    {
                        StreamUtils.Copy(zipStream, streamWriter, buffer);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends extraction at the current entry, and the remaining entries
                // are not attempted.
                retvalue = true;
            }
            finally
            {
                if (zf != null)
                {
                    // Setting IsStreamOwner before Close means the FileStream opened above is
                    // closed together with the archive, on success and on failure alike.
                    zf.IsStreamOwner = true; // Makes close also shut the underlying stream
                    zf.Close(); // Ensure we release resources
                }
            } // end try

            return retvalue;
        }
        /// <summary>
        /// Checks by a plain prefix comparison, ignoring case, whether fullPath lies under folder.
        /// The trailing separator keeps a sibling such as C:\outbox from counting as inside C:\out.
        /// An empty folder stands for the current directory, which matches how Path.Combine and
        /// GetFullPath resolve a relative entry name.
        /// </summary>
        private static bool IsInsideFolder(string fullPath, string folder)
        {
            string baseFolder = Path.GetFullPath(String.IsNullOrEmpty(folder) ? Directory.GetCurrentDirectory() : folder);
            if (!baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseFolder += Path.DirectorySeparatorChar;
            return fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Restores a .gz file next to itself by dropping the last extension, so data.csv.gz is
        /// written out as data.csv, overwriting any file of that name.
        /// </summary>
        public static void Decompress(FileInfo fi)
        {
            using (FileStream inFile = fi.OpenRead())
            {
                string curFile = fi.FullName;
                string origName = curFile.Remove(curFile.Length - fi.Extension.Length);
                using (FileStream outFile = File.Create(origName))
                {
                    // Disposing the GZipStream also closes inFile, and the outer using then
                    // disposes it a second time, which FileStream allows.
                    using (GZipStream Decompress =
                        new GZipStream(inFile,
                        CompressionMode.Decompress))
                    {
                        CopyTo(Decompress, outFile);
                    }
                }
            }
        }
        /// <summary>
        /// In substring mode, thetext may appear anywhere in thevalue. In whole-word mode, thevalue
        /// is split on single spaces and one piece must equal thetext exactly. Both comparisons are
        /// case-sensitive. For thevalue "alpha beta" and thetext "bet", substring mode gives true
        /// and whole-word mode gives false.
        /// </summary>
        public static bool MatchFound(bool wholeWord, string thevalue, string thetext)
        {
            bool retvalue = false;
            if (!wholeWord && thevalue.Contains(thetext))
            {
                retvalue = true;

            }
            else
                if (wholeWord)
                {
                    // Only the space character separates words, so "beta," with a trailing comma
                    // does not match "beta".
                    string[] words = thevalue.Split(' ');
                    if (words.Any(word => word.Equals(thetext)))
                    {
                        retvalue = true;
                    }
                }
            return retvalue;
        }

        /// <summary>
        /// Shorthand for GetValue with no unit suffixes.
        /// </summary>
        public static object GetValue(string item, ProjectBase basedata)
        {
            return GetValue(item, basedata, false);
        }

        /// <summary>
        /// Builds a long-format table with one row per series and day for the ETC, Projected and
        /// Trend series, each starting from the item's Work on its start date. Loop step i stands
        /// for the end of day Start+i-1, so the last point falls on the day after Finish. With
        /// Start Monday, Finish Wednesday, Work 30 and ProjectedSpeed 10, Projected reads 30, 20,
        /// 10, 0 from Monday to Thursday.
        /// </summary>
        public static DataTable GetDataSetBurnDownChart(ProjectBase basedata,bool sprintdata)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Serie", typeof(string));
            dt.Columns.Add("date", typeof(DateTime));
            dt.Columns.Add("Value", typeof(decimal));
            DateTime Start = basedata.Start.Date;
            DateTime Finish = basedata.Finish.Date;
            TimeSpan span = Finish - Start;
            decimal origineSpeed=basedata.Work;
            decimal ProjectedSpeed = basedata.ProjectedSpeed;
            decimal ActualSpeed = basedata.ActualSpeed;
            decimal ETC = origineSpeed;
            decimal EstimatedFinish = origineSpeed;
            // Counts both end dates, so an item starting and finishing on the same day still gets
            // one step.
            int days=span.Days+1;
            DateTime current = DateTime.Now;
            dt.Rows.Add("ETC", Start.Date,ETC);
            dt.Rows.Add("Projected", Start.Date, origineSpeed);
            dt.Rows.Add("Trend", Start.Date, EstimatedFinish);
            for (int i = 1; i <= days; i++)
            {
                DateTime d = Start.AddDays(i);
                // The work logged on the previous day is taken off here, matching the end-of-day
                // meaning of d.
                decimal actualnumber = basedata.GetActualPerDay(d.AddDays(-1));
                // ETC points stop at today's date, so this series does not run into the future.
                if (d.Date <= current.Date)
                {
                    ETC = ETC - actualnumber;
                    dt.Rows.Add("ETC", d.Date, ETC);
                }
                origineSpeed = origineSpeed - ProjectedSpeed;
                dt.Rows.Add("Projected", d.Date, origineSpeed);
                // Trend falls by ActualSpeed each day and is held at 0 once it reaches or passes
                // zero.
                if (EstimatedFinish > 0)
                EstimatedFinish = EstimatedFinish - ActualSpeed;
                if (EstimatedFinish <= 0)
                    EstimatedFinish = 0;
                dt.Rows.Add("Trend", d.Date, EstimatedFinish);
            }
            return dt;
        }
        /// <summary>
        /// Burn down chart of the resoucre
        /// </summary>
        public static DataTable GetDataSetBurnDownChart(User user)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Serie", typeof(string));
            dt.Columns.Add("date", typeof(DateTime));
            dt.Columns.Add("Value", typeof(decimal));
            // Only the active project's assignments whose UserID matches the user count. With
            // none, the table comes back with its columns and no rows.
            List<Assignments> allass = Project.ActiveProject.GetAllAssignments().Where(assignment => assignment.UserID == user.Userid).ToList();
            if (allass.Count == 0)
                return dt;
            DateTime Start = allass.OrderBy(ass => ass.Start).First().Start;
            DateTime Finish = allass.OrderBy(ass => ass.Finish).Last().Finish;
            TimeSpan span = Finish - Start;
            // Baseline work is the starting total. When it sums to zero, current Work is used
            // instead.
            decimal origineSpeed = allass.Sum(ass => ass.WorkBaselineWork) == 0 ? allass.Sum(ass => ass.Work) : allass.Sum(ass => ass.WorkBaselineWork);
            // Both speeds spread their total evenly over the days spanned, so 40 hours from Monday
            // to Thursday gives 10 per day.
            decimal ProjectedSpeed = origineSpeed / (span.Days + 1);
            decimal ActualSpeed = allass.Sum(ass => ass.ActualWork)/(span.Days + 1); 
            decimal ETC = origineSpeed;
            decimal EstimatedFinish = origineSpeed;
            int days = span.Days + 1;
            DateTime current = DateTime.Now;
            // Each row is written before that day's subtraction, so row i shows the value at the
            // start of day Start+i. With 40 hours over four days, Projected reads 40, 30, 20, 10.
            for (int i = 0; i < days; i++)
            {
                dt.Rows.Add("Projected", Start.Date, origineSpeed);
                origineSpeed = origineSpeed - ProjectedSpeed;
                 if (Start.Date <= current.Date)
                {
                    dt.Rows.Add("ETC", Start.Date, ETC);
                    // Hours come from each assignment's time-scale entries dated exactly that day,
                    // summed across all of the user's assignments.
                    decimal actualnumber=allass.Sum(ass => ass.TimeScaleData.Where(tsd => tsd.WorkingDate.Date == Start.Date).Sum(tsd => tsd.Hours));
                    ETC = ETC - actualnumber;
                }
                dt.Rows.Add("Trend", Start.Date, EstimatedFinish);
                EstimatedFinish = EstimatedFinish - ActualSpeed;
                Start = Start.AddDays(1);
                
            }
            return dt;
        }
        /// <summary>
        /// Turns a column name into the value shown for basedata. Numeric cases are rounded to two
        /// places and concatenated with a suffix, so they come back as strings even when unit is
        /// false: Work 12.346 gives "12.35", or "12.35h" with unit. Task-only and assignment-only
        /// columns cast basedata and throw InvalidCastException on the other kind. A name matching
        /// no case and no custom field gives null.
        /// </summary>
        public static object GetValue(string item, ProjectBase basedata, bool unit)
        {
            string unittext = "";
            // A baseline column arrives as the text AddBaseline lists. The prefix is removed and
            // the remaining text is kept to be parsed as the baseline date.
            if (item.ToLower().StartsWith("base line"))
            {
                unittext = item.Replace("Base line ", "");
                item = "BaseLine";
            }
            object value = null;
            switch (item)
            {

                case "BaseLine":
                    // Convert.ToDateTime parses with the current culture and throws
                    // FormatException on text it can't read. When no baseline exists for that
                    // date, the value stays null.
                    DateTime thedate = Convert.ToDateTime(unittext);
                    BaseLine bl=basedata.GetBaseLineByDate(thedate);
                    if (bl != null)
                    {
                        var baselineWork = Math.Round(bl.Work, 2);
                        if (unit)
                            unittext = "h";
                        else unittext = "";
                        value = baselineWork + unittext;
                    }
                    break;
                case "Resource":

                    // A task shows its resource list. Anything else is treated as an assignment
                    // and shows its own name.
                    if (basedata.TypeName == TransationType.Tasks)
                        value = ((Task)basedata).Resources;
                    else
                        value = ((Assignments)basedata).Name;
                    break;
                case "Task Name":
                    Assignments assignment = (Assignments)basedata;
                    // First throws if no task in the active project has the assignment's TaskEUID.
                    value = Project.ActiveProject.GetAllTasks().Where(tsk => tsk.EUID == assignment.TaskEUID).First().Name;
                    break;
                case "Name":
                    value = basedata.Name;
                    break;
                case "Start":
                    value = basedata.Start;
                    break;
                case "Early Start":
                    value = ((Task)basedata).EarlyStart;
                    break;
                case "Early Finish":
                    value = ((Task)basedata).EarlyFinish;
                    break;
                case "Late Start":
                    value = ((Task)basedata).LateStart;
                    break;
                case "Late Finish":
                    value = ((Task)basedata).LateFinish;
                    break;
                case "Finish":
                    value = basedata.Finish;
                    break;
                case "Status":
                    // A task with the Not_Scrum status leaves the value null.
                    if (!(((Task)basedata).Status == ScrumStatus.Not_Scrum))
                        value = ((Task)basedata).Status.ToString();
                    break;
                case "Unit":
                    var units = basedata.Unit;
                    if (unit) unittext = "%";
                    else unittext = "";
                    value = units + unittext;
                    break;
                case "Work":
                    decimal work = Math.Round(basedata.Work, 2);
                    if (unit) unittext = "h";
                    value = work + unittext;
                    break;
                case "Actual Work":
                    var actualWork = Math.Round(basedata.ActualWork, 2);
                    if (unit) unittext = "h";
                    value = actualWork + unittext;
                    break;
                case "Remaining Work":
                    var remainingWork = Math.Round(basedata.RemainingWork, 2);
                    if (unit) unittext = "h";
                    value = remainingWork + unittext;
                    break;
                case "Work Percent":
                    decimal workPercent = Math.Round(basedata.WorkPercent, 2);
                    if (unit) unittext = "%";
                    value = workPercent + unittext;
                    break;
                case "Duration":
                    decimal duration = Math.Round(basedata.DayDuration, 2);
                    if (unit) unittext = "d";
                    value = duration + unittext;
                    break;
                case "Budget":
                    decimal budget = Math.Round(basedata.Budget, 2);
                    if (unit) unittext = Project.ActiveProject.Currency;
                    value = budget + unittext;
                    break;
                case "Remaining Budget":
                    // Computed as Budget minus the actual cost AC_ACWP, so overspending gives a
                    // negative number.
                    var remainingBudget = Math.Round(basedata.Budget - basedata.AC_ACWP, 2);
                    if (unit) unittext = Project.ActiveProject.Currency;
                    value = remainingBudget + unittext;
                    break;
                case "EstimatedCost":
                    var estimatedCost = Math.Round(basedata.PV_BCWS, 2);
                    if (unit) unittext = Project.ActiveProject.Currency;
                    value = estimatedCost + unittext; break;
                case "Actual Cost":
                    var actualCost = Math.Round(basedata.AC_ACWP, 2);
                    if (unit) unittext = Project.ActiveProject.Currency;
                    value = actualCost + unittext;
                    break;
                case "EarnedValue":
                    var earnedValue = Math.Round(basedata.EV_BCWP, 2);
                    if (unit) unittext = Project.ActiveProject.Currency;
                    value = earnedValue + unittext;
                    break;
                case "Estimated Finish":


                    value = ((Task)basedata).DelayDateFinish;
                    break;
                case "Delay %":
                    var delayPercent = ((Task)basedata).Delayed_Percent;
                    if (unit) unittext = "%";
                    value = delayPercent + unittext;
                    break;
                case "Note":


                    value = ((Task)basedata).Note;
                    break;
                case "Smily":
                    Color thecolor = Color.Green;

                    // Smily levels 3, 2 and 1 map to red, orange and yellow. Any other level is
                    // shown as green.
                    if (((Task)basedata).Smily == 3) thecolor = Color.Red; else
                        if (((Task)basedata).Smily == 2) thecolor = Color.Orange; else if (((Task)basedata).Smily == 1) thecolor = Color.Yellow;
                    value = thecolor;
                    break;
                default:
                    // Any other name is looked up as a task custom field, and a boolean custom
                    // value is turned into the text "Yes" or "No".
                    if (Project.ActiveProject.TaskCustomFieldsTitle.IsCustomFields(item))
                    {
                        value = basedata.GetCustomValue(item);

                        if ((value.GetType().ToString()).EndsWith("Boolean"))
                            if ((bool)value) value = "Yes";
                            else value = "No";

                    }
                    break;



            }
            return value;
        }
        /// <summary>
        /// Adds the titles of defined custom fields in a fixed order: Text1 to Text10, then ten
        /// each of Number, Date and YesNo, for at most 40 entries. Fields that are not defined, or
        /// that have an empty title, are skipped. Every kind reads its title through GetTextTitle.
        /// </summary>
        public static void AddCustomline(ListBox lb)
        {
            CustomFiledsTitles cf = Project.ActiveProject.TaskCustomFieldsTitle;


            for (int i = 1; i <= 10; i++)
            {
                var cfname = "Text" + i.ToString();
                if (cf.IsCustomFields(cfname))
                {
                    string title = cf.GetTextTitle(cfname);
                    if (title.Length > 0)
                    {
                        lb.Items.Add(title);
                    }
                }
            }

            for (int i = 1; i <= 10; i++)
            {
                var cfname = "Number" + i.ToString();
                if (cf.IsCustomFields(cfname))
                {
                    string title = cf.GetTextTitle(cfname);
                    if (title.Length > 0)
                    {
                        lb.Items.Add(title);
                    }
                }
            }

            for (int i = 1; i <= 10; i++)
            {
                var cfname = "Date" + i.ToString();
                if (cf.IsCustomFields(cfname))
                {
                    string title = cf.GetTextTitle(cfname);
                    if (title.Length > 0)
                    {
                        lb.Items.Add(title);
                    }
                }
            }
            for (int i = 1; i <= 10; i++)
            {
                var cfname = "YesNo" + i.ToString();
                if (cf.IsCustomFields(cfname))
                {
                    string title = cf.GetTextTitle(cfname);
                    if (title.Length > 0)
                    {
                        lb.Items.Add(title);
                    }
                }
            }

        }

        /// <summary>
        /// Lists a baseline as "Base line " plus its date, the form GetValue parses back. A null
        /// baseline adds nothing.
        /// </summary>
        public static void AddBaseline(BaseLine bl, ListBox lb)
        {
            if (bl != null)
            {
                lb.Items.Add("Base line " + bl.BaseLineDate);
            }
        }
    }

}
