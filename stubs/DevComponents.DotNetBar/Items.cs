// Plain stand-in for the DevComponents DotNetBar library, written from the client's callers.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevComponents.DotNetBar
{
    // Items are not controls: a SideBar draws its SideBarPanelItems and their ButtonItems and
    // raises ButtonItem.Click.
    public class BaseItem
    {
        private string text = "";
        private bool visible = true;

        // The panel a ButtonItem sits in, or null.
        internal BaseItem Parent;
        // The SideBar a SideBarPanelItem sits in, or null.
        internal SideBar Owner;

        public string Name { get; set; }
        public bool ThemeAware { get; set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                Refresh();
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Refresh();
            }
        }

        // Redraws the SideBar that shows this item.
        internal void Refresh()
        {
            SideBar bar = Parent != null ? Parent.Owner : Owner;
            if (bar != null)
            {
                bar.Invalidate();
            }
        }
    }

    public class ButtonItem : BaseItem
    {
        private bool enabled = true;
        private bool isChecked;

        public event EventHandler Click;

        // A disabled item raises no Click.
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                Refresh();
            }
        }

        // Drawn highlighted; the client sets and clears it by hand.
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                Refresh();
            }
        }

        public bool AutoCheckOnClick { get; set; }
        public bool AutoCollapseOnClick { get; set; }
        public bool SplitButton { get; set; }
        public string OptionGroup { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public eButtonColor ColorTable { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public ePopupAnimation PopupAnimation { get; set; }

        // What a mouse click on the item in its SideBar does: raises Click with the item as
        // sender, only while the item is Enabled and Visible.
        public void PerformClick()
        {
            if (enabled && Visible && Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }
    }

    public class SideBarPanelItem : BaseItem
    {
        private readonly SubItemsCollection subItems;
        private readonly ItemStyle backgroundStyle = new ItemStyle();
        private readonly ItemStyle headerStyle = new ItemStyle();
        private readonly ItemStyle headerHotStyle = new ItemStyle();
        private readonly ItemStyle headerSideStyle = new ItemStyle();
        private readonly ItemStyle headerSideHotStyle = new ItemStyle();

        public SideBarPanelItem()
        {
            subItems = new SubItemsCollection(this, null);
        }

        public SubItemsCollection SubItems { get { return subItems; } }

        public ItemStyle BackgroundStyle { get { return backgroundStyle; } }
        public ItemStyle HeaderStyle { get { return headerStyle; } }
        public ItemStyle HeaderHotStyle { get { return headerHotStyle; } }
        public ItemStyle HeaderSideStyle { get { return headerSideStyle; } }
        public ItemStyle HeaderSideHotStyle { get { return headerSideHotStyle; } }

        public bool FontBold { get; set; }
        public bool HotFontBold { get; set; }
        public bool HotFontUnderline { get; set; }
    }

    // SideBar.Panels and SideBarPanelItem.SubItems.
    public class SubItemsCollection : IEnumerable
    {
        private readonly List<BaseItem> list = new List<BaseItem>();
        private readonly BaseItem parentItem;
        private readonly SideBar owner;

        internal SubItemsCollection(BaseItem parentItem, SideBar owner)
        {
            this.parentItem = parentItem;
            this.owner = owner;
        }

        internal List<BaseItem> List { get { return list; } }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                item.Parent = parentItem;
                item.Owner = owner;
                list.Add(item);
            }
            if (owner != null)
            {
                owner.Invalidate();
            }
            else if (parentItem != null)
            {
                parentItem.Refresh();
            }
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
