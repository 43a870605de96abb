/*
 * Shows a Gantt chart in schedule mode inside the right panel of a split container that fills the
 * control, with every setting applied once in InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObroBex.ProjectEngine;
using ObroBex.Properties;
using ObroBex.Usercontrols;
using PlexityHide.GTP;

namespace ObroBex.Usercontrols
{
    /// <summary>
    /// 日历展示
    /// </summary>
    public class CalendarShow : BaseControl
    {
        /// <summary>
        /// The Gantt chart is created with this container, so disposing the container releases the
        /// chart.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private PlexityHide.GTP.Gantt CalendarGantt;

        public CalendarShow()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only stripe days at indexes 0 and 6 are shaded light gray.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PlexityHide.GTP.CellLayout normalLayout = new PlexityHide.GTP.CellLayout();
            PlexityHide.GTP.LineOption normalLineBottom = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption normalLineLeft = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption normalLineRight = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption normalLineTop = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.CellLayout summaryLayout = new PlexityHide.GTP.CellLayout();
            PlexityHide.GTP.LineOption summaryLineBottom = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption summaryLineLeft = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption summaryLineRight = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption summaryLineTop = new PlexityHide.GTP.LineOption();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.CalendarGantt = new PlexityHide.GTP.Gantt(this.components);
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel2.Controls.Add(this.CalendarGantt);
            this.splitContainer1.Size = new System.Drawing.Size(957, 608);
            this.splitContainer1.SplitterDistance = 319;
            this.splitContainer1.TabIndex = 0;
            // 
            // CalendarGantt
            // 
            this.CalendarGantt.AllowAreaSelect = false;
            this.CalendarGantt.AllowAreaSelectPartlyInside = false;
            this.CalendarGantt.AutoScrollGridEnable = true;
            this.CalendarGantt.AutoScrollTimeEnable = true;
            this.CalendarGantt.BackColor = System.Drawing.SystemColors.Window;
            this.CalendarGantt.CollisionDetectionSyncron = true;
            this.CalendarGantt.ContextMenuStripTimeItemArea = null;
            this.CalendarGantt.DateScalerHeight = 100;
            this.CalendarGantt.DateScalerProperties.ContextMenuStrip = null;
            this.CalendarGantt.DateScalerProperties.FiscalYearStartMonth = 1;
            this.CalendarGantt.DateScalerProperties.FishEyeColor = System.Drawing.Color.AliceBlue;
            this.CalendarGantt.DateScalerProperties.FishEyeenabled = true;
            this.CalendarGantt.DateScalerProperties.FishEyeMagnification = PlexityHide.GTP.FishEyeMagnification.Small;
            this.CalendarGantt.DateScalerProperties.LowerBound = new System.DateTime(1000, 1, 1, 0, 0, 0, 0);
            this.CalendarGantt.DateScalerProperties.MarkerTextColor = System.Drawing.Color.Black;
            this.CalendarGantt.DateScalerProperties.ResizeType = PlexityHide.GTP.ResizingType.Standard;
            this.CalendarGantt.DateScalerProperties.ScaleMarkerColor = System.Drawing.Color.Black;
            this.CalendarGantt.DateScalerProperties.ShowWeekNumbers = false;
            this.CalendarGantt.DateScalerProperties.SpanTextColor = System.Drawing.Color.SlateGray;
            this.CalendarGantt.DateScalerProperties.StartOfWeek = System.DayOfWeek.Monday;
            this.CalendarGantt.DateScalerProperties.StartTime = new System.DateTime(2007, 2, 5, 4, 40, 33, 773);
            this.CalendarGantt.DateScalerProperties.StopTime = new System.DateTime(2007, 2, 25, 7, 13, 44, 862);
            this.CalendarGantt.DateScalerProperties.UpperBound = new System.DateTime(8000, 1, 1, 0, 0, 0, 0);
            this.CalendarGantt.DateScalerProperties.UseDayNumbersNotWeeks = true;
            this.CalendarGantt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CalendarGantt.DrawPyjamas = false;
            this.CalendarGantt.FocusedTimeItem = null;
            this.CalendarGantt.GridProperties.AutoCreateColumnsFromDataset = false;
            this.CalendarGantt.GridProperties.BackColor = System.Drawing.SystemColors.Window;
            this.CalendarGantt.GridProperties.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CalendarGantt.GridProperties.BottomColor = System.Drawing.Color.White;
            normalLayout.BackgroundColor = System.Drawing.Color.LightCoral;
            normalLayout.BackgroundUse = false;
            normalLayout.DateTimeFormat = null;
            normalLayout.DeSelectedColor = System.Drawing.SystemColors.Highlight;
            normalLayout.EndEllipsis = false;
            normalLayout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            normalLayout.FontColor = System.Drawing.SystemColors.ControlText;
            normalLayout.FontColorSelected = System.Drawing.SystemColors.HighlightText;
            normalLayout.HeaderBackgroundColor = System.Drawing.SystemColors.ControlDark;
            normalLayout.HeaderBackgroundGradiantColor = System.Drawing.SystemColors.ControlLight;
            normalLayout.HorzAlign = System.Drawing.StringAlignment.Near;
            normalLayout.ImageIndex_Select = -1;
            normalLayout.ImageIndex_UnSelect = -1;
            normalLineBottom.Color = System.Drawing.Color.LightGray;
            normalLineBottom.Use = true;
            normalLineBottom.Width = 1;
            normalLayout.LineBottom = normalLineBottom;
            normalLineLeft.Color = System.Drawing.Color.LightGray;
            normalLineLeft.Use = false;
            normalLineLeft.Width = 1;
            normalLayout.LineLeft = normalLineLeft;
            normalLineRight.Color = System.Drawing.Color.LightGray;
            normalLineRight.Use = true;
            normalLineRight.Width = 1;
            normalLayout.LineRight = normalLineRight;
            normalLineTop.Color = System.Drawing.Color.LightGray;
            normalLineTop.Use = false;
            normalLineTop.Width = 1;
            normalLayout.LineTop = normalLineTop;
            normalLayout.MinHeight = 19;
            normalLayout.Name = "normal";
            normalLayout.Padding = new System.Drawing.Rectangle(0, 0, 0, 0);
            normalLayout.SelectedColor = System.Drawing.SystemColors.Highlight;
            normalLayout.Spacing = new System.Drawing.Rectangle(0, 0, 0, 0);
            normalLayout.VertAlign = System.Drawing.StringAlignment.Near;
            summaryLayout.BackgroundColor = System.Drawing.Color.White;
            summaryLayout.BackgroundUse = false;
            summaryLayout.DateTimeFormat = null;
            summaryLayout.DeSelectedColor = System.Drawing.SystemColors.Highlight;
            summaryLayout.EndEllipsis = false;
            summaryLayout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            summaryLayout.FontColor = System.Drawing.SystemColors.ControlText;
            summaryLayout.FontColorSelected = System.Drawing.SystemColors.HighlightText;
            summaryLayout.HeaderBackgroundColor = System.Drawing.SystemColors.ControlDark;
            summaryLayout.HeaderBackgroundGradiantColor = System.Drawing.SystemColors.ControlLight;
            summaryLayout.HorzAlign = System.Drawing.StringAlignment.Near;
            summaryLayout.ImageIndex_Select = -1;
            summaryLayout.ImageIndex_UnSelect = -1;
            summaryLineBottom.Color = System.Drawing.Color.LightGray;
            summaryLineBottom.Use = true;
            summaryLineBottom.Width = 1;
            summaryLayout.LineBottom = summaryLineBottom;
            summaryLineLeft.Color = System.Drawing.Color.LightGray;
            summaryLineLeft.Use = false;
            summaryLineLeft.Width = 1;
            summaryLayout.LineLeft = summaryLineLeft;
            summaryLineRight.Color = System.Drawing.Color.LightGray;
            summaryLineRight.Use = true;
            summaryLineRight.Width = 1;
            summaryLayout.LineRight = summaryLineRight;
            summaryLineTop.Color = System.Drawing.Color.LightGray;
            summaryLineTop.Use = false;
            summaryLineTop.Width = 1;
            summaryLayout.LineTop = summaryLineTop;
            summaryLayout.MinHeight = 19;
            summaryLayout.Name = "Summary";
            summaryLayout.Padding = new System.Drawing.Rectangle(0, 0, 0, 0);
            summaryLayout.SelectedColor = System.Drawing.SystemColors.Highlight;
            summaryLayout.Spacing = new System.Drawing.Rectangle(0, 0, 0, 0);
            summaryLayout.VertAlign = System.Drawing.StringAlignment.Near;
            this.CalendarGantt.GridProperties.CellLayouts.Add(normalLayout);
            this.CalendarGantt.GridProperties.CellLayouts.Add(summaryLayout);
            this.CalendarGantt.GridProperties.ContextMenuStrip = null;
            this.CalendarGantt.GridProperties.DrawPyjamas = false;
            this.CalendarGantt.GridProperties.HasHeader = true;
            this.CalendarGantt.GridProperties.ImageList = null;
            this.CalendarGantt.GridProperties.PyjamasColor = System.Drawing.SystemColors.ControlLight;
            this.CalendarGantt.GridProperties.PyjamasGradientColor = System.Drawing.SystemColors.ControlLightLight;
            this.CalendarGantt.GridProperties.RootNodes_DataMember = null;
            this.CalendarGantt.GridProperties.RootNodes_DataSource = null;
            this.CalendarGantt.GridWidth = 25;
            this.CalendarGantt.ImageList = null;
            this.CalendarGantt.Location = new System.Drawing.Point(0, 0);
            this.CalendarGantt.Name = "CalendarGantt";
            this.CalendarGantt.PyjamasColor = System.Drawing.SystemColors.ControlLightLight;
            this.CalendarGantt.PyjamasGradientColor = System.Drawing.SystemColors.ControlLight;
            this.CalendarGantt.ResizeAreaSize = 3;
            this.CalendarGantt.ScheduleMode = true;
            this.CalendarGantt.Size = new System.Drawing.Size(634, 608);
            this.CalendarGantt.TabIndex = 2;
            this.CalendarGantt.Text = "gantt1";
            this.CalendarGantt.TimeMoveMarkerDate = true;
            this.CalendarGantt.TimeMoveMarkerRow = true;
            this.CalendarGantt.TodayLine = true;
            this.CalendarGantt.TodayLineColor = System.Drawing.Color.Black;
            this.CalendarGantt.TurnOffAllCollisionDetect = true;
            this.CalendarGantt.VerticalDayStripes = true;
            bool[] stripeDays = new bool[7];
            stripeDays[0] = true;
            stripeDays[6] = true;
            this.CalendarGantt.VerticalDayStripes_Days = stripeDays;
            this.CalendarGantt.VerticalDayStripesColor = System.Drawing.Color.LightGray;
            this.CalendarGantt.VerticalDayStripesHighestResolution = PlexityHide.GTP.NonLinearTime.TimeResolution.days;
            this.CalendarGantt.VerticalDayStripesLowestResolution = PlexityHide.GTP.NonLinearTime.TimeResolution.days;
            this.CalendarGantt.VerticalLines = true;
            this.CalendarGantt.VerticalLinesColor = System.Drawing.Color.Black;
            // 
            // CalendarShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "CalendarShow";
            this.Size = new System.Drawing.Size(957, 608);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
