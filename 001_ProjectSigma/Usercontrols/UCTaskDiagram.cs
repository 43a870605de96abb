/*
 * A WinForms user control that shows a project's tasks through a WBSParent view and prints that
 * view across several pages. On load it fills listBox2 with value names and baselines, selects the
 * first four, then swaps its own child controls for wpp. Refresh, zoom and find calls are passed
 * to wpp. To print, wpp renders one image, SplitImage cuts it into page-sized tiles kept in
 * _pages, and PrintDocument_PrintPage sends one tile per page, with pageIndex as the shared
 * cursor. Other helpers place lines, shadows and WBSContainer boxes on the lower split panel.
 */
using Microsoft.VisualBasic.PowerPacks;
using ObroBex.ProjectEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace ObroBex.Usercontrols
{
    public class UCTaskDiagram : BaseControl
    {
        /// <summary>
        /// Maps an outline level to a value; CalculateTotalWidth sets levels 1 and up to 0 and key
        /// 0 to a horizontal offset.
        /// </summary>
        Dictionary<int, int> Regions = new Dictionary<int, int>();

        List<Dimension> dim = new List<Dimension>();
        /// <summary>
        /// Scroll offsets of Panel2, kept current by Panel2_Scroll.
        /// </summary>
        bool onlyonce = true; int scrolvalueX = 0, scrolvalueY = 0;
        int TotalWidth = 0;
        WBSParent wpp = new WBSParent();
        int widthofControl = 230; int height = 120;
        PictureBox picture = null;
        PrintDocument printdoc1 = new PrintDocument();
        PrintPreviewDialog previewdlg = new PrintPreviewDialog();
        Panel pannel = null;
        /// <summary>
        /// Tiles built by SplitImage; pageIndex is the next tile PrintDocument_PrintPage draws.
        /// </summary>
        List<Image> _pages = new List<Image>();
        int pageIndex = 0;
        /// <summary>
        /// State for printdoc1_PrintPage; printdoc1_BeginPrint resets pagePrint to 0.
        /// </summary>
        bool hasMorePages = true; int pagePrint = 1;
        Dictionary<int, int> xCoordinate = new Dictionary<int, int>();
        protected class Dimension
        {
            protected int X { get; set; }
            protected int Y { get; set; }
            protected int EUID { get; set; }
        }
        /// <summary>
        /// ResizeRedraw makes the control repaint whenever its size changes.
        /// </summary>
        public UCTaskDiagram()
        {
            InitializeComponent();
            this.Load += new EventHandler(UCTaskDiagram_Load);
            this.ResizeRedraw = true;
            splitContainer1.Panel2.Scroll += new ScrollEventHandler(Panel2_Scroll);
            splitContainer1.Panel2.Paint += new PaintEventHandler(Panel2_Paint);
        }
        /// <summary>
        /// Clears Panel2's child controls on each paint, then draws a fixed blue line with a pen
        /// released in the finally block.
        /// </summary>
        private void Panel2_Paint(object sender, PaintEventArgs e)
        {
            splitContainer1.Panel2.Controls.Clear();
            Graphics g = e.Graphics;
            // AutoScrollPosition is zero or negative once scrolled, so this shift makes the line
            // move with the scrolled content.
            e.Graphics.TranslateTransform(splitContainer1.Panel2.AutoScrollPosition.X, splitContainer1.Panel2.AutoScrollPosition.Y);
            Pen pen = new Pen(Color.Blue, 3);
            try
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawLine(pen, 10, 10, 3000, 180);
            }
            finally
            {
                if (pen != null) pen.Dispose();
            }
        }
        /// <summary>
        /// Any orientation other than horizontal is stored as the vertical offset.
        /// </summary>
        private void Panel2_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                scrolvalueX = e.NewValue;
            else
                scrolvalueY = e.NewValue;
        }
        /// <summary>
        /// Paints the line at once through CreateGraphics, which does not survive a repaint, and
        /// also adds a LineShape in its own ShapeContainer, which stays as a child of Panel2.
        /// </summary>
        private void DrawVerticalLine(int X1,int Y1,int Y2)
        {
            Graphics g = splitContainer1.Panel2.CreateGraphics();
            Pen pen = new Pen(Color.Black);
            g.DrawLine(pen, X1, Y1, X1, Y2);
            LineShape lnv = new LineShape();
            lnv.X1 = X1; lnv.Y1 = Y1; lnv.X2 = X1; lnv.Y2 = Y2;
            ShapeContainer shp = new ShapeContainer();
            shp.Parent = splitContainer1.Panel2;
            lnv.Parent = shp;
        }

        private void DrawHorizontalLine(int X1, int Y1, int X2)
        {
            LineShape lnh = new LineShape();
            lnh.X1 = X1; lnh.Y1 = Y1; lnh.X2 = X2; lnh.Y2 = Y1;
            ShapeContainer shp = new ShapeContainer();
            shp.Parent = splitContainer1.Panel2;
            lnh.Parent = shp;
        }
        /// <summary>
        /// Draws an elbow: across from (X1,Y1) to (X2,Y1), then down at X2 to Y2; for (10,20,50,80)
        /// that is y=20 from x 10 to 50, then x=50 from y 20 to 80.
        /// </summary>
        private void AddLineShape(int X1,int Y1,int X2,int Y2)
        {
            LineShape lnHorizontal = new LineShape();
            lnHorizontal.X1 = X1; lnHorizontal.Y1 = Y1; lnHorizontal.X2 = X2; lnHorizontal.Y2 = Y1;
            ShapeContainer shphe = new ShapeContainer();
            shphe.Parent = splitContainer1.Panel2;
            lnHorizontal.Parent = shphe;

            LineShape lnVertical = new LineShape();
            lnVertical.X1 = X2; lnVertical.Y1 = Y1; lnVertical.X2 = X2; lnVertical.Y2 = Y2;
            ShapeContainer shpve = new ShapeContainer();
            shpve.Parent = splitContainer1.Panel2;
            lnVertical.Parent = shpve;
        }
        private void UCTaskDiagram_Load(object sender, EventArgs e)
        {
            listBox2.SelectionMode = SelectionMode.MultiSimple;
            listBox2.Items.Add("Work");
            listBox2.Items.Add("Actual Work");
            listBox2.Items.Add("Actual Cost");
            listBox2.Items.Add("Work Percent");
            listBox2.Items.Add("Budget");
            listBox2.Items.Add("EstimatedCost");
            listBox2.Items.Add("Actual Cost");
            listBox2.Items.Add("EarnedValue");
            listBox2.Items.Add("Start");
            listBox2.Items.Add("Finish");
            listBox2.Items.Add("Duration");
            listBox2.Items.Add("Early Start");
            listBox2.Items.Add("Early Finish");
            listBox2.Items.Add("Late Start");
            listBox2.Items.Add("Late Finish");
            listBox2.Items.Add("Delay %");
            listBox2.Items.Add("Estimated Finish");
            listBox2.Items.Add("Smily");
            // Baselines 1 to 10 are added in order after the fixed names, then custom values.
            GlobalData.AddBaseline(Project.ActiveProject.BaseLine1, listBox2);
            GlobalData.AddBaseline(Project.ActiveProject.BaseLine2, listBox2);
            GlobalData.AddBaseline(Project.ActiveProject.BaseLine3, listBox2);
            GlobalData.AddBaseline(Project.ActiveProject.BaseLine4, listBox2);
            GlobalData.AddBaseline(Project.ActiveProject.BaseLine5, listBox2);
            GlobalData.AddBaseline(Project.ActiveProject.BaseLine6, listBox2);
            GlobalData.AddBaseline(Project.ActiveProject.BaseLine7, listBox2);
            GlobalData.AddBaseline(Project.ActiveProject.BaseLine8, listBox2);
            GlobalData.AddBaseline(Project.ActiveProject.BaseLine9, listBox2);
            GlobalData.AddBaseline(Project.ActiveProject.BaseLine10, listBox2);
            GlobalData.AddCustomline(listBox2);
            // In MultiSimple mode each assignment adds to the selection, so items 0 to 3 end up
            // selected, within the four-value limit btnShow_Click checks.
            listBox2.SelectedIndex = 0; listBox2.SelectedIndex = 1; listBox2.SelectedIndex = 2;
            listBox2.SelectedIndex = 3;
            // Clearing removes splitContainer1 with both panels; wpp, sized to the control,
            // becomes the only child.
            this.Controls.Clear();
            wpp.Width = this.Width;
            wpp.Height = this.Height;
            this.Controls.Add(wpp);
        }
        /// <summary>
        /// Binds listBox1 to summary tasks at outline level 1, showing Name with EUID as value. The
        /// switch through None is the same step SelectAllTasks_CheckedChanged uses to deselect; the
        /// loop then selects each item, which in MultiSimple mode accumulates.
        /// </summary>
        public void Init()
        {
            listBox1.DataSource = Project.ActiveProject.GetAllTasks().Where(tsk => tsk.IsSummary && tsk.Outline == 1).ToList();
            listBox1.DisplayMember = "Name";
            listBox1.ValueMember = "EUID";
            listBox1.SelectionMode = SelectionMode.None;
            listBox1.SelectionMode = SelectionMode.MultiSimple;
            for (int i = 0; i < listBox1.Items.Count; i++)
            {
                listBox1.SelectedIndex = i;
            }
        }
        /// <summary>
        /// Called by pb_Click and btnShow_Click.
        /// </summary>
        public void UpdateMe()
        {
            wpp.Refill();
        }
        /// <summary>
        /// Snapshot of Panel2 written by GetPrintArea and drawn by printdoc1_PrintPage.
        /// </summary>
        private Bitmap MemoryImage;

        public override void Print(bool Preview)
        {
            PrintImage(Preview);
        }

        private void PrintImage(bool Preview)
        {
            // wpp renders the view using printdialog; a null image means nothing is printed.
            Image image = wpp.Print(printdialog);
            if (image != null)
            {
                pageIndex = 0;
                _pages.Clear();
                PrintDocument printDocument = new PrintDocument();
                printDocument.PrintPage += PrintDocument_PrintPage;
                printDocument.BeginPrint += (sender, e) => pageIndex = 0; // the preview and its print button each print from the first page
                printDocument.PrinterSettings = this.printdialog.PrinterSettings;
                PrintPreviewDialog preview = new PrintPreviewDialog();
                preview.Document = printDocument;
                // PaperSize is in hundredths of an inch and the image in pixels; the ratios say
                // how many paper widths and heights the image spans, e.g. 2000x500 on 850x1100
                // gives w about 2.35 and h about 0.45.
                double width = printDocument.PrinterSettings.DefaultPageSettings.PaperSize.Width;
                double height = printDocument.PrinterSettings.DefaultPageSettings.PaperSize.Height;
                double w = image.Width / width;
                double h = image.Height / height;
                _pages.AddRange(SplitImage(image, w, h)); // Cut the image to pieces
                if (Preview) //if not Printing directly then show PrintPriview
                    preview.ShowDialog();
                else
                    printDocument.Print();
                // Unhooked only after the modal preview closes or Print returns; the tiles are
                // separate bitmaps, so the source image can be disposed.
                printDocument.PrintPage -= PrintDocument_PrintPage;
                image.Dispose();
            }
        }

        /// <summary>
        /// Ratios below 1 become 1 and fractions round up to whole counts: w columns, h rows. Each
        /// tile is the truncated width/w by height/h. The outer loop walks columns, so pages go top
        /// to bottom, then the next column. Example: 2.35 and 0.45 give 3 and 1; 2000/3 truncates
        /// to 666, so three 666x500 tiles start at x 0, 666 and 1332, and the last 2 pixels are
        /// left out.
        /// </summary>
        List<Image> SplitImage(Image source, double w, double h)
        {
            w = w < 1 ? 1 : w; h = h < 1 ? 1 : h;
            if  (w > Math.Floor(w)) w = Math.Truncate(w) + 1 ;//Row Size
            if (h > Math.Floor(h)) h = Math.Truncate(h) + 1; //Column Size
            double RowSize = Math.Truncate(source.Width / w); //Row
            double ColumnSize = Math.Truncate(source.Height / h);
            List<Image> pgs = new List<Image>();
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    Rectangle cropRect = new Rectangle(i * (int)RowSize, j * (int)ColumnSize, (int)RowSize, (int)ColumnSize);
                    pgs.Add(cropImage(source, cropRect));
                }
            }
            return pgs; //Return the List of Image
        }
        /// <summary>
        /// Draws the current tile unscaled at the page's top-left corner, then asks for another
        /// page while tiles remain.
        /// </summary>
        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (pageIndex < _pages.Count)
            {
                e.Graphics.DrawImageUnscaled(_pages[pageIndex], e.PageBounds.X, e.PageBounds.Y);//It'll print everything
            }
            pageIndex++;
            e.HasMorePages = pageIndex < _pages.Count;
        }

        /// <summary>
        /// Copies cropRect pixel for pixel into a new bitmap of the same size; the caller owns the
        /// result.
        /// </summary>
        Image cropImage(Image source, Rectangle cropRect)
        {
            Image target = new Bitmap(cropRect.Width, cropRect.Height);
            using (Graphics g = Graphics.FromImage(target))
            {
                g.DrawImage(source, new Rectangle(0, 0, target.Width, target.Height),
                                 cropRect,
                                GraphicsUnit.Pixel);
            }
            return target;
        }
        /// <summary>
        /// Each entry is scrolled into view and printed as one snapshot of Panel2.
        /// </summary>
        List<Control> PrintScroll = new List<Control>();
        /// <summary>
        /// After scrolling the entry into view, the panel is captured and centred across the page
        /// at the panel's own Y. HasMorePages is true only when a snapshot was drawn, so printing
        /// ends on the first call past the last entry.
        /// </summary>
        private void printdoc1_PrintPage(object sender, PrintPageEventArgs e)
        {
            hasMorePages = false;
            if (pagePrint < PrintScroll.Count)
            {
                Control cnt = PrintScroll[pagePrint];
                splitContainer1.Panel2.ScrollControlIntoView(cnt);
                pannel = splitContainer1.Panel2;
                GetPrintArea(pannel);
                Rectangle pagearea = e.PageBounds;
                e.Graphics.DrawImage(MemoryImage, (pagearea.Width / 2) - (pannel.Width / 2), pannel.Location.Y);
                hasMorePages = true;
            }
            pagePrint++;
            e.HasMorePages = hasMorePages;
        }

        /// <summary>
        /// Scrolls back to the first entry, so PrintScroll must not be empty here.
        /// </summary>
        private void printdoc1_EndPrint(object sender, PrintEventArgs e)
        {
            Control cnt = PrintScroll[0];
            splitContainer1.Panel2.ScrollControlIntoView(cnt);
        }

        private void printdoc1_BeginPrint(object sender, PrintEventArgs e)
        {
            pagePrint = 0;
        }

        /// <summary>
        /// Replaces MemoryImage with the panel as currently shown, at the panel's own size.
        /// </summary>
        public void GetPrintArea(Panel pnl)
        {
            MemoryImage = new Bitmap(pnl.Width, pnl.Height);
            pnl.DrawToBitmap(MemoryImage, new System.Drawing.Rectangle(0, 0, pnl.Width, pnl.Height));
        }
        /// <summary>
        /// Finds the deepest outline among tasks with EUID above 0, counts all tasks at each level
        /// from 1 to that depth and returns the largest count. Example: counts 1, 4, 6 return 6 and
        /// set Regions[0] to (6*230)/2-100 = 590. Dictionary.Add throws on an existing key, so
        /// Regions must be empty before a call.
        /// </summary>
        private int CalculateTotalWidth()
        {
            Task lasttask = Project.ActiveProject.GetAllTasks().Where(tsk => tsk.EUID>0).OrderByDescending(tsk => tsk.Outline).FirstOrDefault();
            int MaxOutLine = 0;
            if (lasttask != null)
            {
                for (int i = 1; i <= lasttask.Outline; i++)
                {
                    Regions.Add(i, 0);
                    int Count = Project.ActiveProject.GetAllTasks().Count(tsk => tsk.Outline == i);
                    if (MaxOutLine < Count) MaxOutLine = Count;

                }
                Regions.Add(0, ((MaxOutLine * widthofControl) / 2) - 100);
            }
            return MaxOutLine;
        }

        /// <summary>
        /// True if any selected listBox1 item, read as a Task, has this EUID.
        /// </summary>
        private bool DrawData(int euid)
        {
            bool isselected = false;
            foreach (var value in listBox1.SelectedItems)
            {
                Task tsk = value as Task;
                if (tsk.EUID == euid)
                {
                    isselected = true;
                    break;
                }
            }
            return isselected;
        }
        /// <summary>
        /// The picture's Tag holds a task EUID; Single throws unless exactly one task matches. The
        /// task's HideWBSDraw flag is flipped and the view refilled.
        /// </summary>
        private void pb_Click(object sender, EventArgs e)
        {
            PictureBox pb; Task clickedTask;
            pb = sender as PictureBox;
            int euid = Convert.ToInt32(pb.Tag);
            clickedTask = Project.ActiveProject.GetAllTasks().Single(tsk => tsk.EUID == euid);
            clickedTask.HideWBSDraw = !clickedTask.HideWBSDraw;
            picture = pb;
            UpdateMe();
        }
        private int GetNextPosition(int region)
        {
            return 0;
        }
        private Control AddShaddow(int X, int Y)
        {
            WBSShaddow shaddow = new WBSShaddow();
            shaddow.Left = X; shaddow.Top = Y;
            splitContainer1.Panel2.Controls.Add(shaddow);
            return shaddow;
        }
        /// <summary>
        /// The container gets listBox2 and the task; the shadow is sized to it and set 3 pixels
        /// right and down from it.
        /// </summary>
        private Control AddWbs(int X, int Y, ProjectBase task)
        {
            WBSContainer wbs = new WBSContainer();
            WBSShaddow shaddow = new WBSShaddow();
            wbs.lb = listBox2;
            shaddow.Width = wbs.Width;
            wbs.task = task;
            wbs.Left = X;
            wbs.Top = Y;
            shaddow.Height = wbs.Height;
            shaddow.Location = new Point(wbs.Location.X + 3 , wbs.Location.Y + 3);
            splitContainer1.Panel2.Controls.Add(wbs);
            return wbs;
        }
        private void UCTaskDiagram_Resize(object sender, EventArgs e)
        {

        }

        private void showSummary_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Up to four selected values refresh the view; five or more only show the message.
            if(listBox2.SelectedItems.Count < 5)
                UpdateMe();
            else
                System.Windows.Forms.MessageBox.Show("Max 4 values must be selected");
        }

        private void SelectAllTasks_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecked clears the selection by cycling SelectionMode; checked rebinds and selects
            // all through Init.
            if (!SelectAllTasks.Checked)
            {
                listBox1.SelectionMode = SelectionMode.None;
                listBox1.SelectionMode = SelectionMode.MultiSimple;
            }
            else
                Init();
        }

        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        internal void ZoomOut()
        {
            wpp.ZoomOut();
        }

        internal void Zoomin()
        {
            wpp.Zoomin();
        }

        internal void ZoomToNormal()
        {
            wpp.ZoomToNormal();
        }

        /// <summary>
        /// Panel2.Scale resizes the panel and its children by the factor; children whose Name is
        /// WBSContainer are also scaled through their own ChangeScale.
        /// </summary>
        public void ChangeScale(SizeF addSize)
        {

            splitContainer1.Panel2.Scale(addSize);
            foreach (Control item in splitContainer1.Panel2.Controls)
            {
                if (item.Name.Equals("WBSContainer"))
                {
                    ((WBSContainer)item).ChangeScale(addSize);
                }
            }

        }

        internal void Find()
        {
            wpp.Find();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox showSummary;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.CheckBox SelectAllTasks;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.SplitContainer splitContainer1;

        /// <summary>
        /// Releases the designer components container before the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Panel1 is a top strip of 68 pixels holding the filter controls; Panel2 is white and
        /// scrolls over at least 3000x1000 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.showSummary = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.SelectAllTasks = new System.Windows.Forms.CheckBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // showSummary
            // 
            this.showSummary.AutoSize = true;
            this.showSummary.Checked = true;
            this.showSummary.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showSummary.Location = new System.Drawing.Point(9, 4);
            this.showSummary.Name = "showSummary";
            this.showSummary.Size = new System.Drawing.Size(123, 17);
            this.showSummary.TabIndex = 1;
            this.showSummary.Text = "Show Summary Only";
            this.showSummary.UseVisualStyleBackColor = true;
            this.showSummary.CheckedChanged += new System.EventHandler(this.showSummary_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(139, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Summary Tasks";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(227, 7);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(120, 56);
            this.listBox1.TabIndex = 4;
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(782, 3);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(75, 23);
            this.btnShow.TabIndex = 5;
            this.btnShow.Text = "Refresh";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // SelectAllTasks
            // 
            this.SelectAllTasks.AutoSize = true;
            this.SelectAllTasks.Checked = true;
            this.SelectAllTasks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SelectAllTasks.Location = new System.Drawing.Point(353, 6);
            this.SelectAllTasks.Name = "SelectAllTasks";
            this.SelectAllTasks.Size = new System.Drawing.Size(70, 17);
            this.SelectAllTasks.TabIndex = 6;
            this.SelectAllTasks.Text = "Select All";
            this.SelectAllTasks.UseVisualStyleBackColor = true;
            this.SelectAllTasks.CheckedChanged += new System.EventHandler(this.SelectAllTasks_CheckedChanged);
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(429, 7);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(120, 56);
            this.listBox2.TabIndex = 8;
            this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listBox1);
            this.splitContainer1.Panel1.Controls.Add(this.btnShow);
            this.splitContainer1.Panel1.Controls.Add(this.listBox2);
            this.splitContainer1.Panel1.Controls.Add(this.showSummary);
            this.splitContainer1.Panel1.Controls.Add(this.SelectAllTasks);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.AutoScrollMargin = new System.Drawing.Size(3000, 1000);
            this.splitContainer1.Panel2.AutoScrollMinSize = new System.Drawing.Size(3000, 1000);
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Size = new System.Drawing.Size(860, 466);
            this.splitContainer1.SplitterDistance = 68;
            this.splitContainer1.TabIndex = 9;
            // 
            // UCTaskDiagram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UCTaskDiagram";
            this.Size = new System.Drawing.Size(860, 466);
            this.Resize += new System.EventHandler(this.UCTaskDiagram_Resize);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
