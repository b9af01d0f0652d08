/*
 * Shows one task's details and edits its child sub-actions inside a WinForms user control.
 * setTaskDetails loads the record through DataIO into the title, progress bar, due-date, status
 * and category labels, the memo editor and a BetterListView of child rows; setTaskDetailsClear
 * blanks and disables the view. The handlers for typing, checking, renaming, reordering, the date
 * menu and deleting each open the data file, write their change, recompute the parent's progress
 * or plan date, close the file and raise CurrentTaskUpdated. The shared IsInitializing flag stops
 * handlers from writing back while the code itself fills the controls. Each row carries the child
 * id in Tag, the raw due-date string in SubItems[1].Tag and a double order value in
 * SubItems[3].Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using ComponentOwl.BetterListView;
using System.Resources;

namespace GTDLog2
{
    public class UTaskDetail : UserControl
    {
        /// <summary>
        /// Raised with null sender and null args after a change has been saved, so the host can
        /// refresh its lists. It is invoked without a null check, so the host is expected to
        /// subscribe before the user can edit anything.
        /// </summary>
        public event EventHandler CurrentTaskUpdated;

        /// <summary>
        /// Supplies every visible label and menu text, and the menu handlers also compare these
        /// strings against the clicked item's text.
        /// </summary>
        private ResourceManager LocRM = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);

        /// <summary>
        /// Id of the task on display; every sub-action write uses it as the parent id.
        /// </summary>
        private int thisId;
        /// <summary>
        /// While true, the check, label-edit and checkbox handlers return at once, so that filling
        /// the controls from the store does not write the same values back.
        /// </summary>
        private bool IsInitializing = false;

        /// <summary>
        /// Last record loaded by setTaskDetails; AddSubTodo copies its Category and Status into
        /// each new child, so it must belong to the task in thisId.
        /// </summary>
        private DataSet_Task m_myItem = new DataSet_Task();

        #region UserControl
        private RPanel rPanel1;
        private RTextBox rtxtTitle;
        private RTextEditor rtxtEditorMemo;
        private Label lblPercent;
        private ProgressBar prsTaskProgress;
        private Label lblDueNumber;
        private ToolTip toolTip1;
        private Label lblCatName;
        private SplitContainer splitContainer1;
        private RTextBox rtxtAddTodo;
        private RPanel rPanel2;
        private RPanel rPanel3;
        private BetterListView blvSubActionList;
        private TableLayoutPanel tlpBase;
        private TableLayoutPanel tlpProgress;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblDueDate;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private Button btnDatePicker;
        private TableLayoutPanel tableLayoutPanel4;
        private Label lblStatus;
        private CheckBox chkShowSubAction;

        #endregion
        /// <summary>
        /// Setting this only changes the id used by later writes; it does not reload the controls,
        /// which setTaskDetails does.
        /// </summary>
        public int ThisId
        {
            get { return thisId; }
            set { thisId = value; }
        }
        public UTaskDetail()
        {
            if (DesignMode) return;

            InitializeComponent();

            // Raised around the setup below so that check or edit events fired by configuring the
            // list are ignored by the handlers wired in InitializeComponent.
            IsInitializing = true;
            toolTip1.IsBalloon = true;
            rtxtTitle.Font = new Font(this.Font.Name, 12, FontStyle.Bold);
            lblPercent.Font = new Font(this.Font.Name, 8.25f);

            // Column order fixes the sub-item indexes used elsewhere: 1 holds the due date and 2
            // the completion date. SubItems[3] is read for its order tag even though only three
            // columns are added here.
            blvSubActionList.Columns.Add(LocRM.GetString("다음행동"), 400);
            blvSubActionList.Columns.Add(LocRM.GetString("예정일"), 60);
            blvSubActionList.Columns.Add(LocRM.GetString("완료"), 60);

            chkShowSubAction.Text = LocRM.GetString("다음행동리스트에보이기");
            #region blvSubActionList		
            blvSubActionList.ItemReorderMode = BetterListViewItemReorderMode.Enabled;
            blvSubActionList.ItemReorderOptions = BetterListViewItemReorderOptions.DragAndDrop;
            blvSubActionList.LayoutItemsDetailsColumns.MaximumTextLines = 2;
            blvSubActionList.LabelEdit = true;
            blvSubActionList.LabelEditActivation = BetterListViewLabelEditActivation.AutomaticSlow;
            blvSubActionList.VScrollBarWidth = 10;
            blvSubActionList.HScrollBarDisplayMode = BetterListViewScrollBarDisplayMode.Disabled;
            blvSubActionList.CheckBoxes = BetterListViewCheckBoxes.TwoState;
            blvSubActionList.CheckBoxesAlign = true;
            blvSubActionList.MultiSelect = false;
            blvSubActionList.GridLines = BetterListViewGridLines.Vertical;
            blvSubActionList.HideSelectionMode = BetterListViewHideSelectionMode.Light;
            blvSubActionList.HideSelection = false;
            blvSubActionList.ShowToolTips = true;

            // Overrides the earlier MultiSelect = false, so several rows can be selected; the date
            // menu and both delete paths loop over every selected row.
            blvSubActionList.MultiSelect = true;
            #endregion
            #region btnDatePicker
            btnDatePicker.Text = LocRM.GetString("예정일없음");
            #endregion

            IsInitializing = false;
        }
        /// <summary>
        /// Builds a fresh menu on each right-click: a date submenu with today, tomorrow, no date, a
        /// separator and a pick-a-date item, then a separator and a delete item.
        /// </summary>
        void setContextMenuStrip()
        {
            //addContextMenu
            ContextMenuStrip contextMenu = new ContextMenuStrip();


            ToolStripMenuItem contextMenu_PlanDate = new ToolStripMenuItem(LocRM.GetString("예정일"));
            ToolStripMenuItem contextMenu_Today = new ToolStripMenuItem(LocRM.GetString("오늘"));
            ToolStripMenuItem contextMenu_Tommorow = new ToolStripMenuItem(LocRM.GetString("내일"));
            ToolStripMenuItem contextMenu_None = new ToolStripMenuItem(LocRM.GetString("날짜없음"));
            ToolStripSeparator contextMenu_Separator = new ToolStripSeparator();
            ToolStripMenuItem contextMenu_Select = new ToolStripMenuItem(LocRM.GetString("날짜선택") + "...");

            ToolStripSeparator contextMenu_Separator2 = new ToolStripSeparator();
            ToolStripMenuItem contextMenu_Delete = new ToolStripMenuItem(LocRM.GetString("삭제"));

            contextMenu_PlanDate.DropDownItems.Add(contextMenu_Today);
            contextMenu_PlanDate.DropDownItems.Add(contextMenu_Tommorow);
            contextMenu_PlanDate.DropDownItems.Add(contextMenu_None);
            contextMenu_PlanDate.DropDownItems.Add(contextMenu_Separator2);
            contextMenu_PlanDate.DropDownItems.Add(contextMenu_Select);




            // All four date items share one handler, which tells them apart only by their Text.
            contextMenu_Today.Click += new EventHandler(contextMenu_SelectDate);
            contextMenu_Tommorow.Click += new EventHandler(contextMenu_SelectDate);
            contextMenu_None.Click += new EventHandler(contextMenu_SelectDate);
            contextMenu_Select.Click += new EventHandler(contextMenu_SelectDate);

            contextMenu_Delete.Click += new EventHandler(contextMenu_delete);


            contextMenu.Items.Add(contextMenu_PlanDate);
            contextMenu.Items.Add(contextMenu_Separator);
            contextMenu.Items.Add(contextMenu_Delete);



            // The previous menu is disposed before it is replaced, so repeated right-clicks do not
            // pile up menus.
            if (blvSubActionList.ContextMenuStrip != null) blvSubActionList.ContextMenuStrip.Dispose();
            blvSubActionList.ContextMenuStrip = contextMenu;
        }
        /// <summary>
        /// Sets the due date of every selected row, both in the store and in the row's date cell,
        /// then moves the parent plan date to match.
        /// </summary>
        void contextMenu_SelectDate(object sender, EventArgs e)
        {
            if (blvSubActionList.SelectedItems.Count == 0) return;

            DataIO.OpenDataFile();

            ToolStripMenuItem menu = (ToolStripMenuItem)sender;
            // Dispatch compares the clicked text with the same resource strings used to build the
            // items, so a menu label and its comparison must stay identical.
            if (menu.Text == LocRM.GetString("오늘"))
            {
                foreach (BetterListViewItem item in blvSubActionList.SelectedItems)
                {
                    // The store and the cell Tag get the same DateToString form, which
                    // setParentPlanDate later reads back; the cell Text gets the MakeDateString
                    // display form.
                    DataIO.updateActionDueDate(((int)item.Tag), MyMethods.DateToString(DateTime.Now));
                    item.SubItems[1].Tag = MyMethods.DateToString(DateTime.Now);
                    item.SubItems[1].Text = MyMethods.MakeDateString(MyMethods.DateToString(DateTime.Now), false);
                }
            }
            else if (menu.Text == LocRM.GetString("내일"))
            {
                foreach (BetterListViewItem item in blvSubActionList.SelectedItems)
                {
                    // The tomorrow item adds one day to the current time before formatting.
                    DataIO.updateActionDueDate(((int)item.Tag), MyMethods.DateToString(DateTime.Now.AddDays(1)));
                    item.SubItems[1].Tag = MyMethods.DateToString(DateTime.Now.AddDays(1));
                    item.SubItems[1].Text = MyMethods.MakeDateString(MyMethods.DateToString(DateTime.Now.AddDays(1)), false);
                }
            }
            else if (menu.Text == LocRM.GetString("날짜없음"))
            {
                foreach (BetterListViewItem item in blvSubActionList.SelectedItems)
                {
                    // An empty string stands for no due date, matching the empty-string checks in
                    // setTaskDetails.
                    DataIO.updateActionDueDate(((int)item.Tag), "");
                    item.SubItems[1].Tag = "";
                    item.SubItems[1].Text = "";
                }
            }
            else if (menu.Text == LocRM.GetString("날짜선택") + "...")
            {
                frmDatePicker myDialog = new frmDatePicker();
                myDialog.StartPosition
                    = FormStartPosition.CenterParent;

                // The data file is already open while this modal dialog is shown. If the dialog is
                // cancelled, no row is written, but the parent plan date and the event below still
                // run.
                if (myDialog.ShowDialog() == DialogResult.OK)
                {
                    foreach (BetterListViewItem item in blvSubActionList.SelectedItems)
                    {
                        DataIO.updateActionDueDate(((int)item.Tag), myDialog.SelectedDate);
                        item.SubItems[1].Tag = myDialog.SelectedDate;
                        item.SubItems[1].Text = MyMethods.MakeDateString(myDialog.SelectedDate, false);
                    }
                }
            }

            // Runs after the row writes and before CloseDataFile, because it writes too and needs
            // the new dates in the cell tags.
            setParentPlanDate();

            DataIO.CloseDataFile();

            CurrentTaskUpdated(null, null);

        }
        /// <summary>
        /// Walks the rows in display order and writes the due-date tag of the first unchecked row
        /// as the parent's plan date. For example, with rows A checked and B unchecked and due
        /// tomorrow, the parent gets B's date. If every row is checked, or the list is empty,
        /// nothing is written. Each row's second cell must carry a tag, since ToString is called on
        /// it. The data file must already be open.
        /// </summary>
        private void setParentPlanDate()
        {
            foreach (BetterListViewItem item in blvSubActionList.Items)
            {
                if (item.Checked == false)
                {
                    DataIO.updateActionPlanDate(thisId, item.SubItems[1].Tag.ToString());
                    break;
                }
            }
        }
        /// <summary>
        /// Uses the same text dispatch as contextMenu_SelectDate, but only writes due dates to the
        /// store. It leaves the row cells and the parent plan date unchanged and does not raise
        /// CurrentTaskUpdated.
        /// </summary>
        void contextMenu_Category(object sender, EventArgs e)
        {
            if (blvSubActionList.SelectedItems.Count == 0) return;

            DataIO.OpenDataFile();

            ToolStripMenuItem menu = (ToolStripMenuItem)sender;
            if (menu.Text == LocRM.GetString("오늘"))
            {
                foreach (BetterListViewItem item in blvSubActionList.SelectedItems)
                {
                    DataIO.updateActionDueDate(((int)item.Tag), MyMethods.DateToString(DateTime.Now));
                }
            }
            else if (menu.Text == LocRM.GetString("내일"))
            {
                foreach (BetterListViewItem item in blvSubActionList.SelectedItems)
                {
                    DataIO.updateActionDueDate(((int)item.Tag), MyMethods.DateToString(DateTime.Now.AddDays(1)));
                }
            }
            else if (menu.Text == LocRM.GetString("날짜없음"))
            {
                foreach (BetterListViewItem item in blvSubActionList.SelectedItems)
                {
                    DataIO.updateActionDueDate(((int)item.Tag), "");
                }
            }
            else if (menu.Text == LocRM.GetString("날짜선택") + "...")
            {
            }

            DataIO.CloseDataFile();
        }
        /// <summary>
        /// Deletes the selected rows after a Yes/No confirmation, and acts only when the sender's
        /// text is the delete label.
        /// </summary>
        void contextMenu_delete(object sender, EventArgs e)
        {
            if (blvSubActionList.SelectedItems.Count == 0) return;

            ToolStripMenuItem menu = (ToolStripMenuItem)sender;

            if (menu.Text == LocRM.GetString("삭제"))
            {
                if (MessageBox.Show(LocRM.GetString("삭제할까요"),
                    LocRM.GetString("삭제"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Iterates over a copy, because removing items from the list changes
                    // SelectedItems during the loop.
                    foreach (BetterListViewItem item in new List<BetterListViewItem>(blvSubActionList.SelectedItems))
                    {
                        // The file is opened and closed once per row, so the search text and
                        // progress are recomputed after each single deletion.
                        DataIO.OpenDataFile();
                        DataIO.deleteTask(((int)item.Tag));

                        blvSubActionList.Items.Remove(item);

                        DataIO.updateSubActionSearchText(thisId);

                        // The progress value goes straight into ProgressBar.Value, so it must stay
                        // within the bar's default 0 to 100 range or the assignment throws.
                        int pg2 = DataIO.getSubProgress(thisId);

                        DataIO.updateProgress(thisId, pg2);
                        prsTaskProgress.Value = pg2;
                        lblPercent.Text = pg2.ToString() + "%";

                        DataIO.CloseDataFile();
                    }

                    CurrentTaskUpdated(null, null);

                }
            }
        }
        #region 보기

        /// <summary>
        /// Loads task myId into every control and re-enables the inputs that setTaskDetailsClear
        /// turned off.
        /// </summary>
        public void setTaskDetails(int myId)
        {
            thisId = myId;
            rtxtAddTodo.Enabled = true;
            rtxtEditorMemo.Visible = true;
            btnDatePicker.Enabled = true;
            chkShowSubAction.Enabled = true;

            // Set before any control is filled, so that the checkbox and list check events raised
            // by loading are not saved back.
            IsInitializing = true;
            this.Visible = true;
            DataIO.OpenDataFile();
            m_myItem = DataIO.getItem(thisId);

            rtxtTitle.Text = m_myItem.Title;
            prsTaskProgress.Value = m_myItem.Progress;
            lblPercent.Text = m_myItem.Progress.ToString() + "%";

            // There are four cases. With no due date, the second label is empty or shows the
            // completion date. With a due date, the first label shows it as a long date, and the
            // second shows the remaining-days text or, once the task is completed, the completion
            // date.
            if (m_myItem.DueDate == "")
            {
                lblDueDate.Text = LocRM.GetString("기한") + ": " + LocRM.GetString("날짜없음");

                if (m_myItem.CompletedDate == "")
                {
                    lblDueNumber.Text = "";
                }
                else
                {
                    lblDueNumber.Text = LocRM.GetString("완료") + ": " + MyMethods.StringToDateTime(m_myItem.CompletedDate).ToShortDateString();
                }
            }
            else if (m_myItem.DueDate != "")
            {
                lblDueDate.Text = LocRM.GetString("기한") + ": " + MyMethods.StringToDateTime(m_myItem.DueDate).ToLongDateString();

                if (m_myItem.CompletedDate == "")
                {
                    // The resource string is a format pattern, and the relative text from
                    // MakeDateString(…, true) fills its {0}.
                    lblDueNumber.Text = String.Format(LocRM.GetString("샵일남음"),
                        MyMethods.MakeDateString(m_myItem.DueDate, true));
                }
                else
                {
                    lblDueNumber.Text = LocRM.GetString("완료") + ": " + MyMethods.StringToDateTime(m_myItem.CompletedDate).ToShortDateString();
                }
            }

            lblCatName.Text = DataIO.getCategoryNameById(m_myItem.Category);

            // A status outside these four cases leaves the label with whatever text the previous
            // task put there.
            switch (m_myItem.Status)
            {
                case (int)frmMain.SelectedSTatus.store:
                    lblStatus.Text = LocRM.GetString("수집함");
                    break;
                case (int)frmMain.SelectedSTatus.next:
                    lblStatus.Text = LocRM.GetString("다음행동");
                    break;
                case (int)frmMain.SelectedSTatus.wait:
                    lblStatus.Text = LocRM.GetString("대기중");
                    break;
                case (int)frmMain.SelectedSTatus.later:
                    lblStatus.Text = LocRM.GetString("언젠가어쩌면");
                    break;
            }

            rtxtEditorMemo.MemoRTF = m_myItem.MemoRTF;

            // An empty SubitemsText is taken to mean the task has no children, so the list is
            // cleared without querying the store.
            if (m_myItem.SubitemsText != "")
            {
                DataIO.setSubActionList(blvSubActionList, m_myItem.Id);
            }
            else
            {
                blvSubActionList.Items.Clear();
            }

            // Only 0 and 1 change the checkbox; any other mode keeps its previous state. The
            // change is not written back, because IsInitializing is still true.
            switch (m_myItem.ProcessMode)
            {
                case 0:
                    chkShowSubAction.Checked = false;
                    break;
                case 1:
                    chkShowSubAction.Checked = true;
                    break;
            }
            DataIO.CloseDataFile();
            IsInitializing = false;
        }
        /// <summary>
        /// Blanks and disables the view when no task is selected. thisId and m_myItem keep their
        /// last values.
        /// </summary>
        public void setTaskDetailsClear()
        {
            IsInitializing = true;
            rtxtAddTodo.Enabled = false;
            rtxtEditorMemo.Visible = false;
            btnDatePicker.Enabled = false;
            chkShowSubAction.Enabled = false;

            rtxtTitle.Text = "";
            prsTaskProgress.Value = 0;
            prsTaskProgress.Value = 0;
            lblPercent.Text = "0%";
            lblDueDate.Text = LocRM.GetString("날짜없음");
            lblDueNumber.Text = "";
            lblCatName.Text = "     ";
            lblStatus.Text = "     ";
            rtxtEditorMemo.MemoRTF = "";
            blvSubActionList.Items.Clear();
            chkShowSubAction.Checked = false;
            IsInitializing = false;
        }
        #endregion
        #region SubAction ListView

        /// <summary>
        /// Adds a child when Enter is pressed in the input box; other keys and whitespace-only text
        /// are ignored.
        /// </summary>
        private void AddSubTodo(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r') return;
            if (rtxtAddTodo.Text.Trim() == "") return;

            DataSet_Task myTask = new DataSet_Task();

            // The child links to the shown task through Pid and starts open, undated and with zero
            // progress.
            myTask.Pid = thisId;
            myTask.Type = 1;                                                   //자료의 유형, 1은 목표, 0는 사업
            myTask.Deleted = false;                                            //자료가 삭제된 여부, 0은 정상, 1은 휴지통
            myTask.Synced = false;                                             //WebApps에 Sync 했는지 여부
            myTask.LastModifiedDate = MyMethods.DateToString(DateTime.Now);    //마지막 수정일
            myTask.Title = rtxtAddTodo.Text.Trim();                            //제목
            myTask.CreatedDate = MyMethods.DateToString(DateTime.Now);         //생성일
            myTask.PlanTimed = false;                                          //시간이 설정됨?
            myTask.PlanSDate = "";                                             //계획 시작일
            myTask.PlanEDate = "";                                             //계획 종료일
            myTask.StartDate = "";                                             //시작일
            myTask.DueDate = "";                                               //마감일
            myTask.CompletedDate = "";                                         //달성일
            myTask.MemoText = "";                                              //메모 텍스드
            myTask.MemoRTF = "";                                               //메모
            myTask.Category = m_myItem.Category;                               //분류
            myTask.Status = m_myItem.Status;                                   //계획의 실행상태
            myTask.TaskOrder = 0;                                              //정렬순서 (기본)          
            myTask.TaskOrder2 = 0;                                             //정렬순서 (사용자)
            myTask.Tag = "";                                                   //꼬리표
            myTask.Priority = (int)PriorityLevel.PriorityC;                    //중요도
            myTask.Star = false;                                               //별
            myTask.Progress = 0;                                               //진행율
            myTask.SubitemsText = "";                                          //하위 task 검색용
            myTask.ProcessMode = 0;                                            //하위 task 보기용
            myTask.AlarmDateTime = "";                                         //아직 사용하지 않음. 2013.11.12 목표의 시간, 알림시간 포함
            myTask.FileAttachment = "";                                        //아직 사용하지 않음. 2013.11.12 첨부파일

            DataIO.OpenDataFile();

            // Order matters: the new child must exist before the search text and the progress are
            // recomputed from the children.
            DataIO.addNewTask(myTask);
            DataIO.updateSubActionSearchText(thisId);

            // Adding an open child lowers the parent's percentage whenever any children are
            // already checked, so the bar is refreshed here.
            int pg = DataIO.getSubProgress(thisId);

            DataIO.updateProgress(thisId, pg);

            prsTaskProgress.Value = pg;
            lblPercent.Text = pg.ToString() + "%";

            DataIO.CloseDataFile();

            rtxtAddTodo.Text = "";
            // Reloads the whole list so the new row appears with the Tag and order values the data
            // layer assigns. As in setTaskDetails, the check states it sets are not saved back.
            IsInitializing = true;
            setSubActionList();
            IsInitializing = false;


            // Listeners are told only when the checkbox that shows sub-actions in the lists is on.
            if (chkShowSubAction.Checked) CurrentTaskUpdated(null, null);


        }
        /// <summary>
        /// Wraps the list fill in its own open and close, for callers that do not already hold the
        /// data file.
        /// </summary>
        private void setSubActionList()
        {
            DataIO.OpenDataFile();
            DataIO.setSubActionList(blvSubActionList, thisId);
            DataIO.CloseDataFile();

        }
        #endregion
        #region 데이타 수정
        /// <summary>
        /// Saves both the plain text and the RTF of the memo each time the editor loses focus,
        /// whichever task id is current.
        /// </summary>
        private void rtxtEditorMemo_LostFocus(object sender, EventArgs e)
        {
            DataIO.OpenDataFile();

            DataIO.updateTextMemo(rtxtEditorMemo.MemoText, rtxtEditorMemo.MemoRTF, thisId);

            DataIO.CloseDataFile();

        }
        /// <summary>
        /// Saves a row's check state, then recomputes the parent's progress and plan date from all
        /// its children.
        /// </summary>
        private void blvSubAction_ItemChecked(object sender, BetterListViewItemCheckedEventArgs eventArgs)
        {
            if (IsInitializing) return;

            DataIO.OpenDataFile();

            DataIO.updateActionCheck((int)eventArgs.Item.Tag, eventArgs.Item.Checked);
            int pg = DataIO.getSubProgress(thisId);

            DataIO.updateProgress(thisId, pg);

            prsTaskProgress.Value = pg;
            lblPercent.Text = pg.ToString() + "%";

            // A checked row shows today's date in its completion cell and is greyed out.
            // Unchecking clears the date and restores black text.
            if (eventArgs.Item.Checked)
            {
                eventArgs.Item.SubItems[2].Text = MyMethods.MakeDateString(MyMethods.DateToString(DateTime.Now), false);
                eventArgs.Item.ForeColor = Color.DarkGray;
            }
            else
            {
                eventArgs.Item.SubItems[2].Text = "";
                eventArgs.Item.ForeColor = Color.Black;

            }
            // A checked row no longer counts as open, so the parent plan date moves to the next
            // unchecked row's due date.
            setParentPlanDate();
            DataIO.CloseDataFile();

            CurrentTaskUpdated(null, null);



        }

        /// <summary>
        /// Gives the title column whatever width remains after the two 60-pixel date columns and
        /// the 10-pixel scroll bar set in the constructor. For example, a 462-pixel list gives 462
        /// − 130 = 332. Any exception, such as indexing a column before the constructor adds it, is
        /// ignored.
        /// </summary>
        private void ChangeColumnWidth(object sender, EventArgs e)
        {

            try
            {
                blvSubActionList.Columns[0].Width = blvSubActionList.Width - 60 - 60 - 10;
                blvSubActionList.Columns[1].Width = 60;
                blvSubActionList.Columns[2].Width = 60;
            }
            catch { }

        }
        /// <summary>
        /// Stores the edited label as the child's new title and rebuilds the parent's search text
        /// from its children.
        /// </summary>
        private void blvSubAction_AfterLabelEdit(object sender, BetterListViewLabelEditEventArgs eventArgs)
        {
            if (IsInitializing) return;


            DataIO.OpenDataFile();

            DataIO.updateActionTitle((int)eventArgs.Item.Tag, eventArgs.Label);
            DataIO.updateSubActionSearchText(thisId);

            DataIO.CloseDataFile();

            CurrentTaskUpdated(null, null);


        }
        public void focusSubActionInput()
        {
            rtxtAddTodo.Focus();
        }
        public void focusMemoInput()
        {
            rtxtEditorMemo.Focus();
        }

        /// <summary>
        /// Alt+Up and Alt+Down swap the single selected row with its neighbour. Delete removes
        /// every selected row after confirmation.
        /// </summary>
        private void blvSubAction_KeyDown(object sender, KeyEventArgs e)
        {
            int selIndex, tag1, tag2;
            double orderValue1, orderValue2;
            var itemsToSwap = new BetterListViewItem();

            //up
            if (e.KeyData == (Keys.Alt | Keys.Up))
            {
                if (blvSubActionList.SelectedItems.Count == 1)
                {
                    selIndex = blvSubActionList.Items.IndexOf(blvSubActionList.SelectedItems[0]);


                    // The top row cannot move up; below, the bottom row cannot move down.
                    if (selIndex > 0)
                    {
                        itemsToSwap = blvSubActionList.Items[selIndex - 1];

                        tag1 = (int)blvSubActionList.Items[selIndex].Tag;
                        // The order tag is unboxed as a double, which is the type
                        // blvSubAction_OrderSave stores there.
                        orderValue1 = (double)blvSubActionList.Items[selIndex].SubItems[3].Tag;

                        tag2 = (int)blvSubActionList.Items[selIndex - 1].Tag;
                        orderValue2 = (double)blvSubActionList.Items[selIndex - 1].SubItems[3].Tag;

                        DataIO.OpenDataFile();

                        // Only the two order values are exchanged. For example, selected order 3.0
                        // and the row above 2.0 become 2.0 and 3.0, and no other row is
                        // renumbered.
                        DataIO.updateActionOrder(tag1, orderValue2);
                        DataIO.updateActionOrder(tag2, orderValue1);


                        blvSubActionList.Items[selIndex].SubItems[3].Tag = orderValue2;
                        blvSubActionList.Items[selIndex - 1].SubItems[3].Tag = orderValue1;

                        blvSubActionList.BeginUpdate();
                        // Removing the row above shifts the selected row up one place; inserting
                        // the removed row at the old index puts it just below. For example,
                        // selected at 2 and neighbour at 1 end up at 1 and 2.
                        blvSubActionList.Items.Remove(itemsToSwap);
                        blvSubActionList.Items.Insert(selIndex, itemsToSwap);
                        blvSubActionList.EndUpdate();

                        // The first open row is read in the new order.
                        setParentPlanDate();

                        DataIO.CloseDataFile();

                        CurrentTaskUpdated(null, null);

                    }
                }
            }

                //down
            else if ((Keys.Alt | Keys.Down) == e.KeyData)
            {
                if (blvSubActionList.SelectedItems.Count == 1)
                {
                    selIndex = blvSubActionList.Items.IndexOf(blvSubActionList.SelectedItems[0]);

                    if (selIndex < blvSubActionList.Items.Count - 1)
                    {
                        itemsToSwap = blvSubActionList.Items[selIndex + 1];
                        tag1 = (int)blvSubActionList.Items[selIndex].Tag;
                        orderValue1 = (double)blvSubActionList.Items[selIndex].SubItems[3].Tag;


                        tag2 = (int)blvSubActionList.Items[selIndex + 1].Tag;
                        orderValue2 = (double)blvSubActionList.Items[selIndex + 1].SubItems[3].Tag;

                        DataIO.OpenDataFile();

                        DataIO.updateActionOrder(tag1, orderValue2);
                        DataIO.updateActionOrder(tag2, orderValue1);

                        blvSubActionList.Items[selIndex].SubItems[3].Tag = orderValue2;
                        blvSubActionList.Items[selIndex + 1].SubItems[3].Tag = orderValue1;

                        blvSubActionList.BeginUpdate();
                        // Down works the same way: the row below is taken out and put back at the
                        // selected index, which places it above the selected row.
                        blvSubActionList.Items.Remove(itemsToSwap);
                        blvSubActionList.Items.Insert(selIndex, itemsToSwap);
                        blvSubActionList.EndUpdate();

                        setParentPlanDate();

                        DataIO.CloseDataFile();

                        CurrentTaskUpdated(null, null);
                    }
                }
            }

                //delete
            else if (e.KeyData == Keys.Delete && blvSubActionList.SelectedItems.Count > 0)
            {
                if (MessageBox.Show(LocRM.GetString("삭제할까요"),
                    LocRM.GetString("삭제"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    DataIO.OpenDataFile();

                    // Taken before any removal, so that after deleting, the row that moves into
                    // this position can be selected.
                    int nextSel = blvSubActionList.Items.IndexOf(blvSubActionList.SelectedItems[0]);

                    // Store deletions run over the live selection, and the list rows are removed
                    // afterwards from a copy.
                    foreach (BetterListViewItem item in blvSubActionList.SelectedItems)
                    {
                        DataIO.deleteTask(((int)item.Tag));

                        DataIO.updateSubActionSearchText(thisId);



                        int pg2 = DataIO.getSubProgress(thisId);

                        DataIO.updateProgress(thisId, pg2);
                        prsTaskProgress.Value = pg2;
                        lblPercent.Text = pg2.ToString() + "%";

                    }

                    foreach (BetterListViewItem item in new List<BetterListViewItem>(blvSubActionList.SelectedItems))
                    {
                        blvSubActionList.Items.Remove(item);
                    }
                    if (blvSubActionList.Items.Count > 0)
                    {
                        try
                        {
                            // If the index is now past the end, for example after deleting the
                            // last rows, the bottom row is selected instead.
                            blvSubActionList.Items[nextSel].Selected = true;
                        }
                        catch
                        {
                            blvSubActionList.BottomItem.Selected = true;
                        }
                    }
                    DataIO.CloseDataFile();

                    CurrentTaskUpdated(null, null);

                }
            }
        }

        /// <summary>
        /// Raised after drag and drop. A single row has nothing to renumber, so it is skipped.
        /// </summary>
        private void blvSubAction_ItemReordered(object sender, BetterListViewItemReorderEventArgs eventArgs)
        {
            if (blvSubActionList.Items.Count > 1)
            {
                blvSubAction_OrderSave();
                CurrentTaskUpdated(null, null);
            }
        }
        /// <summary>
        /// Renumbers every row 1.0, 2.0, 3.0 and so on in display order, writing each value to the
        /// store and to SubItems[3].Tag. The Alt+arrow swaps then work on these values.
        /// </summary>
        private void blvSubAction_OrderSave()
        {
            DataIO.OpenDataFile();

            double ctr = 1;

            foreach (BetterListViewItem item in blvSubActionList.Items)
            {
                DataIO.updateActionOrder(((int)item.Tag), ctr);
                item.SubItems[3].Tag = ctr;
                // Called on every pass, so the write made on the last pass reflects the final
                // order.
                setParentPlanDate();
                ctr += 1;
            }
            DataIO.CloseDataFile();
        }

        /// <summary>
        /// The menu is built only for a right-click while at least one row is selected, so its
        /// handlers always find a selection.
        /// </summary>
        private void blv_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Right))
            {
                if (blvSubActionList.SelectedItems.Count > 0)
                {
                    setContextMenuStrip();
                }
            }
        }
        #endregion
        /// <summary>
        /// Stores ProcessMode 1 when the checkbox is on and 0 when it is off. Loads are skipped
        /// through IsInitializing.
        /// </summary>
        private void chkShowSubAction_CheckedChanged(object sender, EventArgs e)
        {
            if (IsInitializing) return;
            DataIO.OpenDataFile();

            if (chkShowSubAction.Checked)
            {
                DataIO.updateProcessMode(thisId, 1);
            }
            else
            {
                DataIO.updateProcessMode(thisId, 0);
            }
            DataIO.CloseDataFile();

            CurrentTaskUpdated(null, null);

        }

        #region 컴포넌트 디자이너에서 생성한 코드

        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container, which owns the tooltip, then runs the
            // base cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.rPanel1 = new GTDLog2.RPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.rPanel2 = new GTDLog2.RPanel();
            this.rtxtEditorMemo = new GTDLog2.RTextEditor();
            this.rPanel3 = new GTDLog2.RPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.blvSubActionList = new ComponentOwl.BetterListView.BetterListView();
            this.chkShowSubAction = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnDatePicker = new System.Windows.Forms.Button();
            this.rtxtAddTodo = new GTDLog2.RTextBox();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.tlpProgress = new System.Windows.Forms.TableLayoutPanel();
            this.prsTaskProgress = new System.Windows.Forms.ProgressBar();
            this.lblPercent = new System.Windows.Forms.Label();
            this.rtxtTitle = new GTDLog2.RTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDueNumber = new System.Windows.Forms.Label();
            this.lblDueDate = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblCatName = new System.Windows.Forms.Label();
            this.rPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.rPanel2.SuspendLayout();
            this.rPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.blvSubActionList)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.tlpBase.SuspendLayout();
            this.tlpProgress.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // rPanel1
            // 
            this.rPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.rPanel1.BackColor2 = System.Drawing.SystemColors.Control;
            this.rPanel1.BorderColor = System.Drawing.Color.Silver;
            this.rPanel1.BorderSize = 1;
            this.rPanel1.Controls.Add(this.splitContainer1);
            this.rPanel1.Controls.Add(this.tlpBase);
            this.rPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rPanel1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.rPanel1.Location = new System.Drawing.Point(0, 0);
            this.rPanel1.Name = "rPanel1";
            this.rPanel1.Size = new System.Drawing.Size(472, 641);
            this.rPanel1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(5, 115);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.rPanel2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.rPanel3);
            this.splitContainer1.Size = new System.Drawing.Size(462, 523);
            this.splitContainer1.SplitterDistance = 191;
            this.splitContainer1.TabIndex = 14;
            this.splitContainer1.TabStop = false;
            // 
            // rPanel2
            // 
            this.rPanel2.BackColor = System.Drawing.SystemColors.Control;
            this.rPanel2.BackColor2 = System.Drawing.SystemColors.Control;
            this.rPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.rPanel2.BorderSize = 0;
            this.rPanel2.Controls.Add(this.rtxtEditorMemo);
            this.rPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rPanel2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.rPanel2.Location = new System.Drawing.Point(0, 0);
            this.rPanel2.Name = "rPanel2";
            this.rPanel2.Size = new System.Drawing.Size(462, 191);
            this.rPanel2.TabIndex = 0;
            // 
            // rtxtEditorMemo
            // 
            this.rtxtEditorMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtEditorMemo.Location = new System.Drawing.Point(0, 0);
            this.rtxtEditorMemo.MemoRTF = "{\\rtf1\\ansi\\ansicpg949\\deff0\\deflang1033\\deflangfe1042{\\fonttbl{\\f0\\fnil\\fcharset1" +
                "29 \\\'b1\\\'bc\\\'b8\\\'b2;}}\r\n\\viewkind4\\uc1\\pard\\lang1042\\f0\\fs18\\par\r\n}\r\n";
            this.rtxtEditorMemo.MemoText = "";
            this.rtxtEditorMemo.Name = "rtxtEditorMemo";
            this.rtxtEditorMemo.Size = new System.Drawing.Size(462, 191);
            this.rtxtEditorMemo.TabIndex = 0;
            this.rtxtEditorMemo.uc_LostFocus += new System.EventHandler(this.rtxtEditorMemo_LostFocus);
            // 
            // rPanel3
            // 
            this.rPanel3.BackColor = System.Drawing.SystemColors.Control;
            this.rPanel3.BackColor2 = System.Drawing.SystemColors.Control;
            this.rPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.rPanel3.BorderSize = 0;
            this.rPanel3.Controls.Add(this.tableLayoutPanel4);
            this.rPanel3.Controls.Add(this.tableLayoutPanel3);
            this.rPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rPanel3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.rPanel3.Location = new System.Drawing.Point(0, 0);
            this.rPanel3.Name = "rPanel3";
            this.rPanel3.Size = new System.Drawing.Size(462, 328);
            this.rPanel3.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 245F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.blvSubActionList, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.chkShowSubAction, 0, 1);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 32);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(462, 293);
            this.tableLayoutPanel4.TabIndex = 19;
            // 
            // blvSubActionList
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.blvSubActionList, 3);
            this.blvSubActionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blvSubActionList.Location = new System.Drawing.Point(0, 0);
            this.blvSubActionList.Margin = new System.Windows.Forms.Padding(0);
            this.blvSubActionList.Name = "blvSubActionList";
            this.blvSubActionList.Size = new System.Drawing.Size(462, 268);
            this.blvSubActionList.TabIndex = 0;
            this.blvSubActionList.ItemChecked += new ComponentOwl.BetterListView.BetterListViewItemCheckedEventHandler(this.blvSubAction_ItemChecked);
            this.blvSubActionList.ItemReordered += new ComponentOwl.BetterListView.BetterListViewItemReorderEventHandler(this.blvSubAction_ItemReordered);
            this.blvSubActionList.AfterLabelEdit += new ComponentOwl.BetterListView.BetterListViewLabelEditEventHandler(this.blvSubAction_AfterLabelEdit);
            this.blvSubActionList.SizeChanged += new System.EventHandler(this.ChangeColumnWidth);
            this.blvSubActionList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.blvSubAction_KeyDown);
            this.blvSubActionList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.blv_MouseDown);
            // 
            // chkShowSubAction
            // 
            this.chkShowSubAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.chkShowSubAction.AutoSize = true;
            this.chkShowSubAction.Location = new System.Drawing.Point(3, 271);
            this.chkShowSubAction.Name = "chkShowSubAction";
            this.chkShowSubAction.Size = new System.Drawing.Size(176, 19);
            this.chkShowSubAction.TabIndex = 1;
            this.chkShowSubAction.Text = "다음행동을 리스트에 보이기";
            this.chkShowSubAction.UseVisualStyleBackColor = true;
            this.chkShowSubAction.CheckedChanged += new System.EventHandler(this.chkShowSubAction_CheckedChanged);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.btnDatePicker, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.rtxtAddTodo, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(459, 26);
            this.tableLayoutPanel3.TabIndex = 17;
            // 
            // btnDatePicker
            // 
            this.btnDatePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDatePicker.Location = new System.Drawing.Point(375, 1);
            this.btnDatePicker.Margin = new System.Windows.Forms.Padding(1);
            this.btnDatePicker.Name = "btnDatePicker";
            this.btnDatePicker.Size = new System.Drawing.Size(83, 24);
            this.btnDatePicker.TabIndex = 1;
            this.btnDatePicker.Text = "날짜없음";
            this.btnDatePicker.UseVisualStyleBackColor = true;
            // 
            // rtxtAddTodo
            // 
            this.rtxtAddTodo.BackColor = System.Drawing.SystemColors.Window;
            this.rtxtAddTodo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtAddTodo.Location = new System.Drawing.Point(0, 3);
            this.rtxtAddTodo.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.rtxtAddTodo.Name = "rtxtAddTodo";
            this.rtxtAddTodo.Size = new System.Drawing.Size(371, 21);
            this.rtxtAddTodo.TabIndex = 0;
            this.rtxtAddTodo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddSubTodo);
            // 
            // tlpBase
            // 
            this.tlpBase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpBase.ColumnCount = 1;
            this.tlpBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Controls.Add(this.tlpProgress, 0, 1);
            this.tlpBase.Controls.Add(this.rtxtTitle, 0, 0);
            this.tlpBase.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tlpBase.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tlpBase.Location = new System.Drawing.Point(5, 8);
            this.tlpBase.Name = "tlpBase";
            this.tlpBase.RowCount = 4;
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBase.Size = new System.Drawing.Size(462, 108);
            this.tlpBase.TabIndex = 15;
            // 
            // tlpProgress
            // 
            this.tlpProgress.ColumnCount = 2;
            this.tlpProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpProgress.Controls.Add(this.prsTaskProgress, 0, 0);
            this.tlpProgress.Controls.Add(this.lblPercent, 1, 0);
            this.tlpProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpProgress.Location = new System.Drawing.Point(3, 38);
            this.tlpProgress.Name = "tlpProgress";
            this.tlpProgress.RowCount = 1;
            this.tlpProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProgress.Size = new System.Drawing.Size(456, 14);
            this.tlpProgress.TabIndex = 18;
            // 
            // prsTaskProgress
            // 
            this.prsTaskProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.prsTaskProgress.Location = new System.Drawing.Point(3, 3);
            this.prsTaskProgress.Name = "prsTaskProgress";
            this.prsTaskProgress.Size = new System.Drawing.Size(400, 2);
            this.prsTaskProgress.TabIndex = 6;
            this.prsTaskProgress.Value = 50;
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPercent.Location = new System.Drawing.Point(409, 0);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(44, 14);
            this.lblPercent.TabIndex = 7;
            this.lblPercent.Text = "100%";
            this.lblPercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rtxtTitle
            // 
            this.rtxtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtxtTitle.BackColor = System.Drawing.SystemColors.Control;
            this.rtxtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtTitle.Location = new System.Drawing.Point(8, 3);
            this.rtxtTitle.Margin = new System.Windows.Forms.Padding(8, 3, 10, 3);
            this.rtxtTitle.Multiline = true;
            this.rtxtTitle.Name = "rtxtTitle";
            this.rtxtTitle.ReadOnly = true;
            this.rtxtTitle.Size = new System.Drawing.Size(444, 29);
            this.rtxtTitle.TabIndex = 0;
            this.rtxtTitle.TabStop = false;
            this.rtxtTitle.Text = "GTDLog II 만들기";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblDueNumber, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDueDate, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 55);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(462, 21);
            this.tableLayoutPanel1.TabIndex = 19;
            // 
            // lblDueNumber
            // 
            this.lblDueNumber.AutoSize = true;
            this.lblDueNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDueNumber.Location = new System.Drawing.Point(151, 0);
            this.lblDueNumber.Name = "lblDueNumber";
            this.lblDueNumber.Size = new System.Drawing.Size(87, 21);
            this.lblDueNumber.TabIndex = 5;
            this.lblDueNumber.Text = "2017년 1월30일";
            this.lblDueNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDueDate
            // 
            this.lblDueDate.AutoSize = true;
            this.lblDueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDueDate.Location = new System.Drawing.Point(3, 0);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Size = new System.Drawing.Size(127, 21);
            this.lblDueDate.TabIndex = 0;
            this.lblDueDate.Text = "2017년 1월30일 화요일";
            this.lblDueDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.Controls.Add(this.lblStatus, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblCatName, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 79);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(456, 26);
            this.tableLayoutPanel2.TabIndex = 20;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.DarkGray;
            this.lblStatus.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblStatus.Location = new System.Drawing.Point(122, 4);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.lblStatus.Size = new System.Drawing.Size(51, 18);
            this.lblStatus.TabIndex = 14;
            this.lblStatus.Text = "수집함";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCatName
            // 
            this.lblCatName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCatName.AutoSize = true;
            this.lblCatName.BackColor = System.Drawing.Color.DarkGray;
            this.lblCatName.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblCatName.Location = new System.Drawing.Point(3, 4);
            this.lblCatName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblCatName.Name = "lblCatName";
            this.lblCatName.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.lblCatName.Size = new System.Drawing.Size(113, 18);
            this.lblCatName.TabIndex = 13;
            this.lblCatName.Text = "GTDLog 프로젝트";
            this.lblCatName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UTaskDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rPanel1);
            this.Name = "UTaskDetail";
            this.Size = new System.Drawing.Size(472, 641);
            this.rPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.rPanel2.ResumeLayout(false);
            this.rPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.blvSubActionList)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tlpBase.ResumeLayout(false);
            this.tlpBase.PerformLayout();
            this.tlpProgress.ResumeLayout(false);
            this.tlpProgress.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
