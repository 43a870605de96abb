namespace ObroBex.Usercontrols
{
    partial class UCMasterPlanView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PlexityHide.GTP.CellLayout cellLayout1 = new PlexityHide.GTP.CellLayout();
            PlexityHide.GTP.LineOption lineOption1 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption2 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption3 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption4 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.CellLayout cellLayout2 = new PlexityHide.GTP.CellLayout();
            PlexityHide.GTP.LineOption lineOption5 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption6 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption7 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption8 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.CellLayout cellLayout3 = new PlexityHide.GTP.CellLayout();
            PlexityHide.GTP.LineOption lineOption9 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption10 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption11 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption12 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.GridColumn gridColumn1 = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn gridColumn2 = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn gridColumn3 = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn gridColumn4 = new PlexityHide.GTP.GridColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCMasterPlanView));
            this.MasterPlanGantt = new PlexityHide.GTP.Gantt(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToEndOfWeekToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hoursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endOfDayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fontColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbLevel = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MasterPlanGantt
            // 
            this.MasterPlanGantt.AllowAreaSelect = true;
            this.MasterPlanGantt.AllowAreaSelectPartlyInside = true;
            this.MasterPlanGantt.AutoScrollGridEnable = true;
            this.MasterPlanGantt.AutoScrollTimeEnable = true;
            this.MasterPlanGantt.BackColor = System.Drawing.SystemColors.Window;
            this.MasterPlanGantt.CollisionDetectionSyncron = false;
            this.MasterPlanGantt.ContextMenuStrip = this.contextMenuStrip1;
            this.MasterPlanGantt.ContextMenuStripTimeItemArea = null;
            this.MasterPlanGantt.DateScalerHeight = 50;
            this.MasterPlanGantt.DateScalerProperties.ContextMenuStrip = null;
            this.MasterPlanGantt.DateScalerProperties.FiscalYearStartMonth = 1;
            this.MasterPlanGantt.DateScalerProperties.FishEyeColor = System.Drawing.Color.LightBlue;
            this.MasterPlanGantt.DateScalerProperties.FishEyeenabled = true;
            this.MasterPlanGantt.DateScalerProperties.FishEyeMagnification = PlexityHide.GTP.FishEyeMagnification.Linear;
            this.MasterPlanGantt.DateScalerProperties.LowerBound = new System.DateTime(1000, 1, 1, 0, 0, 0, 0);
            this.MasterPlanGantt.DateScalerProperties.MarkerTextColor = System.Drawing.Color.Black;
            this.MasterPlanGantt.DateScalerProperties.ResizeType = PlexityHide.GTP.ResizingType.Zoom;
            this.MasterPlanGantt.DateScalerProperties.ScaleMarkerColor = System.Drawing.Color.Black;
            this.MasterPlanGantt.DateScalerProperties.ShowWeekNumbers = false;
            this.MasterPlanGantt.DateScalerProperties.SpanTextColor = System.Drawing.Color.DarkBlue;
            this.MasterPlanGantt.DateScalerProperties.StartOfWeek = System.DayOfWeek.Monday;
            this.MasterPlanGantt.DateScalerProperties.StartTime = new System.DateTime(2007, 2, 5, 4, 40, 33, 773);
            this.MasterPlanGantt.DateScalerProperties.StopTime = new System.DateTime(2007, 2, 25, 7, 13, 44, 862);
            this.MasterPlanGantt.DateScalerProperties.UpperBound = new System.DateTime(8000, 1, 1, 0, 0, 0, 0);
            this.MasterPlanGantt.DateScalerProperties.UseDayNumbersNotWeeks = true;
            this.MasterPlanGantt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MasterPlanGantt.DrawPyjamas = false;
            this.MasterPlanGantt.FocusedTimeItem = null;
            this.MasterPlanGantt.GridProperties.AutoCreateColumnsFromDataset = false;
            this.MasterPlanGantt.GridProperties.BackColor = System.Drawing.SystemColors.Window;
            this.MasterPlanGantt.GridProperties.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MasterPlanGantt.GridProperties.BottomColor = System.Drawing.Color.White;
            cellLayout1.BackgroundColor = System.Drawing.Color.White;
            cellLayout1.BackgroundUse = false;
            cellLayout1.DateTimeFormat = null;
            cellLayout1.DeSelectedColor = System.Drawing.SystemColors.Highlight;
            cellLayout1.EndEllipsis = false;
            cellLayout1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellLayout1.FontColor = System.Drawing.SystemColors.ControlText;
            cellLayout1.FontColorSelected = System.Drawing.SystemColors.HighlightText;
            cellLayout1.HeaderBackgroundColor = System.Drawing.Color.LightBlue;
            cellLayout1.HeaderBackgroundGradiantColor = System.Drawing.Color.LightBlue;
            cellLayout1.HorzAlign = System.Drawing.StringAlignment.Near;
            cellLayout1.ImageIndex_Select = -1;
            cellLayout1.ImageIndex_UnSelect = -1;
            lineOption1.Color = System.Drawing.Color.LightGray;
            lineOption1.Use = true;
            lineOption1.Width = 1;
            cellLayout1.LineBottom = lineOption1;
            lineOption2.Color = System.Drawing.Color.LightGray;
            lineOption2.Use = false;
            lineOption2.Width = 1;
            cellLayout1.LineLeft = lineOption2;
            lineOption3.Color = System.Drawing.Color.LightGray;
            lineOption3.Use = true;
            lineOption3.Width = 1;
            cellLayout1.LineRight = lineOption3;
            lineOption4.Color = System.Drawing.Color.LightGray;
            lineOption4.Use = false;
            lineOption4.Width = 1;
            cellLayout1.LineTop = lineOption4;
            cellLayout1.MinHeight = 19;
            cellLayout1.Name = "normal";
            cellLayout1.Padding = new System.Drawing.Rectangle(0, 0, 0, 0);
            cellLayout1.SelectedColor = System.Drawing.SystemColors.Highlight;
            cellLayout1.Spacing = new System.Drawing.Rectangle(0, 0, 0, 0);
            cellLayout1.VertAlign = System.Drawing.StringAlignment.Near;
            cellLayout2.BackgroundColor = System.Drawing.Color.White;
            cellLayout2.BackgroundUse = false;
            cellLayout2.DateTimeFormat = null;
            cellLayout2.DeSelectedColor = System.Drawing.SystemColors.Highlight;
            cellLayout2.EndEllipsis = false;
            cellLayout2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellLayout2.FontColor = System.Drawing.SystemColors.ControlText;
            cellLayout2.FontColorSelected = System.Drawing.SystemColors.HighlightText;
            cellLayout2.HeaderBackgroundColor = System.Drawing.SystemColors.ControlDark;
            cellLayout2.HeaderBackgroundGradiantColor = System.Drawing.SystemColors.ControlLight;
            cellLayout2.HorzAlign = System.Drawing.StringAlignment.Near;
            cellLayout2.ImageIndex_Select = -1;
            cellLayout2.ImageIndex_UnSelect = -1;
            lineOption5.Color = System.Drawing.Color.LightGray;
            lineOption5.Use = true;
            lineOption5.Width = 1;
            cellLayout2.LineBottom = lineOption5;
            lineOption6.Color = System.Drawing.Color.LightGray;
            lineOption6.Use = false;
            lineOption6.Width = 1;
            cellLayout2.LineLeft = lineOption6;
            lineOption7.Color = System.Drawing.Color.LightGray;
            lineOption7.Use = true;
            lineOption7.Width = 1;
            cellLayout2.LineRight = lineOption7;
            lineOption8.Color = System.Drawing.Color.LightGray;
            lineOption8.Use = false;
            lineOption8.Width = 1;
            cellLayout2.LineTop = lineOption8;
            cellLayout2.MinHeight = 19;
            cellLayout2.Name = "Summary";
            cellLayout2.Padding = new System.Drawing.Rectangle(0, 0, 0, 0);
            cellLayout2.SelectedColor = System.Drawing.SystemColors.Highlight;
            cellLayout2.Spacing = new System.Drawing.Rectangle(0, 0, 0, 0);
            cellLayout2.VertAlign = System.Drawing.StringAlignment.Near;
            cellLayout3.BackgroundColor = System.Drawing.Color.White;
            cellLayout3.BackgroundUse = false;
            cellLayout3.DateTimeFormat = null;
            cellLayout3.DeSelectedColor = System.Drawing.SystemColors.Highlight;
            cellLayout3.EndEllipsis = false;
            cellLayout3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellLayout3.FontColor = System.Drawing.SystemColors.ControlText;
            cellLayout3.FontColorSelected = System.Drawing.SystemColors.HighlightText;
            cellLayout3.HeaderBackgroundColor = System.Drawing.SystemColors.ControlDark;
            cellLayout3.HeaderBackgroundGradiantColor = System.Drawing.SystemColors.ControlLight;
            cellLayout3.HorzAlign = System.Drawing.StringAlignment.Near;
            cellLayout3.ImageIndex_Select = -1;
            cellLayout3.ImageIndex_UnSelect = -1;
            lineOption9.Color = System.Drawing.Color.LightGray;
            lineOption9.Use = true;
            lineOption9.Width = 1;
            cellLayout3.LineBottom = lineOption9;
            lineOption10.Color = System.Drawing.Color.LightGray;
            lineOption10.Use = false;
            lineOption10.Width = 1;
            cellLayout3.LineLeft = lineOption10;
            lineOption11.Color = System.Drawing.Color.LightGray;
            lineOption11.Use = true;
            lineOption11.Width = 1;
            cellLayout3.LineRight = lineOption11;
            lineOption12.Color = System.Drawing.Color.LightGray;
            lineOption12.Use = false;
            lineOption12.Width = 1;
            cellLayout3.LineTop = lineOption12;
            cellLayout3.MinHeight = 19;
            cellLayout3.Name = "Default";
            cellLayout3.Padding = new System.Drawing.Rectangle(0, 0, 0, 0);
            cellLayout3.SelectedColor = System.Drawing.SystemColors.Highlight;
            cellLayout3.Spacing = new System.Drawing.Rectangle(0, 0, 0, 0);
            cellLayout3.VertAlign = System.Drawing.StringAlignment.Near;
            this.MasterPlanGantt.GridProperties.CellLayouts.Add(cellLayout1);
            this.MasterPlanGantt.GridProperties.CellLayouts.Add(cellLayout2);
            this.MasterPlanGantt.GridProperties.CellLayouts.Add(cellLayout3);
            gridColumn1.AllowMove = true;
            gridColumn1.AllowResize = true;
            gridColumn1.ColumnDerivedFromDS = false;
            gridColumn1.CurrentSortState = 0;
            gridColumn1.DataSourceColumn = null;
            gridColumn1.DataSourceColumnType = null;
            gridColumn1.DesiredSize = 0;
            gridColumn1.Hide = false;
            gridColumn1.LayoutName = "Default";
            gridColumn1.ReadOnly = false;
            gridColumn1.SortEnable = false;
            gridColumn1.Title = "Name";
            gridColumn1.Tree = false;
            gridColumn1.Type = PlexityHide.GTP.CellType.SingleText;
            gridColumn1.Width = 200;
            gridColumn1.WrapHeaderText = false;
            gridColumn2.AllowMove = true;
            gridColumn2.AllowResize = true;
            gridColumn2.ColumnDerivedFromDS = false;
            gridColumn2.CurrentSortState = 0;
            gridColumn2.DataSourceColumn = null;
            gridColumn2.DataSourceColumnType = null;
            gridColumn2.DesiredSize = 0;
            gridColumn2.Hide = false;
            gridColumn2.LayoutName = "Default";
            gridColumn2.ReadOnly = false;
            gridColumn2.SortEnable = false;
            gridColumn2.Title = "Start";
            gridColumn2.Tree = false;
            gridColumn2.Type = PlexityHide.GTP.CellType.DateTimePicker;
            gridColumn2.Width = 70;
            gridColumn2.WrapHeaderText = false;
            gridColumn3.AllowMove = true;
            gridColumn3.AllowResize = true;
            gridColumn3.ColumnDerivedFromDS = false;
            gridColumn3.CurrentSortState = 0;
            gridColumn3.DataSourceColumn = null;
            gridColumn3.DataSourceColumnType = null;
            gridColumn3.DesiredSize = 0;
            gridColumn3.Hide = false;
            gridColumn3.LayoutName = "Default";
            gridColumn3.ReadOnly = false;
            gridColumn3.SortEnable = false;
            gridColumn3.Title = "Finish";
            gridColumn3.Tree = false;
            gridColumn3.Type = PlexityHide.GTP.CellType.DateTimePicker;
            gridColumn3.Width = 70;
            gridColumn3.WrapHeaderText = false;
            gridColumn4.AllowMove = true;
            gridColumn4.AllowResize = true;
            gridColumn4.ColumnDerivedFromDS = false;
            gridColumn4.CurrentSortState = 0;
            gridColumn4.DataSourceColumn = null;
            gridColumn4.DataSourceColumnType = null;
            gridColumn4.DesiredSize = 0;
            gridColumn4.Hide = false;
            gridColumn4.LayoutName = "Default";
            gridColumn4.ReadOnly = false;
            gridColumn4.SortEnable = false;
            gridColumn4.Title = "Work%";
            gridColumn4.Tree = false;
            gridColumn4.Type = PlexityHide.GTP.CellType.SingleText;
            gridColumn4.Width = 50;
            gridColumn4.WrapHeaderText = false;
            this.MasterPlanGantt.GridProperties.Columns.Add(gridColumn1);
            this.MasterPlanGantt.GridProperties.Columns.Add(gridColumn2);
            this.MasterPlanGantt.GridProperties.Columns.Add(gridColumn3);
            this.MasterPlanGantt.GridProperties.Columns.Add(gridColumn4);
            this.MasterPlanGantt.GridProperties.ContextMenuStrip = null;
            this.MasterPlanGantt.GridProperties.DrawPyjamas = false;
            this.MasterPlanGantt.GridProperties.HasHeader = true;
            this.MasterPlanGantt.GridProperties.ImageList = null;
            this.MasterPlanGantt.GridProperties.PyjamasColor = System.Drawing.Color.LightBlue;
            this.MasterPlanGantt.GridProperties.PyjamasGradientColor = System.Drawing.SystemColors.ControlLightLight;
            this.MasterPlanGantt.GridProperties.RootNodes_DataMember = null;
            this.MasterPlanGantt.GridProperties.RootNodes_DataSource = null;
            this.MasterPlanGantt.GridWidth = 500;
            this.MasterPlanGantt.ImageList = null;
            this.MasterPlanGantt.Location = new System.Drawing.Point(0, 0);
            this.MasterPlanGantt.Name = "MasterPlanGantt";
            this.MasterPlanGantt.PyjamasColor = System.Drawing.SystemColors.ControlLightLight;
            this.MasterPlanGantt.PyjamasGradientColor = System.Drawing.SystemColors.ControlLight;
            this.MasterPlanGantt.ResizeAreaSize = 3;
            this.MasterPlanGantt.ScheduleMode = false;
            this.MasterPlanGantt.Size = new System.Drawing.Size(1002, 559);
            this.MasterPlanGantt.TabIndex = 3;
            this.MasterPlanGantt.Text = "MasterPlanGantt";
            this.MasterPlanGantt.TimeMoveMarkerDate = true;
            this.MasterPlanGantt.TimeMoveMarkerRow = true;
            this.MasterPlanGantt.TodayLine = true;
            this.MasterPlanGantt.TodayLineColor = System.Drawing.Color.Red;
            this.MasterPlanGantt.TurnOffAllCollisionDetect = false;
            this.MasterPlanGantt.VerticalDayStripes = true;
            this.MasterPlanGantt.VerticalDayStripes_Days = new bool[] {
        true,
        false,
        false,
        false,
        false,
        false,
        true};
            this.MasterPlanGantt.VerticalDayStripesColor = System.Drawing.Color.LightBlue;
            this.MasterPlanGantt.VerticalDayStripesHighestResolution = PlexityHide.GTP.NonLinearTime.TimeResolution.days;
            this.MasterPlanGantt.VerticalDayStripesLowestResolution = PlexityHide.GTP.NonLinearTime.TimeResolution.days;
            this.MasterPlanGantt.VerticalLines = true;
            this.MasterPlanGantt.VerticalLinesColor = System.Drawing.Color.DarkBlue;
            this.MasterPlanGantt.OnTimeItemAreaMouseDown += new System.Windows.Forms.MouseEventHandler(this.MasterPlanGantt_OnTimeItemAreaMouseDown);
            this.MasterPlanGantt.OnTimeItem_StartValueResize += new PlexityHide.GTP.TimeItemEvent(this.MasterPlanGantt_OnTimeItem_StartValueResize);
            this.MasterPlanGantt.OnTimeItem_StopValueResize += new PlexityHide.GTP.TimeItemEvent(this.MasterPlanGantt_OnTimeItem_StopValueResize);
            this.MasterPlanGantt.OnTimeItem_SelectionChanged += new PlexityHide.GTP.TimeItemEvent(this.MasterPlanGantt_OnTimeItem_SelectionChanged);
            this.MasterPlanGantt.OnTimeItem_Move += new PlexityHide.GTP.TimeItemEvent(this.MasterPlanGantt_OnTimeItem_Move);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeNameToolStripMenuItem,
            this.newTaskToolStripMenuItem,
            this.deleteTaskToolStripMenuItem,
            this.moveToEndOfWeekToolStripMenuItem,
            this.viToolStripMenuItem,
            this.hideNameToolStripMenuItem,
            this.fontToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 180);
            // 
            // changeNameToolStripMenuItem
            // 
            this.changeNameToolStripMenuItem.Name = "changeNameToolStripMenuItem";
            this.changeNameToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.changeNameToolStripMenuItem.Text = "&Change Name";
            this.changeNameToolStripMenuItem.Click += new System.EventHandler(this.changeNameToolStripMenuItem_Click);
            // 
            // newTaskToolStripMenuItem
            // 
            this.newTaskToolStripMenuItem.Name = "newTaskToolStripMenuItem";
            this.newTaskToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.newTaskToolStripMenuItem.Text = "&New Task";
            this.newTaskToolStripMenuItem.Click += new System.EventHandler(this.newTaskToolStripMenuItem_Click);
            // 
            // deleteTaskToolStripMenuItem
            // 
            this.deleteTaskToolStripMenuItem.Name = "deleteTaskToolStripMenuItem";
            this.deleteTaskToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deleteTaskToolStripMenuItem.Text = "&Delete Task";
            this.deleteTaskToolStripMenuItem.Click += new System.EventHandler(this.deleteTaskToolStripMenuItem_Click);
            // 
            // moveToEndOfWeekToolStripMenuItem
            // 
            this.moveToEndOfWeekToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hoursToolStripMenuItem,
            this.normalToolStripMenuItem,
            this.endOfDayToolStripMenuItem});
            this.moveToEndOfWeekToolStripMenuItem.Name = "moveToEndOfWeekToolStripMenuItem";
            this.moveToEndOfWeekToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.moveToEndOfWeekToolStripMenuItem.Text = "Auto Adjust";
            // 
            // hoursToolStripMenuItem
            // 
            this.hoursToolStripMenuItem.CheckOnClick = true;
            this.hoursToolStripMenuItem.Name = "hoursToolStripMenuItem";
            this.hoursToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.hoursToolStripMenuItem.Text = "&Hours";
            this.hoursToolStripMenuItem.Click += new System.EventHandler(this.hoursToolStripMenuItem_Click);
            // 
            // normalToolStripMenuItem
            // 
            this.normalToolStripMenuItem.Checked = true;
            this.normalToolStripMenuItem.CheckOnClick = true;
            this.normalToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.normalToolStripMenuItem.Name = "normalToolStripMenuItem";
            this.normalToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.normalToolStripMenuItem.Text = "&Day";
            this.normalToolStripMenuItem.Click += new System.EventHandler(this.normalToolStripMenuItem_Click);
            // 
            // endOfDayToolStripMenuItem
            // 
            this.endOfDayToolStripMenuItem.CheckOnClick = true;
            this.endOfDayToolStripMenuItem.Name = "endOfDayToolStripMenuItem";
            this.endOfDayToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.endOfDayToolStripMenuItem.Text = "&Week";
            this.endOfDayToolStripMenuItem.Click += new System.EventHandler(this.endOfDayToolStripMenuItem_Click);
            // 
            // viToolStripMenuItem
            // 
            this.viToolStripMenuItem.Name = "viToolStripMenuItem";
            this.viToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.viToolStripMenuItem.Text = "&Hide Delay";
            this.viToolStripMenuItem.Click += new System.EventHandler(this.viToolStripMenuItem_Click);
            // 
            // hideNameToolStripMenuItem
            // 
            this.hideNameToolStripMenuItem.Name = "hideNameToolStripMenuItem";
            this.hideNameToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.hideNameToolStripMenuItem.Text = "Hide &Name";
            this.hideNameToolStripMenuItem.Click += new System.EventHandler(this.hideNameToolStripMenuItem_Click);
            // 
            // fontToolStripMenuItem
            // 
            this.fontToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fontColorToolStripMenuItem,
            this.bToolStripMenuItem,
            this.changeFontToolStripMenuItem});
            this.fontToolStripMenuItem.Name = "fontToolStripMenuItem";
            this.fontToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.fontToolStripMenuItem.Text = "&Font";
            this.fontToolStripMenuItem.Visible = false;
            // 
            // fontColorToolStripMenuItem
            // 
            this.fontColorToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("fontColorToolStripMenuItem.Image")));
            this.fontColorToolStripMenuItem.Name = "fontColorToolStripMenuItem";
            this.fontColorToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.fontColorToolStripMenuItem.Text = "Font Color";
            this.fontColorToolStripMenuItem.Click += new System.EventHandler(this.fontColorToolStripMenuItem_Click);
            // 
            // bToolStripMenuItem
            // 
            this.bToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("bToolStripMenuItem.Image")));
            this.bToolStripMenuItem.Name = "bToolStripMenuItem";
            this.bToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.bToolStripMenuItem.Text = "Back Color";
            this.bToolStripMenuItem.Click += new System.EventHandler(this.bToolStripMenuItem_Click);
            // 
            // changeFontToolStripMenuItem
            // 
            this.changeFontToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("changeFontToolStripMenuItem.Image")));
            this.changeFontToolStripMenuItem.Name = "changeFontToolStripMenuItem";
            this.changeFontToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.changeFontToolStripMenuItem.Text = "Change Font";
            this.changeFontToolStripMenuItem.Click += new System.EventHandler(this.changeFontToolStripMenuItem_Click);
            // 
            // cmbLevel
            // 
            this.cmbLevel.FormattingEnabled = true;
            this.cmbLevel.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cmbLevel.Location = new System.Drawing.Point(84, 3);
            this.cmbLevel.Name = "cmbLevel";
            this.cmbLevel.Size = new System.Drawing.Size(59, 21);
            this.cmbLevel.TabIndex = 4;
            this.cmbLevel.SelectedIndexChanged += new System.EventHandler(this.cmbLevel_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-1, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Summary Level:";
            // 
            // colorDialog1
            // 
            this.colorDialog1.AllowFullOpen = false;
            // 
            // fontDialog1
            // 
            this.fontDialog1.AllowScriptChange = false;
            this.fontDialog1.FontMustExist = true;
            this.fontDialog1.ShowEffects = false;
            // 
            // UCMasterPlanView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbLevel);
            this.Controls.Add(this.MasterPlanGantt);
            this.Name = "UCMasterPlanView";
            this.Size = new System.Drawing.Size(1002, 559);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PlexityHide.GTP.Gantt MasterPlanGantt;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem moveToEndOfWeekToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem normalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem endOfDayToolStripMenuItem;
        private System.Windows.Forms.ComboBox cmbLevel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem viToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hideNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hoursToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fontToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fontColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeFontToolStripMenuItem;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.FontDialog fontDialog1;
    }
}
