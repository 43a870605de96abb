// Stand-in for the commercial PlexityHide.GTP Gantt and tree-grid control: the Gantt's time scale.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PlexityHide.GTP
{
    /// <summary>The time axis over the time area: maps times to pixels (skipping hidden days and hours) and draws the scale.</summary>
    public class DateScaler : Control
    {
        private DateTime startTime = DateTime.Today.AddDays(-3);
        private DateTime stopTime = DateTime.Today.AddDays(25);
        private readonly bool[] hiddenDays = new bool[7];
        private readonly bool[] hiddenHours = new bool[24];
        private int mouseX = -1;

        internal DateScaler()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = SystemColors.Control;
        }

        public event EventHandler OnScaleChangeEvent;

        internal event EventHandler ScaleChanged;

        public bool FishEyeenabled { get; set; }
        public FishEyeMagnification FishEyeMagnification { get; set; }
        public bool ShowWeekNumbers { get; set; }
        public bool UseDayNumbersNotWeeks { get; set; }
        internal Color FishEyeColor { get; set; } = Color.LightBlue;
        internal int FiscalYearStartMonth { get; set; } = 1;
        internal DateTime LowerBound { get; set; } = new DateTime(1000, 1, 1);
        internal DateTime UpperBound { get; set; } = new DateTime(8000, 1, 1);
        internal Color MarkerTextColor { get; set; } = Color.Black;
        internal Color ScaleMarkerColor { get; set; } = Color.Black;
        internal Color SpanTextColor { get; set; } = Color.DarkBlue;
        internal DayOfWeek StartOfWeek { get; set; } = DayOfWeek.Monday;
        internal ResizingType ResizeType { get; set; }

        /// <summary>Width in pixels the times are mapped onto; printing maps onto the page instead of the screen.</summary>
        internal int? PixelWidthOverride { get; set; }
        internal int PixelWidth { get { return Math.Max(1, PixelWidthOverride ?? Width); } }

        public DateTime StartTime
        {
            get { return startTime; }
            set { SetSpan(value, stopTime > value ? stopTime : value.Add(stopTime - startTime)); }
        }

        public DateTime StopTime
        {
            get { return stopTime; }
            set { SetSpan(value > startTime ? startTime : value.Add(startTime - stopTime), value); }
        }

        /// <summary>Shows exactly the span from start to stop.</summary>
        public void TimeSpanSet(DateTime start, DateTime stop)
        {
            SetSpan(start, stop);
        }

        /// <summary>Shows exactly the span from start to stop.</summary>
        public void Zoom(DateTime start, DateTime stop)
        {
            SetSpan(start, stop);
        }

        /// <summary>Positive steps zoom in (half the span per step), negative zoom out, around the middle.</summary>
        public void Zoom(int steps)
        {
            double factor = Math.Pow(2, -steps);
            double half = (stopTime - startTime).TotalMinutes * factor / 2;
            if (half < 30)
                return;
            DateTime middle = startTime.AddMinutes((stopTime - startTime).TotalMinutes / 2);
            SetSpan(middle.AddMinutes(-half), middle.AddMinutes(half));
        }

        internal void SetSpan(DateTime start, DateTime stop)
        {
            if (start < LowerBound)
                start = LowerBound;
            if (stop > UpperBound)
                stop = UpperBound;
            if (stop <= start)
                stop = start.AddHours(1);
            if (start == startTime && stop == stopTime)
                return;
            startTime = start;
            stopTime = stop;
            Invalidate();
            ScaleChanged?.Invoke(this, EventArgs.Empty);
            OnScaleChangeEvent?.Invoke(this, EventArgs.Empty);
        }

        public void ShowDays(params DayOfWeek[] days)
        {
            foreach (DayOfWeek day in days)
                hiddenDays[(int)day] = false;
            Rescaled();
        }

        public void HideDays(params DayOfWeek[] days)
        {
            foreach (DayOfWeek day in days)
                hiddenDays[(int)day] = true;
            Rescaled();
        }

        public void ShowHours(int[] hours)
        {
            foreach (int hour in hours)
                hiddenHours[hour] = false;
            Rescaled();
        }

        public void HideHours(int[] hours)
        {
            foreach (int hour in hours)
                hiddenHours[hour] = true;
            Rescaled();
        }

        private void Rescaled()
        {
            Invalidate();
            ScaleChanged?.Invoke(this, EventArgs.Empty);
            OnScaleChangeEvent?.Invoke(this, EventArgs.Empty);
        }

        internal bool IsDayHidden(DateTime day)
        {
            return hiddenDays[(int)day.DayOfWeek];
        }

        private double VisibleHoursOfDay(DateTime day)
        {
            if (IsDayHidden(day))
                return 0;
            int count = 0;
            foreach (bool hidden in hiddenHours)
                if (!hidden)
                    count++;
            return count;
        }

        private bool AllShown()
        {
            return Array.IndexOf(hiddenDays, true) < 0 && Array.IndexOf(hiddenHours, true) < 0;
        }

        /// <summary>Visible hours from the start time's day to t (negative before it).</summary>
        private double VisibleHours(DateTime t)
        {
            DateTime anchor = startTime.Date;
            if (AllShown())
                return (t - anchor).TotalHours;
            double sum = 0;
            if (t >= anchor)
            {
                for (DateTime d = anchor; d < t.Date; d = d.AddDays(1))
                    sum += VisibleHoursOfDay(d);
            }
            else
            {
                for (DateTime d = t.Date; d < anchor; d = d.AddDays(1))
                    sum -= VisibleHoursOfDay(d);
            }
            if (!IsDayHidden(t))
            {
                for (int h = 0; h < t.Hour; h++)
                    if (!hiddenHours[h])
                        sum++;
                if (!hiddenHours[t.Hour])
                    sum += (t - t.Date.AddHours(t.Hour)).TotalHours;
            }
            return sum;
        }

        /// <summary>The x of a time in the time area.</summary>
        public int TimeToPixel(DateTime time)
        {
            double from = VisibleHours(startTime);
            double span = VisibleHours(stopTime) - from;
            if (span <= 0)
                return 0;
            double x = (VisibleHours(time) - from) / span * PixelWidth;
            return (int)Math.Round(Math.Max(-1000000, Math.Min(1000000, x)));
        }

        /// <summary>The time at an x of the time area.</summary>
        internal DateTime PixelToTime(int x)
        {
            if (AllShown())
                return startTime.AddTicks((long)((stopTime - startTime).Ticks * (double)x / PixelWidth));
            long span = (stopTime - startTime).Ticks;
            long low = startTime.Ticks - span * 20, high = stopTime.Ticks + span * 20;
            low = Math.Max(low, DateTime.MinValue.Ticks);
            high = Math.Min(high, DateTime.MaxValue.Ticks);
            for (int i = 0; i < 60 && high - low > TimeSpan.TicksPerSecond; i++)
            {
                long middle = low + (high - low) / 2;
                if (TimeToPixel(new DateTime(middle)) < x)
                    low = middle;
                else
                    high = middle;
            }
            return new DateTime(high);
        }

        /// <summary>Pixels per shown day, on average.</summary>
        internal double PixelsPerDay
        {
            get
            {
                double days = (VisibleHours(stopTime) - VisibleHours(startTime)) / Math.Max(1, 24 - Array.FindAll(hiddenHours, h => h).Length);
                return days <= 0 ? PixelWidth : PixelWidth / days;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics, ClientRectangle);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            mouseX = e.X;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseX = -1;
            Invalidate();
        }

        private bool FishEyeShown { get { return FishEyeenabled && mouseX >= 0; } }

        /// <summary>Where the stretch under the pointer starts before it is widened: it is a sixteenth of the width.</summary>
        private double LensStart { get { return Math.Max(0, Math.Min(PixelWidth * 15 / 16.0, mouseX - PixelWidth / 32.0)); } }

        /// <summary>Where the scale draws x: with the fish-eye shown, the stretch under the pointer widened by the magnification
        /// (Smallest 2, Smaller 3 ... MegaWidest 11) and the rest narrowed to fit.</summary>
        private int FishEye(double x)
        {
            if (!FishEyeShown)
                return (int)Math.Round(x);
            double w = PixelWidth, lens = w / 16, a = LensStart, m = Math.Max(1, (int)FishEyeMagnification - (int)FishEyeMagnification.Smallest + 2), s = (w - lens * m) / (w - lens);
            return (int)Math.Round(x < a ? x * s : x < a + lens ? a * s + (x - a) * m : a * s + lens * m + (x - a - lens) * s);
        }

        /// <summary>Draws the scale: an upper row of larger spans and a lower row of units.</summary>
        internal void Draw(Graphics g, Rectangle bounds)
        {
            using (SolidBrush back = new SolidBrush(BackColor))
                g.FillRectangle(back, bounds);
            if (FishEyeShown)
                using (SolidBrush lens = new SolidBrush(FishEyeColor))
                    g.FillRectangle(lens, bounds.X + FishEye(LensStart), bounds.Y, FishEye(LensStart + PixelWidth / 16.0) - FishEye(LensStart), bounds.Height);
            int half = bounds.Height / 2;
            Rectangle upper = new Rectangle(bounds.X, bounds.Y, bounds.Width, half);
            Rectangle lower = new Rectangle(bounds.X, bounds.Y + half, bounds.Width, bounds.Height - half);
            double perDay = PixelsPerDay;
            if (perDay >= 24 * 18)
            {
                DrawUnits(g, upper, true, d => d.Date.AddDays(1), d => d.ToString("ddd d MMM"));
                DrawUnits(g, lower, false, d => d.Date.AddHours(d.Hour + 1), d => d.Hour.ToString());
            }
            else if (perDay >= 16)
            {
                DrawUnits(g, upper, true, NextWeek, WeekText);
                DrawUnits(g, lower, false, d => d.Date.AddDays(1), d => perDay >= 40 ? d.ToString("ddd d") : d.Day.ToString());
            }
            else if (perDay >= 2.5)
            {
                DrawUnits(g, upper, true, d => new DateTime(d.Year, d.Month, 1).AddMonths(1), d => d.ToString("MMMM yyyy"));
                DrawUnits(g, lower, false, NextWeek, WeekText);
            }
            else
            {
                DrawUnits(g, upper, true, d => new DateTime(d.Year + 1, 1, 1), d => d.Year.ToString());
                DrawUnits(g, lower, false, d => new DateTime(d.Year, d.Month, 1).AddMonths(1), d => d.ToString("MMM"));
            }
            using (Pen pen = new Pen(ScaleMarkerColor))
                g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
        }

        private DateTime NextWeek(DateTime d)
        {
            DateTime day = d.Date.AddDays(1);
            while (day.DayOfWeek != StartOfWeek)
                day = day.AddDays(1);
            return day;
        }

        private string WeekText(DateTime d)
        {
            if (UseDayNumbersNotWeeks || !ShowWeekNumbers)
                return d.ToString("d MMM");
            return "W" + CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstFourDayWeek, StartOfWeek);
        }

        private void DrawUnits(Graphics g, Rectangle row, bool upper, Func<DateTime, DateTime> next, Func<DateTime, string> text)
        {
            DateTime t = startTime;
            using (Pen pen = new Pen(ScaleMarkerColor))
            {
                for (int i = 0; t < stopTime && i < 2000; i++)
                {
                    DateTime end = next(t);
                    int x1 = row.X + FishEye(TimeToPixel(t)), x2 = row.X + FishEye(TimeToPixel(end));
                    if (x2 - x1 >= 1)
                    {
                        Rectangle cell = new Rectangle(x1, row.Y, x2 - x1, row.Height);
                        g.DrawLine(pen, x2, row.Y, x2, row.Bottom);
                        Grid.DrawText(g, text(t), Font, upper ? SpanTextColor : MarkerTextColor, Rectangle.Intersect(cell, row), StringAlignment.Center, StringAlignment.Center, true);
                    }
                    t = end;
                }
            }
        }
    }

    /// <summary>The designer's view of a Gantt's date scaler.</summary>
    public class DateScalerProperties
    {
        private readonly DateScaler scaler;

        internal DateScalerProperties(DateScaler scaler)
        {
            this.scaler = scaler;
        }

        public ContextMenuStrip ContextMenuStrip { set { scaler.ContextMenuStrip = value; } }
        public int FiscalYearStartMonth { set { scaler.FiscalYearStartMonth = value; } }
        public Color FishEyeColor { set { scaler.FishEyeColor = value; } }
        public bool FishEyeenabled { set { scaler.FishEyeenabled = value; } }
        public FishEyeMagnification FishEyeMagnification { set { scaler.FishEyeMagnification = value; } }
        public DateTime LowerBound { set { scaler.LowerBound = value; } }
        public DateTime UpperBound { set { scaler.UpperBound = value; } }
        public Color MarkerTextColor { set { scaler.MarkerTextColor = value; } }
        public ResizingType ResizeType { set { scaler.ResizeType = value; } }
        public Color ScaleMarkerColor { set { scaler.ScaleMarkerColor = value; } }
        public bool ShowWeekNumbers { set { scaler.ShowWeekNumbers = value; } }
        public Color SpanTextColor { set { scaler.SpanTextColor = value; } }
        public DayOfWeek StartOfWeek { set { scaler.StartOfWeek = value; } }
        public DateTime StartTime { set { scaler.StartTime = value; } }
        public DateTime StopTime { set { scaler.StopTime = value; } }
        public bool UseDayNumbersNotWeeks { set { scaler.UseDayNumbersNotWeeks = value; } }
    }
}
