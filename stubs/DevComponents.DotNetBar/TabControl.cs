// Plain stand-in for the DevComponents DotNetBar library, written from the client's callers.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    // A tab strip along the top and, below it, the AttachedControl of the selected tab; the other
    // tabs' controls are hidden. Hidden tabs (Visible = false) get no strip entry, and a hidden
    // selected tab gives way to the first visible one. The designers set SelectedTabIndex before
    // Tabs.Add and pair panels with tabs afterwards, so the pairing is worked out again on every
    // change and at EndInit.
    public class TabControl : Control, ISupportInitialize
    {
        private readonly TabsCollection tabs;
        private readonly TabColorScheme colorScheme = new TabColorScheme();
        private int selectedTabIndex;
        private bool initializing;

        public TabControl()
        {
            tabs = new TabsCollection(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        public TabsCollection Tabs { get { return tabs; } }

        public int SelectedTabIndex
        {
            get { return selectedTabIndex; }
            set
            {
                selectedTabIndex = value;
                UpdateTabs();
            }
        }

        public TabColorScheme ColorScheme { get { return colorScheme; } }
        /// <summary>
        /// Style and TabLayoutType are only stored here. The stub always draws one flat row of
        /// tabs, whereas in DotNetBar they choose the look of the tabs and how the strip is laid
        /// out.
        /// </summary>
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        /// <summary>
        /// CanReorderTabs is only stored, and the stub has no dragging of tabs. In DotNetBar,
        /// setting it lets the user reorder tabs by dragging them.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public Font SelectedTabFont { get; set; }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            UpdateTabs();
        }

        private int StripHeight
        {
            get { return System.Math.Max(26, Font.Height + 12); }
        }

        // Docked panels fill the area below the strip.
        public override Rectangle DisplayRectangle
        {
            get
            {
                int h = StripHeight;
                return new Rectangle(0, h, Width, System.Math.Max(0, Height - h));
            }
        }

        // The control shown for a tab: its AttachedControl, or a TabControlPanel naming it.
        private Control ControlOf(TabItem tab)
        {
            if (tab.AttachedControl != null)
            {
                return tab.AttachedControl;
            }
            foreach (Control c in Controls)
            {
                TabControlPanel panel = c as TabControlPanel;
                if (panel != null && panel.TabItem == tab)
                {
                    return panel;
                }
            }
            return null;
        }

        // Moves the selection off a hidden tab and shows only the selected tab's control.
        internal void UpdateTabs()
        {
            if (initializing)
            {
                return;
            }
            List<TabItem> list = tabs.List;
            if (selectedTabIndex < 0 || selectedTabIndex >= list.Count || !list[selectedTabIndex].Visible)
            {
                int index = list.FindIndex(t => t.Visible);
                if (index >= 0)
                {
                    selectedTabIndex = index;
                }
            }
            Control selected = null;
            if (selectedTabIndex >= 0 && selectedTabIndex < list.Count && list[selectedTabIndex].Visible)
            {
                selected = ControlOf(list[selectedTabIndex]);
            }
            foreach (TabItem tab in list)
            {
                Control c = ControlOf(tab);
                if (c != null && c != selected)
                {
                    c.Visible = false;
                }
            }
            if (selected != null)
            {
                selected.Visible = true;
                selected.BringToFront();
            }
            Invalidate();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            UpdateTabs();
        }

        // The strip rectangle of each visible tab, in Tabs order (hidden tabs get an empty one).
        private List<Rectangle> TabRects(Graphics g)
        {
            var rects = new List<Rectangle>();
            int x = 2;
            for (int i = 0; i < tabs.List.Count; i++)
            {
                TabItem tab = tabs.List[i];
                if (!tab.Visible)
                {
                    rects.Add(Rectangle.Empty);
                    continue;
                }
                Font font = TabFont(i == selectedTabIndex);
                int w = (int)g.MeasureString(tab.Text ?? "", font).Width + 20;
                rects.Add(new Rectangle(x, 2, w, StripHeight - 2));
                x += w;
            }
            return rects;
        }

        private Font TabFont(bool selected)
        {
            return selected && SelectedTabFont != null ? SelectedTabFont : Font;
        }

        private static Color Pick(Color color, Color fallback)
        {
            return color.IsEmpty ? fallback : color;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Color back = colorScheme.TabBackground;
            if (!back.IsEmpty)
            {
                using (var brush = new SolidBrush(back))
                {
                    g.FillRectangle(brush, 0, 0, Width, StripHeight);
                }
            }
            List<Rectangle> rects = TabRects(g);
            var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap };
            using (var pen = new Pen(SystemColors.ControlDark))
            using (var text = new SolidBrush(Pick(colorScheme.TabItemText, ForeColor)))
            {
                g.DrawLine(pen, 0, StripHeight - 1, Width, StripHeight - 1);
                for (int i = 0; i < rects.Count; i++)
                {
                    Rectangle r = rects[i];
                    if (r.IsEmpty)
                    {
                        continue;
                    }
                    bool selected = i == selectedTabIndex;
                    Color fill = selected ? Pick(colorScheme.TabItemSelectedBackground, SystemColors.Window) : Pick(colorScheme.TabBackground, SystemColors.Control);
                    using (var brush = new SolidBrush(fill))
                    {
                        g.FillRectangle(brush, r);
                    }
                    g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
                    Font font = TabFont(selected);
                    g.DrawString(tabs.List[i].Text ?? "", font, text, r, format);
                }
            }
            format.Dispose();
        }

        // A click on a tab selects it.
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            using (Graphics g = CreateGraphics())
            {
                List<Rectangle> rects = TabRects(g);
                for (int i = 0; i < rects.Count; i++)
                {
                    if (rects[i].Contains(e.Location))
                    {
                        SelectedTabIndex = i;
                        return;
                    }
                }
            }
        }
    }

    // TabControl.Tabs.
    public class TabsCollection : IEnumerable
    {
        private readonly List<TabItem> list = new List<TabItem>();
        private readonly TabControl owner;

        internal TabsCollection(TabControl owner)
        {
            this.owner = owner;
        }

        internal List<TabItem> List { get { return list; } }

        public TabItem this[int index]
        {
            get { return list[index]; }
        }

        /// <summary>
        /// The collection here offers only Add, an indexer and enumeration. DotNetBar's tab
        /// collection also has members such as Count and Remove.
        /// </summary>
        public void Add(TabItem tab)
        {
            tab.Parent = owner;
            list.Add(tab);
            owner.UpdateTabs();
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class TabItem : Component
    {
        private Control attachedControl;
        private string text = "";
        private bool visible = true;

        internal TabControl Parent;

        public TabItem(IContainer container)
        {
            container.Add(this);
        }

        public string Name { get; set; }

        public Control AttachedControl
        {
            get { return attachedControl; }
            set
            {
                attachedControl = value;
                Changed();
            }
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                Changed();
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Changed();
            }
        }

        private void Changed()
        {
            if (Parent != null)
            {
                Parent.UpdateTabs();
            }
        }

        public override string ToString()
        {
            return Text;
        }
    }

    // The page a TabItem shows.
    public class TabControlPanel : Panel
    {
        private readonly ItemStyle style = new ItemStyle();
        private TabItem tabItem;

        public TabItem TabItem
        {
            get { return tabItem; }
            set
            {
                tabItem = value;
                TabControl owner = Parent as TabControl;
                if (owner != null)
                {
                    owner.UpdateTabs();
                }
            }
        }

        /// <summary>
        /// Style and CanvasColor are stored but never painted here, so the page shows only the
        /// plain Panel background. DotNetBar paints the page from its Style.
        /// </summary>
        public ItemStyle Style { get { return style; } }
        public Color CanvasColor { get; set; }
    }
}
