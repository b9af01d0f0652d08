/*
 * The main window. The status list and the project list on the left choose what the centre shows:
 * a task list, a matrix, a history list or search results, with the chosen task's details on the
 * right. Every data access opens the DataIO file, works and closes it again. While code refills
 * lists, IsInitializing stays on, so change handlers do not write back. setActionList refills the
 * centre and then calls setCounts to refresh the status counts, the trash count and the project
 * list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ComponentOwl.BetterListView;
using System.Resources;

namespace GTDLog2
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// 0 ~ 3은 저장되는 Status 값이고, star는 별표 보기로 저장되지 않습니다.
		/// </summary>
		public enum SelectedSTatus { store = 0, next = 1, wait = 2, later = 3, star = 4 }

		/// <summary>
		/// UI texts are looked up by Korean key. contextMenu_SelectDate compares menu texts against
		/// the same lookups, so those keys must match.
		/// </summary>
		private ResourceManager LocRM = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);

		/// <summary>
		/// 코드로 목록을 채우는 동안 켜져 있어, 변경 처리기가 데이터 파일에 다시 쓰지 않게 합니다.
		/// </summary>
		private bool IsInitializing = false;

		/// <summary>
		/// Used only while selectedCategory is below zero.
		/// </summary>
		private SelectedSTatus selectedStatus = SelectedSTatus.store;
		// -1이면 상태를, 0 이상이면 그 프로젝트를 보고 있습니다.
		private int selectedCategory = -1;
		/// <summary>
		/// While true, the search results replace the view chosen by the radio buttons. Picking a
		/// status, a project or a radio button clears it; toggling chkByDate does not.
		/// </summary>
		private bool isSearching = false;

		public frmMain()
		{
			InitializeComponent();

			// Set so that handlers wired in InitializeComponent ignore the list changes made here.
			IsInitializing = true;
			this.Text = Program.APPNAME;
			rdoList.Text = LocRM.GetString("목록");
			rdoMatrix.Text = LocRM.GetString("매트릭스");
			rdoHistory.Text = LocRM.GetString("기록");
			chkByDate.Text = LocRM.GetString("날짜별");
			lblSearch.Text = LocRM.GetString("검색");
			lblAddCategory.Text = LocRM.GetString("프로젝트추가");
			btnUpdate.Text = LocRM.GetString("업데이트확인");

			blvStatus.Columns.Add("", 160);
			blvStatus.Columns.Add("", 40);
			blvStatus.HeaderStyle = ColumnHeaderStyle.None;
			blvStatus.MultiSelect = false;
			// The order must match SelectedSTatus, because each item's Tag is its index: 0 for 수집함
			// up to 4 for 별표.
			foreach (string name in new string[] { "수집함", "다음행동", "대기중", "언젠가어쩌면", "별표" })
			{
				BetterListViewItem item = new BetterListViewItem();
				item.Text = LocRM.GetString(name);
				item.Tag = blvStatus.Items.Count;
				// The second cell holds the count that setCounts writes into SubItems[1].
				item.SubItems.Add(new BetterListViewSubItem());
				blvStatus.Items.Add(item);
			}

			blvCategory.Columns.Add("", 160);
			blvCategory.Columns.Add("", 40);
			blvCategory.HeaderStyle = ColumnHeaderStyle.None;
			blvCategory.MultiSelect = false;
			blvCategory.LabelEdit = true;
			blvCategory.AllowDrag = true;
			blvCategory.AllowDrop = true;
			blvCategory.ItemReorderMode = BetterListViewItemReorderMode.Enabled;

			// Both lists share the same columns. Column 1 is the star cell that blvMain_MouseDown
			// hit-tests.
			foreach (BetterListView list in new BetterListView[] { blvMain, blvHistory })
			{
				list.Columns.Add(LocRM.GetString("다음행동"), 300);
				list.Columns.Add("", 24);
				list.Columns.Add("", 24);
				list.Columns.Add(LocRM.GetString("예정일"), 60);
				list.Columns.Add(LocRM.GetString("기한"), 60);
				list.ShowGroups = true;
			}
			blvMain.CheckBoxes = BetterListViewCheckBoxes.TwoState;
			blvMain.LabelEdit = true;
			blvMain.MultiSelect = false;

			IsInitializing = false;
		}

		private void frmMain_Load(object sender, EventArgs e)
		{
			MyMethods.checkUpdate(false);
			// IsInitializing is off by now, so this selection runs blvStatus_SelectedIndexChanged
			// and fills the centre for the first time.
			blvStatus.Items[0].Selected = true;
		}

		#region 목록 채우기

		/// <summary>
		/// 고른 상태나 프로젝트와 보기에 맞춰 가운데 영역을 다시 채우고 개수를 갱신합니다.
		/// </summary>
		private void setActionList()
		{
			// Exactly one view is visible, and searching wins over the radio buttons.
			blvMain.Visible = rdoList.Checked && !isSearching;
			uMatrix.Visible = rdoMatrix.Checked && !isSearching;
			pnlHistory.Visible = rdoHistory.Checked && !isSearching;
			uFind.Visible = isSearching;

			// Refilling raises selection, check and label events; the flag keeps their handlers
			// from acting on them.
			IsInitializing = true;
			if (isSearching)
			{
				uFind.setSearchList(txtSearch.Text.Trim(), chkByDate.Checked);
			}
			else if (rdoMatrix.Checked)
			{
				// The matrix is given either the status or the project, depending on whether a
				// project is chosen.
				if (selectedCategory < 0) uMatrix.SelectedStatusValue = selectedStatus;
				else uMatrix.SelectedCategoryValue = selectedCategory;
			}
			else if (rdoHistory.Checked)
			{
				setHistoryList();
			}
			else
			{
				DataIO.OpenDataFile();
				if (selectedCategory >= 0)
				{
					// With chkByDate checked, project tasks are grouped by date; otherwise they
					// are grouped by status.
					if (chkByDate.Checked) DataIO.setCategoryActionListByDate(blvMain, selectedCategory);
					else DataIO.setCategoryActionListByStatus(blvMain, selectedCategory);
				}
				else if (selectedStatus == SelectedSTatus.store)
				{
					// The inbox view ignores chkByDate.
					DataIO.setStatusInboxActionList(blvMain);
				}
				else if (selectedStatus == SelectedSTatus.star)
				{
					if (chkByDate.Checked) DataIO.setStarListByDate(blvMain);
					else DataIO.setStarListByStatus(blvMain);
				}
				else
				{
					if (chkByDate.Checked) DataIO.setStatusActionListByDate(blvMain, selectedStatus);
					else DataIO.setStatusActionListByCategory(blvMain, selectedStatus);
				}
				DataIO.CloseDataFile();
			}
			// The refill drops the selection, so the detail panel is emptied to match.
			uTaskDetail.setTaskDetailsClear();
			IsInitializing = false;

			// Called after the flag is cleared, because setCounts sets and clears it itself.
			setCounts();
		}

		/// <summary>
		/// 상태별 개수, 휴지통 개수, 프로젝트 목록과 프로젝트별 개수를 다시 읽습니다.
		/// </summary>
		private void setCounts()
		{
			IsInitializing = true;
			DataIO.OpenDataFile();
			foreach (BetterListViewItem item in blvStatus.Items)
			{
				// Each status item's Tag, 0 to 4, picks the count; the star item asks for status
				// 4.
				item.SubItems[1].Text = DataIO.getStatusCount((int)item.Tag).ToString();
			}
			lblTrash.Text = LocRM.GetString("휴지통") + " (" + DataIO.getDeletedActionsCount() + ")";

			DataIO.setCategoryList(blvCategory);
			// Covers the top-level items and their direct children only.
			List<BetterListViewItem> projects = new List<BetterListViewItem>(blvCategory.Items);
			foreach (BetterListViewItem item in blvCategory.Items) projects.AddRange(item.ChildItems);
			blvCategory.BeginUpdate();
			foreach (BetterListViewItem item in projects)
			{
				// Items that cannot be selected get no count cell and keep their selection state.
				if (!item.Selectable) continue;
				BetterListViewSubItem count = new BetterListViewSubItem();
				count.Text = DataIO.getCategoryCount((int)item.Tag).ToString();
				item.SubItems.Add(count);
				// Re-highlights the chosen project after the rebuild. The flag keeps this from
				// re-running blvCategory_SelectedIndexChanged.
				item.Selected = ((int)item.Tag == selectedCategory);
			}
			blvCategory.EndUpdate();
			DataIO.CloseDataFile();
			// Repaints the status list so the new count texts show.
			blvStatus.Invalidate();
			IsInitializing = false;
		}

		/// <summary>
		/// Loads the history for the date range and the project chosen in the combo box.
		/// </summary>
		private void setHistoryList()
		{
			int catId = -1;
			DataIO.OpenDataFile();
			// The combo box is filled only while it is empty. Project edits clear it to force a
			// refill on the next call.
			if (cboHistoryCategory.Items.Count == 0) DataIO.setCatCombobox(cboHistoryCategory, true);
			// Index 0 or no selection gives -1 and index 1 gives 0. A higher index looks the
			// project up by its shown name; for example, index 2 showing "Home" uses
			// getCategoryIDByName("Home").
			if (cboHistoryCategory.SelectedIndex == 1) catId = 0;
			else if (cboHistoryCategory.SelectedIndex > 1) catId = DataIO.getCategoryIDByName(cboHistoryCategory.Text);
			// .Date drops the time of day from both ends of the range.
			DataIO.setHistoryList(blvHistory, new DateTime[] { dtpFrom.Value.Date, dtpTo.Value.Date }, 1, catId);
			DataIO.CloseDataFile();
		}

		private void blvStatus_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (IsInitializing || blvStatus.SelectedItems.Count == 0) return;
			// The Tag becomes the enum directly; for example, Tag 2 gives wait.
			selectedStatus = (SelectedSTatus)(int)blvStatus.SelectedItems[0].Tag;
			// -1 switches the view from a project to a status.
			selectedCategory = -1;
			isSearching = false;
			setActionList();
		}

		private void blvCategory_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (IsInitializing || blvCategory.SelectedItems.Count == 0) return;
			selectedCategory = (int)blvCategory.SelectedItems[0].Tag;
			isSearching = false;
			IsInitializing = true;
			// Status items are cleared under the flag, so blvStatus_SelectedIndexChanged does
			// nothing while the project takes over the view.
			foreach (BetterListViewItem item in blvStatus.Items) item.Selected = false;
			IsInitializing = false;
			setActionList();
		}

		private void View_Changed(object sender, EventArgs e)
		{
			// A radio button raises CheckedChanged when it is unchecked as well as when it is
			// checked. Skipping the unchecked one refills the centre once per switch.
			if (IsInitializing || (sender is RadioButton && !((RadioButton)sender).Checked)) return;
			// uFind reads chkByDate, so toggling it re-runs the current search instead of leaving
			// it.
			if (sender != chkByDate) isSearching = false;
			setActionList();
		}

		private void History_Changed(object sender, EventArgs e)
		{
			if (IsInitializing) return;
			// Filling the combo box inside setHistoryList raises History_Changed again; the flag
			// stops that recursion.
			IsInitializing = true;
			setHistoryList();
			IsInitializing = false;
		}

		#endregion

		#region 입력과 검색

		private void txtInput_KeyPress(object sender, KeyPressEventArgs e)
		{
			// '\r' is the Enter key. Handled keeps the TextBox from processing it further.
			if (e.KeyChar != '\r') return;
			e.Handled = true;
			if (txtInput.Text.Trim() == "") return;

			DataSet_Task myTask = new DataSet_Task();

			myTask.Pid = 0;
			myTask.Type = 1;
			myTask.Deleted = false;
			myTask.Synced = false;
			myTask.LastModifiedDate = MyMethods.DateToString(DateTime.Now);
			myTask.Title = txtInput.Text.Trim();
			myTask.CreatedDate = MyMethods.DateToString(DateTime.Now);
			myTask.PlanTimed = false;
			myTask.PlanSDate = "";
			myTask.PlanEDate = "";
			myTask.StartDate = "";
			myTask.DueDate = "";
			myTask.CompletedDate = "";
			myTask.MemoText = "";
			myTask.MemoRTF = "";
			// A status view (-1) or the project with Tag 0 both give category 0.
			myTask.Category = (selectedCategory > 0) ? selectedCategory : 0;
			// A new task always starts in the inbox, whatever view is showing.
			myTask.Status = (int)SelectedSTatus.store;
			myTask.TaskOrder = 0;
			myTask.TaskOrder2 = 0;
			myTask.Tag = "";
			myTask.Priority = (int)PriorityLevel.PriorityC;
			myTask.Star = false;
			myTask.Progress = 0;
			myTask.SubitemsText = "";
			myTask.ProcessMode = 0;
			myTask.AlarmDateTime = "";
			myTask.FileAttachment = "";

			DataIO.OpenDataFile();
			DataIO.addNewTask(myTask);
			DataIO.CloseDataFile();

			txtInput.Text = "";
			// The refill shows the new task if it belongs to the current view.
			setActionList();
		}

		private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r') return;
			e.Handled = true;
			// An empty search leaves isSearching and the current view unchanged.
			if (txtSearch.Text.Trim() == "") return;
			isSearching = true;
			setActionList();
		}

		private void btnUpdate_Click(object sender, EventArgs e)
		{
			MyMethods.checkUpdate(true);
		}

		#endregion

		#region 할일 목록

		private List<int> getSelectedIds()
		{
			List<int> ids = new List<int>();
			foreach (BetterListViewItem item in blvMain.SelectedItems)
			{
				// Only rows whose Tag is an int id count; other rows are skipped.
				if (item.Tag is int) ids.Add((int)item.Tag);
			}
			return ids;
		}

		private void blvMain_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (IsInitializing) return;
			List<int> ids = getSelectedIds();
			// Details are shown only for a single selected task; any other count clears the panel.
			if (ids.Count == 1) uTaskDetail.setTaskDetails(ids[0]);
			else uTaskDetail.setTaskDetailsClear();
		}

		private void blvMain_ItemChecked(object sender, BetterListViewItemCheckedEventArgs eventArgs)
		{
			if (IsInitializing || !(eventArgs.Item.Tag is int)) return;
			DataIO.OpenDataFile();
			DataIO.updateActionCheck((int)eventArgs.Item.Tag, eventArgs.Item.Checked);
			DataIO.CloseDataFile();
			// setActionList is posted to run after this handler returns, so the list is not
			// rebuilt while it is still raising the event for this item.
			BeginInvoke(new MethodInvoker(setActionList));
		}

		private void blvMain_AfterLabelEdit(object sender, BetterListViewLabelEditEventArgs eventArgs)
		{
			if (IsInitializing || !(eventArgs.Item.Tag is int)) return;
			DataIO.OpenDataFile();
			DataIO.updateActionTitle((int)eventArgs.Item.Tag, eventArgs.Label);
			DataIO.CloseDataFile();
			// Reloads the detail panel so it shows the edited title.
			uTaskDetail.setTaskDetails((int)eventArgs.Item.Tag);
		}

		/// <summary>
		/// 별 칸을 누르면 별표를 바꾸고, 오른쪽 버튼은 메뉴를 만듭니다.
		/// </summary>
		private void blvMain_MouseDown(object sender, MouseEventArgs e)
		{
			BetterListViewItem item = blvMain.GetItemAt(e.X, e.Y);
			// Clicks on empty space, or on rows without an int id, do nothing.
			if (item == null || !(item.Tag is int)) return;

			if (e.Button.Equals(MouseButtons.Right))
			{
				// The menu is rebuilt and assigned on each right click, so it lists the current
				// projects.
				setContextMenuStrip();
			}
			else if (e.X >= blvMain.Columns[0].Width && e.X < blvMain.Columns[0].Width + blvMain.Columns[1].Width)
			{
				DataIO.OpenDataFile();
				// SubItems[1].Tag holds the current star as text; "True" turns it off, and any
				// other value turns it on.
				DataIO.updateStar((int)item.Tag, item.SubItems[1].Tag.ToString() != "True");
				DataIO.CloseDataFile();
				BeginInvoke(new MethodInvoker(setActionList));
			}
		}

		/// <summary>
		/// UTaskDetail과 같이 오른쪽 클릭마다 메뉴를 새로 만듭니다.
		/// </summary>
		void setContextMenuStrip()
		{
			ContextMenuStrip contextMenu = new ContextMenuStrip();

			ToolStripMenuItem contextMenu_Status = new ToolStripMenuItem(LocRM.GetString("상태"));
			// The menu Tags, 0 to 3, are the stored status values. The star view has no stored
			// status, so it is left out.
			foreach (string name in new string[] { "수집함", "다음행동", "대기중", "언젠가어쩌면" })
			{
				ToolStripMenuItem item = new ToolStripMenuItem(LocRM.GetString(name));
				item.Tag = contextMenu_Status.DropDownItems.Count;
				item.Click += new EventHandler(contextMenu_SetStatus);
				contextMenu_Status.DropDownItems.Add(item);
			}

			ToolStripMenuItem contextMenu_Category = new ToolStripMenuItem(LocRM.GetString("프로젝트"));
			DataIO.OpenDataFile();
			// contextMenu_SetCategory casts each item's Tag to int as the project id.
			DataIO.setContextCotegory(contextMenu_Category);
			DataIO.CloseDataFile();
			foreach (ToolStripItem item in contextMenu_Category.DropDownItems)
			{
				item.Click += new EventHandler(contextMenu_SetCategory);
			}

			ToolStripMenuItem contextMenu_DueDate = new ToolStripMenuItem(LocRM.GetString("기한"));
			// contextMenu_SelectDate tells these items apart by their shown text.
			contextMenu_DueDate.DropDownItems.Add(LocRM.GetString("오늘"), null, contextMenu_SelectDate);
			contextMenu_DueDate.DropDownItems.Add(LocRM.GetString("내일"), null, contextMenu_SelectDate);
			contextMenu_DueDate.DropDownItems.Add(LocRM.GetString("날짜없음"), null, contextMenu_SelectDate);
			contextMenu_DueDate.DropDownItems.Add(new ToolStripSeparator());
			contextMenu_DueDate.DropDownItems.Add(LocRM.GetString("날짜선택") + "...", null, contextMenu_SelectDate);

			contextMenu.Items.Add(contextMenu_Status);
			contextMenu.Items.Add(contextMenu_Category);
			contextMenu.Items.Add(contextMenu_DueDate);
			contextMenu.Items.Add(LocRM.GetString("별표"), null, contextMenu_Star);
			contextMenu.Items.Add(new ToolStripSeparator());
			contextMenu.Items.Add(LocRM.GetString("삭제"), null, contextMenu_Delete);

			blvMain.ContextMenuStrip = contextMenu;
		}

		void contextMenu_SetStatus(object sender, EventArgs e)
		{
			DataIO.OpenDataFile();
			// Applies the clicked status to every selected task.
			foreach (int id in getSelectedIds()) DataIO.updateActionStatus(id, (int)((ToolStripItem)sender).Tag);
			DataIO.CloseDataFile();
			setActionList();
		}

		void contextMenu_SetCategory(object sender, EventArgs e)
		{
			DataIO.OpenDataFile();
			foreach (int id in getSelectedIds()) DataIO.updateActionCategory(id, (int)((ToolStripItem)sender).Tag);
			DataIO.CloseDataFile();
			setActionList();
		}

		void contextMenu_SelectDate(object sender, EventArgs e)
		{
			string text = ((ToolStripItem)sender).Text;
			// 날짜없음 matches none of the branches below, so it saves an empty due date.
			string dueDate = "";
			// For example, 내일 saves the date of DateTime.Now plus one day.
			if (text == LocRM.GetString("오늘")) dueDate = MyMethods.DateToString(DateTime.Now);
			else if (text == LocRM.GetString("내일")) dueDate = MyMethods.DateToString(DateTime.Now.AddDays(1));
			else if (text == LocRM.GetString("날짜선택") + "...")
			{
				frmDatePicker myDialog = new frmDatePicker();
				myDialog.StartPosition = FormStartPosition.CenterParent;
				// Cancelling the date dialog returns before anything is written.
				if (myDialog.ShowDialog() != DialogResult.OK) return;
				dueDate = myDialog.SelectedDate;
			}

			DataIO.OpenDataFile();
			foreach (int id in getSelectedIds()) DataIO.updateActionDueDate(id, dueDate);
			DataIO.CloseDataFile();
			setActionList();
		}

		void contextMenu_Star(object sender, EventArgs e)
		{
			DataIO.OpenDataFile();
			foreach (BetterListViewItem item in blvMain.SelectedItems)
			{
				// Each selected task flips its own star rather than all taking one shared value.
				if (item.Tag is int) DataIO.updateStar((int)item.Tag, item.SubItems[1].Tag.ToString() != "True");
			}
			DataIO.CloseDataFile();
			setActionList();
		}

		void contextMenu_Delete(object sender, EventArgs e)
		{
			if (MessageBox.Show(LocRM.GetString("삭제할까요"),
				LocRM.GetString("삭제"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
			DataIO.OpenDataFile();
			// Runs only after the user answers Yes.
			foreach (int id in getSelectedIds()) DataIO.blindTask(id);
			DataIO.CloseDataFile();
			setActionList();
		}

		/// <summary>
		/// 상세 패널에서 고친 할일의 행을 같은 자리에서 새로 만든 행으로 바꿉니다.
		/// </summary>
		private void uTaskDetail_CurrentTaskUpdated(object sender, EventArgs e)
		{
			List<BetterListViewItem> selected = blvMain.SelectedItems;
			// Only a visible list with one selected task row is patched in place; every other case
			// just refreshes the counts.
			if (blvMain.Visible && selected.Count == 1 && selected[0].Tag is int)
			{
				BetterListViewItem oldItem = selected[0];
				DataIO.OpenDataFile();
				BetterListViewItem newItem = DataIO.getListItem((int)oldItem.Tag);
				DataIO.CloseDataFile();

				// Keeps the selection change from reloading the detail panel through
				// blvMain_SelectedIndexChanged.
				IsInitializing = true;
				// The new row is inserted at the old row's index, which pushes the old row down
				// one place; removing it then leaves the new row where the old one was. For
				// example, at group index 2 the new row goes in at 2, the old row moves to 3 and
				// is then removed.
				if (oldItem.Group != null) oldItem.Group.Items.Insert(oldItem.Group.Items.IndexOf(oldItem), newItem);
				else blvMain.Items.Insert(oldItem.Index, newItem);
				blvMain.Items.Remove(oldItem);
				newItem.Selected = true;
				IsInitializing = false;
			}
			// The edit may have changed the task's status or project, so the counts are refreshed
			// either way.
			setCounts();
		}

		#endregion

		#region 프로젝트 목록

		private void txtAddCategory_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r') return;
			e.Handled = true;
			if (txtAddCategory.Text.Trim() == "") return;

			// CatOrder is not set here and so stays 0.
			DataSet_Category myCategory = new DataSet_Category();
			myCategory.Pid = 0;
			myCategory.Type = 1;
			myCategory.CatName = txtAddCategory.Text.Trim();
			myCategory.CatColor = "";
			myCategory.CreatedDate = MyMethods.DateToString(DateTime.Now);
			myCategory.CatOnlyView = false;
			myCategory.CatArchived = false;

			DataIO.OpenDataFile();
			DataIO.addCategory(myCategory);
			DataIO.CloseDataFile();

			txtAddCategory.Text = "";
			// Empties the history combo box so setHistoryList refills it with the new project.
			cboHistoryCategory.Items.Clear();
			setCounts();
		}

		private void blvCategory_AfterLabelEdit(object sender, BetterListViewLabelEditEventArgs eventArgs)
		{
			// The item with Tag 0 cannot be renamed, and a blank name is ignored.
			if (IsInitializing || (int)eventArgs.Item.Tag == 0 || eventArgs.Label.Trim() == "") return;
			DataIO.OpenDataFile();
			// Reads the whole row and changes only its name, so the other fields are written back
			// unchanged.
			DataSet_Category myCategory = DataIO.getCategory((int)eventArgs.Item.Tag);
			myCategory.CatName = eventArgs.Label.Trim();
			DataIO.updateCategory(myCategory);
			DataIO.CloseDataFile();
			cboHistoryCategory.Items.Clear();
			// Posted so that setCounts rebuilds the project list only after the label edit has
			// finished.
			BeginInvoke(new MethodInvoker(setCounts));
		}

		/// <summary>
		/// 끌어서 바꾼 순서대로 프로젝트마다 CatOrder를 1, 2, 3 ... 으로 저장합니다.
		/// </summary>
		private void blvCategory_ItemReordered(object sender, BetterListViewItemReorderEventArgs eventArgs)
		{
			int order = 1;
			DataIO.OpenDataFile();
			foreach (BetterListViewItem item in blvCategory.Items)
			{
				// Only top-level items are numbered, skipping items that cannot be selected and
				// Tag 0. For example, [Tag 0, A, header, B] gives A = 1 and B = 2.
				if (item.Selectable && (int)item.Tag != 0) DataIO.updateCategoryOrder((int)item.Tag, order++);
			}
			DataIO.CloseDataFile();
			cboHistoryCategory.Items.Clear();
			BeginInvoke(new MethodInvoker(setCounts));
		}

		private void contextMenuCategory_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			List<BetterListViewItem> selected = blvCategory.SelectedItems;
			// The menu does not open when nothing is selected or when the Tag 0 item is selected.
			e.Cancel = (selected.Count == 0 || (int)selected[0].Tag == 0);
		}

		private void menuDeleteCategory_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(LocRM.GetString("삭제할까요"),
				LocRM.GetString("삭제"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
			DataIO.OpenDataFile();
			// Opening has already checked that a project other than Tag 0 is selected.
			DataIO.deleteCategory((int)blvCategory.SelectedItems[0].Tag);
			DataIO.CloseDataFile();
			cboHistoryCategory.Items.Clear();
			// Resets the view to the inbox, so the deleted project is no longer the chosen one.
			selectedCategory = -1;
			selectedStatus = SelectedSTatus.store;
			IsInitializing = true;
			// Selected under the flag so that setActionList below runs only once.
			blvStatus.Items[0].Selected = true;
			IsInitializing = false;
			setActionList();
		}

		#endregion
	}
}
