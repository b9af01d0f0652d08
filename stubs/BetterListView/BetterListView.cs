// Stand-in for ComponentOwl.BetterListView, a commercial list control that no registry serves.
// Own code written from GTDLog2's calls: only the types and members that the program uses. The drawing,
// selection, label editing, scrolling and dragging are handed on to System.Windows.Forms.ListView in
// Details view (owner drawn, so that sub-items show images and rows may hide their check box). Groups
// show as header rows and child items as indented rows under their item.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ComponentOwl.BetterListView
{
    public enum BetterListViewCheckBoxes { None, TwoState }
    public enum BetterListViewCheckBoxAppearance { CheckBox, None }
    public enum BetterListViewGridLines { None, Columns, Vertical }
    public enum BetterListViewHideSelectionMode { Light }
    public enum BetterListViewItemReorderMode { Disabled, Enabled }
    public enum BetterListViewItemReorderOptions { None, DragAndDrop }
    public enum BetterListViewLabelEditActivation { Default, DoubleClickOrSlowDoubleClickOnText, AutomaticSlow }
    public enum BetterListViewScrollBarDisplayMode { Auto, Disabled }
    public enum BetterListViewDropPart { Upper, Lower }
    public enum BetterListViewDragDropDisplay { None, DragArea }
    public enum BetterListViewHitTestLocations { None, ContentArea }
    public enum TextAlignmentHorizontal { Left, Right }
    public enum TextAlignmentVertical { Middle, Top }

    public delegate void BetterListViewItemCheckedEventHandler(object sender, BetterListViewItemCheckedEventArgs eventArgs);
    public delegate void BetterListViewItemReorderEventHandler(object sender, BetterListViewItemReorderEventArgs eventArgs);
    public delegate void BetterListViewLabelEditEventHandler(object sender, BetterListViewLabelEditEventArgs eventArgs);
    public delegate void BetterListViewItemDropEventHandler(object sender, BetterListViewItemDropEventArgs eventArgs);
    public delegate void BetterListViewDragDropEffectSettingEventHandler(object sender, BetterListViewDragDropEffectSettingEventArgs eventArgs);

    public class BetterListViewItemCheckedEventArgs : EventArgs
    {
        public BetterListViewItemCheckedEventArgs(BetterListViewItem item) { Item = item; }
        public BetterListViewItem Item { get; private set; }
    }

    public class BetterListViewItemReorderEventArgs : EventArgs
    {
    }

    public class BetterListViewLabelEditEventArgs : EventArgs
    {
        public BetterListViewLabelEditEventArgs(BetterListViewItem item, string label) { Item = item; Label = label; }
        public BetterListViewItem Item { get; private set; }
        public string Label { get; private set; }
    }

    public class BetterListViewBeforeDragEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public class BetterListViewDragDropEffectSettingEventArgs : EventArgs
    {
        public bool IsItemReorder { get; set; }
        public DragDropEffects Effect { get; set; }
    }

    public class BetterListViewItemDropEventArgs : DragEventArgs
    {
        public BetterListViewItemDropEventArgs(DragEventArgs e, BetterListViewItem item, BetterListViewDropPart part)
            : base(e.Data, e.KeyState, e.X, e.Y, e.AllowedEffect, e.Effect)
        {
            Item = item;
            ItemDropPart = part;
        }
        public BetterListViewItem Item { get; private set; }
        public BetterListViewDropPart ItemDropPart { get; private set; }
    }

    /// <summary>What a drag from a BetterListView carries.</summary>
    public class BetterListViewItemDragData
    {
        public BetterListViewItemDragData(BetterListViewItemCollection items, string sourceName, string sourceId)
        {
            Items = items;
            DragSourceName = sourceName;
            DragSourceID = sourceId;
        }
        public BetterListViewItemCollection Items { get; private set; }
        public string DragSourceName { get; private set; }
        public string DragSourceID { get; private set; }
    }

    public class BetterListViewHitTestInfo
    {
        public BetterListViewHitTestLocations Locations { get; internal set; }
    }

    public class BetterListViewLayoutItems
    {
        /// <summary>
        /// MaximumTextLines is only stored here and nothing in this stub reads it, so every row
        /// shows one line of text. BetterListView wraps item text up to this number of lines.
        /// </summary>
        public int MaximumTextLines { get; set; }
    }

    public class BetterListViewSubItem
    {
        private string text = "";
        public string Text { get { return text; } set { text = value ?? ""; } }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public Color ForeColor { get; set; }
        public TextAlignmentHorizontal AlignHorizontal { get; set; }

        internal BetterListViewSubItem Clone()
        {
            return (BetterListViewSubItem)MemberwiseClone();
        }
    }

    public class BetterListViewSubItemCollection : IEnumerable<BetterListViewSubItem>
    {
        internal readonly List<BetterListViewSubItem> List = new List<BetterListViewSubItem>();

        public BetterListViewSubItem this[int index] { get { return List[index]; } }
        public int Count { get { return List.Count; } }

        public BetterListViewSubItem Add(BetterListViewSubItem subItem)
        {
            List.Add(subItem);
            return subItem;
        }

        public BetterListViewSubItem Add(Image image)
        {
            return Add(new BetterListViewSubItem { Image = image });
        }

        public IEnumerator<BetterListViewSubItem> GetEnumerator() { return List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class BetterListViewItem
    {
        internal BetterListView ListView;
        internal BetterListViewItem Parent;
        internal ListViewItem Row;
        internal int Level;
        internal bool SelectedFlag;
        private bool isChecked;

        public BetterListViewItem()
        {
            SubItems = new BetterListViewSubItemCollection();
            SubItems.Add(new BetterListViewSubItem());
            ChildItems = new BetterListViewItemCollection { ParentItem = this };
            Selectable = true;
            AllowSelectChildItems = true;
        }

        public BetterListViewItem(Image image, string text)
            : this()
        {
            Image = image;
            Text = text;
        }

        public string Text { get { return SubItems[0].Text; } set { SubItems[0].Text = value; Changed(); } }
        public object Tag { get; set; }
        public string Name { get; set; }
        public Image Image { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public BetterListViewSubItemCollection SubItems { get; private set; }
        public BetterListViewItemCollection ChildItems { get; private set; }
        public BetterListViewGroup Group { get; internal set; }
        public bool Selectable { get; set; }
        public BetterListViewCheckBoxAppearance CheckBoxAppearance { get; set; }
        public TextAlignmentVertical AlignVertical { get; set; }
        public bool AllowShowExpandButton { get; set; }
        public bool AllowSelectChildItems { get; set; }
        /// <summary>
        /// CustomHeight is only stored here. Every row keeps the height that SmallImageList gives,
        /// whereas BetterListView sizes the item by this value.
        /// </summary>
        public int CustomHeight { get; set; }
        public bool UseItemStyleForSubItems { get; set; }

        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; Changed(); }
        }

        public bool Selected
        {
            get { return Row != null ? Row.Selected : SelectedFlag; }
            set
            {
                SelectedFlag = value;
                if (Row != null) Row.Selected = value;
            }
        }

        /// <summary>The place in the list's Items, or -1.</summary>
        public int Index
        {
            get { return ListView == null ? -1 : ListView.Items.IndexOf(this); }
        }

        public void EnsureVisible()
        {
            if (Row != null) Row.EnsureVisible();
        }

        internal bool CanSelect
        {
            get { return Selectable && (Parent == null || Parent.AllowSelectChildItems); }
        }

        internal void KeepSelection()
        {
            if (Row != null) SelectedFlag = Row.Selected;
            Row = null;
            foreach (BetterListViewItem child in ChildItems) child.KeepSelection();
        }

        /// <summary>The list that shows this item, through its parent items.</summary>
        internal BetterListView TopListView
        {
            get
            {
                BetterListViewItem top = this;
                while (top.Parent != null) top = top.Parent;
                return top.ListView;
            }
        }

        private void Changed()
        {
            if (TopListView != null) TopListView.Invalidate();
        }

        internal BetterListViewItem Clone()
        {
            BetterListViewItem copy = (BetterListViewItem)MemberwiseClone();
            copy.ListView = null;
            copy.Row = null;
            copy.Group = null;
            copy.SubItems = new BetterListViewSubItemCollection();
            foreach (BetterListViewSubItem subItem in SubItems) copy.SubItems.Add(subItem.Clone());
            copy.ChildItems = new BetterListViewItemCollection { ParentItem = copy };
            foreach (BetterListViewItem child in ChildItems) copy.ChildItems.Add(child.Clone());
            return copy;
        }
    }

    /// <summary>The items of a list, of a group or of an item (its child items).</summary>
    public class BetterListViewItemCollection : IEnumerable<BetterListViewItem>
    {
        internal readonly List<BetterListViewItem> List = new List<BetterListViewItem>();
        internal BetterListView Owner;
        internal BetterListViewGroup OwnerGroup;
        internal BetterListViewItem ParentItem;

        public BetterListViewItem this[int index] { get { return List[index]; } }
        public int Count { get { return List.Count; } }

        public int IndexOf(BetterListViewItem item) { return List.IndexOf(item); }

        public void Add(BetterListViewItem item) { Insert(List.Count, item); }

        public void AddRange(IEnumerable<BetterListViewItem> items) { InsertRange(List.Count, items); }

        public void Insert(int index, BetterListViewItem item) { InsertRange(index, new[] { item }); }

        public void InsertRange(int index, IEnumerable<BetterListViewItem> items)
        {
            foreach (BetterListViewItem item in items.ToList())
            {
                List.Insert(index++, item);
                if (Owner != null) item.ListView = Owner;
                if (ParentItem != null) item.Parent = ParentItem;
                if (OwnerGroup != null)
                {
                    item.Group = OwnerGroup;
                    // An item added to a group of a list is an item of that list too.
                    if (OwnerGroup.ListView != null && !OwnerGroup.ListView.Items.List.Contains(item))
                        OwnerGroup.ListView.Items.Add(item);
                }
            }
            Changed();
        }

        public void Remove(BetterListViewItem item) { RemoveRange(new[] { item }); }

        public void RemoveRange(IEnumerable<BetterListViewItem> items)
        {
            foreach (BetterListViewItem item in items.ToList())
            {
                if (!List.Remove(item)) continue;
                if (Owner != null)
                {
                    item.KeepSelection();
                    item.ListView = null;
                    item.Row = null;
                    if (item.Group != null) item.Group.Items.List.Remove(item);
                    item.Group = null;
                }
            }
            Changed();
        }

        public void Clear()
        {
            if (Owner != null)
            {
                foreach (BetterListViewGroup group in Owner.Groups) group.Items.List.Clear();
                foreach (BetterListViewItem item in List) { item.ListView = null; item.Row = null; item.Group = null; }
            }
            List.Clear();
            Changed();
        }

        /// <summary>Copies of the items, not in any list.</summary>
        public BetterListViewItem[] CloneToArray()
        {
            return List.Select(item => item.Clone()).ToArray();
        }

        private void Changed()
        {
            BetterListView view = ParentItem != null ? ParentItem.TopListView
                : Owner ?? (OwnerGroup != null ? OwnerGroup.ListView : null);
            if (view != null) view.Relayout();
        }

        public IEnumerator<BetterListViewItem> GetEnumerator() { return List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class BetterListViewGroup
    {
        internal BetterListView ListView;
        private string header = "";
        private bool isExpanded = true;

        public BetterListViewGroup()
        {
            Items = new BetterListViewItemCollection { OwnerGroup = this };
        }

        public BetterListViewGroup(string header)
            : this()
        {
            Header = header;
        }

        public string Name { get; set; }
        public BetterListViewItemCollection Items { get; private set; }

        public string Header
        {
            get { return header; }
            set { header = value ?? ""; if (ListView != null) ListView.Invalidate(); }
        }

        public bool IsExpanded
        {
            get { return isExpanded; }
            set { isExpanded = value; if (ListView != null) ListView.Relayout(); }
        }
    }

    public class BetterListViewGroupCollection : IEnumerable<BetterListViewGroup>
    {
        private readonly List<BetterListViewGroup> list = new List<BetterListViewGroup>();
        private readonly BetterListView owner;

        internal BetterListViewGroupCollection(BetterListView owner) { this.owner = owner; }

        public int Count { get { return list.Count; } }
        public BetterListViewGroup this[int index] { get { return list[index]; } }

        /// <summary>The group of that Name, or null.</summary>
        public BetterListViewGroup this[string name]
        {
            get { return list.FirstOrDefault(group => group.Name == name); }
        }

        public void Add(BetterListViewGroup group)
        {
            list.Add(group);
            group.ListView = owner;
            owner.Items.AddRange(group.Items.Where(item => !owner.Items.List.Contains(item)));
            owner.Relayout();
        }

        public void Clear()
        {
            foreach (BetterListViewGroup group in list)
            {
                group.ListView = null;
                foreach (BetterListViewItem item in group.Items) item.Group = null;
                group.Items.List.Clear();
            }
            list.Clear();
            owner.Relayout();
        }

        public IEnumerator<BetterListViewGroup> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Columns.Add(text, width) of the callers; a list without columns shows one that fills it.</summary>
    public class BetterListViewColumnHeaderCollection
    {
        private readonly BetterListView owner;

        internal BetterListViewColumnHeaderCollection(BetterListView owner) { this.owner = owner; }

        public ColumnHeader this[int index] { get { return owner.BaseColumns[index]; } }

        public ColumnHeader Add(string text, int width)
        {
            if (owner.FillColumn) owner.BaseColumns.Clear();
            owner.FillColumn = false;
            owner.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            return owner.BaseColumns.Add(text, width);
        }
    }

    public class BetterListView : ListView, ISupportInitialize
    {
        private const int CheckBoxSize = 13;
        private const int Indent = 16;
        private int updateCount;
        private bool isLayingOut;
        private bool showGroups;
        private BetterListViewCheckBoxes checkBoxes;
        private BetterListViewItemReorderMode itemReorderMode;

        public BetterListView()
        {
            Items = new BetterListViewItemCollection { Owner = this };
            Groups = new BetterListViewGroupCollection(this);
            Columns = new BetterListViewColumnHeaderCollection(this);
            LayoutItemsDetailsColumns = new BetterListViewLayoutItems();
            DragSourceID = Guid.NewGuid().ToString();
            View = View.Details;
            OwnerDraw = true;
            FullRowSelect = true;
            HideSelection = false;
            HeaderStyle = ColumnHeaderStyle.None;
            SmallImageList = new ImageList { ImageSize = new Size(1, 22) };
            FillColumn = true;
            BaseColumns.Add("", 200);
        }

        internal bool FillColumn;
        internal ListView.ColumnHeaderCollection BaseColumns { get { return base.Columns; } }

        public new BetterListViewItemCollection Items { get; private set; }
        public new BetterListViewGroupCollection Groups { get; private set; }
        public new BetterListViewColumnHeaderCollection Columns { get; private set; }
        public BetterListViewLayoutItems LayoutItemsDetailsColumns { get; private set; }

        public new event BetterListViewItemCheckedEventHandler ItemChecked;
        public event BetterListViewItemReorderEventHandler ItemReordered;
        public new event BetterListViewLabelEditEventHandler AfterLabelEdit;
        public event BetterListViewItemDropEventHandler ItemDrop;
        public event BetterListViewDragDropEffectSettingEventHandler DragDropEffectSetting;

        public bool AllowDrag { get; set; }
        public DragDropEffects AllowedDragEffects { get; set; }
        /// <summary>A list that reorders its items takes drops, of its own rows at least.</summary>
        public BetterListViewItemReorderMode ItemReorderMode
        {
            get { return itemReorderMode; }
            set { itemReorderMode = value; if (value == BetterListViewItemReorderMode.Enabled) AllowDrop = true; }
        }
        public BetterListViewItemReorderOptions ItemReorderOptions { get; set; }
        public bool AutoSizeItemsInDetailsView { get; set; }
        public BetterListViewLabelEditActivation LabelEditActivation { get; set; }
        /// <summary>
        /// This stub stores these settings but never reads them, so the scroll bars, tooltips,
        /// label edit activation and item sizing stay as ListView's own. BetterListView applies
        /// each of them to its layout and behaviour.
        /// </summary>
        public int VScrollBarWidth { get; set; }
        public BetterListViewScrollBarDisplayMode HScrollBarDisplayMode { get; set; }
        public bool CheckBoxesAlign { get; set; }
        public BetterListViewHideSelectionMode HideSelectionMode { get; set; }
        public bool ShowToolTips { get; set; }
        public new BetterListViewGridLines GridLines { get; set; }
        /// <summary>A double click edits the row's text; ListView's own activation stays off.</summary>
        public new bool LabelEdit { get; set; }
        public string DragSourceID { get; private set; }
        /// <summary>DragArea while a drop is over a row, None over empty space.</summary>
        public BetterListViewDragDropDisplay ItemDropDisplayExternal { get; private set; }

        public new BetterListViewCheckBoxes CheckBoxes
        {
            get { return checkBoxes; }
            set { checkBoxes = value; Invalidate(); }
        }

        public new bool ShowGroups
        {
            get { return showGroups; }
            set { showGroups = value; Relayout(); }
        }

        /// <summary>The selected items, read when asked.</summary>
        public new List<BetterListViewItem> SelectedItems
        {
            get
            {
                return base.Items.Cast<ListViewItem>().Where(row => row.Selected).Select(row => row.Tag as BetterListViewItem)
                    .Where(item => item != null).ToList();
            }
        }

        public BetterListViewItem BottomItem
        {
            get { return Items.Count == 0 ? null : Items[Items.Count - 1]; }
        }

        public new void Clear()
        {
            Items.Clear();
            Groups.Clear();
        }

        public new void BeginUpdate()
        {
            updateCount++;
        }

        public new void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            Relayout();
        }

        public new BetterListViewItem GetItemAt(int x, int y)
        {
            ListViewItem row = base.GetItemAt(x, y);
            return row == null ? null : row.Tag as BetterListViewItem;
        }

        public BetterListViewHitTestInfo HitTest()
        {
            Point p = PointToClient(Cursor.Position);
            return new BetterListViewHitTestInfo
            {
                Locations = ClientRectangle.Contains(p) ? BetterListViewHitTestLocations.ContentArea : BetterListViewHitTestLocations.None
            };
        }

        /// <summary>
        /// Both methods are empty in this stub. Only BeginUpdate defers the layout here.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        protected virtual void OnBeforeDrag(BetterListViewBeforeDragEventArgs eventArgs) { }

        /// <summary>Lays the rows out again: group headers, items and their child items.</summary>
        internal void Relayout()
        {
            if (updateCount > 0) return;
            foreach (BetterListViewItem item in Items) item.KeepSelection();
            List<ListViewItem> rows = new List<ListViewItem>();
            if (showGroups && Groups.Count > 0)
            {
                foreach (BetterListViewGroup group in Groups)
                {
                    rows.Add(new ListViewItem(group.Header) { Tag = group });
                    foreach (BetterListViewItem item in group.Items)
                    {
                        if (group.IsExpanded) AddRows(rows, item, 0);
                        else item.Row = null;
                    }
                }
                foreach (BetterListViewItem item in Items.Where(i => i.Group == null)) AddRows(rows, item, 0);
            }
            else
            {
                foreach (BetterListViewItem item in Items) AddRows(rows, item, 0);
            }
            // Laying the rows out again changes no selection of the caller's: no selection events.
            isLayingOut = true;
            base.BeginUpdate();
            base.Items.Clear();
            base.Items.AddRange(rows.ToArray());
            foreach (ListViewItem row in rows)
            {
                BetterListViewItem item = row.Tag as BetterListViewItem;
                if (item != null && item.SelectedFlag && item.CanSelect) row.Selected = true;
            }
            FitFillColumn();
            base.EndUpdate();
            isLayingOut = false;
        }

        private void AddRows(List<ListViewItem> rows, BetterListViewItem item, int level)
        {
            ListViewItem row = new ListViewItem(item.Text) { Tag = item };
            item.Row = row;
            item.Level = level;
            rows.Add(row);
            foreach (BetterListViewItem child in item.ChildItems) AddRows(rows, child, level + 1);
        }

        private Rectangle CheckBoxBounds(BetterListViewItem item, Rectangle rowBounds)
        {
            int x = rowBounds.X + 2 + item.Level * Indent;
            return new Rectangle(x, rowBounds.Y + (rowBounds.Height - CheckBoxSize) / 2, CheckBoxSize, CheckBoxSize);
        }

        private bool HasCheckBox(BetterListViewItem item)
        {
            return checkBoxes == BetterListViewCheckBoxes.TwoState && item.CheckBoxAppearance != BetterListViewCheckBoxAppearance.None;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitFillColumn();
        }

        private void FitFillColumn()
        {
            if (FillColumn && BaseColumns.Count > 0) BaseColumns[0].Width = Math.Max(ClientSize.Width - 4, 50);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = false;
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle bounds = e.Bounds;
            BetterListViewGroup group = e.Item.Tag as BetterListViewGroup;
            if (group != null)
            {
                using (Brush back = new SolidBrush(Color.FromArgb(232, 236, 242))) g.FillRectangle(back, bounds);
                string mark = group.IsExpanded ? "▾ " : "▸ ";
                using (Font bold = new Font(Font, FontStyle.Bold))
                    TextRenderer.DrawText(g, mark + group.Header, bold, bounds, Color.FromArgb(30, 57, 91),
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                return;
            }
            BetterListViewItem item = e.Item.Tag as BetterListViewItem;
            if (item == null) return;

            bool selected = e.Item.Selected;
            g.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Window, bounds);
            Color fore = selected ? SystemColors.HighlightText : (item.ForeColor.IsEmpty ? ForeColor : item.ForeColor);
            Font font = item.Font ?? Font;

            int x = bounds.X;
            for (int i = 0; i < BaseColumns.Count; i++)
            {
                int width = BaseColumns[i].Width;
                Rectangle cell = new Rectangle(x, bounds.Y, width, bounds.Height);
                BetterListViewSubItem subItem = i < item.SubItems.Count ? item.SubItems[i] : null;
                if (i == 0)
                {
                    cell.X += item.Level * Indent;
                    cell.Width -= item.Level * Indent;
                    if (HasCheckBox(item))
                    {
                        ControlPaint.DrawCheckBox(g, CheckBoxBounds(item, bounds), item.Checked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                        cell.X += CheckBoxSize + 4;
                        cell.Width -= CheckBoxSize + 4;
                    }
                    if (item.Image != null)
                    {
                        g.DrawImage(item.Image, cell.X + 1, cell.Y + (cell.Height - 16) / 2, 16, 16);
                        cell.X += 19;
                        cell.Width -= 19;
                    }
                }
                if (subItem != null)
                {
                    if (subItem.Image != null)
                        g.DrawImage(subItem.Image, cell.X + (cell.Width - 16) / 2, cell.Y + (cell.Height - 16) / 2, 16, 16);
                    Color color = (i == 0 || item.UseItemStyleForSubItems || subItem.ForeColor.IsEmpty || selected) ? fore : subItem.ForeColor;
                    TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis |
                        (subItem.AlignHorizontal == TextAlignmentHorizontal.Right ? TextFormatFlags.Right : TextFormatFlags.Left);
                    TextRenderer.DrawText(g, subItem.Text, font, cell, color, flags);
                }
                if (GridLines != BetterListViewGridLines.None)
                    g.DrawLine(SystemPens.ControlLight, x + width - 1, bounds.Y, x + width - 1, bounds.Bottom - 1);
                x += width;
            }
        }

        protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
        {
            BetterListViewItem item = e.Item.Tag as BetterListViewItem;
            if (e.IsSelected && (item == null || !item.CanSelect))
            {
                e.Item.Selected = false;
                return;
            }
            if (!isLayingOut) base.OnItemSelectionChanged(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!isLayingOut) base.OnSelectedIndexChanged(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            ListViewItem row = base.GetItemAt(e.X, e.Y);
            if (row != null && e.Button == MouseButtons.Left)
            {
                BetterListViewGroup group = row.Tag as BetterListViewGroup;
                BetterListViewItem item = row.Tag as BetterListViewItem;
                if (group != null)
                {
                    group.IsExpanded = !group.IsExpanded;
                }
                else if (item != null && HasCheckBox(item))
                {
                    Rectangle box = CheckBoxBounds(item, row.Bounds);
                    box.Inflate(2, 2);
                    if (box.Contains(e.Location))
                    {
                        item.Checked = !item.Checked;
                        if (ItemChecked != null) ItemChecked(this, new BetterListViewItemCheckedEventArgs(item));
                    }
                }
                // Mono's ListView takes a plain press beside a row's text in a multi-select list as the
                // start of a box selection, which selects rows instead of dragging: for this press the
                // whole row is the item.
                if (item != null && MultiSelect && ModifierKeys == Keys.None)
                {
                    MultiSelect = false;
                    BeginInvoke((Action)(() => MultiSelect = true));
                }
            }
            base.OnMouseDown(e);
        }

        /// <summary>Up and Down with Alt reach KeyDown too.</summary>
        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Up || key == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            ListViewItem row = base.GetItemAt(e.X, e.Y);
            if (LabelEdit && row != null && row.Tag is BetterListViewItem)
            {
                base.LabelEdit = true;
                row.BeginEdit();
            }
        }

        protected override void OnAfterLabelEdit(LabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            base.LabelEdit = false;
            BetterListViewItem item = base.Items[e.Item].Tag as BetterListViewItem;
            if (e.Label == null || item == null) return;
            item.SubItems[0].Text = e.Label;
            if (AfterLabelEdit != null) AfterLabelEdit(this, new BetterListViewLabelEditEventArgs(item, e.Label));
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (!AllowDrag && ItemReorderMode != BetterListViewItemReorderMode.Enabled) return;
            List<BetterListViewItem> dragged = SelectedItems;
            if (dragged.Count == 0) return;
            BetterListViewBeforeDragEventArgs before = new BetterListViewBeforeDragEventArgs();
            OnBeforeDrag(before);
            if (before.Cancel) return;
            BetterListViewItemCollection items = new BetterListViewItemCollection();
            items.List.AddRange(dragged);
            DragDropEffects allowed = AllowedDragEffects == DragDropEffects.None ? DragDropEffects.Move : AllowedDragEffects | DragDropEffects.Move;
            DoDragDrop(new BetterListViewItemDragData(items, Name, DragSourceID), allowed);
        }

        private BetterListViewItemDragData DragData(DragEventArgs e)
        {
            return e.Data.GetDataPresent(typeof(BetterListViewItemDragData))
                ? (BetterListViewItemDragData)e.Data.GetData(typeof(BetterListViewItemDragData)) : null;
        }

        private bool IsReorder(BetterListViewItemDragData data)
        {
            return data != null && data.DragSourceID == DragSourceID && ItemReorderMode == BetterListViewItemReorderMode.Enabled;
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            SetDropEffect(e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            SetDropEffect(e);
        }

        private void SetDropEffect(DragEventArgs e)
        {
            BetterListViewItemDragData data = DragData(e);
            if (data == null) { e.Effect = DragDropEffects.None; return; }
            BetterListViewDragDropEffectSettingEventArgs args = new BetterListViewDragDropEffectSettingEventArgs();
            args.IsItemReorder = IsReorder(data);
            bool copy = (ModifierKeys & Keys.Control) == Keys.Control && (e.AllowedEffect & DragDropEffects.Copy) != 0;
            args.Effect = copy ? DragDropEffects.Copy : e.AllowedEffect & DragDropEffects.Move;
            if (DragDropEffectSetting != null) DragDropEffectSetting(this, args);
            e.Effect = args.Effect & e.AllowedEffect;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            BetterListViewItemDragData data = DragData(e);
            Point p = PointToClient(new Point(e.X, e.Y));
            ListViewItem row = base.GetItemAt(p.X, p.Y);
            BetterListViewItem target = row == null ? null : row.Tag as BetterListViewItem;
            BetterListViewDropPart part = (row != null && p.Y >= row.Bounds.Y + row.Bounds.Height / 2)
                ? BetterListViewDropPart.Lower : BetterListViewDropPart.Upper;
            ItemDropDisplayExternal = target != null ? BetterListViewDragDropDisplay.DragArea : BetterListViewDragDropDisplay.None;

            if (IsReorder(data))
            {
                // Rows dragged within this list move to the drop place.
                List<BetterListViewItem> moved = data.Items.Where(item => item.ListView == this && item.Parent == null).ToList();
                if (moved.Contains(target)) return;
                BeginUpdate();
                Items.RemoveRange(moved);
                int index = target == null || target.Parent != null ? Items.Count
                    : Items.IndexOf(target) + (part == BetterListViewDropPart.Lower ? 1 : 0);
                Items.InsertRange(index, moved);
                foreach (BetterListViewItem item in moved) item.Selected = true;
                EndUpdate();
                if (ItemReordered != null) ItemReordered(this, new BetterListViewItemReorderEventArgs());
            }
            else if (target != null)
            {
                if (ItemDrop != null) ItemDrop(this, new BetterListViewItemDropEventArgs(e, target, part));
            }
            else
            {
                base.OnDragDrop(e);
            }
        }
    }
}
