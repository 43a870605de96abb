namespace ObroBex.Usercontrols
{
    partial class UCAssignmentView
    {
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem moveToEndOfWeekToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem normalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem endOfDayToolStripMenuItem;
        private System.Windows.Forms.ComboBox cmbUsers;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem hoursToolStripMenuItem;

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
            PlexityHide.GTP.CellLayout cellLayout3 = new PlexityHide.GTP.CellLayout();
            PlexityHide.GTP.LineOption lineOption9 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption10 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption11 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption12 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.GridColumn gridColumn1 = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn gridColumn2 = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn gridColumn3 = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn gridColumn4 = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn gridColumn5 = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn gridColumn6 = new PlexityHide.GTP.GridColumn();
            this.MasterUserPlanGantt = new PlexityHide.GTP.Gantt(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.moveToEndOfWeekToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hoursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endOfDayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbUsers = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MasterUserPlanGantt
            // 
            this.MasterUserPlanGantt.AllowAreaSelect = true;
            this.MasterUserPlanGantt.AllowAreaSelectPartlyInside = true;
            this.MasterUserPlanGantt.AutoScrollGridEnable = true;
            this.MasterUserPlanGantt.AutoScrollTimeEnable = true;
            this.MasterUserPlanGantt.BackColor = System.Drawing.SystemColors.Window;
            this.MasterUserPlanGantt.CollisionDetectionSyncron = false;
            this.MasterUserPlanGantt.ContextMenuStrip = this.contextMenuStrip1;
            this.MasterUserPlanGantt.ContextMenuStripTimeItemArea = null;
            this.MasterUserPlanGantt.DateScalerHeight = 50;
            this.MasterUserPlanGantt.DateScalerProperties.ContextMenuStrip = null;
            this.MasterUserPlanGantt.DateScalerProperties.FiscalYearStartMonth = 1;
            this.MasterUserPlanGantt.DateScalerProperties.FishEyeColor = System.Drawing.Color.LightBlue;
            this.MasterUserPlanGantt.DateScalerProperties.FishEyeenabled = true;
            this.MasterUserPlanGantt.DateScalerProperties.FishEyeMagnification = PlexityHide.GTP.FishEyeMagnification.Normal;
            this.MasterUserPlanGantt.DateScalerProperties.LowerBound = new System.DateTime(1000, 1, 1, 0, 0, 0, 0);
            this.MasterUserPlanGantt.DateScalerProperties.MarkerTextColor = System.Drawing.Color.Black;
            this.MasterUserPlanGantt.DateScalerProperties.ResizeType = PlexityHide.GTP.ResizingType.Fixed;
            this.MasterUserPlanGantt.DateScalerProperties.ScaleMarkerColor = System.Drawing.Color.Black;
            this.MasterUserPlanGantt.DateScalerProperties.ShowWeekNumbers = false;
            this.MasterUserPlanGantt.DateScalerProperties.SpanTextColor = System.Drawing.Color.DarkBlue;
            this.MasterUserPlanGantt.DateScalerProperties.StartOfWeek = System.DayOfWeek.Monday;
            this.MasterUserPlanGantt.DateScalerProperties.StartTime = new System.DateTime(2007, 2, 5, 4, 40, 33, 773);
            this.MasterUserPlanGantt.DateScalerProperties.StopTime = new System.DateTime(2007, 2, 25, 7, 13, 44, 862);
            this.MasterUserPlanGantt.DateScalerProperties.UpperBound = new System.DateTime(8000, 1, 1, 0, 0, 0, 0);
            this.MasterUserPlanGantt.DateScalerProperties.UseDayNumbersNotWeeks = true;
            this.MasterUserPlanGantt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MasterUserPlanGantt.DrawPyjamas = false;
            this.MasterUserPlanGantt.FocusedTimeItem = null;
            this.MasterUserPlanGantt.GridProperties.AutoCreateColumnsFromDataset = false;
            this.MasterUserPlanGantt.GridProperties.BackColor = System.Drawing.SystemColors.Window;
            this.MasterUserPlanGantt.GridProperties.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MasterUserPlanGantt.GridProperties.BottomColor = System.Drawing.Color.White;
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
            this.MasterUserPlanGantt.GridProperties.CellLayouts.Add(cellLayout1);
            this.MasterUserPlanGantt.GridProperties.CellLayouts.Add(cellLayout2);
            this.MasterUserPlanGantt.GridProperties.CellLayouts.Add(cellLayout3);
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
            gridColumn1.Title = "ID";
            gridColumn1.Tree = false;
            gridColumn1.Type = PlexityHide.GTP.CellType.SingleLineText;
            gridColumn1.Width = 50;
            gridColumn1.WrapHeaderText = false;
            gridColumn2.AllowMove = false;
            gridColumn2.AllowResize = false;
            gridColumn2.ColumnDerivedFromDS = false;
            gridColumn2.CurrentSortState = 0;
            gridColumn2.DataSourceColumn = null;
            gridColumn2.DataSourceColumnType = null;
            gridColumn2.DesiredSize = 0;
            gridColumn2.Hide = false;
            gridColumn2.LayoutName = "Default";
            gridColumn2.ReadOnly = false;
            gridColumn2.SortEnable = false;
            gridColumn2.Title = "Resource";
            gridColumn2.Tree = true;
            gridColumn2.Type = PlexityHide.GTP.CellType.SingleLineText;
            gridColumn2.Width = 150;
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
            gridColumn3.Title = "Task Name";
            gridColumn3.Tree = false;
            gridColumn3.Type = PlexityHide.GTP.CellType.SingleLineText;
            gridColumn3.Width = 200;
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
            gridColumn4.Title = "Start";
            gridColumn4.Tree = false;
            gridColumn4.Type = PlexityHide.GTP.CellType.DateTime;
            gridColumn4.Width = 70;
            gridColumn4.WrapHeaderText = false;
            gridColumn5.AllowMove = true;
            gridColumn5.AllowResize = true;
            gridColumn5.ColumnDerivedFromDS = false;
            gridColumn5.CurrentSortState = 0;
            gridColumn5.DataSourceColumn = null;
            gridColumn5.DataSourceColumnType = null;
            gridColumn5.DesiredSize = 0;
            gridColumn5.Hide = false;
            gridColumn5.LayoutName = "Default";
            gridColumn5.ReadOnly = false;
            gridColumn5.SortEnable = false;
            gridColumn5.Title = "Finish";
            gridColumn5.Tree = false;
            gridColumn5.Type = PlexityHide.GTP.CellType.DateTime;
            gridColumn5.Width = 70;
            gridColumn5.WrapHeaderText = false;
            gridColumn6.AllowMove = true;
            gridColumn6.AllowResize = true;
            gridColumn6.ColumnDerivedFromDS = false;
            gridColumn6.CurrentSortState = 0;
            gridColumn6.DataSourceColumn = null;
            gridColumn6.DataSourceColumnType = null;
            gridColumn6.DesiredSize = 0;
            gridColumn6.Hide = false;
            gridColumn6.LayoutName = "Default";
            gridColumn6.ReadOnly = false;
            gridColumn6.SortEnable = false;
            gridColumn6.Title = "Work%";
            gridColumn6.Tree = false;
            gridColumn6.Type = PlexityHide.GTP.CellType.SingleLineText;
            gridColumn6.Width = 50;
            gridColumn6.WrapHeaderText = false;
            this.MasterUserPlanGantt.GridProperties.Columns.Add(gridColumn1);
            this.MasterUserPlanGantt.GridProperties.Columns.Add(gridColumn2);
            this.MasterUserPlanGantt.GridProperties.Columns.Add(gridColumn3);
            this.MasterUserPlanGantt.GridProperties.Columns.Add(gridColumn4);
            this.MasterUserPlanGantt.GridProperties.Columns.Add(gridColumn5);
            this.MasterUserPlanGantt.GridProperties.Columns.Add(gridColumn6);
            this.MasterUserPlanGantt.GridProperties.ContextMenuStrip = null;
            this.MasterUserPlanGantt.GridProperties.DrawPyjamas = false;
            this.MasterUserPlanGantt.GridProperties.HasHeader = true;
            this.MasterUserPlanGantt.GridProperties.ImageList = null;
            this.MasterUserPlanGantt.GridProperties.PyjamasColor = System.Drawing.Color.LightBlue;
            this.MasterUserPlanGantt.GridProperties.PyjamasGradientColor = System.Drawing.SystemColors.ControlLightLight;
            this.MasterUserPlanGantt.GridProperties.RootNodes_DataMember = null;
            this.MasterUserPlanGantt.GridProperties.RootNodes_DataSource = null;
            this.MasterUserPlanGantt.GridWidth = 500;
            this.MasterUserPlanGantt.ImageList = null;
            this.MasterUserPlanGantt.Location = new System.Drawing.Point(0, 0);
            this.MasterUserPlanGantt.Name = "MasterUserPlanGantt";
            this.MasterUserPlanGantt.PyjamasColor = System.Drawing.SystemColors.ControlLightLight;
            this.MasterUserPlanGantt.PyjamasGradientColor = System.Drawing.SystemColors.ControlLight;
            this.MasterUserPlanGantt.ResizeAreaSize = 3;
            this.MasterUserPlanGantt.ScheduleMode = false;
            this.MasterUserPlanGantt.Size = new System.Drawing.Size(1002, 559);
            this.MasterUserPlanGantt.TabIndex = 3;
            this.MasterUserPlanGantt.Text = "UCAssignmentView";
            this.MasterUserPlanGantt.TimeMoveMarkerDate = true;
            this.MasterUserPlanGantt.TimeMoveMarkerRow = true;
            this.MasterUserPlanGantt.TodayLine = true;
            this.MasterUserPlanGantt.TodayLineColor = System.Drawing.Color.Red;
            this.MasterUserPlanGantt.TurnOffAllCollisionDetect = false;
            this.MasterUserPlanGantt.VerticalDayStripes = true;
            this.MasterUserPlanGantt.VerticalDayStripes_Days = new bool[] {
        true,
        false,
        false,
        false,
        false,
        false,
        true};
            this.MasterUserPlanGantt.VerticalDayStripesColor = System.Drawing.Color.LightBlue;
            this.MasterUserPlanGantt.VerticalDayStripesHighestResolution = PlexityHide.GTP.NonLinearTime.TimeResolution.days;
            this.MasterUserPlanGantt.VerticalDayStripesLowestResolution = PlexityHide.GTP.NonLinearTime.TimeResolution.days;
            this.MasterUserPlanGantt.VerticalLines = true;
            this.MasterUserPlanGantt.VerticalLinesColor = System.Drawing.Color.DarkBlue;
            this.MasterUserPlanGantt.OnTimeItemAreaMouseDown += new System.Windows.Forms.MouseEventHandler(this.MasterPlanGantt_OnTimeItemAreaMouseDown);
            this.MasterUserPlanGantt.OnTimeItem_StartValueResize += new PlexityHide.GTP.TimeItemEvent(this.MasterPlanGantt_OnTimeItem_StartValueResize);
            this.MasterUserPlanGantt.OnTimeItem_StopValueResize += new PlexityHide.GTP.TimeItemEvent(this.MasterPlanGantt_OnTimeItem_StopValueResize);
            this.MasterUserPlanGantt.OnTimeItem_SelectionChanged += new PlexityHide.GTP.TimeItemEvent(this.MasterPlanGantt_OnTimeItem_SelectionChanged);
            this.MasterUserPlanGantt.OnTimeItem_Move += new PlexityHide.GTP.TimeItemEvent(this.MasterPlanGantt_OnTimeItem_Move);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveToEndOfWeekToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 48);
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
            this.hoursToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.hoursToolStripMenuItem.Text = "&Hours";
            this.hoursToolStripMenuItem.Click += new System.EventHandler(this.hoursToolStripMenuItem_Click);
            // 
            // normalToolStripMenuItem
            // 
            this.normalToolStripMenuItem.Checked = true;
            this.normalToolStripMenuItem.CheckOnClick = true;
            this.normalToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.normalToolStripMenuItem.Name = "normalToolStripMenuItem";
            this.normalToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.normalToolStripMenuItem.Text = "&Day";
            this.normalToolStripMenuItem.Click += new System.EventHandler(this.normalToolStripMenuItem_Click);
            // 
            // endOfDayToolStripMenuItem
            // 
            this.endOfDayToolStripMenuItem.CheckOnClick = true;
            this.endOfDayToolStripMenuItem.Name = "endOfDayToolStripMenuItem";
            this.endOfDayToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.endOfDayToolStripMenuItem.Text = "&Week";
            this.endOfDayToolStripMenuItem.Click += new System.EventHandler(this.endOfDayToolStripMenuItem_Click);
            // 
            // cmbUsers
            // 
            this.cmbUsers.FormattingEnabled = true;
            this.cmbUsers.Items.AddRange(new object[] {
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
            this.cmbUsers.Location = new System.Drawing.Point(84, 3);
            this.cmbUsers.Name = "cmbUsers";
            this.cmbUsers.Size = new System.Drawing.Size(216, 21);
            this.cmbUsers.TabIndex = 4;
            this.cmbUsers.SelectedIndexChanged += new System.EventHandler(this.cmbUsers_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Users:";
            // 
            // UCAssignmentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbUsers);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.MasterUserPlanGantt);
            this.Name = "UCAssignmentView";
            this.Size = new System.Drawing.Size(1002, 559);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
