/*
 * Tests that GTDLog2's DataIO and its UI classes (frmMain, UFind, UMatrix, UTaskDetail,
 * frmDatePicker) work against a data file. Tasks and projects are set up through AddTask and
 * AddCategory, and lists are read back as group strings of the form "header (count): titles"
 * through Groups. Tests that reach only DataIO call it directly. UI tests first close the data
 * file, then drive private handlers by name through Call and private controls through Field, and
 * reopen the file before calling DataIO to check what was written. The last test runs UpdateServer
 * on the configured address to count launch reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using GTDLog2;
using Xunit;
using S = GTDLog2.frmMain.SelectedSTatus;

namespace GTDLog2.Tests
{
    /// <summary>
    /// Every test builds its rows in the data file that DataFileTest provides, so counts and ids
    /// start from an empty pair of tables.
    /// </summary>
    public class JobTests : DataFileTest
    {
        /// <summary>
        /// Today and Tomorrow are computed once, in MyMethods.DateToString form, so they compare
        /// equal to the due and completion dates the tests store.
        /// </summary>
        static readonly string Today = MyMethods.DateToString(DateTime.Now);
        static readonly string Tomorrow = MyMethods.DateToString(DateTime.Now.AddDays(1));

        [Fact]
        public void CreatedDataFileHoldsBothTables_AndAMissingFileDoesNotOpen()
        {
            // A next id of 1 for both tables shows that the new file holds both tables and that
            // neither has a row yet.
            Assert.Equal(1, DataIO.getNewId("ActionTable"));
            Assert.Equal(1, DataIO.getNewId("CategoryTable"));
            DataIO.CloseDataFile();

            // Points DBPATH at a folder that does not exist, expects opening to fail with any
            // exception type, and then puts the path back for the tests that follow.
            string folder = Program.DBPATH;
            Program.DBPATH = folder + "-missing";
            Assert.ThrowsAny<Exception>(() => DataIO.OpenDataFile());
            DataIO.CloseDataFile();
            Program.DBPATH = folder;
        }

        [Fact]
        public void CapturedTaskLandsInInbox_AndTheCountFollows()
        {
            frmMain form = new frmMain();
            foreach (string title in new[] { "alpha", "beta" })
            {
                Field<TextBox>(form, "txtInput").Text = title;
                // A KeyPressEventArgs with '\r' stands for Enter, which is what makes the form
                // store the text as a task.
                Call(form, "txtInput_KeyPress", null, new KeyPressEventArgs('\r'));
            }
            // The newer capture comes first in its group, so "beta" is listed before "alpha".
            Assert.Equal(new[] { "수집함 (2): beta, alpha", "완료 (0): " }, Groups(Field<BetterListView>(form, "blvMain")));
            DataIO.OpenDataFile();
            // The count is 2 because both captures are stored with the store status.
            Assert.Equal(2, DataIO.getStatusCount((int)S.store));
            form.Dispose();
        }

        [Fact]
        public void StatusListsGroupByProjectAndByDate_WithCountsPerStatus()
        {
            int work = AddCategory("Work");
            AddTask("a", S.next, work);
            AddTask("b", S.next, 0, Today);
            AddTask("c", S.wait);
            AddTask("inbox", S.store);
            AddTask("t", S.next, work, Tomorrow);
            // An archived project has no group of its own: its task is left out, and the list still fills.
            AddTask("archived", S.next, AddCategory("Old", true));
            // S is the alias for frmMain.SelectedSTatus.
            BetterListView list = new BetterListView();

            DataIO.setStatusActionListByCategory(list, S.next);
            // Tasks a and t fall under Work and b under the no-project header. The task in the
            // archived project is missing from this list.
            Assert.Equal(new[] { "프로젝트 없음 (1): b", "Work (2): t, a", "완료 (0): " }, Groups(list));

            DataIO.setStatusActionListByDate(list, S.next);
            Assert.Contains("오늘 (1): b", Groups(list));
            Assert.Contains("내일 (1): t", Groups(list));
            // The date view does not filter by project, so the archived project's task appears
            // here along with a.
            Assert.Contains("기한 없음 (2): archived, a", Groups(list));

            // The archived task still counts as a next action, so next totals four (a, b, t,
            // archived), while the inbox and wait tasks give one each.
            Assert.Equal(new[] { 1, 4, 1, 0 }, new[] { 0, 1, 2, 3 }.Select(DataIO.getStatusCount));
        }

        [Fact]
        public void ProjectListKeepsNoProjectFirst_ArchivedUnderOneHeader_AndProjectViews()
        {
            int work = AddCategory("Work");
            AddCategory("Old", true);
            AddTask("w1", S.next, work);
            AddTask("w2", S.later, work, Today);
            AddTask("w3", S.later, work, Tomorrow);
            uBLV_FIxFirstRow projects = new uBLV_FIxFirstRow();

            DataIO.setCategoryList(projects);
            // The archived project does not appear as a top-level row. It sits as a child of a
            // third header row, which cannot be selected.
            Assert.Equal(new[] { "프로젝트 없음", "Work", "보관된 프로젝트" }, projects.Items.Select(i => i.Text));
            Assert.False(projects.Items[2].Selectable);
            Assert.Equal("Old", projects.Items[2].ChildItems[0].Text);

            // The first row can't be dragged.
            projects.Items[0].Selected = true;
            BetterListViewBeforeDragEventArgs drag = new BetterListViewBeforeDragEventArgs();
            Call(projects, "OnBeforeDrag", drag);
            // The uBLV_FIxFirstRow list sets Cancel when a drag starts from its first row, so the
            // no-project row stays on top.
            Assert.True(drag.Cancel);

            BetterListView list = new BetterListView();
            DataIO.setCategoryActionListByStatus(list, work);
            // The project view lists every status group, including empty ones. w3 comes before w2
            // because the newer task is listed first.
            Assert.Equal(new[] { "다음행동 (1): w1", "대기중 (0): ", "언젠가/어쩌면 (2): w3, w2", "완료 (0): " }, Groups(list));
            DataIO.setCategoryActionListByDate(list, work);
            Assert.Contains("오늘 (1): w2", Groups(list));
            Assert.Contains("내일 (1): w3", Groups(list));
            // getCategoryCount counts all three Work tasks, whatever their status.
            Assert.Equal(3, DataIO.getCategoryCount(work));
        }

        [Fact]
        public void ProjectsAreAddedRenamedReorderedAndDeletedWithTheirTasks()
        {
            int a = AddCategory("A");
            int b = AddCategory("B");
            AddTask("in a", S.next, a);

            DataSet_Category category = DataIO.getCategory(a);
            category.CatName = "A2";
            DataIO.updateCategory(category);
            // B gets order 1 and A gets order 2, so after the rename B is listed before A2.
            DataIO.updateCategoryOrder(b, 1);
            DataIO.updateCategoryOrder(a, 2);
            BetterListView list = new BetterListView();
            DataIO.setCategoryList(list);
            Assert.Equal(new[] { "프로젝트 없음", "B", "A2" }, list.Items.Select(i => i.Text));

            DataIO.deleteCategory(a);
            DataIO.setCategoryList(list);
            Assert.Equal(new[] { "프로젝트 없음", "B" }, list.Items.Select(i => i.Text));
            // Deleting project A also deletes its task, which leaves no next actions.
            Assert.Equal(0, DataIO.getStatusCount((int)S.next));
        }

        [Fact]
        public void StarredViewShowsStarredTasks_ByStatusAndByDate()
        {
            int id = AddTask("s", S.next);
            AddTask("plain", S.next);
            DataIO.updateStar(id, true);
            BetterListView list = new BetterListView();

            DataIO.setStarListByStatus(list);
            Assert.Equal("다음행동 (1): s", Groups(list)[0]);
            // The star state is kept as the text "True" in the Tag of the second sub-item.
            Assert.Equal("True", list.Items[0].SubItems[1].Tag);
            DataIO.setStarListByDate(list);
            Assert.Contains("기한 없음 (1): s", Groups(list));
            Assert.Equal(1, DataIO.getStatusCount((int)S.star));

            DataIO.updateStar(id, false);
            Assert.Equal(0, DataIO.getStatusCount((int)S.star));
        }

        [Fact]
        public void SearchPanelFindsTitleMemoAndSubActionWords()
        {
            AddTask("plain", S.next, memo: "a unicorn inside");
            int parent = AddTask("parent", S.wait);
            AddTask("sub unicorn", S.wait, pid: parent);
            AddTask("other", S.next);
            // The parent is found by a word that appears only in its sub-action once
            // updateSubActionSearchText has copied the sub-action text into the parent. The
            // sub-action is not listed as a separate hit.
            DataIO.updateSubActionSearchText(parent);
            DataIO.CloseDataFile();
            UFind find = new UFind();

            find.setSearchList("unicorn", false);
            BetterListView list = Field<BetterListView>(find, "blvAction");
            Assert.Contains("다음행동 (1): plain", Groups(list));
            Assert.Contains("대기중 (1): parent", Groups(list));
            // label1 holds the hit count of two, and label2 holds the search word in quotes.
            Assert.Equal("검색결과: 2", Field<Label>(find, "label1").Text);
            Assert.Equal("'unicorn'", Field<Label>(find, "label2").Text);
        }

        [Fact]
        public void HistoryListsTasksCompletedInThePeriod_ForAllOrOneProject()
        {
            int work = AddCategory("Work");
            AddTask("today", S.next, work, completed: Today);
            AddTask("three days ago", S.next, completed: MyMethods.DateToString(DateTime.Now.AddDays(-3)));
            AddTask("ten days ago", S.next, completed: MyMethods.DateToString(DateTime.Now.AddDays(-10)));
            int parent = AddTask("open parent", S.next);
            AddTask("sub done today", S.next, pid: parent, completed: Today);
            // A sub-action completed before its parent, both today: the parent shows once.
            int later = AddTask("parent done later", S.next);
            AddTask("sub done first", S.next, pid: later, completed: Today);
            DataIO.updateActionCheck(later, true);
            BetterListView list = new BetterListView();

            // The range is today to today. Passing -1 where the later call passes a project id
            // lists tasks from every project. Tasks done three and ten days ago fall outside the
            // range.
            DataIO.setHistoryList(list, new[] { DateTime.Now, DateTime.Now }, 1, -1);
            // Parents with a sub-action done today appear once each, with that sub-action as their
            // only child.
            Assert.Equal(new[] { "today", "open parent", "parent done later" }, list.Items.Select(i => i.Text));
            Assert.Equal("sub done today", list.Items[1].ChildItems.Single().Text);
            Assert.Equal("sub done first", list.Items[2].ChildItems.Single().Text);

            DataIO.setHistoryList(list, new[] { DateTime.Now.AddDays(-6), DateTime.Now }, 1, -1);
            // Widening the range to six days back takes in the task done three days ago, which is
            // listed first, but still leaves out the one done ten days ago.
            Assert.Equal(new[] { "three days ago", "today", "open parent", "parent done later" }, list.Items.Select(i => i.Text));

            // With a project chosen, a sub-action done today still brings its parent done long before.
            int oldParent = AddTask("old work parent", S.next, work, completed: MyMethods.DateToString(DateTime.Now.AddDays(-30)));
            AddTask("work sub today", S.next, work, pid: oldParent, completed: Today);
            ComboBox projects = new ComboBox();
            DataIO.setCatCombobox(projects, true);
            // With true, the combo box gets one extra entry before the no-project entry and the
            // project names.
            Assert.Equal(new object[] { "모두", "프로젝트 없음", "Work" }, projects.Items.Cast<object>());
            DataIO.setHistoryList(list, new[] { DateTime.Now.AddDays(-6), DateTime.Now }, 1, DataIO.getCategoryIDByName("Work"));
            // Only Work tasks qualify. The parent completed thirty days ago is still listed
            // because its sub-action was done today.
            Assert.Equal(new[] { "today", "old work parent" }, list.Items.Select(i => i.Text));
            Assert.Equal("work sub today", list.Items[1].ChildItems.Single().Text);
        }

        [Fact]
        public void DropOnAnotherQuadrantChangesThePriority()
        {
            AddTask("urgent", S.next, priority: 1);
            int moved = AddTask("moved", S.next, priority: 3);
            DataIO.CloseDataFile();
            UMatrix matrix = new UMatrix();
            matrix.SelectedStatusValue = S.next;
            BetterListView blv1 = Field<BetterListView>(matrix, "blv1");
            BetterListView blv3 = Field<BetterListView>(matrix, "blv3");
            Assert.Equal("moved", blv3.Items.Single().Text);

            BetterListViewItemCollection dragged = new BetterListViewItemCollection();
            dragged.Add(blv3.Items[0]);
            DragEventArgs drop = new DragEventArgs(new DataObject(new BetterListViewItemDragData(dragged, "blv3", blv3.DragSourceID)),
                0, 0, 0, DragDropEffects.Move, DragDropEffects.Move);
            // Dropping onto the lower part of blv1's first row moves the row out of the priority-3
            // quadrant into the priority-1 quadrant.
            Call(matrix, "BetterListViewItemDrop", blv1,
                new BetterListViewItemDropEventArgs(drop, blv1.Items[0], BetterListViewDropPart.Lower));
            Assert.Equal(new[] { "urgent", "moved" }, blv1.Items.Select(i => i.Text));
            Assert.Empty(blv3.Items);

            // Setting the status again reloads the quadrants, so the two-row count confirms the
            // new priority was stored and is not only on screen.
            matrix.SelectedStatusValue = S.next;
            Assert.Equal(2, blv1.Items.Count);
            DataIO.OpenDataFile();
            Assert.Equal(1, DataIO.getItem(moved).Priority);
        }

        [Fact]
        public void ListEditsReachTheDataFile_AndTheTrashCountGrows()
        {
            int work = AddCategory("Work");
            int id = AddTask("task", S.store);
            int sub = AddTask("sub", S.store, pid: id);

            DataIO.updateActionTitle(id, "renamed");
            DataIO.updateActionStatus(id, (int)S.wait);
            DataIO.updateActionCategory(id, work);
            DataIO.updateActionDueDate(id, Today);
            // Changing the parent's status and project also changes them on its sub-action.
            Assert.Equal(new[] { (int)S.wait, work }, new[] { DataIO.getItem(sub).Status, DataIO.getItem(sub).Category });
            BetterListViewItem row = DataIO.getListItem(id);
            Assert.Equal("renamed", row.Text);
            // A due date of today shows as 0 days in the sub-item at index 4.
            Assert.Equal("0일", row.SubItems[4].Text);

            DataIO.updateActionCheck(id, true);
            BetterListView list = new BetterListView();
            DataIO.setCategoryActionListByStatus(list, work);
            // Index 3 is the group after the three status groups, which holds checked tasks.
            Assert.Equal("완료 (1): renamed", Groups(list)[3]);

            DataIO.blindTask(id);
            // blindTask hides the parent together with its sub-action, which raises the deleted
            // count to two.
            Assert.Equal(2, DataIO.getDeletedActionsCount());
            DataIO.setCategoryActionListByStatus(list, work);
            Assert.Empty(list.Items);
        }

        [Fact]
        public void DetailPanelKeepsMemoAndSubActions_AndShowsTheNextActionInTheList()
        {
            int id = AddTask("project", S.next);
            DataIO.CloseDataFile();
            UTaskDetail detail = new UTaskDetail();
            int updates = 0;
            detail.CurrentTaskUpdated += (s, e) => updates++;
            detail.setTaskDetails(id);

            foreach (string title in new[] { "first", "second" })
            {
                Field<RTextBox>(detail, "rtxtAddTodo").Text = title;
                Call(detail, "AddSubTodo", null, new KeyPressEventArgs('\r'));
            }
            BetterListView subs = Field<BetterListView>(detail, "blvSubActionList");
            Assert.Equal(new[] { "first", "second" }, subs.Items.Select(i => i.Text));

            subs.Items[0].Checked = true;
            Call(detail, "blvSubAction_ItemChecked", null, new BetterListViewItemCheckedEventArgs(subs.Items[0]));
            RTextEditor memo = Field<RTextEditor>(detail, "rtxtEditorMemo");
            memo.MemoText = "memo text";
            Call(detail, "rtxtEditorMemo_LostFocus", null, EventArgs.Empty);
            Field<CheckBox>(detail, "chkShowSubAction").Checked = true;

            detail.setTaskDetails(id);
            Assert.Equal("memo text", memo.MemoText.Trim());
            // One of two sub-actions checked gives a progress value of 50.
            Assert.Equal(50, Field<ProgressBar>(detail, "prsTaskProgress").Value);
            Assert.True(subs.Items[0].Checked);
            // After the two additions, the check and the memo edit, the CurrentTaskUpdated event
            // has fired twice.
            Assert.Equal(2, updates);

            DataIO.OpenDataFile();
            BetterListView list = new BetterListView();
            DataIO.setStatusActionListByCategory(list, S.next);
            // With the first sub-action checked, the next-action list shows the second one under
            // its task.
            Assert.Equal("second", list.Items[0].ChildItems.Single().Text);
        }

        [Fact]
        public void DragAndAltUpAndAltDownMoveASubAction_AndTheOrderHolds()
        {
            int id = AddTask("project", S.next);
            // Only "three" has a due date (today). That makes it the one whose date should become
            // the task's plan date once it is the first open sub-action.
            foreach (string title in new[] { "one", "two", "three" }) AddTask(title, S.next, due: title == "three" ? Today : "", pid: id);
            DataIO.updateSubActionSearchText(id);
            DataIO.CloseDataFile();
            UTaskDetail detail = new UTaskDetail();
            detail.CurrentTaskUpdated += (s, e) => { };
            detail.setTaskDetails(id);
            BetterListView subs = Field<BetterListView>(detail, "blvSubActionList");

            subs.Items[2].Selected = true;
            // Alt+Up moves the selected "three" up by one, which gives one, three, two.
            Call(detail, "blvSubAction_KeyDown", null, new KeyEventArgs(Keys.Alt | Keys.Up));
            Assert.Equal(new[] { "one", "three", "two" }, subs.Items.Select(i => i.Text));
            // Selection is moved to "one" alone before Alt+Down, so only "one" moves, which gives
            // three, one, two.
            subs.Items[0].Selected = true;
            subs.Items[1].Selected = false;
            Call(detail, "blvSubAction_KeyDown", null, new KeyEventArgs(Keys.Alt | Keys.Down));
            // The task's plan date is that of its first open sub-action after the move.
            DataIO.OpenDataFile();
            Assert.Equal(Today, DataIO.getItem(id).PlanSDate);
            DataIO.CloseDataFile();

            detail.setTaskDetails(id);
            // Reloading the task shows that the order from the key moves was stored.
            Assert.Equal(new[] { "three", "one", "two" }, subs.Items.Select(i => i.Text));

            // Windows Forms hands a drop only to a control that allows drops.
            Assert.True(subs.AllowDrop);
            BetterListViewItemCollection dragged = new BetterListViewItemCollection();
            dragged.Add(subs.Items[2]);
            // DragEventArgs takes screen coordinates, so a point inside the first row's ListView
            // bounds is converted with PointToScreen.
            System.Drawing.Point onFirst = subs.PointToScreen(new System.Drawing.Point(5, ((ListView)subs).Items[0].Bounds.Y + 2));
            Call(subs, "OnDragDrop", new DragEventArgs(new DataObject(new BetterListViewItemDragData(dragged, subs.Name, subs.DragSourceID)),
                0, onFirst.X, onFirst.Y, DragDropEffects.Move, DragDropEffects.Move));
            detail.setTaskDetails(id);
            // The dragged third row ("two") lands on the first row's place, which gives two,
            // three, one.
            Assert.Equal(new[] { "two", "three", "one" }, subs.Items.Select(i => i.Text));

            // With two rows selected, a rename is saved on the row that was edited.
            subs.Items[0].Selected = true;
            subs.Items[1].Selected = true;
            Call(detail, "blvSubAction_AfterLabelEdit", null, new BetterListViewLabelEditEventArgs(subs.Items[1], "renamed"));
            detail.setTaskDetails(id);
            Assert.Equal(new[] { "two", "renamed", "one" }, subs.Items.Select(i => i.Text));
        }

        [Fact]
        public void DatePickerWritesThePickedDay()
        {
            frmDatePicker picker = new frmDatePicker();
            Field<DateTimePicker>(picker, "dtpDate").Value = new DateTime(2026, 3, 4, 15, 0, 0);
            Call(picker, "btnOK_Click", null, EventArgs.Empty);
            // SelectedDate equals the DateToString text of the picked day at midnight, so the
            // 15:00 time of day is not written.
            Assert.Equal(MyMethods.DateToString(new DateTime(2026, 3, 4)), picker.SelectedDate);
            // The date text keeps the time of day: 15:00 reads back as 15:00.
            Assert.Equal(new DateTime(2026, 3, 4, 15, 0, 0), MyMethods.StringToDateTime(MyMethods.DateToString(new DateTime(2026, 3, 4, 15, 0, 0))));
        }

        [Fact]
        public void LaunchCountAndUpdateCheckReachTheConfiguredServer()
        {
            string address = AppConfiguration.GetAppConfig("UpdateServer");
            // The address must be on the loopback host so that the test server can receive the
            // calls.
            Assert.StartsWith("http://127.0.0.1:", address);
            UpdateServer.UpdateServer server = new UpdateServer.UpdateServer(address, () => Program.CURRENT_VERSION + "##http://127.0.0.1/");
            server.Start();
            try
            {
                MyMethods.addExecuteCount();
                MyMethods.checkUpdate(false);
                // A count of one means addExecuteCount sent exactly one POST to
                // CountUp_Execute.php, and the update check added none.
                Assert.Equal(1, server.Count);
            }
            finally
            {
                // Closing the listener in finally makes GetContext throw, which ends the server's
                // background thread even when an assertion fails.
                server.Stop();
            }
        }
    }
}
