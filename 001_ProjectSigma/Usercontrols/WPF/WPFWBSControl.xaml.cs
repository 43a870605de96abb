/*
 * Draws the active project as a work-breakdown chart on MainCanvas: the project box sits at the
 * top, each drawn top-level task starts a column 250 units to the right of the previous one, and
 * descendants are stacked below it 120 units apart, each joined to its parent by a line path.
 * Refill, which runs on Loaded, fills the value list and the summary-task list before DrawScreen,
 * because drawing reads the summary selection and hands the value list to every box. A box raising
 * UpdateScreen triggers a full redraw that clears the canvas first. Zooming scales st, Find
 * highlights matching box labels in red, and the export methods render the canvas unscaled to a
 * GIF image or an XPS file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml.Linq;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using ObroBex.ProjectEngine;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using ObroBex.Winforms;
using System.Windows.Ink;
using Path = System.Windows.Shapes.Path;

namespace ObroBex.Usercontrols.WPF
{
    /// <summary>
    /// Interaction logic for WPFWBSControl.xaml
    /// </summary>
    public partial class WPFWBSControl : UserControl
    {

        /// <summary>
        /// Factor applied per zoom step, so two ZoomIn calls take a scale of 1.0 to 1.21 and one
        /// ZoomOut brings it back to 1.1.
        /// </summary>
        private const double ScaleRate = 1.1;

        /// <summary>
        /// Canvas size that DrawScreen computes and applies to MainCanvas; DrawChildren grows the
        /// height as rows are placed.
        /// </summary>
        double canvaswidth = 0;
        double canvasheight = 0;
        /// <summary>
        /// Left position of the project box, set in DrawScreen and reused by DrawChildren as the
        /// start of each project-to-column connector.
        /// </summary>
        double w = 0;
        /// <summary>
        /// Scale values of st captured at the end of each DrawScreen; ZoomToNormal restores them.
        /// </summary>
        double ScaleX = 0;
        double ScaleY = 0;


        PrintDialog Mydialog = new PrintDialog();

        int page = 1;



        public WPFWBSControl()
        {
            InitializeComponent();




            Loaded += new RoutedEventHandler(WPFWBSControl_Loaded);

        }


        private void Extend_Expanded(object sender, RoutedEventArgs e)
        {
            // Gives the first grid row 120 units of height while the expander is open;
            // Extend_Collapsed shrinks it back to 20.
            this.GridMe.RowDefinitions[0].SetValue(HeightProperty, 120.0);
        }

        private void Extend_Collapsed(object sender, RoutedEventArgs e)
        {
            this.GridMe.RowDefinitions[0].SetValue(HeightProperty, 20.0);
        }



        private void button1_Click(object sender, RoutedEventArgs e)
        {
            DrawScreen();
        }

        private double CalculateTotalWidth()
        {

            // Finds the task with the deepest Outline level among tasks with EUID above 0, or null
            // when none qualifies.
            Task t = Project.ActiveProject.GetAllTasks().Where(tsk => tsk.EUID >0).OrderByDescending(tsk => tsk.Outline).FirstOrDefault();

            // Sets canvasheight to 300 per outline level, or to 300 when no task qualifies.
            // DrawScreen resets it to 0 before the rows are drawn.
            canvasheight = t == null ? 300 : t.Outline * 300;

            // Returns a count of top-level children, not a width; DrawScreen multiplies it by 250
            // and adds 250, so 3 children give 1000.
            return Project.ActiveProject.Children.Count(tsk => tsk.EUID > 0);
        }

        public void ZoomIn()
        {
            this.st.ScaleX *= ScaleRate;
            this.st.ScaleY *= ScaleRate;
        }

        public void ZoomOut()
        {
            this.st.ScaleX /= ScaleRate;
            this.st.ScaleY /= ScaleRate;
        }

        public System.Drawing.Image PrintCanvas(System.Windows.Forms.PrintDialog dialog)
        {
            // The dialog argument is not used; the result is the GIF-based image from
            // ExportToImage.
            return ExportToImage(MainCanvas);
        }

        public void ZoomToNormal()
        {
            // Returns st to the scale captured at the end of the last DrawScreen, undoing any
            // ZoomIn or ZoomOut since then.
            this.st.ScaleX = ScaleX;
            this.st.ScaleY = ScaleY;
        }

       

        private void DrawScreen()
        {
            page = 1;

            // One 250-unit column per top-level child plus a 250 margin; the minimum applied below
            // raises this to at least 1000.
            canvaswidth = CalculateTotalWidth() * 250 + 250;

            int topLevelCount = Project.ActiveProject.GetAllTasks().Count(tsk =>  tsk.EUID > 0 && tsk.Outline == 1);


            w = topLevelCount * 200;

            
            // Centres the project box over the columns. With 4 top-level tasks, w is 800/2-100 =
            // 300; with 1 it is 0; with none it falls back to 20.
            w = w == 0 ? 20 : w / 2 - 100;

            double y = 100;

            // The whole chart is rebuilt each time, so boxes, connector paths and any red search
            // highlights from before are discarded.
            MainCanvas.Children.Clear();

            Project.ActiveProject.posX = w;
            Project.ActiveProject.posY = y;

            AddComponent(Project.ActiveProject);


            // Height is rebuilt from the rows DrawChildren actually places, which raises it to the
            // lowest Y used.
            canvasheight = 0;



            // Top-level columns start at X = 20 with y = 100 as the entry row. y is passed by ref
            // so each column leaves its last row in it.
            DrawChildren(Project.ActiveProject.Children.Where(tsk => tsk.EUID > 0).ToList(), 20, ref y);

            // Adds room below the lowest row before the 900 by 1000 minimums are applied.
            canvasheight += 250;





            if (canvasheight < 900)
                this.canvasheight = 900;
            if (canvaswidth < 1000)
                this.canvaswidth = 1000;

            MainCanvas.SetValue(WidthProperty, this.canvaswidth);
            MainCanvas.SetValue(HeightProperty, this.canvasheight);

            // Records the scale current right after drawing, so ZoomToNormal goes back to it.
            ScaleX = this.st.ScaleX;
            ScaleY = this.st.ScaleY;


        }

        /// <summary>
        /// Draws an elbow connector: a vertical line at X from 49 below the parent row Y down to 8
        /// below the child row Y1, then a 22-unit horizontal stub to the right. The X1 argument
        /// does not enter the geometry.
        /// </summary>
        private void DrawTaskHireky(double X, double Y, double X1, double Y1)
        {

            double x = X;

            double y = Y + 49;

            double x1 = X + 22;

            double y1 = Y1 + 8 ;

            Path path = new Path();

            path.Stroke = new SolidColorBrush(Colors.Black);
            path.StrokeThickness = 1;

            // Points are built by string concatenation and parsed with Geometry.Parse, so they
            // follow the current culture's number format.
            path.Data = Geometry.Parse("M " + x.ToString() + "," + y.ToString() + " L " + x.ToString() + "," + y1.ToString() +
                                      "M " + x.ToString() + "," + y1.ToString() + " L " + x1.ToString() + "," + y1.ToString());




            MainCanvas.Children.Add(path);

        }

        /// <summary>
        /// Connects the project box to a column: starting 120 right of X, a 10-unit drop from Y+80
        /// to Y+90, then a horizontal line across to 120 right of X1. For the first column, with w
        /// = 300 and Y = 100, it runs from (420,180) to (420,190), then to (140,190).
        /// </summary>
        private void DrawProjecHireky(int X, int Y, int X1, int Y1)
        {

            double x = X +120;

            double y = Y+80;

            double y1 = Y +90;

            double x2 = X1 +120;

            Path path = new Path();

            path.Stroke = new SolidColorBrush(Colors.Black);
            path.StrokeThickness = 1;

            path.Data = Geometry.Parse("M " + x.ToString() + "," + y.ToString() + " L " + x.ToString() + "," + y1.ToString() +
                                      "M " + x.ToString() + "," + y1.ToString() + " L " + x2.ToString() + "," + y1.ToString());




            MainCanvas.Children.Add(path);

        }

        /// <summary>
        /// Completes the project-to-column connector with a vertical line at X1+120 from Y+90 down
        /// to Y1. With Y = 100 and Y1 = 200, that is from 190 to 200, ending at the top of the
        /// column's first box.
        /// </summary>
        private void DrawProjecHirekyNext(double Y, double X1, double Y1)
        {

            double top = Y + 90;

            double x = X1 + 120;

            Path path = new Path();

            path.Stroke = new SolidColorBrush(Colors.Black);
            path.StrokeThickness = 1;

            path.Data = Geometry.Parse("M " + x.ToString() + "," + top.ToString() + " L " + x.ToString() + "," + Y1.ToString());




            MainCanvas.Children.Add(path);

        }

        /// <summary>
        /// Returns true only when a selected item in TaskList has the given EUID. The scan is
        /// linear over the selection and stops at the first match.
        /// </summary>
        private bool IsInTaskList( int taskid)
        {
            bool inList = false;
            Task tsk;
            foreach (object t in TaskList.SelectedItems)
            {
                inList = false;
                tsk = t as Task;
                if (tsk.EUID == taskid)
                {
                    inList = true;
                    break;
                }
            }
            return inList;
        }



        public void ExportToPackage(Uri path, Canvas surface)
        {
            // A null path is ignored, and the canvas and its transform are left unchanged.
            if (path == null)
                return;

            // Save current canvas transorm
            Transform transform = surface.LayoutTransform;
            // reset current transform (in case it is scaled or rotated)
            surface.LayoutTransform = null;

            // Get the size of canvas
            Size size = new Size(surface.Width, surface.Height);
            // Measure and arrange the surface
            // VERY IMPORTANT
            surface.Measure(size);
            surface.Arrange(new Rect(size));


            // Create a package
            var xpsPkg = Package.Open(path.LocalPath, FileMode.Create);


            // Create an Xps document in the package
            XpsDocument xpsDoc = new XpsDocument(xpsPkg);

            // Create an instanct of XPS serialization manager
            XpsDocumentWriter xpsDw = XpsDocument.CreateXpsDocumentWriter(xpsDoc);

            // Write canvas as Visual
            xpsDw.Write(surface);

            // close the Xps document
            xpsDoc.Close();

            // Close the package
            xpsPkg.Close();

            // Reset the original canvas' transorm
            surface.LayoutTransform = transform;

        }

        public void Find()
        {

            frmFind search = new frmFind();
            // The form is shown modelessly (Show, not ShowDialog), so search_FindMyText can run
            // repeatedly while the chart stays usable.
            search.FindMyText += new frmFind.FindText(search_FindMyText);
            search.CloseMyText += new frmFind.CloseFindText(search_CloseMyText);
            search.Show();




        }

        private void search_CloseMyText()
        {
            
        }

        /// <summary>
        /// Lower-cases the label text unless the search is case-sensitive, to match the
        /// lower-casing done on the search text in search_FindMyText. A match only ever turns the
        /// label red, so red stays until DrawScreen rebuilds the boxes.
        /// </summary>
        private void Check(Label value, string text, bool MatchCaseChecked, bool WholeWordChecked)
        {

            
            string valuestring = MatchCaseChecked ? value.Content.ToString() : value.Content.ToString().ToLower();
            bool valuebool = GlobalData.MatchFound(WholeWordChecked, valuestring, text);
            if (valuebool)
                value.Foreground = new SolidColorBrush(Colors.Red);

        }

        private void search_FindMyText(string Text, frmFind.SearchType searchType)
        {
            bool MatchCaseChecked = frmFind.IsMatchCaseChecked(searchType);
            bool WholeWordChecked = frmFind.IsWholeWordChecked(searchType);
            bool SearchHiddenTasksChecked = frmFind.IsSearchHiddenChecked(searchType);

            string TextString = MatchCaseChecked ? Text : Text.ToLower();

            // Unchecking ShowSumarries and redrawing brings non-summary tasks back onto the
            // canvas, so they are included in the search below.
            if (SearchHiddenTasksChecked)
                if (ShowSumarries.IsChecked == true)
                {
                    ShowSumarries.IsChecked = false;
                    DrawScreen();
                }
            

            // Only WPFBox children are checked; connector paths are skipped by the as-cast
            // returning null.
            for (int i = 0; i < MainCanvas.Children.Count; i++)
            {
                WPFBox b = MainCanvas.Children[i] as WPFBox;

                if (b != null)
                {
                    Check(b.Value1, TextString, MatchCaseChecked, WholeWordChecked);
                    Check(b.Value2, TextString, MatchCaseChecked, WholeWordChecked);
                    Check(b.Value3, TextString, MatchCaseChecked, WholeWordChecked);
                    Check(b.Value4, TextString, MatchCaseChecked, WholeWordChecked);
                    Check(b.WBS, TextString, MatchCaseChecked, WholeWordChecked);
                    Check(b.TaskName, TextString, MatchCaseChecked, WholeWordChecked);
                    
                }
            }
        }

        public System.Drawing.Image ExportToImage(Canvas surface)
        {
            // Renders at the canvas's own Width and Height, which DrawScreen set to at least 1000
            // by 900. The layout transform is cleared first so zooming does not change the output
            // size.
            System.Drawing.Image img = null;
            // Save current canvas transform
            Transform transform = surface.LayoutTransform;
            // reset current transform (in case it is scaled or rotated)
            surface.LayoutTransform = null;

            // Get the size of canvas
            Size size = new Size(surface.Width, surface.Height);
            // Measure and arrange the surface
            // VERY IMPORTANT
            surface.Measure(size);
            surface.Arrange(new Rect(size));

            // Create a render bitmap and push the surface to it
            RenderTargetBitmap renderBitmap =
              new RenderTargetBitmap(
                (int)size.Width,
                (int)size.Height,
                96.0d,
                96.0d,
                PixelFormats.Pbgra32);
            renderBitmap.Render(surface);

            // Create a memory stream for the image
            using (MemoryStream outStream = new MemoryStream())
            {
                // Use gif encoder for our data
                var encoder = new GifBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(renderBitmap));


                // push the rendered bitmap to it
                encoder.Save(outStream);
                // Rewinds the stream so System.Drawing reads the GIF from its start.
                outStream.Position = 0;
                using (System.Drawing.Image streamed = System.Drawing.Image.FromStream(outStream))
                    img = new System.Drawing.Bitmap(streamed); // a copy that outlives the stream
            }
            // Reset the original canvas' transform
            surface.LayoutTransform = transform;
            return img;
        }

        

        /// <summary>
        /// Lays out one level of tasks recursively. Y is shared by ref, so each placed row moves
        /// the next one down, and that includes rows placed inside nested calls. X is this level's
        /// column; top-level calls move it right by 250 after each drawn column.
        /// </summary>
        private void DrawChildren(List<Task> Children, double X, ref double Y)
        {

            double x = X;

            // Y1 keeps the row this level started from; connectors drawn from it reach back to the
            // parent box.
            double Y1 = Y;


            bool First = false;

            int tag = 0;

            for (int i = 0; i < Children.Count;i++ )
            {

                Task tsk = Children[i];



                // Summary tasks deselected in TaskList are skipped along with their whole subtree,
                // since the recursion below is never reached for them.
                if (tsk.IsSummary && !IsInTaskList(tsk.EUID))
                    continue;

                if (tsk.HideWBSDraw)
                    continue;




                // With ShowSumarries checked, only summary tasks are drawn; non-summary tasks and
                // their descendants are left out.
                if (!(ShowSumarries.IsChecked.HasValue && ShowSumarries.IsChecked.Value) || tsk.IsSummary)
                {

                    if (tsk.Parent != null)
                    {
                        // A nested task goes 120 below the previous row. canvasheight tracks the
                        // lowest row so the canvas grows to fit.
                        Y = Y + 120;

                        if (this.canvasheight < Y)
                            this.canvasheight = Y;


                        DrawTaskHireky(x, Y1, X, Y);

                    }
                    else
                    {
                        // A top-level task always sits at row 200, just below the project box,
                        // whatever Y the previous column ended at.
                        Y = 200;

                        DrawProjecHireky((int)w, (int)Y1, (int)X, (int)Y);

                        DrawProjecHirekyNext((int)Y1, (int)X, (int)Y);

                    }

                    tsk.posX = X;
                    tsk.posY = Y;

                    AddComponent(tsk);

                    if (tsk.Children.Count > 0)
                    {
                        // Children are indented 15 to the right and filtered to EUID above 0, the
                        // same filter used for the top level.
                        DrawChildren(tsk.Children.Where(tskf => tskf.EUID >0).ToList(), X + 15, ref Y);
                    }

                    if (tsk.Parent == null)
                    {
                        X = X + 250;
                        // Resets the entry row for the next column, so each top-level column
                        // starts its connectors from row 100.
                        Y = 100;
                    }
                }

                

            }
        }

        private void WPFWBSControl_Loaded(object sender, RoutedEventArgs e)
        {

            Refill();
           
        }

        public void Refill()
        {
            // Order matters: FillSummaries selects every summary task before DrawScreen reads that
            // selection in IsInTaskList, and FillValues fills the list each box receives as Names.
            FillValues();
            FillSummaries();
            DrawScreen();
        }

        private void FillSummaries()
        {
           

            TaskList.SelectionMode = SelectionMode.Multiple;

            TaskList.DisplayMemberPath = "Name";

            TaskList.ItemsSource = Project.ActiveProject.GetAllTasks().Where(tsk => tsk.IsSummary).ToList();

            // All summary tasks start selected, so by default none of them are hidden from the
            // chart.
            TaskList.SelectAll();


        }

        private void FillValues()
        {

            ValueTextBox.SelectionMode = SelectionMode.Multiple;

            // Clearing first keeps repeated Refill calls from duplicating entries.
            ValueTextBox.Items.Clear();
            ValueTextBox.Items.Add("Work");
            ValueTextBox.Items.Add("Actual Work");
            ValueTextBox.Items.Add("Actual Cost");
            ValueTextBox.Items.Add("Work Percent");
            ValueTextBox.Items.Add("Budget");
            ValueTextBox.Items.Add("EstimatedCost");
            ValueTextBox.Items.Add("Actual Cost");
            ValueTextBox.Items.Add("EarnedValue");
            ValueTextBox.Items.Add("Start");
            ValueTextBox.Items.Add("Finish");
            ValueTextBox.Items.Add("Duration");
            ValueTextBox.Items.Add("Early Start");
            ValueTextBox.Items.Add("Early Finish");
            ValueTextBox.Items.Add("Late Start");
            ValueTextBox.Items.Add("Late Finish");
            ValueTextBox.Items.Add("Delay %");
            ValueTextBox.Items.Add("Estimated Finish");
            ValueTextBox.Items.Add("Smily");

            // A baseline date entry is added only for each of the ten baselines that is not null.
            if (Project.ActiveProject.BaseLine1 != null)
                ValueTextBox.Items.Add(Project.ActiveProject.BaseLine1.BaseLineDate);
            if (Project.ActiveProject.BaseLine2 != null)
                ValueTextBox.Items.Add(Project.ActiveProject.BaseLine2.BaseLineDate);

            if (Project.ActiveProject.BaseLine3 != null)
                ValueTextBox.Items.Add(Project.ActiveProject.BaseLine3.BaseLineDate);
            if (Project.ActiveProject.BaseLine4 != null)
                ValueTextBox.Items.Add(Project.ActiveProject.BaseLine4.BaseLineDate);

            if (Project.ActiveProject.BaseLine5 != null)
                ValueTextBox.Items.Add(Project.ActiveProject.BaseLine5.BaseLineDate);
            if (Project.ActiveProject.BaseLine6 != null)
                ValueTextBox.Items.Add(Project.ActiveProject.BaseLine6.BaseLineDate);

            if (Project.ActiveProject.BaseLine7 != null)
                ValueTextBox.Items.Add(Project.ActiveProject.BaseLine7.BaseLineDate);
            if (Project.ActiveProject.BaseLine8 != null)
                ValueTextBox.Items.Add(Project.ActiveProject.BaseLine8.BaseLineDate);

            if (Project.ActiveProject.BaseLine9 != null)
                ValueTextBox.Items.Add(Project.ActiveProject.BaseLine9.BaseLineDate);
            if (Project.ActiveProject.BaseLine10 != null)
                ValueTextBox.Items.Add(Project.ActiveProject.BaseLine10.BaseLineDate);

            AddCustomline(ValueTextBox);

            // Preselects the first four value names.
            ValueTextBox.SelectedItems.Add("Work");
            ValueTextBox.SelectedItems.Add("Actual Work");
            ValueTextBox.SelectedItems.Add("Actual Cost");
            ValueTextBox.SelectedItems.Add("Work Percent");



        }

        /// <summary>
        /// Appends a title for each Text, Number, Date and YesNo custom field 1 to 10 that
        /// IsCustomFields accepts and whose title is not empty, so it adds at most 40 entries.
        /// Being static, it can fill any ListBox.
        /// </summary>
        public static void AddCustomline(ListBox lb)
        {
            CustomFiledsTitles cust = Project.ActiveProject.TaskCustomFieldsTitle;


            for (int i = 1; i <= 10; i++)
            {

                if (cust.IsCustomFields("Text" + i.ToString()))
                {
                    string title = cust.GetTextTitle("Text" + i.ToString());
                    if (title.Length > 0)
                    {
                        lb.Items.Add(title);
                    }
                }


            }

            for (int i = 1; i <= 10; i++)
            {

                if (cust.IsCustomFields("Number" + i.ToString()))
                {
                    string title = cust.GetTextTitle("Number" + i.ToString());
                    if (title.Length > 0)
                    {
                        lb.Items.Add(title);
                    }
                }


            }

            for (int i = 1; i <= 10; i++)
            {

                if (cust.IsCustomFields("Date" + i.ToString()))
                {
                    string title = cust.GetTextTitle("Date" + i.ToString());
                    if (title.Length > 0)
                    {
                        lb.Items.Add(title);
                    }
                }


            }

            for (int i = 1; i <= 10; i++)
            {

                if (cust.IsCustomFields("YesNo" + i.ToString()))
                {
                    string title = cust.GetTextTitle("YesNo" + i.ToString());
                    if (title.Length > 0)
                    {
                        lb.Items.Add(title);
                    }
                }


            }
        }


        private void AddComponent(ProjectBase projectbase)
        {

            // Each box is created for one ProjectBase and placed at that item's posX and posY,
            // which DrawScreen or DrawChildren set just before.
            WPFBox wpfb = new WPFBox(projectbase);

            // When the box raises UpdateScreen, the whole chart is redrawn.
            wpfb.UpdateScreen += new WPFBox.Collapsed(wpfb_UpdateScreen);


            wpfb.SetValue(Canvas.LeftProperty, projectbase.posX);

            wpfb.SetValue(Canvas.TopProperty, projectbase.posY);

            // Every box shares ValueTextBox as its Names list.
            wpfb.Names = ValueTextBox;

            this.MainCanvas.Children.Add(wpfb);

        }

        private void wpfb_UpdateScreen()
        {
            this.DrawScreen();
        }
    }
}
