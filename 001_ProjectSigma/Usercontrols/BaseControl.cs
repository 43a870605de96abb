/*
 * Base user control for the project views: it holds the Project being edited and a CurrentView
 * that is either a PlexityHide Gantt or a Grid, and it prints that view. Internal helper methods
 * raise events that tell the host to refresh panels, refresh the main Gantt or prepare an undo
 * step. Print picks its page handlers from the view's runtime type name. The Gantt and Grid
 * handlers keep state between PrintPage calls in shared fields (firstPage, the saved time span,
 * the current window and hiddenColumns), so each job must run BeginPrint, then its pages, then
 * EndPrint, in that order.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using PlexityHide.GTP;

using ObroBex.ProjectEngine;



namespace ObroBex.Usercontrols
{
    public partial class BaseControl : UserControl
    {
        public BaseControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Print copies PrinterSettings from this dialog and the Gantt page handler reads its
        /// PrintRange, so the host must assign it before Print is called.
        /// </summary>
        public PrintDialog printdialog { get; set; }
      
        private Project projectobject = null;
        public Project Projectobject
        {
            get { return projectobject; }
            set { projectobject = value; }
        }

        private int position = 1;
        public int Position
        {
            get
            {
                return position;
            }
            set
            {
                position = value;
            }
        }
        public delegate void UpdateProjectGannt(int EUID);
        public event UpdateProjectGannt UpdateMainProjectGanttEvent;
        /// <summary>
        /// Raises UpdateScreenPanelEvent with the given id; the null check makes it a no-op when no
        /// handler is attached. UpdateMainProjectGantt and ReadyForUndo follow the same pattern.
        /// </summary>
        internal void UpdatePanel(int ID)
        {
            if (UpdateScreenPanelEvent != null)
                UpdateScreenPanelEvent(ID);
        }
        public delegate void UpdateScreenPanel(int UIDS);
        public event UpdateScreenPanel UpdateScreenPanelEvent;

        internal void UpdateMainProjectGantt(int ID)
        {
            if (UpdateMainProjectGanttEvent != null)
                UpdateMainProjectGanttEvent(ID);

        }
        public delegate void MakeReadyForUndo();
        public event MakeReadyForUndo ReadyForUndoEvent;
        internal void ReadyForUndo()
        {
            if (ReadyForUndoEvent != null)
                ReadyForUndoEvent();
        }
        /// <summary>
        /// Cleared by pd_BeginPrintGrid and set again by pd_EndPrintGrid; the Gantt print path
        /// leaves it unchanged.
        /// </summary>
        internal bool IsPrintingFinished = true;
        internal string DocumentName = "";
        /// <summary>
        /// Counts the columns hidden while handling one grid page; pd_PrintPageGrid resets it to 0
        /// before returning.
        /// </summary>
        private int hiddenColumns = 0;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;

        public delegate void GanttVisualChanged(object Sender, DateTime Start, DateTime Stop, int width);
        public event GanttVisualChanged UpdateGanttvisualEvent;


        internal void UpdateGanttvisual(object Sender, DateTime Start, DateTime Stop, int width)
        {
            if (UpdateGanttvisualEvent != null)
                UpdateGanttvisualEvent(Sender, Start, Stop, width);

        }
        private object currentView;
        public object CurrentView
        {
            get { return currentView; }
            set { currentView = value; }
        }

        internal PrintPreviewDialog PrintPreviewDialogObject
        {
            get { return printPreviewDialog1; }
        }

        [DllImport("gdi32.dll")]
        static extern bool DeleteObject(IntPtr hObject);
        [DllImport("gdiplus.dll")]
        static extern int GdipDisposeImage(IntPtr image);

        /// <summary>Frees a handle made by Bitmap.GetHbitmap: a GDI bitmap on Windows, an image copy in Mono's libgdiplus (which has no DeleteObject).</summary>
        protected static void DeleteHbitmap(IntPtr hbitmap)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                DeleteObject(hbitmap);
            else
                GdipDisposeImage(hbitmap);
        }
      
       #region printstuff
        /// <summary>
        /// Registers a runtime key on a Gantt control supplied by a subclass.
        /// </summary>
        protected internal void OptainLicense(PlexityHide.GTP.Gantt gantt1)
        {
            gantt1.RegisterRuntimeKey("YOUR_GTP_RUNTIME_KEY", "YOUR_GTP_LICENSE_ID");
        }
        /// <summary>
        /// Builds a new PrintDocument for each call, attaches handlers that match the current view,
        /// and then prints or previews it. Any exception is caught and shown in a message box, so
        /// callers never see a failure.
        /// </summary>
        public virtual void Print(bool Preview)
        {
             PrintDocument pd = new PrintDocument();
             try
             {
                
                 pd.DocumentName = DocumentName;
                 firstPage = true;

                 // Dispatch goes by the suffix of the runtime type name, so any view type whose
                 // name ends in .Gantt or .Grid matches; other views get no handlers attached.
                 string s = CurrentView.GetType().ToString();
                 if (s.EndsWith(".Gantt"))
                 {
                     // The visible span is saved so the first printed page starts from it and
                     // pd_EndPrintGantt can zoom back to it afterwards.
                     Fstart = ((Gantt)CurrentView).DateScaler.StartTime;
                     Fstop = ((Gantt)CurrentView).DateScaler.StopTime;
                     pd.PrintPage += new PrintPageEventHandler(pd_PrintPageGantt);
                     pd.BeginPrint += new PrintEventHandler(pd_BeginPrintGantt);
                     pd.EndPrint += new PrintEventHandler(pd_EndPrintGantt);

                 } else

                     if (s.EndsWith(".Grid"))
                 {
                     pd.PrintPage += new PrintPageEventHandler(pd_PrintPageGrid);
                     pd.BeginPrint += new PrintEventHandler(pd_BeginPrintGrid);
                     pd.EndPrint += new PrintEventHandler(pd_EndPrintGrid);
                 }
            
                 pd.PrinterSettings = printdialog.PrinterSettings;

                 if (!Preview)
                         pd.Print();
                 else
                 {
                     // In preview mode the job is shown modally in printPreviewDialog1 and is not
                     // sent straight to the printer.
                     printPreviewDialog1.Document = pd;
                     printPreviewDialog1.ShowDialog(this);
                 }

    
             }
             catch (Exception ex)
             {
                 MessageBox.Show("An error occurred while printing", ex.ToString());
             }
         }

        private void pd_EndPrintGrid(object sender, PrintEventArgs e)
        {
            IsPrintingFinished = true;
            ((Grid)CurrentView).PrintEnd();

        }

        private void pd_BeginPrintGrid(object sender, PrintEventArgs e)
        {
            IsPrintingFinished = false;
            ((Grid)CurrentView).PrintInit(null);
        }

      

        private void pd_PrintPageGrid(object sender, PrintPageEventArgs ev)
        {
            bool more = false;

            // The printable area is inset 5 units from the top left and trimmed from the margin
            // bounds on the right and bottom.
            Rectangle area =Rectangle.FromLTRB(5, 5, ev.MarginBounds.Right - 5, ev.MarginBounds.Bottom - 10);
            ((Grid)CurrentView).PrintPage(ev.Graphics,area , ref more);
           
            // After each page this loop hides the next visible columns, up to 12 after the first
            // page and 14 after later ones, so the following page starts with the columns after
            // them. For example, with 20 visible columns the first page's pass hides 12 and the
            // second page's pass hides the other 8. More pages are requested whenever a visible
            // column was left to hide.
            foreach (GridColumn item in ((Grid)CurrentView).Columns)
            {
                if (item.Hide)
                    continue;
                more = true;
                item.Hide = true;
                hiddenColumns++;
                int MaxItems = 0;
                if (firstPage )
                    MaxItems = 12;
                else
                    MaxItems = 14;
                if (hiddenColumns == MaxItems)
                {
                    break;
                }
                
            }
            firstPage = false;
            hiddenColumns = 0;

            ev.HasMorePages = more;
        }




        /// <summary>
        /// Prints the Gantt as a series of time windows. The first page uses the saved span, and
        /// each later page moves the window forward by its own length.
        /// </summary>
        private void pd_PrintPageGantt(object sender, PrintPageEventArgs ev)
        {
            bool more = false;

            Rectangle area = Rectangle.FromLTRB(5, 5, ev.MarginBounds.Right - 5, ev.MarginBounds.Bottom - 10);
         
            // The first page restores the span saved in Print, prints with the grid at full width,
            // and records the window the scaler actually applied.
            if (firstPage)
            {
                ((Gantt)CurrentView).DateScaler.TimeSpanSet(Fstart,Fstop);
                ((Gantt)CurrentView).PrintPage(ev.Graphics, area, ((Gantt)CurrentView).Grid.Width, 50, false, ref more, !(printdialog.PrinterSettings.PrintRange == PrintRange.CurrentPage));
                start = ((Gantt)CurrentView).DateScaler.StartTime;
                stop = ((Gantt)CurrentView).DateScaler.StopTime;
                // When only the current page is requested, firstPage stays true, so any further
                // page repeats this first window.
                if (!(printdialog.PrinterSettings.PrintRange == PrintRange.CurrentPage))
                    firstPage = false;
            }
            else
            {
                ((Gantt)CurrentView).DateScaler.TimeSpanSet(stop, stop.Add(stop.Subtract(start)));
                // The window was just moved forward by its own length: a window from day 1 to day
                // 15 becomes day 15 to day 29. Start and stop are then read back from the scaler
                // as it applied them.
                start = ((Gantt)CurrentView).DateScaler.StartTime;
                stop = ((Gantt)CurrentView).DateScaler.StopTime;
                // Pages continue while the window ends before the project's Finish.
                bool continues = (stop < Projectobject.Finish);

                ((Gantt)CurrentView).PrintPage(ev.Graphics, area, 50, 50, true, ref more,continues );
                // Once the window passes Finish, firstPage is set again so the next job or page
                // starts from the saved span.
                firstPage = !continues;
            }
            ev.HasMorePages = more;
        }
        public void pd_BeginPrintGantt(object sender, PrintEventArgs e)
        {
            
            ((Gantt)CurrentView).PrintInit(null);
           
           
        }
        DateTime Fstart, Fstop,start,stop;
        /// <summary>
        /// Ends the Gantt print and zooms back to the span saved in Print, undoing the window moves
        /// made during paging.
        /// </summary>
        public void pd_EndPrintGantt(object sender, PrintEventArgs e)
        {

            ((Gantt)CurrentView).PrintEnd();
            ((Gantt)CurrentView).DateScaler.Zoom(Fstart, Fstop);
        }
        bool firstPage = true;
        #endregion
    }
}
