namespace ObroBex.Usercontrols
{
    partial class UCProjectGantt
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.gantt1 = new PlexityHide.GTP.Gantt(this.components);
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoAdjustToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hoursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.daysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.weekToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showCriticalPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gantt1
            // 
            this.gantt1.AllowAreaSelect = false;
            this.gantt1.AllowAreaSelectPartlyInside = false;
            this.gantt1.AutoScrollGridEnable = true;
            this.gantt1.AutoScrollTimeEnable = true;
            this.gantt1.BackColor = System.Drawing.SystemColors.Window;
            this.gantt1.CollisionDetectionSyncron = true;
            this.gantt1.ContextMenuStripTimeItemArea = null;
            this.gantt1.DateScalerHeight = 46;
            this.gantt1.DateScalerProperties.ContextMenuStrip = null;
            this.gantt1.DateScalerProperties.FiscalYearStartMonth = 1;
            this.gantt1.DateScalerProperties.FishEyeColor = System.Drawing.Color.LightBlue;
            this.gantt1.DateScalerProperties.FishEyeenabled = true;
            this.gantt1.DateScalerProperties.FishEyeMagnification = default(PlexityHide.GTP.FishEyeMagnification);
            this.gantt1.DateScalerProperties.LowerBound = new System.DateTime(1000, 1, 1, 0, 0, 0, 0);
            this.gantt1.DateScalerProperties.MarkerTextColor = System.Drawing.Color.DarkBlue;
            this.gantt1.DateScalerProperties.ResizeType = default(PlexityHide.GTP.ResizingType);
            this.gantt1.DateScalerProperties.ScaleMarkerColor = System.Drawing.Color.DarkBlue;
            this.gantt1.DateScalerProperties.ShowWeekNumbers = false;
            this.gantt1.DateScalerProperties.SpanTextColor = System.Drawing.Color.DarkBlue;
            this.gantt1.DateScalerProperties.StartOfWeek = System.DayOfWeek.Monday;
            this.gantt1.DateScalerProperties.StartTime = new System.DateTime(2007, 2, 5, 4, 40, 33, 773);
            this.gantt1.DateScalerProperties.StopTime = new System.DateTime(2007, 2, 25, 7, 13, 44, 862);
            this.gantt1.DateScalerProperties.UpperBound = new System.DateTime(8000, 1, 1, 0, 0, 0, 0);
            this.gantt1.DateScalerProperties.UseDayNumbersNotWeeks = true;
            this.gantt1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gantt1.DrawPyjamas = false;
            this.gantt1.FocusedTimeItem = null;
            this.gantt1.GridProperties.AutoCreateColumnsFromDataset = false;
            this.gantt1.GridProperties.BackColor = System.Drawing.SystemColors.Window;
            this.gantt1.GridProperties.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gantt1.GridProperties.BottomColor = System.Drawing.Color.White;
            cellLayout1.BackgroundColor = System.Drawing.Color.LightCoral;
            cellLayout1.BackgroundUse = false;
            cellLayout1.DateTimeFormat = null;
            cellLayout1.DeSelectedColor = System.Drawing.SystemColors.Highlight;
            cellLayout1.EndEllipsis = false;
            cellLayout1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellLayout1.FontColor = System.Drawing.SystemColors.ControlText;
            cellLayout1.FontColorSelected = System.Drawing.SystemColors.HighlightText;
            cellLayout1.HeaderBackgroundColor = System.Drawing.SystemColors.ControlDark;
            cellLayout1.HeaderBackgroundGradiantColor = System.Drawing.SystemColors.ControlLight;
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
            this.gantt1.GridProperties.CellLayouts.Add(cellLayout1);
            this.gantt1.GridProperties.CellLayouts.Add(cellLayout2);
            this.gantt1.GridProperties.ContextMenuStrip = null;
            this.gantt1.GridProperties.DrawPyjamas = false;
            this.gantt1.GridProperties.HasHeader = true;
            this.gantt1.GridProperties.ImageList = null;
            this.gantt1.GridProperties.PyjamasColor = System.Drawing.SystemColors.ControlLight;
            this.gantt1.GridProperties.PyjamasGradientColor = System.Drawing.SystemColors.ControlLightLight;
            this.gantt1.GridProperties.RootNodes_DataMember = null;
            this.gantt1.GridProperties.RootNodes_DataSource = null;
            this.gantt1.GridWidth = 500;
            this.gantt1.ImageList = null;
            this.gantt1.Location = new System.Drawing.Point(0, 0);
            this.gantt1.Name = "gantt1";
            this.gantt1.PyjamasColor = System.Drawing.SystemColors.ControlLightLight;
            this.gantt1.PyjamasGradientColor = System.Drawing.SystemColors.ControlLight;
            this.gantt1.ResizeAreaSize = 3;
            this.gantt1.ScheduleMode = false;
            this.gantt1.Size = new System.Drawing.Size(886, 607);
            this.gantt1.TabIndex = 1;
            this.gantt1.Text = "gantt1";
            this.gantt1.TimeMoveMarkerDate = true;
            this.gantt1.TimeMoveMarkerRow = true;
            this.gantt1.TodayLine = true;
            this.gantt1.TodayLineColor = System.Drawing.Color.Red;
            this.gantt1.TurnOffAllCollisionDetect = true;
            this.gantt1.VerticalDayStripes = true;
            this.gantt1.VerticalDayStripes_Days = new bool[] {
        true,
        false,
        false,
        false,
        false,
        false,
        true};
            this.gantt1.VerticalDayStripesColor = System.Drawing.Color.LightBlue;
            this.gantt1.VerticalDayStripesHighestResolution = PlexityHide.GTP.NonLinearTime.TimeResolution.Days;
            this.gantt1.VerticalDayStripesLowestResolution = PlexityHide.GTP.NonLinearTime.TimeResolution.Days;
            this.gantt1.VerticalLines = true;
            this.gantt1.VerticalLinesColor = System.Drawing.Color.Black;
            this.gantt1.OnTimeItem_BeforeMove += new PlexityHide.GTP.TimeItemEvent(this.gantt1_OnTimeItem_BeforeMove);
            this.gantt1.OnTimeItemAreaClick += new System.EventHandler(this.gantt1_OnTimeItemAreaClick);
            this.gantt1.OnTimeItemAreaPaintBackground += new PlexityHide.GTP.OffscreenDrawEvent(this.gantt1_OnTimeItemAreaPaintBackground);
            this.gantt1.OnTimeItem_UserDrawBounds += new PlexityHide.GTP.TimeItemEvent(this.gantt1_OnTimeItem_UserDrawBounds);
            this.gantt1.OnTimeItem_LinkCreate += new PlexityHide.GTP.TimeItemEvent(this.gantt1_OnTimeItem_LinkCreate);
            this.gantt1.OnTimeItem_AfterMove += new PlexityHide.GTP.TimeItemEvent(this.gantt1_OnTimeItem_AfterMove);
            this.gantt1.OnTimeItemAreaMouseUp += new System.Windows.Forms.MouseEventHandler(this.gantt1_OnTimeItemAreaMouseUp);
            this.gantt1.OnScaleChangeEvent += new System.EventHandler(this.gantt1_OnScaleChangeEvent);
            this.gantt1.OnGridClick += new System.EventHandler(this.gantt1_OnGridClick);
            this.gantt1.OnTimeItem_Hoover += new PlexityHide.GTP.TimeItemEvent(this.gantt1_OnTimeItem_Hoover);
            this.gantt1.OnGridKeyDown += new System.Windows.Forms.KeyEventHandler(this.gantt1_OnGridKeyDown);
            this.gantt1.OnTimeItemAreaMouseDown += new System.Windows.Forms.MouseEventHandler(this.gantt1_OnTimeItemAreaMouseDown);
            this.gantt1.OnTimeItem_StartValueResize += new PlexityHide.GTP.TimeItemEvent(this.gantt1_OnTimeItem_StartValueResize);
            this.gantt1.OnTimeItemAreaMouseHover += new System.EventHandler(this.gantt1_OnTimeItemAreaMouseHover);
            this.gantt1.OnTimeItemAreaKeyUp += new System.Windows.Forms.KeyEventHandler(this.gantt1_OnTimeItemAreaKeyUp);
            this.gantt1.OnTimeItemAreaMouseMove += new System.Windows.Forms.MouseEventHandler(this.gantt1_OnTimeItemAreaMouseMove);
            this.gantt1.OnTimeItemAreaKeyDown += new System.Windows.Forms.KeyEventHandler(this.gantt1_OnTimeItemAreaKeyDown);
            this.gantt1.OnTimeItem_StopValueResize += new PlexityHide.GTP.TimeItemEvent(this.gantt1_OnTimeItem_StopValueResize);
            this.gantt1.OnGridCellSelectChanged += new PlexityHide.GTP.CellSelectChangedHandler(this.gantt1_OnGridCellSelectChanged);
            this.gantt1.OnTimeItem_SelectionChanged += new PlexityHide.GTP.TimeItemEvent(this.gantt1_OnTimeItem_SelectionChanged);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteLinkToolStripMenuItem,
            this.deleteTaskToolStripMenuItem,
            this.autoAdjustToolStripMenuItem,
            this.showCriticalPathToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(172, 92);
            // 
            // deleteLinkToolStripMenuItem
            // 
            this.deleteLinkToolStripMenuItem.Name = "deleteLinkToolStripMenuItem";
            this.deleteLinkToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.deleteLinkToolStripMenuItem.Text = "&Delete Link";
            this.deleteLinkToolStripMenuItem.Visible = false;
            this.deleteLinkToolStripMenuItem.Click += new System.EventHandler(this.deleteLinkToolStripMenuItem_Click);
            // 
            // deleteTaskToolStripMenuItem
            // 
            this.deleteTaskToolStripMenuItem.Name = "deleteTaskToolStripMenuItem";
            this.deleteTaskToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.deleteTaskToolStripMenuItem.Text = "Delete &Task";
            this.deleteTaskToolStripMenuItem.Visible = false;
            this.deleteTaskToolStripMenuItem.Click += new System.EventHandler(this.deleteTaskToolStripMenuItem_Click);
            // 
            // autoAdjustToolStripMenuItem
            // 
            this.autoAdjustToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hoursToolStripMenuItem,
            this.daysToolStripMenuItem,
            this.weekToolStripMenuItem});
            this.autoAdjustToolStripMenuItem.Name = "autoAdjustToolStripMenuItem";
            this.autoAdjustToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.autoAdjustToolStripMenuItem.Text = "Auto Adjust";
            this.autoAdjustToolStripMenuItem.Click += new System.EventHandler(this.autoAdjustToolStripMenuItem_Click);
            // 
            // hoursToolStripMenuItem
            // 
            this.hoursToolStripMenuItem.CheckOnClick = true;
            this.hoursToolStripMenuItem.Name = "hoursToolStripMenuItem";
            this.hoursToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.hoursToolStripMenuItem.Text = "&Hours";
            this.hoursToolStripMenuItem.Click += new System.EventHandler(this.hoursToolStripMenuItem_Click);
            // 
            // daysToolStripMenuItem
            // 
            this.daysToolStripMenuItem.CheckOnClick = true;
            this.daysToolStripMenuItem.Name = "daysToolStripMenuItem";
            this.daysToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.daysToolStripMenuItem.Text = "&Days";
            this.daysToolStripMenuItem.Click += new System.EventHandler(this.daysToolStripMenuItem_Click);
            // 
            // weekToolStripMenuItem
            // 
            this.weekToolStripMenuItem.CheckOnClick = true;
            this.weekToolStripMenuItem.Name = "weekToolStripMenuItem";
            this.weekToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.weekToolStripMenuItem.Text = "&Week";
            this.weekToolStripMenuItem.Click += new System.EventHandler(this.weekToolStripMenuItem_Click);
            // 
            // showCriticalPathToolStripMenuItem
            // 
            this.showCriticalPathToolStripMenuItem.CheckOnClick = true;
            this.showCriticalPathToolStripMenuItem.Name = "showCriticalPathToolStripMenuItem";
            this.showCriticalPathToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.showCriticalPathToolStripMenuItem.Text = "&Show Critical Path";
            this.showCriticalPathToolStripMenuItem.Click += new System.EventHandler(this.showCriticalPathToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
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
            // UCProjectGantt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gantt1);
            this.Name = "UCProjectGantt";
            this.Size = new System.Drawing.Size(886, 607);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PlexityHide.GTP.Gantt gantt1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem autoAdjustToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hoursToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem daysToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem weekToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteLinkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteTaskToolStripMenuItem;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ToolStripMenuItem showCriticalPathToolStripMenuItem;
    }
}
