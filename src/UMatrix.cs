/*
 * Shows actions in four drag-and-drop list views laid out as a two-by-two priority grid, and saves
 * a new priority to the data file when items are dragged from one list to another. Setting
 * SelectedStatusValue or SelectedCategoryValue stores the filter, switches the mode, and reloads
 * all four lists through setActionList between OpenDataFile and CloseDataFile. The constructor
 * connects the same three handlers to every list view. A drop on an item arrives through ItemDrop,
 * and a drop on empty space arrives through DragDrop; both end in DropItem. DropItem maps the
 * target's name to a PriorityLevel, updates each dragged item's record by its int Tag, and then
 * inserts the items into the target list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using System.Resources;

namespace GTDLog2
{
    public partial class UMatrix : UserControl
    {
        /// <summary>
        /// Decides which DataIO loader setActionList calls; the shown code never reads the numeric
        /// values 1 and 2.
        /// </summary>
        public enum _SelectedMenuType : int { status = 1, category = 2 };

        frmMain.SelectedSTatus selectedStatusValue;
        int selectedCategoryValue;
        /// <summary>
        /// Category is the starting mode, so calling setActionList before either setter has run
        /// loads category 0, the default value of selectedCategoryValue.
        /// </summary>
        _SelectedMenuType selectedMenuTypeValue = _SelectedMenuType.category;

        /// <summary>
        /// The localized header texts are looked up in this resource set, inside the assembly that
        /// holds frmMain.
        /// </summary>
        ResourceManager LocRM = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);

        /// <summary>
        /// Write-only. The mode must be set before setActionList runs, because setActionList picks
        /// its loader from selectedMenuTypeValue.
        /// </summary>
        public frmMain.SelectedSTatus SelectedStatusValue
        {
            set
            {
                selectedStatusValue = value;
                selectedMenuTypeValue = _SelectedMenuType.status;
                DataIO.OpenDataFile();
                setActionList();
                DataIO.CloseDataFile();
            }
        }
        /// <summary>
        /// Same steps as SelectedStatusValue, but for category mode. The stored status value is
        /// kept, but it is not used again until its own setter switches the mode back.
        /// </summary>
        public int SelectedCategoryValue
        {
            set
            {
                selectedCategoryValue = value;
                selectedMenuTypeValue = _SelectedMenuType.category;
                DataIO.OpenDataFile();
                setActionList();
                DataIO.CloseDataFile();
            }
        }
        
        public UMatrix()
        {
            // InitializeComponent must run first so the labels and list views exist before their
            // texts, handlers and options are set below.
            InitializeComponent();

            //fieldlist 필드 명칭 지정
            label1.Text = LocRM.GetString("긴급중요");
            // ResourceManager.GetString returns null for a key it cannot find, so a missing entry
            // leaves that header blank instead of keeping the designer text.
            label2.Text = LocRM.GetString("안긴급중요");
            label3.Text = LocRM.GetString("긴급안중요");
            label4.Text = LocRM.GetString("안긴급안중요");
            

            // One handler serves all four lists for each event; each handler finds the list that
            // raised the event by casting the sender.
            blv1.ItemDrop += BetterListViewItemDrop;
            blv2.ItemDrop += BetterListViewItemDrop;
            blv3.ItemDrop += BetterListViewItemDrop;
            blv4.ItemDrop += BetterListViewItemDrop;

            blv1.DragDrop += BetterListViewDragDrop;
            blv2.DragDrop += BetterListViewDragDrop;
            blv3.DragDrop += BetterListViewDragDrop;
            blv4.DragDrop += BetterListViewDragDrop;

            blv1.DragDropEffectSetting += BetterListViewDragDropEffectSetting;
            blv2.DragDropEffectSetting += BetterListViewDragDropEffectSetting;
            blv3.DragDropEffectSetting += BetterListViewDragDropEffectSetting;
            blv4.DragDropEffectSetting += BetterListViewDragDropEffectSetting;


            //////////////// list view Setting

            blv1.AllowDrag = true;
            // Every list both starts drags and accepts drops, so items can travel between any two
            // quadrants.
            blv1.AllowDrop = true;
            blv1.AllowedDragEffects = DragDropEffects.Move;

            blv2.AllowDrag = true;
            blv2.AllowDrop = true;
            blv2.AllowedDragEffects = DragDropEffects.Move;

            blv3.AllowDrag = true;
            blv3.AllowDrop = true;
            blv3.AllowedDragEffects = DragDropEffects.Move;

            blv4.AllowDrag = true;
            blv4.AllowDrop = true;
            blv4.AllowedDragEffects = DragDropEffects.Move;


            // All four lists get the same options below. MultiSelect lets several items be dragged
            // at once, so DropItem may receive many items in one drop.
            blv1.ItemReorderMode = BetterListViewItemReorderMode.Enabled;
            blv1.LayoutItemsDetailsColumns.MaximumTextLines = 2;
            blv1.AutoSizeItemsInDetailsView = true;
            blv1.LabelEdit = true;
            blv1.LabelEditActivation = BetterListViewLabelEditActivation.DoubleClickOrSlowDoubleClickOnText;

            blv1.VScrollBarWidth = 10;
            blv1.HScrollBarDisplayMode = BetterListViewScrollBarDisplayMode.Auto;
            blv1.CheckBoxes = BetterListViewCheckBoxes.None;
            blv1.CheckBoxesAlign = true;
            blv1.ShowGroups = false;
            blv1.MultiSelect = true;
            blv1.GridLines = BetterListViewGridLines.Columns;


            blv2.ItemReorderMode = BetterListViewItemReorderMode.Enabled;
            blv2.LayoutItemsDetailsColumns.MaximumTextLines = 2;
            blv2.AutoSizeItemsInDetailsView = true;
            blv2.LabelEdit = true;
            blv2.LabelEditActivation = BetterListViewLabelEditActivation.DoubleClickOrSlowDoubleClickOnText;

            blv2.VScrollBarWidth = 10;
            blv2.HScrollBarDisplayMode = BetterListViewScrollBarDisplayMode.Auto;
            blv2.CheckBoxes = BetterListViewCheckBoxes.None;
            blv2.CheckBoxesAlign = true;
            blv2.ShowGroups = false;
            blv2.MultiSelect = true;
            blv2.GridLines = BetterListViewGridLines.Columns;


            blv3.ItemReorderMode = BetterListViewItemReorderMode.Enabled;
            blv3.LayoutItemsDetailsColumns.MaximumTextLines = 2;
            blv3.AutoSizeItemsInDetailsView = true;
            blv3.LabelEdit = true;
            blv3.LabelEditActivation = BetterListViewLabelEditActivation.DoubleClickOrSlowDoubleClickOnText;

            blv3.VScrollBarWidth = 10;
            blv3.HScrollBarDisplayMode = BetterListViewScrollBarDisplayMode.Auto;
            blv3.CheckBoxes = BetterListViewCheckBoxes.None;
            blv3.CheckBoxesAlign = true;
            blv3.ShowGroups = false;
            blv3.MultiSelect = true;
            blv3.GridLines = BetterListViewGridLines.Columns;


            blv4.ItemReorderMode = BetterListViewItemReorderMode.Enabled;
            blv4.LayoutItemsDetailsColumns.MaximumTextLines = 2;
            blv4.AutoSizeItemsInDetailsView = true;
            blv4.LabelEdit = true;
            blv4.LabelEditActivation = BetterListViewLabelEditActivation.DoubleClickOrSlowDoubleClickOnText;

            blv4.VScrollBarWidth = 10;
            blv4.HScrollBarDisplayMode = BetterListViewScrollBarDisplayMode.Auto;
            blv4.CheckBoxes = BetterListViewCheckBoxes.None;
            blv4.CheckBoxesAlign = true;
            blv4.ShowGroups = false;
            blv4.MultiSelect = true;
            blv4.GridLines = BetterListViewGridLines.Columns;
        }
        /// <summary>
        /// Refills all four lists for the current mode and its stored value, passed in the order
        /// blv1, blv2, blv3, blv4. The setters wrap this call in OpenDataFile and CloseDataFile; a
        /// caller using it directly gets no such wrapping.
        /// </summary>
        public void setActionList()
        {
            switch (selectedMenuTypeValue)
            {
                case _SelectedMenuType.status:
                    DataIO.setStatusMatrixList(blv1, blv2, blv3, blv4, selectedStatusValue);
                    break;
                case _SelectedMenuType.category:
                    DataIO.setCategoryMatrixList(blv1, blv2, blv3, blv4, selectedCategoryValue);
                    break;
            }
        }

        #region BLV Event Setting

        /// <summary>
        /// Runs while a drag is over a list. ModifierKeys is read at that moment, so holding Ctrl
        /// or Alt during the drag leaves the proposed effect as it is. Otherwise a drag between
        /// lists becomes a Move, and DropItem then removes the items from the source list.
        /// </summary>
        private void BetterListViewDragDropEffectSetting(object obj, BetterListViewDragDropEffectSettingEventArgs eventArgs)
        {
            // Forcing move effect means that items are moved by drag and drop instead of
            // only copied if the user is dropping items on a different control.
            if (eventArgs.IsItemReorder == true)
            {
                // Don't change the drag effect for intra control drag and drop item reordering.
            }
            else
            {
                Keys modifierKeys = ModifierKeys;
                if ((modifierKeys & Keys.Control) == Keys.Control)
                {
                    // Change nothing if CTRL key is pressed as this is the standard behaviour.
                }
                else if ((modifierKeys & Keys.Alt) == Keys.Alt)
                {
                    // Change nothing if ALT key is pressed.
                }
                else
                {
                    // Force move effect.
                    eventArgs.Effect = DragDropEffects.Move;
                }
            }
        }

        /// <summary>
        /// The item drop arguments carry the target item and the part of it that was hit; DropItem
        /// uses these to choose the insert index.
        /// </summary>
        private void BetterListViewItemDrop(Object obj, BetterListViewItemDropEventArgs eventArgs)
        {
            // Move dragged items.
            DropItem((BetterListView)obj, eventArgs);
        }

        /// <summary>
        /// Handles a drop that did not land on an item. Its arguments are a plain DragEventArgs, so
        /// the cast to BetterListViewItemDropEventArgs in DropItem yields null, and the items are
        /// appended at the end of the list.
        /// </summary>
        private void BetterListViewDragDrop(Object obj, DragEventArgs eventArgs)
        {
            BetterListView listViewTarget = (BetterListView)obj;

            // Drop items on a virtual list view if drop not occurred on an item.
            // This is normally the case if the list view is empty.
            if ((listViewTarget.Items.Count == 0 || listViewTarget.ItemDropDisplayExternal != BetterListViewDragDropDisplay.DragArea) &&
                (listViewTarget.HitTest().Locations == BetterListViewHitTestLocations.ContentArea))
            {
                DropItem(listViewTarget, eventArgs);
            }
        }
        #endregion

        /// <summary>
        /// Moves dragged items.
        /// </summary>
        private void DropItem(BetterListView listViewTarget, DragEventArgs eventArgs)
        {
            // Two payload types are checked one after the other: a multi-item
            // BetterListViewItemDragData, and a single BetterListViewItem. If both were present,
            // both blocks would run.
            if (eventArgs.Data.GetDataPresent(typeof(BetterListViewItemDragData)))
            {
                // Obtain the items being dragged to another BetterListView.

                BetterListViewItemDragData dragData = (BetterListViewItemDragData)eventArgs.Data.GetData(typeof(BetterListViewItemDragData));
                // Throws ApplicationException when the drag came from a list view whose name
                // matches none of the four lists in this control.
                BetterListView listViewSource = this.GetSourceListView(dragData.DragSourceName);

                if (listViewSource.Name.Equals(listViewTarget.Name, StringComparison.Ordinal))
                {
                    // Prevent items from being dropped onto the same list view.
                    MessageBox.Show("Item dropped from the same control. You can use item reordering for this.");
                    return;
                }

                // Holds the items to insert into the target. For any effect not listed below it
                // stays empty, so nothing is inserted, yet the priorities are still written.
                List<BetterListViewItem> items = new List<BetterListViewItem>();

                // Remove items in source only if effect is Move.
                switch (eventArgs.Effect)
                {
                    case DragDropEffects.Move:
                        // Items cannot be moved to another form as it doesn't hold the original data.
                        if (dragData.DragSourceID.Equals(listViewSource.DragSourceID, StringComparison.Ordinal) == false)
                        {
                            MessageBox.Show("Cannot move items from control on another form.", "Move Items", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        // Remove items from source list view.
                        listViewSource.Items.RemoveRange(dragData.Items);
                        // Clones are inserted, not the removed originals, so the target list
                        // receives new item objects.
                        items.AddRange(dragData.Items.CloneToArray());
                        break;
                    case DragDropEffects.Copy:
                        // Clone items.
                        items.AddRange(dragData.Items.CloneToArray());
                        break;
                    // Link builds new items with only the image, the text and an underlined copy
                    // of the font. Tag is not copied, so these items carry no record id in the
                    // target list.
                    case DragDropEffects.Link:
                        foreach (BetterListViewItem item in dragData.Items)
                        {
                            BetterListViewItem newItem = new BetterListViewItem(item.Image, item.Text);
                            newItem.Font = new Font(item.Font, FontStyle.Underline);
                            items.Add(newItem);
                        }
                        break;
                }

                // Insert new item at new position somewhere in this list view.
                BetterListViewItemDropEventArgs itemDropEventArgs = eventArgs as BetterListViewItemDropEventArgs;

                #region UPDATE SQL PRIORITYTYPE

                // The priority update runs for every effect, Copy and Link included. It reads the
                // original dragged items, whose Tag must hold a boxed int record id, or the cast
                // throws.
                DataIO.OpenDataFile();

                // The target is identified by its designer Name. blv1 maps to PriorityA, blv2 to
                // PriorityB, blv3 to PriorityC and blv4 to PriorityD. In the designer grid, blv1
                // is top-left, blv3 top-right, blv2 bottom-left and blv4 bottom-right. Any other
                // name writes no update.
                if (listViewTarget.Name == "blv1")
                {
                    foreach (BetterListViewItem item in dragData.Items)
                    {
                        DataIO.updatePriority((int)item.Tag, (int)PriorityLevel.PriorityA);
                    }
                }
                else if (listViewTarget.Name == "blv2")
                {
                    foreach (BetterListViewItem item in dragData.Items)
                    {
                        DataIO.updatePriority((int)item.Tag, (int)PriorityLevel.PriorityB);
                    }
                }
                else if (listViewTarget.Name == "blv3")
                {
                    foreach (BetterListViewItem item in dragData.Items)
                    {
                        DataIO.updatePriority((int)item.Tag, (int)PriorityLevel.PriorityC);
                    }
                }
                else if (listViewTarget.Name == "blv4")
                {
                    foreach (BetterListViewItem item in dragData.Items)
                    {
                        DataIO.updatePriority((int)item.Tag, (int)PriorityLevel.PriorityD);
                    }
                }
                DataIO.CloseDataFile();
                #endregion

                // Example: dropping on the lower half of the item at index 2 gives insertPos 3;
                // dropping on its upper half gives 2.
                if (itemDropEventArgs != null && itemDropEventArgs.Item != null)
                {
                    int insertPos = (itemDropEventArgs.ItemDropPart == BetterListViewDropPart.Upper) ? 
                        itemDropEventArgs.Item.Index : itemDropEventArgs.Item.Index + 1;
                    listViewTarget.Items.InsertRange(insertPos, items);
                }
                else
                {
                    // Append items to end of this list view.
                    listViewTarget.Items.AddRange(items);
                }
            }

            // A single dragged item is inserted as-is, without cloning, and no priority is written
            // for it.
            if (eventArgs.Data.GetDataPresent(typeof(BetterListViewItem)))
            {
                // Obtain the item being dragged to another BetterListView.
                BetterListViewItem dragItem = (BetterListViewItem)eventArgs.Data.GetData(typeof(BetterListViewItem));

                BetterListViewItemDropEventArgs itemDropEventArgs = eventArgs as BetterListViewItemDropEventArgs;
                if (itemDropEventArgs != null && itemDropEventArgs.Item != null)
                {
                    // Insert new item at new position somewhere in the same list view.
                    int insertPos = (itemDropEventArgs.ItemDropPart == BetterListViewDropPart.Upper) ? 
                        itemDropEventArgs.Item.Index : itemDropEventArgs.Item.Index + 1;
                    listViewTarget.Items.Insert(insertPos, dragItem);
                }
                else
                {
                    // Append item at end of list view.
                    listViewTarget.Items.Add(dragItem);
                }
            }
        }

        /// <summary>
        /// Gets the drag source control for the given name.
        /// </summary>
        private BetterListView GetSourceListView(string name)
        {
            // Uses an ordinal, case-sensitive match against the designer names, so the drag source
            // must be one of the four lists in this control.
            BetterListView listView;

            // Get drag drop source list view.
            if (name.Equals(blv1.Name, StringComparison.Ordinal)) listView = blv1;
            else if (name.Equals(blv2.Name, StringComparison.Ordinal)) listView = blv2;
            else if (name.Equals(blv3.Name, StringComparison.Ordinal)) listView = blv3;
            else if (name.Equals(blv4.Name, StringComparison.Ordinal)) listView = blv4;
            else throw new ApplicationException(string.Format("Unknown drag data source: '{0}'.", name));

            return listView;
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only container-owned components; base.Dispose runs whether or not
            // it is null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
