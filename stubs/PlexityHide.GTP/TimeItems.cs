// Stand-in for the commercial PlexityHide.GTP Gantt and tree-grid control: the Gantt's rows, time items and links.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace PlexityHide.GTP
{
    /// <summary>The time-area row of a grid node.</summary>
    public class GanttRow
    {
        private GanttRow(GridNode node)
        {
            GridNode = node;
            Layers = new Layers(this);
        }

        public GridNode GridNode { get; }
        public Layers Layers { get; }
        private Dictionary<TimeItem, int> lanes;
        private int laneCount;
        private bool collisionDetect;
        private bool betweenLayers;

        /// <summary>Overlapping items are shown in lanes one above the other.</summary>
        public bool CollisionDetect
        {
            get { return collisionDetect; }
            set { collisionDetect = value; Changed(); }
        }

        /// <summary>Items of different layers share the lanes (else each layer has its own).</summary>
        public bool CollisionDetectBetweenLayers
        {
            get { return betweenLayers; }
            set { betweenLayers = value; Changed(); }
        }

        internal Gantt Gantt { get { return GridNode.Grid?.Gantt; } }

        public static GanttRow FromGridNode(GridNode node)
        {
            if (node == null)
                return null;
            if (node.GanttRow == null)
                node.GanttRow = new GanttRow(node);
            return node.GanttRow;
        }

        /// <summary>The item drawn at a point of the time area, or null.</summary>
        public TimeItem TimeItemFromXY(int x, int y)
        {
            for (int l = Layers.Count - 1; l >= 0; l--)
            {
                Layer layer = Layers[l];
                for (int i = layer.Count - 1; i >= 0; i--)
                {
                    Rectangle rect = layer[i].DrawRect();
                    rect.Inflate(2, 0);
                    if (rect.Contains(x, y) && (layer[i].HitRegion == null || layer[i].HitRegion.IsVisible(x, y)))
                        return layer[i];
                }
            }
            return null;
        }

        internal void Changed()
        {
            lanes = null;
            Gantt?.TimeItemAreaChanged();
        }

        /// <summary>The item's lane and the number of lanes of its row (0 of 1 without collision detection).</summary>
        internal void Lane(TimeItem item, out int lane, out int count)
        {
            lane = 0;
            count = 1;
            if (!collisionDetect)
                return;
            if (lanes == null)
                ComputeLanes();
            lanes.TryGetValue(item, out lane);
            count = laneCount;
        }

        /// <summary>Puts each item, by start, into the first lane that is free at its start; layers share lanes or each has its own.</summary>
        private void ComputeLanes()
        {
            lanes = new Dictionary<TimeItem, int>();
            laneCount = 1;
            List<List<TimeItem>> groups = new List<List<TimeItem>>();
            for (int l = 0; l < Layers.Count; l++)
            {
                if (l == 0 || !betweenLayers)
                    groups.Add(new List<TimeItem>());
                foreach (TimeItem item in Layers[l])
                    groups[groups.Count - 1].Add(item);
            }
            foreach (List<TimeItem> items in groups)
            {
                items.Sort((a, b) => a.Start.CompareTo(b.Start));
                List<DateTime> ends = new List<DateTime>();
                foreach (TimeItem item in items)
                {
                    int lane = ends.FindIndex(end => end <= item.Start);
                    if (lane < 0)
                    {
                        lane = ends.Count;
                        ends.Add(item.Stop);
                    }
                    else
                        ends[lane] = item.Stop;
                    lanes[item] = lane;
                }
                laneCount = Math.Max(laneCount, ends.Count);
            }
        }
    }

    public class Layers
    {
        private readonly List<Layer> list = new List<Layer>();
        private readonly GanttRow row;

        internal Layers(GanttRow row)
        {
            this.row = row;
        }

        internal int Count { get { return Math.Max(1, list.Count); } }

        public Layer this[int index]
        {
            get
            {
                while (list.Count <= index)
                    list.Add(new Layer(row));
                return list[index];
            }
        }
    }

    public class Layer
    {
        private readonly List<TimeItem> list = new List<TimeItem>();

        internal Layer(GanttRow row)
        {
            GanttRow = row;
        }

        internal GanttRow GanttRow { get; }
        public int Count { get { return list.Count; } }
        public TimeItem this[int index] { get { return list[index]; } }

        public TimeItem AddNewTimeItem()
        {
            TimeItem item = new TimeItem(this);
            Add(item);
            return item;
        }

        internal void Add(TimeItem item)
        {
            list.Add(item);
            GanttRow.Changed();
        }

        internal void Remove(TimeItem item)
        {
            list.Remove(item);
            GanttRow.Changed();
        }

        public void Clear()
        {
            Gantt gantt = GanttRow.Gantt;
            foreach (TimeItem item in list)
                gantt?.ItemRemoved(item);
            list.Clear();
            GanttRow.Changed();
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class TimeItem
    {
        private DateTime start;
        private DateTime stop;
        private TimeItemLayout layout = new TimeItemLayout();
        private bool selected;

        internal TimeItem(Layer layer)
        {
            Layer = layer;
        }

        internal Layer Layer { get; private set; }
        internal Region HitRegion { get; set; }
        public GanttRow GanttRow { get { return Layer.GanttRow; } }
        public TimeItemTexts TimeItemTexts { get; } = new TimeItemTexts();
        public object UserReference { get; set; }

        public DateTime Start
        {
            get { return start; }
            set { start = value; GanttRow.Changed(); }
        }

        public DateTime Stop
        {
            get { return stop; }
            set { stop = value; GanttRow.Changed(); }
        }

        public TimeItemLayout TimeItemLayout
        {
            get { return layout; }
            set { layout = value ?? new TimeItemLayout(); GanttRow.Changed(); }
        }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; GanttRow.Changed(); }
        }

        /// <summary>Moves the item to another row's layer.</summary>
        internal void MoveTo(Layer layer)
        {
            Layer.Remove(this);
            Layer = layer;
            layer.Add(this);
        }

        /// <summary>The item's rectangle in the time area (empty when its row is not shown).</summary>
        public Rectangle DrawRect()
        {
            Gantt gantt = GanttRow.Gantt;
            return gantt == null ? Rectangle.Empty : gantt.ItemRect(this);
        }
    }

    public class TimeItemLayout
    {
        public bool AllowMove { get; set; } = true;
        public int TopInset { get; set; } = 20;
        public int BottomInset { get; set; } = 20;
        public Color Color { get; set; } = Color.LightBlue;
        public Color FrameColor { get; set; } = Color.Black;
        public Color SelectHandles { get; set; } = Color.Black;
        public TimeItemStyle TimeItemStyle { get; set; } = TimeItemStyle.DisplayJustBar;
    }

    public class TimeItemTexts
    {
        private readonly List<TimeItemText> list = new List<TimeItemText>();

        public void Add(TimeItemText text)
        {
            list.Add(text);
        }

        public void Clear()
        {
            list.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class TimeItemText
    {
        public string Text { get; set; } = "";
        public TimeItemTextLayout TimeItemTextLayout { get; set; } = new TimeItemTextLayout();
    }

    public class TimeItemTextLayout
    {
        public Color Color { get; set; } = Color.Black;
        public bool EndEllipsis { get; set; }
        public Font Font { get; set; }
        public StringAlignment HorzAlign { get; set; } = StringAlignment.Near;
        public StringAlignment VertAlign { get; set; } = StringAlignment.Center;
        public bool OutsideText { get; set; }
        public Rectangle Padding { get; set; }
    }

    public class TimeItemLink
    {
        internal TimeItemLink(TimeItem start, TimeItem target)
        {
            Start = start;
            Target = target;
        }

        public TimeItem Start { get; }
        public TimeItem Target { get; }
    }

    public class TimeItemLinks
    {
        private readonly Gantt gantt;

        internal TimeItemLinks(Gantt gantt)
        {
            this.gantt = gantt;
        }

        internal List<TimeItemLink> List { get; } = new List<TimeItemLink>();
        public TimeItemLink SelectedLink { get; internal set; }
        public Color CreationTimeItemLinkColor { get; set; } = Color.Black;
        public TimeItemLinkDrawStyle CreationTimeItemLinkDrawStyle { get; set; } = TimeItemLinkDrawStyle.Arrow;

        public void AddLink(TimeItem start, TimeItem target)
        {
            List.Add(new TimeItemLink(start, target));
            gantt.TimeItemAreaChanged();
        }

        public void Clear()
        {
            List.Clear();
            SelectedLink = null;
            gantt.TimeItemAreaChanged();
        }
    }
}
