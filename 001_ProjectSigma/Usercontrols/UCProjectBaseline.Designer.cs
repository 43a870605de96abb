namespace ObroBex.Usercontrols
{
    partial class UCProjectBaseline
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private PlexityHide.GTP.Gantt gantt1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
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
            this.gantt1.DateScalerProperties.FishEyeMagnification = PlexityHide.GTP.FishEyeMagnification.NoMagnification;
            this.gantt1.DateScalerProperties.LowerBound = new System.DateTime(1000, 1, 1, 0, 0, 0, 0);
            this.gantt1.DateScalerProperties.MarkerTextColor = System.Drawing.Color.Black;
            this.gantt1.DateScalerProperties.ResizeType = PlexityHide.GTP.ResizingType.ResizeBothHeightAndWidth;
            this.gantt1.DateScalerProperties.ScaleMarkerColor = System.Drawing.Color.Black;
            this.gantt1.DateScalerProperties.ShowWeekNumbers = false;
            this.gantt1.DateScalerProperties.SpanTextColor = System.Drawing.Color.DarkBlue;
            this.gantt1.DateScalerProperties.StartOfWeek = System.DayOfWeek.Monday;
            this.gantt1.DateScalerProperties.StartTime = new System.DateTime(((long)(633074052337725942)));
            this.gantt1.DateScalerProperties.StopTime = new System.DateTime(((long)(633076032428631932)));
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
            this.gantt1.VerticalDayStripesHighestResolution = PlexityHide.GTP.NonLinearTime.TimeResolution.Day;
            this.gantt1.VerticalDayStripesLowestResolution = PlexityHide.GTP.NonLinearTime.TimeResolution.Day;
            this.gantt1.VerticalLines = true;
            this.gantt1.VerticalLinesColor = System.Drawing.Color.Black;
            this.gantt1.OnTimeItem_BeforeMove += new PlexityHide.GTP.TimeItemEvent(this.gantt1_OnTimeItem_BeforeMove);
            this.gantt1.OnTimeItemAreaPaintBackground += new PlexityHide.GTP.OffscreenDrawEvent(this.gantt1_OnTimeItemAreaPaintBackground);
            this.gantt1.OnTimeItemAreaMouseDown += new System.Windows.Forms.MouseEventHandler(this.gantt1_OnTimeItemAreaMouseDown);
            this.gantt1.OnTimeItem_StartValueResize += new PlexityHide.GTP.TimeItemEvent(this.gantt1_OnTimeItem_StartValueResize);
            this.gantt1.OnTimeItem_StopValueResize += new PlexityHide.GTP.TimeItemEvent(this.gantt1_OnTimeItem_StopValueResize);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // UCProjectBaseline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gantt1);
            this.Name = "UCProjectBaseline";
            this.Size = new System.Drawing.Size(886, 607);
            this.ResumeLayout(false);


        }

        #endregion
    }
}
