namespace ObroBex.Usercontrols
{
    partial class UCAllocation
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private bool loaded=false;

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

            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cbShow = new System.Windows.Forms.CheckBox();
            this.cmbUsers = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.AllocationGantt = new PlexityHide.GTP.Gantt(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.cbShow);
            this.splitContainer1.Panel1.Controls.Add(this.cmbUsers);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.AllocationGantt);
            this.splitContainer1.Size = new System.Drawing.Size(987, 661);
            this.splitContainer1.SplitterDistance = 40;
            this.splitContainer1.TabIndex = 4;
            // 
            // cbShow
            // 
            this.cbShow.AutoSize = true;
            this.cbShow.Enabled = false;
            this.cbShow.Location = new System.Drawing.Point(236, 8);
            this.cbShow.Name = "cbShow";
            this.cbShow.Size = new System.Drawing.Size(115, 17);
            this.cbShow.TabIndex = 3;
            this.cbShow.Text = "Allocation Leveling";
            this.cbShow.UseVisualStyleBackColor = true;
            this.cbShow.CheckedChanged += new System.EventHandler(this.cbShow_CheckedChanged);
            // 
            // cmbUsers
            // 
            this.cmbUsers.FormattingEnabled = true;
            this.cmbUsers.Location = new System.Drawing.Point(74, 5);
            this.cmbUsers.Name = "cmbUsers";
            this.cmbUsers.Size = new System.Drawing.Size(121, 21);
            this.cmbUsers.TabIndex = 1;
            this.cmbUsers.SelectedIndexChanged += new System.EventHandler(this.cmbUsers_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Show:";
            // 
            // AllocationGantt
            // 
            this.AllocationGantt.AllowAreaSelect = false;
            this.AllocationGantt.AllowAreaSelectPartlyInside = false;
            this.AllocationGantt.AutoScrollGridEnable = true;
            this.AllocationGantt.AutoScrollTimeEnable = true;
            this.AllocationGantt.BackColor = System.Drawing.SystemColors.Window;
            this.AllocationGantt.CollisionDetectionSyncron = true;
            this.AllocationGantt.ContextMenuStripTimeItemArea = null;
            this.AllocationGantt.DateScalerHeight = 46;
            this.AllocationGantt.DateScalerProperties.ContextMenuStrip = null;
            this.AllocationGantt.DateScalerProperties.FiscalYearStartMonth = 1;
            this.AllocationGantt.DateScalerProperties.FishEyeColor = System.Drawing.Color.AliceBlue;
            this.AllocationGantt.DateScalerProperties.FishEyeenabled = true;
            this.AllocationGantt.DateScalerProperties.FishEyeMagnification = PlexityHide.GTP.FishEyeMagnification.Enable;
            this.AllocationGantt.DateScalerProperties.LowerBound = new System.DateTime(1000, 1, 1, 0, 0, 0, 0);
            this.AllocationGantt.DateScalerProperties.MarkerTextColor = System.Drawing.Color.Black;
            this.AllocationGantt.DateScalerProperties.ResizeType = PlexityHide.GTP.ResizingType.None;
            this.AllocationGantt.DateScalerProperties.ScaleMarkerColor = System.Drawing.Color.Black;
            this.AllocationGantt.DateScalerProperties.ShowWeekNumbers = false;
            this.AllocationGantt.DateScalerProperties.SpanTextColor = System.Drawing.Color.SlateGray;
            this.AllocationGantt.DateScalerProperties.StartOfWeek = System.DayOfWeek.Monday;
            this.AllocationGantt.DateScalerProperties.StartTime = new System.DateTime(2007, 2, 5, 4, 40, 33, 773);
            this.AllocationGantt.DateScalerProperties.StopTime = new System.DateTime(2007, 2, 25, 7, 13, 44, 862);
            this.AllocationGantt.DateScalerProperties.UpperBound = new System.DateTime(8000, 1, 1, 0, 0, 0, 0);
            this.AllocationGantt.DateScalerProperties.UseDayNumbersNotWeeks = true;
            this.AllocationGantt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AllocationGantt.DrawPyjamas = false;
            this.AllocationGantt.FocusedTimeItem = null;
            this.AllocationGantt.GridProperties.AutoCreateColumnsFromDataset = false;
            this.AllocationGantt.GridProperties.BackColor = System.Drawing.SystemColors.Window;
            this.AllocationGantt.GridProperties.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.AllocationGantt.GridProperties.BottomColor = System.Drawing.Color.White;
           
            cellLayout1.BackgroundColor = System.Drawing.Color.White;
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
            this.AllocationGantt.GridProperties.CellLayouts.Add(cellLayout1);
            this.AllocationGantt.GridProperties.CellLayouts.Add(cellLayout2);
            this.AllocationGantt.GridProperties.CellLayouts.Add(cellLayout3);
            gridColumn1.AllowMove = true;
            gridColumn1.AllowResize = true;
            gridColumn1.ColumnDerivedFromDS = false;
            gridColumn1.CurrentSortState = PlexityHide.GTP.CompleteSortStates.None; 
            gridColumn1.DataSourceColumn = null;
            gridColumn1.DataSourceColumnType = null;
            gridColumn1.DesiredSize = 0;
            gridColumn1.Hide = false;
            gridColumn1.LayoutName = "Default";
            gridColumn1.ReadOnly = true;
            gridColumn1.SortEnable = false;
            gridColumn1.Title = "Name";
            gridColumn1.Tree = true;
            gridColumn1.Type = PlexityHide.GTP.CellType.Text;
            gridColumn1.Width = 200;
            gridColumn1.WrapHeaderText = false;
            this.AllocationGantt.GridProperties.Columns.Add(gridColumn1);
            this.AllocationGantt.GridProperties.ContextMenuStrip = null;
            this.AllocationGantt.GridProperties.DrawPyjamas = false;
            this.AllocationGantt.GridProperties.HasHeader = true;
            this.AllocationGantt.GridProperties.ImageList = null;
            this.AllocationGantt.GridProperties.PyjamasColor = System.Drawing.SystemColors.ControlLight;
            this.AllocationGantt.GridProperties.PyjamasGradientColor = System.Drawing.SystemColors.ControlLightLight;
            this.AllocationGantt.GridProperties.RootNodes_DataMember = null;
            this.AllocationGantt.GridProperties.RootNodes_DataSource = null;
            this.AllocationGantt.GridWidth = 500;
            this.AllocationGantt.ImageList = null;
            this.AllocationGantt.Location = new System.Drawing.Point(0, 0);
            this.AllocationGantt.Name = "AllocationGantt";
            this.AllocationGantt.PyjamasColor = System.Drawing.SystemColors.ControlLightLight;
            this.AllocationGantt.PyjamasGradientColor = System.Drawing.SystemColors.ControlLight;
            this.AllocationGantt.ResizeAreaSize = 3;
            this.AllocationGantt.ScheduleMode = false;
            this.AllocationGantt.Size = new System.Drawing.Size(987, 617);
            this.AllocationGantt.TabIndex = 4;
            this.AllocationGantt.Text = "AssignmentGantt";
            this.AllocationGantt.TimeMoveMarkerDate = true;
            this.AllocationGantt.TimeMoveMarkerRow = true;
            this.AllocationGantt.TodayLine = true;
            this.AllocationGantt.TodayLineColor = System.Drawing.Color.Black;
            this.AllocationGantt.TurnOffAllCollisionDetect = true;
            this.AllocationGantt.VerticalDayStripes = true;
            this.AllocationGantt.VerticalDayStripes_Days = new bool[] {
        true,
        false,
        false,
        false,
        false,
        false,
        true};
            this.AllocationGantt.VerticalDayStripesColor = System.Drawing.Color.LightGray;
            this.AllocationGantt.VerticalDayStripesHighestResolution = PlexityHide.GTP.NonLinearTime.TimeResolution.Hour;
            this.AllocationGantt.VerticalDayStripesLowestResolution = PlexityHide.GTP.NonLinearTime.TimeResolution.Hour;
            this.AllocationGantt.VerticalLines = true;
            this.AllocationGantt.VerticalLinesColor = System.Drawing.Color.Black;
            this.AllocationGantt.OnTimeItem_BeforeMove += new PlexityHide.GTP.TimeItemEvent(this.AllocationGantt_OnTimeItem_BeforeMove);
            this.AllocationGantt.OnTimeItem_AfterMove += new PlexityHide.GTP.TimeItemEvent(this.AllocationGantt_OnTimeItem_AfterMove);
            this.AllocationGantt.OnScaleChangeEvent += new System.EventHandler(this.AllocationGantt_OnScaleChangeEvent);
            this.AllocationGantt.OnTimeItem_ChangeRow+= new PlexityHide.GTP.TimeItemEvent(this.AllocationGantt_OnTimeItem_ChangeRow);
            // 
            // UCAllocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "UCAllocation";
            this.Size = new System.Drawing.Size(987, 661);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private PlexityHide.GTP.Gantt AllocationGantt;
        private System.Windows.Forms.ComboBox cmbUsers;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbShow;
    }
}
