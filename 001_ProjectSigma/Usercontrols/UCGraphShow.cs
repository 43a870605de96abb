/*
 * Shows a panel of charts for the active project or one of its tasks. ReLoad fills the left task
 * list from Project.ActiveProject and selects its first entry; that selection, like every other
 * list or button change after loading, calls refresh. refresh throws away the charts on display,
 * builds every chart kind in a fixed order for the selected entry, and keeps only those whose
 * index is selected in listBox1. AddScurve stores its curve in the scurv field and ProjectAnalysis
 * reads it afterwards, so their order in refresh matters. Printing first copies the chart panel
 * into a bitmap, which the page handler and OnPaint then draw.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;

using ObroBex.ProjectEngine;



#endregion

namespace ObroBex.Usercontrols
{
	public class UCGraphShow : BaseControl
    {
		#region Fields

		private SplitContainer splitContainer1;
		private FlowLayoutPanel flowLayoutPanel1;
		private ListBox tasklist;
		private Button button1;
		private ListBox listBox1;
		private CheckBox checkBox1;
		private IContainer components = null;
		/// <summary>
		/// Stays false until the Load handler has filled listBox1 and drawn once. The change
		/// handlers check it, so selection changes made during setup, such as the selection loop in
		/// the Load handler, do not each start a rebuild.
		/// </summary>
		private Boolean Isloaded = false;
		/// <summary>
		/// Hours S-curve data that AddScurve replaces on each refresh and ProjectAnalysis reads for
		/// Progress %, so it must be rebuilt before the facts chart is made.
		/// </summary>
		private Scurve scurv = new Scurve();
		
		#endregion

		#region Constructors

		public UCGraphShow()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer
            // 
            InitializeComponent();

            this.Load += new EventHandler(UCGraphShow_Load);
        }

		#endregion

		#region Designer

		private void InitializeComponent()
		{
			this.splitContainer1 = new SplitContainer();
			this.listBox1 = new ListBox();
			this.button1 = new Button();
			this.tasklist = new ListBox();
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this.checkBox1 = new CheckBox();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.Location = new Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.BackColor = Color.LightYellow;
			this.splitContainer1.Panel1.Controls.Add(this.checkBox1);
			this.splitContainer1.Panel1.Controls.Add(this.listBox1);
			this.splitContainer1.Panel1.Controls.Add(this.button1);
			this.splitContainer1.Panel1.Controls.Add(this.tasklist);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanel1);
			this.splitContainer1.Size = new Size(605, 337);
			this.splitContainer1.SplitterDistance = 158;
			this.splitContainer1.TabIndex = 0;
			// 
			// listBox1
			// 
			this.listBox1.FormattingEnabled = true;
			this.listBox1.Location = new Point(3, 201);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new Size(120, 95);
			this.listBox1.TabIndex = 3;
			this.listBox1.SelectedIndexChanged += new EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// button1
			// 
			this.button1.BackColor = SystemColors.Control;
			this.button1.Location = new Point(3, 311);
			this.button1.Name = "button1";
			this.button1.Size = new Size(75, 23);
			this.button1.TabIndex = 2;
			this.button1.Text = "Refresh";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new EventHandler(this.button1_Click);
			// 
			// tasklist
			// 
			this.tasklist.FormattingEnabled = true;
			this.tasklist.Location = new Point(3, 3);
			this.tasklist.Name = "tasklist";
			this.tasklist.Size = new Size(120, 173);
			this.tasklist.TabIndex = 1;
			this.tasklist.SelectedIndexChanged += new EventHandler(this.tasklist_SelectedIndexChanged);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoScroll = true;
			this.flowLayoutPanel1.BackColor = Color.LightYellow;
			this.flowLayoutPanel1.Dock = DockStyle.Fill;
			this.flowLayoutPanel1.Location = new Point(0, 0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new Size(443, 337);
			this.flowLayoutPanel1.TabIndex = 0;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new Point(4, 178);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new Size(93, 17);
			this.checkBox1.TabIndex = 4;
			this.checkBox1.Text = "Summary Only";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
			// 
			// UCGraphShow
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Name = "UCGraphShow";
			this.Size = new Size(605, 337);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Events and Eventhandlers
		
		#region Overriding Eventhandlers
        
		protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		
		#endregion

		#region Eventhandlers

		private void UCGraphShow_Load(Object sender, EventArgs e)
        {
            // Sizes the left panel to the task list plus a 5-pixel margin; with the designer width
            // of 120 the splitter sits at 125.
            splitContainer1.SplitterDistance = tasklist.Width + 5;

            // Must be set before the selection loop below: under single selection each assignment
            // would replace the previous one instead of adding to it.
            listBox1.SelectionMode = SelectionMode.MultiSimple;

            // refresh finds each chart by its position in this list (0 Work Progress through 8 EV
            // S-curve Facts 2), so inserting or reordering items changes which chart each entry
            // controls.
            listBox1.Items.Add("Work Progress");
            listBox1.Items.Add("Budget");
            listBox1.Items.Add("Costs");
            listBox1.Items.Add("Burndown Chart");
            listBox1.Items.Add("Hours S-curve");
            listBox1.Items.Add("Project Facts");
            listBox1.Items.Add("Earnedvalue S-curve");
            listBox1.Items.Add("EV S-curve Facts 1");
            listBox1.Items.Add("EV S-curve Facts 2");
            
            // In MultiSimple mode setting SelectedIndex adds that item to the selection, so all
            // nine chart kinds start selected; Isloaded is still false, so the change events
            // raised here do nothing.
            for (Int32 i = 0; i < listBox1.Items.Count; i++)
            {
                listBox1.SelectedIndex = i;
            }

			// Returns without drawing when the task list has no selected item, which is the case
			// when ReLoad has not yet filled it.
			this.refresh();

            Isloaded = true;
        }

		private void button1_Click(Object sender, EventArgs e)
        {
            if (Isloaded) this.refresh();
        }

        private void tasklist_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (Isloaded) this.refresh();
        }

        private void listBox1_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (Isloaded) this.refresh();
        }

        private void checkBox1_CheckedChanged(Object sender, EventArgs e)
        {
            // Rebuilds the task list under the new filter; ReLoad's reselection of the first entry
            // then redraws through tasklist_SelectedIndexChanged. When the project's Work is zero
            // ReLoad returns early and the old list stays.
            if (Isloaded) this.ReLoad();
        }

		#endregion
		
		#endregion

		#region Methods
		
		#region Public
		
		/// <summary>
		/// Lists the active project first, then its tasks that pass the filter, and selects the
		/// project. A project whose Work is zero leaves the list untouched, including any entries
		/// from an earlier call.
		/// </summary>
		public void ReLoad()
		{
			if (Project.ActiveProject.Work == 0) return;
			
			tasklist.Items.Clear();

            tasklist.Items.Add(Project.ActiveProject);

            // Milestones are left out; with Summary Only checked only summary tasks remain; when
            // scrum is enabled only tasks whose Status is SPRINT remain.
            foreach (Task tsk in Project.ActiveProject.GetAllTasks().Where(tsk => tsk.IsMilestone == false && (!checkBox1.Checked || tsk.IsSummary == true) && (!Project.ActiveProject.Settings.ScrumEnabled || Project.ActiveProject.Settings.ScrumEnabled && tsk.Status == ScrumStatus.SPRINT)))
            {
                tasklist.Items.Add(tsk);
            }

            // Entries are kept as objects and shown by their Name property; refresh casts the
            // selected entry to ProjectBase, so everything added here must be one.
            tasklist.DisplayMember = "Name";
            tasklist.ValueMember = "EUID";

            // After Clear nothing is selected, so choosing index 0 changes the selection, raises
            // SelectedIndexChanged and, once loaded, redraws for the whole project.
            tasklist.SelectedIndex = 0;
		}

        /// <summary>
        /// Snapshot of the chart panel, set by GetPrintArea; null until the first Print call.
        /// </summary>
        Bitmap MemoryImage;

        /// <summary>
        /// The bitmap is the panel's own width by height, so it holds only what DrawToBitmap
        /// renders within that size.
        /// </summary>
        public void GetPrintArea(Panel pnl)
        { 
            MemoryImage = new Bitmap(pnl.Width, pnl.Height);
            pnl.DrawToBitmap(MemoryImage, new Rectangle(0,0, pnl.Width, pnl.Height));
        }
        
		/// <summary>
		/// Paints only after a snapshot exists: it draws MemoryImage at the top-left corner and
		/// then calls base.OnPaint, which raises the Paint event; while MemoryImage is null neither
		/// happens.
		/// </summary>
		protected override void OnPaint(PaintEventArgs  e)
        {
            if (MemoryImage != null)
            {
                e.Graphics.DrawImage(MemoryImage, 0, 0);
                base.OnPaint(e);
            }
        }


        /// <summary>
        /// The snapshot is taken first because pda_PrintPage draws MemoryImage. Preview chooses
        /// between printing at once and showing the preview dialog with the same document.
        /// </summary>
        public override void Print(Boolean Preview)
        {
            GetPrintArea(splitContainer1.Panel2);
            PrintDocument pd = new PrintDocument();
            pd.PrinterSettings = printdialog.PrinterSettings;
            pd.PrintPage += new PrintPageEventHandler(pda_PrintPage);
            if (!Preview)
                pd.Print();
            else
            {
                PrintPreviewDialogObject.Document = pd;
                PrintPreviewDialogObject.ShowDialog(this);
            }
        }

        private void pda_PrintPage(Object sender, PrintPageEventArgs e)
        {
            Rectangle pagearea = e.PageBounds;
            // Centres the snapshot across the page with integer halves: an 850-wide page and a
            // 443-wide panel give x = 425 - 221 = 204. The top offset is the panel's Y position
            // inside the split container.
            e.Graphics.DrawImage(MemoryImage, (pagearea.Width / 2) - (splitContainer1.Panel2.Width / 2), splitContainer1.Panel2.Location.Y);

        }

		/// <summary>
		/// Every chart kind is computed on each call, even unselected ones, which are disposed
		/// straight away; the checks use listBox1's selected indices against the fixed item order.
		/// </summary>
		private void refresh()
		{
			ProjectBase selected = (ProjectBase)tasklist.SelectedItem;
            if (selected == null) return;

			// Charts are disposed and not only detached by Clear. The ToList copy is needed
			// because disposing a child control removes it from the Controls collection being
			// looped over.
			foreach (Control old in this.flowLayoutPanel1.Controls.Cast<Control>().ToList()) old.Dispose();
			this.flowLayoutPanel1.Controls.Clear();
			
			Chart ch = this.AddTimeChart(selected);
			if (listBox1.SelectedIndices.Contains(0)) flowLayoutPanel1.Controls.Add(ch); else ch.Dispose();

			ch = this.AddBudgetChart(selected);
			if (ch != null)
				if (listBox1.SelectedIndices.Contains(1)) flowLayoutPanel1.Controls.Add(ch); else ch.Dispose();

			ch = this.AddActualChart(selected);
			if (ch != null)
				if (listBox1.SelectedIndices.Contains(2)) flowLayoutPanel1.Controls.Add(ch); else ch.Dispose();

			ch = this.AddBurnDownChart(selected);
			if (listBox1.SelectedIndices.Contains(3)) flowLayoutPanel1.Controls.Add(ch); else ch.Dispose();

			// Must run before ProjectAnalysis, because it replaces scurv, whose actual values
			// ProjectAnalysis sums for Progress %.
			ch = this.AddScurve(selected);
			if (listBox1.SelectedIndices.Contains(4)) flowLayoutPanel1.Controls.Add(ch); else ch.Dispose();

			ch = this.ProjectAnalysis(selected);
			if (listBox1.SelectedIndices.Contains(5)) flowLayoutPanel1.Controls.Add(ch); else ch.Dispose();
			
			// AddScurveEV returns null when the planned EV values sum to zero; then the two EV
			// fact charts (indices 7 and 8) are skipped too, even when selected.
			ch = this.AddScurveEV(selected);
			if (ch != null)
			{
				if (listBox1.SelectedIndices.Contains(6)) flowLayoutPanel1.Controls.Add(ch); else ch.Dispose();

				ch = this.ProjectAnalysisEV(selected);
				if (listBox1.SelectedIndices.Contains(7)) flowLayoutPanel1.Controls.Add(ch); else ch.Dispose();

				ch = this.ProjectAnalysisNotProcent(selected);
				if (listBox1.SelectedIndices.Contains(8)) flowLayoutPanel1.Controls.Add(ch); else ch.Dispose();
			}
		}
		
		#endregion

		#region Non-public

		/// <summary>
		/// Common base for every chart: 350 by 300 with a single chart area named "MyChart".
		/// Builders reach it as ChartAreas[0], and legends dock to it by that name.
		/// </summary>
		private Chart GetChartInstance()
		{
			Chart c = new Chart();
			c.Series.Clear();
			c.ChartAreas.Clear();
			c.Legends.Clear();
			c.BorderlineWidth = 1;
			c.BorderlineColor = Color.Aqua;
			c.BackColor = Color.LightYellow;
			c.Height = 300;
			c.Width = 350;

			//adding a chart area
			ChartArea chartarea = new ChartArea();
			chartarea.Name = "MyChart";
			chartarea.BackColor = Color.WhiteSmoke;

			chartarea.AxisX.ArrowStyle = AxisArrowStyle.SharpTriangle;
			chartarea.AxisY.ArrowStyle = AxisArrowStyle.SharpTriangle;

			c.ChartAreas.Add(chartarea);

			return c;
		}

		/// <summary>
		/// Uses a local Scurve, so scurv is left as AddScurve set it. Returns null when the planned
		/// values sum to zero.
		/// </summary>
		private Chart AddScurveEV(ProjectBase Selected)
		{
			Scurve scurve = new ObroBex.ProjectEngine.Scurve();
			Chart c = GetChartInstance();
			scurve.CalculateScurveEv(Selected);

			ChartArea chartarea = c.ChartAreas[0];

			//assign axix titles
			chartarea.AxisY.Name = "Man Hours";
			chartarea.AxisY.Title = "Man Hours";

			Title t = new Title();
			t.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold);
			t.Text = "Earned Value, S-Curve";
			c.Titles.Add(t);

			Legend l = new Legend();
			l.Title = "";
			l.Name = "scurve";
			l.BackColor = Color.Transparent;
			l.DockedToChartArea = "MyChart";
			l.Docking = Docking.Bottom;
			l.IsDockedInsideChartArea = false;
			c.Legends.Add(l);

			//create a datatable to hold all the values
			DataTable table = new DataTable();
			table.Columns.Add("Serie", typeof(String));
			table.Columns.Add("date", typeof(DateTime));
			table.Columns.Add("Value", typeof(Decimal));

			//populate datatable with the values

			Decimal sum = 0;
			// The test is on the raw per-date values of YtdCurrent. When they total zero no table
			// is built.
			if (scurve.YtdCurrent.Sum(all => all.Value) != 0)
			{
				foreach (KeyValuePair<DateTime, Decimal> value in scurve.YtdCurrent)
				{
					// Plots running totals: per-date values 4, 6 and 5 become points 4, 10 and 15.
					// The total restarts at zero for each series.
					sum += value.Value;
					table.Rows.Add("Planned", value.Key, sum);
				}
				sum = 0;
				foreach (KeyValuePair<DateTime, Decimal> value in scurve.YtdActual)
				{
					sum += value.Value;
					table.Rows.Add("Actual", value.Key, sum);
				}
				sum = 0;
				foreach (KeyValuePair<DateTime, Decimal> value in scurve.YtdBaseline)
				{
					sum += value.Value;
					table.Rows.Add("EarnedValue", value.Key, sum);
				}

				// Makes one series per distinct Serie value, with date on X and Value on Y. The
				// colour loop below assigns by position, so a curve with no rows shifts the later
				// series onto earlier colours.
				c.DataBindCrossTable(table.AsEnumerable(), "Serie", "date", "Value", null);

				Int32 i = 0;
				foreach (Series s in c.Series)
				{
					s.ChartType = SeriesChartType.Spline;
					s.BorderWidth = 2;
					switch (i)
					{
						case 0:
							s.Color = Color.Blue;
							break;
						case 1:
							s.Color = Color.DarkGreen;
							break;
						case 2:
							s.Color = Color.Red;
							break;
					}
					i++;
				}
				return c;
			}
			return null;
		}

		private Chart AddScurve(ProjectBase Selected)
		{
			// Replacing the field here keeps ProjectAnalysis reading the curve for the entry now
			// being drawn.
			scurv = new Scurve();
			Chart C = GetChartInstance();
			scurv.CalculateScurve(Selected);

			ChartArea chartarea = C.ChartAreas[0];

			//assign axix titles
			chartarea.AxisY.Name = "Man Hours";
			chartarea.AxisY.Title = "Man Hours";

			Title t = new Title();
			t.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold);
			t.Text = "Hours S-Curve";
			C.Titles.Add(t);

			Legend l = new Legend();
			l.Title = "";
			l.Name = "scurve";
			l.BackColor = Color.Transparent;
			l.DockedToChartArea = "MyChart";
			l.Docking = Docking.Bottom;
			l.IsDockedInsideChartArea = false;
			C.Legends.Add(l);

			//create a datatable to hold all the values
			DataTable table = new DataTable();
			table.Columns.Add("Serie", typeof(String));
			table.Columns.Add("date", typeof(DateTime));
			table.Columns.Add("Value", typeof(Decimal));

			//populate datatable with the values

			Decimal sum = 0;
			// Same running totals as the EV curve, but with no zero check, so a chart is always
			// returned, even one with no points.
			foreach (KeyValuePair<DateTime, Decimal> value in scurv.YtdCurrent)
			{
				sum += value.Value;
				table.Rows.Add("Planned", value.Key, sum);
			}
			sum = 0;
			foreach (KeyValuePair<DateTime, Decimal> value in scurv.YtdActual)
			{
				sum += value.Value;
				table.Rows.Add("Actual", value.Key, sum);
			}
			sum = 0;
			foreach (KeyValuePair<DateTime, Decimal> value in scurv.YtdBaseline)
			{
				sum += value.Value;
				table.Rows.Add("BaseLine", value.Key, sum);
			}

			C.DataBindCrossTable(table.AsEnumerable(), "Serie", "date", "Value", null);



			Int32 i = 0;
			foreach (Series s in C.Series)
			{
				s.ChartType = SeriesChartType.Spline;
				s.BorderWidth = 2;
				switch (i)
				{
					case 0:
						s.Color = Color.Blue;
						break;
					case 1:
						s.Color = Color.DarkGreen;
						break;
					case 2:
						s.Color = Color.Red;
						break;
				}
				i++;
			}

			return C;
		}

        /// <summary>
        /// Each fact becomes its own column series; since every row has FactName "-", all columns
        /// share one X category and stand side by side. Ratios are scaled by 100, so an SVP of
        /// 0.125 shows as 12.5.
        /// </summary>
        private Chart ProjectAnalysisEV(ProjectBase Selected)
		{
			Chart c = GetChartInstance();
			ChartArea chartarea = c.ChartAreas[0];

			//assign axix titles
			chartarea.AxisY.Name = "Analysis";
			chartarea.AxisY.Title = "%";

			Title t = new Title();
			t.Text = "S-curve Analysis 1";
			t.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold);
			c.Titles.Add(t);

			Legend l = new Legend();
			l.Title = "";
			l.Name = "Scurve Analysis";
			l.BackColor = Color.Transparent;
			l.DockedToChartArea = "MyChart";
			l.Docking = Docking.Bottom;
			l.IsDockedInsideChartArea = false;
			c.Legends.Add(l);

			//create a datatable to hold all the values
			DataTable table = new DataTable();
			table.Columns.Add("Serie", typeof(String));
			table.Columns.Add("FactName", typeof(String));
			table.Columns.Add("Value", typeof(Decimal));

			//populate datatable with the values

			Decimal sum = Selected.SVP * 100;
			table.Rows.Add("Schedule Variance %", "-", sum);

			sum = Selected.CompletedPlanned * 100;
			table.Rows.Add("Completed Plan %", "-", sum);

			sum = Selected.CompletedActual * 100;
			table.Rows.Add("Completed Actual %", "-", sum);

			sum = Selected.CVP * 100;
			table.Rows.Add("Cost Variance %", "-", sum);


			c.DataBindCrossTable(table.AsEnumerable(), "Serie", "FactName", "Value", null);

			// Only the first three series get set colours; the fourth, Cost Variance %, keeps the
			// chart's default palette colour.
			Int32 i = 0;
			foreach (Series s in c.Series)
			{
				s.ChartType = SeriesChartType.Column;
				s.BorderWidth = 2;
				switch (i)
				{
					case 0:
						s.Color = Color.Red;
						break;
					case 1:
						s.Color = Color.DarkGreen;
						break;
					case 2:
						s.Color = Color.Blue;
						break;
				}
				i++;
			}

			return c;
		}

        /// <summary>
        /// Plots SPI and CPI as they are, without the x100 scaling of ProjectAnalysisEV: an SPI of
        /// 0.9 shows as 0.9.
        /// </summary>
        private Chart ProjectAnalysisNotProcent(ProjectBase Selected)
		{
			Chart c = GetChartInstance();
			ChartArea chartarea = c.ChartAreas[0];

			//assign axix titles
			chartarea.AxisY.Name = "Analysis";
			chartarea.AxisY.Title = "%";

			Title t = new Title();
			t.Text = "S-curve Analysis 2";
			t.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold);
			c.Titles.Add(t);

			Legend l = new Legend();
			l.Title = "";
			l.Name = "Scurve Analysis";
			l.BackColor = Color.Transparent;
			l.DockedToChartArea = "MyChart";
			l.Docking = Docking.Bottom;
			l.IsDockedInsideChartArea = false;
			c.Legends.Add(l);

			//create a datatable to hold all the values
			DataTable table = new DataTable();
			table.Columns.Add("Serie", typeof(String));
			table.Columns.Add("FactName", typeof(String));
			table.Columns.Add("Value", typeof(Decimal));

			//populate datatable with the values

			Decimal sum = Selected.SPI;
			table.Rows.Add("Schedule Performance Indicator (SPI)", "-", sum);

			sum = Selected.CPI;
			table.Rows.Add("Cost Performance Indicator (CPI)", "-", sum);

			c.DataBindCrossTable(table.AsEnumerable(), "Serie", "FactName", "Value", null);

			Int32 i = 0;
			foreach (Series s in c.Series)
			{
				s.ChartType = SeriesChartType.Column;
				s.BorderWidth = 2;
				switch (i)
				{
					case 0:
						s.Color = Color.Red;
						break;
					case 1:
						s.Color = Color.DarkGreen;
						break;
					case 2:
						s.Color = Color.Blue;
						break;
				}
				i++;
			}

			return c;
		}

        private Chart ProjectAnalysis(ProjectBase Selected)
		{
			Chart c = GetChartInstance();
			ChartArea chartarea = c.ChartAreas[0];

			//assign axix titles
			chartarea.AxisY.Name = "Analysis";
			chartarea.AxisY.Title = "%";  

			Title t = new Title();
			t.Text = "Project Facts";
			t.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold);
			c.Titles.Add(t);

			Legend l = new Legend();
			l.Title = "";
			l.Name = "Scurve Analysis";
			l.BackColor = Color.Transparent;
			l.DockedToChartArea = "MyChart";
			l.Docking = Docking.Bottom;
			l.IsDockedInsideChartArea = false;
			c.Legends.Add(l);

			//create a datatable to hold all the values
			DataTable table = new DataTable();
			table.Columns.Add("Serie", typeof(String));
			table.Columns.Add("FactName", typeof(String));
			table.Columns.Add("Value", typeof(Decimal));

			//populate datatable with the values

			Decimal sum = scurv.YtdActual.Sum(all => all.Value);
			sum = Selected.Work == 0 ? 0 : (sum / Selected.Work * 100);
			table.Rows.Add("Progress %", "-", sum);

			// Growth and Slippage are added only when baseline work exists. Growth is (Work -
			// baseline work) / baseline work x 100; Slippage compares Duration with the latest
			// baseline's duration in the same way.
			if (Selected.WorkBaselineWork > 0)
			{
				Decimal Growth = ((Selected.Work - Selected.WorkBaselineWork) / Selected.WorkBaselineWork) * 100;
				table.Rows.Add("Growth %", "-", Growth);

				Decimal slippage = (Selected.Duration - Selected.LatestBaseline.Duration) / Selected.LatestBaseline.Duration * 100;
				table.Rows.Add("Slippage %", "-", slippage);
			}

			Decimal Delayed = Selected.Delayed_Percent;
			table.Rows.Add("Delayed %", "-", Delayed);

			c.DataBindCrossTable(table.AsEnumerable(), "Serie", "FactName", "Value", null);

			Int32 i = 0;
			foreach (Series s in c.Series)
			{
				s.ChartType = SeriesChartType.Column;
				s.BorderWidth = 2;
				switch (i)
				{
					case 0:
						s.Color = Color.Red;
						break;
					case 1:
						s.Color = Color.DarkGreen;
						break;
					case 2:
						s.Color = Color.Blue;
						break;
				}
				i++;
			}

			return c;
		}

        /// <summary>
        /// One column series bound to a list of label and value pairs. The baseline bar appears
        /// only when baseline work is above zero; Work, Actual Work and Remaining Work always
        /// appear.
        /// </summary>
        private Chart AddTimeChart(ProjectBase basedata)
		{
			Chart c = GetChartInstance();
			ChartArea chartarea = c.ChartAreas[0];

			//assign axix titles
			chartarea.AxisY.Name = "Hours";
			chartarea.AxisY.Title = "Hours";

			Title t = new Title();
			t.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold);
			t.Text = "Work Progress";
			c.Titles.Add(t);


			List<ChartData> points = new List<ChartData>();

			//add planned data
			ChartData cd = new ChartData();

			if (basedata != null && basedata.WorkBaselineWork > 0)
			{
				cd.XData = "BaseLine Work"; cd.YData = basedata.WorkBaselineWork;
				points.Add(cd);
			}

			cd = new ChartData();
			cd.XData = "Work";
			cd.YData = basedata.Work;
			points.Add(cd);

			cd = new ChartData();
			cd.XData = "Actual Work";
			cd.YData = basedata.ActualWork;
			points.Add(cd);

			cd = new ChartData();
			cd.XData = "Remaining Work";
			cd.YData = basedata.RemainingWork;
			points.Add(cd);

			//add actual data

			Series series = new Series();

			series.ChartType = SeriesChartType.Column;
			series.Name = "Hours";
			series.XValueMember = "XData";
			series.YValueMembers = "YData";
			series.YValueType = ChartValueType.Double;
			series.XValueType = ChartValueType.String;

			c.Series.Add(series);

			// The chart reads each point through the member names XData and YData set above, so
			// renaming those ChartData properties breaks the binding.
			c.DataSource = points;

			return c;
		}

        private Chart AddBudgetChart(ProjectBase basedata)
		{
			Chart c = GetChartInstance();
			ChartArea chartarea = c.ChartAreas[0];

			//assign axix titles
			chartarea.AxisY.Name = Project.ActiveProject.Currency;
			chartarea.AxisY.Title = Project.ActiveProject.Currency;

			Title t = new Title();
			t.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold);
			t.Text = "Budget";
			c.Titles.Add(t);


			List<ChartData> points = new List<ChartData>();

			//add planned data
			ChartData cd = new ChartData();
			cd.XData = "Budget";
			cd.YData = basedata.Budget;

			// Budget is shown when it is non-zero. Remaining Budget is Budget minus AC_ACWP and is
			// shown only for a positive budget: 1000 with actual cost 400 gives 600.
			if (basedata.Budget != 0) points.Add(cd);

			cd = new ChartData();
			cd.XData = "Remaining Budget";
			cd.YData = basedata.Budget - basedata.AC_ACWP;

			if (basedata.Budget > 0) points.Add(cd);

			//add actual data
			Series series = new Series();
			series.Color = Color.DarkBlue;
			series.BorderWidth = 2;
			series.ChartType = SeriesChartType.Bar;
			series.Name = "Hours";
			series.XValueMember = "XData";
			series.YValueMembers = "YData";
			series.YValueType = ChartValueType.Double;
			series.XValueType = ChartValueType.String;

			c.Series.Add(series);

			c.DataSource = points;

			return c;
		}

        private Chart AddActualChart(ProjectBase basedata)
		{
			Chart c = GetChartInstance();
			ChartArea chartarea = c.ChartAreas[0];

			//assign axix titles
			chartarea.AxisY.Name = Project.ActiveProject.Currency;
			chartarea.AxisY.Title = Project.ActiveProject.Currency;

			Title t = new Title();
			t.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold);
			t.Text = "Costs/Estimates";
			c.Titles.Add(t);

			List<ChartData> points = new List<ChartData>();

			//add planned data
			ChartData cd = new ChartData();
			cd.XData = "Planned value";
			cd.YData = basedata.PV_BCWS;

			// Planned value is shown only when it differs from EstimateCost, so two equal bars are
			// not drawn.
			if (basedata.EstimateCost != basedata.PV_BCWS) points.Add(cd);

			cd = new ChartData();
			// A non-zero FixedPrice changes only the label; the value is still EstimateCost.
			if (basedata.FixedPrice == 0) cd.XData = "Estimated Cost"; else cd.XData = "Fixed Cost";
			cd.YData = basedata.EstimateCost;

			points.Add(cd);

			cd = new ChartData();
			cd.XData = "Actual Cost";
			cd.YData = basedata.AC_ACWP;

			points.Add(cd);

			cd = new ChartData();
			cd.XData = "Remaining Cost";
			cd.YData = basedata.ETC;

			points.Add(cd);

			//add actual data
			Series series = new Series();
			series.Color = Color.DarkBlue;
			series.BorderWidth = 2;
			series.ChartType = SeriesChartType.Bar;
			series.Name = "Hours";
			series.XValueMember = "XData";
			series.YValueMembers = "YData";
			series.YValueType = ChartValueType.Double;
			series.XValueType = ChartValueType.String;

			c.Series.Add(series);

			c.DataSource = points;

			return c;
		}

        private Chart AddBurnDownChart(ProjectBase basedata)
		{
			Chart c = GetChartInstance();
			// Widened to 400 from the common 350.
			c.Width = 400;  
			
			ChartArea chartarea = c.ChartAreas[0];

			//assign axix titles
			chartarea.AxisY.Name = "Hours";
			chartarea.AxisY.Title = "Hours";

			Title t = new Title();
			t.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold);
			t.Text = "Burndown Charts";
			c.Titles.Add(t);

			Legend l = new Legend();
			l.Title = "";
			l.Name = "Projected";
			l.BackColor = Color.Transparent;
			l.DockedToChartArea = "MyChart";
			l.Docking = Docking.Bottom;
			l.IsDockedInsideChartArea = false;
			c.Legends.Add(l);


			// The table from GlobalData must have the Serie, date and Value columns named in the
			// binding below.
			DataTable table = GlobalData.GetDataSetBurnDownChart(basedata, false);

			c.DataBindCrossTable(table.AsEnumerable(), "Serie", "date", "Value", null);

			Int32 i = 0;
			foreach (Series s in c.Series)
			{
				s.ChartType = SeriesChartType.Spline;

				s.BorderWidth = 2;
				// The first series is drawn thicker (4) in dark green; further series keep width
				// 2.
				switch (i)
				{
					case 0:
						s.BorderWidth = 4;
						s.Color = Color.DarkGreen;
						break;
					case 1:
						s.Color = Color.DarkBlue;
						break;
					case 2:
						s.Color = Color.LightPink;
						break;
				}
				i++;
			}
			return c;
		}
		
		#endregion

		#endregion

        #region --Classes--

        /// <summary>
        /// One bar's label and value, typed as object so each builder can put a label string in
        /// XData and a number in YData; the chart reads them by property name.
        /// </summary>
        class ChartData
        {
            object xdata, ydata;

            public object XData
            {
                get { return xdata; }
                set { xdata = value; }
            }

            public object YData
            {
                get { return ydata; }
                set { ydata = value; }
            }
        }
        #endregion

    }
}
