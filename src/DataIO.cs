/*
 * Loads tasks and categories from a Jet (Access) database and turns them into grouped
 * BetterListView items, menu entries and combo entries, and writes task and category edits back to
 * that database. Every method works through the one shared static connection, which OpenDataFile
 * must open first and CloseDataFile releases. The methods also share four static command and
 * reader fields, so they must run one at a time on one thread. The list builders follow one
 * pattern: clear the list, add named groups, read open tasks and then completed tasks, turn each
 * row into an item with MakeListItem, and put it in the group whose name matches.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using System.Resources;

namespace GTDLog2
{
    /// <summary>
    /// Holds no instance state; the connection, the two command/reader pairs and the icon images
    /// are static and shared by every method. A method that leaves DR or DR2 open while another
    /// method reassigns the same field loses that reader, so callers must finish one call before
    /// starting the next.
    /// </summary>
    public static class DataIO
    {
        //데이타베이스 연결 정보
        public static string strDBCon = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                        "Data Source='" + Path.Combine(Program.DBPATH, Program.DBNAME) + "'; " +
                                        "Persist Security Info=False;";

        public static string SampleDB_filename;

        /// <summary>
        /// The single connection used by every query here; it is null until OpenDataFile runs and
        /// again after CloseDataFile, and any query run while it is null fails inside the OleDb
        /// call.
        /// </summary>
        static public OleDbConnection Conn = null;
        /// <summary>
        /// Primary command slot, overwritten by almost every method; holding a reference to it
        /// across a call into another DataIO method is not meaningful because that method replaces
        /// it.
        /// </summary>
        static public OleDbCommand cmd = null;
        /// <summary>
        /// Secondary command slot, used for work nested inside an open DR loop: child lookups in
        /// MakeListItem, the parent lookup in setHistoryList, the child cascades in
        /// updateActionStatus and updateActionCategory, and deleteCategory's reader.
        /// </summary>
        static public OleDbCommand cmd2 = null;
        /// <summary>
        /// Primary reader slot; each list builder assigns it, closes it before assigning the next
        /// query's reader, and closes it again at the end.
        /// </summary>
        static public OleDbDataReader DR = null;
        /// <summary>
        /// Secondary reader, opened while DR is still being read; MakeListItem overwrites and
        /// closes it, so a caller must not be iterating DR2 when it calls MakeListItem or any list
        /// builder.
        /// </summary>
        static public OleDbDataReader DR2 = null;

        //아이콘 가져오기
        static Image icoStarTrue = global::GTDLog2.Properties.Resources.icoStar_true;
        static Image icoStarFalse = global::GTDLog2.Properties.Resources.icoStar_false2;
        static Image icoAction = global::GTDLog2.Properties.Resources.icoAction1;
        static Image icoWait = global::GTDLog2.Properties.Resources.icoWait1;
        static Image icoProject = global::GTDLog2.Properties.Resources.icoProject1;
        /// <summary>
        /// The four priority images map to PriorityLevel A to D in MakeListItem and
        /// MakeListHistoryItem; a priority outside those four gets no image sub-item at all.
        /// </summary>
        static Image icoPr1 = global::GTDLog2.Properties.Resources.pr1;
        static Image icoPr2 = global::GTDLog2.Properties.Resources.pr2;
        static Image icoPr3 = global::GTDLog2.Properties.Resources.pr3;
        static Image icoPr4 = global::GTDLog2.Properties.Resources.pr4;
        

        /// <summary>
        /// Opens the shared connection once; a second call while Conn is non-null does nothing, so
        /// the path read here is the one in effect until CloseDataFile resets Conn.
        /// </summary>
        public static void OpenDataFile()
        {
                if (Conn == null)
                {
                    // The connection string is rebuilt here rather than relying on the field
                    // initializer, so a change to Program.DBPATH or Program.DBNAME made after
                    // class load is picked up on the next open, and the database password entry is
                    // added only here.
                    strDBCon = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                               "Data Source='" + Path.Combine(Program.DBPATH, Program.DBNAME) + "'; " +
                               "Persist Security Info=False;" +
                               "Jet OLEDB:Database Password=<DB_PASSWORD>";
                    Conn = new OleDbConnection(strDBCon);
                    // Open throws if the file is missing or cannot be opened; Conn is then already
                    // assigned but not open, so a later call to OpenDataFile will not retry
                    // because Conn is no longer null.
                    Conn.Open();
                }
        }

        /// <summary>
        /// Closing and nulling Conn lets a later OpenDataFile create a fresh connection, for
        /// example after the database path has changed.
        /// </summary>
        public static void CloseDataFile()
        {
            if (Conn != null)
            {
                Conn.Close();
                Conn = null;
            }
        }

        /// <summary>
        /// Returns one more than the largest id in the given table, so ids grow by one per insert;
        /// the table name is pasted into the SQL text, so it must be a plain table name such as
        /// ActionTable or CategoryTable.
        /// </summary>
        public static int getNewId(string tableName)
        {
            string sql = "SELECT MAX(id) from " + tableName;
            OleDbCommand cmd = new OleDbCommand(sql, DataIO.Conn);
            // MAX over an empty table yields DBNull, whose ToString is an empty string; that is
            // the case the next test catches.
            string tVal = cmd.ExecuteScalar().ToString();
            int iVal;
            // Worked example: an empty table gives "" and so id 1; a table whose largest id is 41
            // gives "41", parsed and incremented to 42.
            if (tVal == "")
            {
                iVal = 1;
            }
            else
            {
                iVal = int.Parse(tVal) + 1;
            }
            return iVal;
        }

        /// <summary>
        /// Inserts a new ActionTable row from myTask, first assigning myTask.Id from getNewId, and
        /// returns that id; the caller's object is updated in place, so it carries the new id
        /// afterwards.
        /// </summary>
        public static int addNewTask(DataSet_Task myTask)
        {
            myTask.Id = DataIO.getNewId("ActionTable");
            // The INSERT has no column list, so the values must line up with the physical column
            // order of ActionTable; adding or reordering a column in the table shifts every later
            // value.
            string sql = " INSERT  INTO  ActionTable  VALUES  (@Id," +
                             "@Pid, " +
                             "@Type, " +
                             "@Deleted, " +
                             "@Synced, " +
                             "@LastModifiedDate, " +
                             "@Title, " +
                             "@CreatedDate, " +
                             "@PlanTimed, " +
                             "@PlanSDate, " +
                             "@PlanEDate, " +
                             "@StartDate, " +
                             "@DueDate, " +
                             "@CompletedDate, " +
                             "@MemoText, " +
                             "@MemoRTF, " +
                             "@Category, " +
                             "@Order, " +
                             "@Order2, " +                
                             "@Tag, " +
                             "@Priority, " +
                             "@Star, " +
                             "@Progress, " +
                             "@Status, " +
                             "@SubitemsText, " +
                             "@ProcessMode, " +
                             "@AlarmDateTime, " +
                             "@FileAttachment)";
            // OleDb binds parameters by position, not by name, so the repeated names on some
            // parameters below do not matter, but the order of the Add calls must match the VALUES
            // list exactly.
            cmd = new OleDbCommand(sql, DataIO.Conn);
            cmd.Parameters.Add("@Id", OleDbType.Integer).Value = myTask.Id;
            cmd.Parameters.Add("@Pid", OleDbType.Integer).Value = myTask.Pid;
            cmd.Parameters.Add("@Type", OleDbType.Integer).Value = myTask.Type;
            cmd.Parameters.Add("@Deleted", OleDbType.Boolean).Value = myTask.Deleted;
            cmd.Parameters.Add("@Synced", OleDbType.Boolean).Value = myTask.Synced;
            cmd.Parameters.Add("@LastModifiedDate", OleDbType.VarWChar, 19).Value = myTask.LastModifiedDate;
            cmd.Parameters.Add("@Title", OleDbType.VarWChar).Value = myTask.Title;
            cmd.Parameters.Add("@CreatedDate", OleDbType.VarWChar, 19).Value = myTask.CreatedDate;
            cmd.Parameters.Add("@PlanTimed", OleDbType.Boolean).Value = myTask.PlanTimed;
            cmd.Parameters.Add("@CreatedDate", OleDbType.VarWChar, 19).Value = myTask.PlanSDate;
            cmd.Parameters.Add("@CreatedDate", OleDbType.VarWChar, 19).Value = myTask.PlanEDate;
            cmd.Parameters.Add("@StartDate", OleDbType.VarWChar, 19).Value = myTask.StartDate;
            cmd.Parameters.Add("@DueDate", OleDbType.VarWChar, 19).Value = myTask.DueDate;
            cmd.Parameters.Add("@CompletedDate", OleDbType.VarWChar, 19).Value = myTask.CompletedDate;
            cmd.Parameters.Add("@MemoText", OleDbType.VarWChar).Value = myTask.MemoText;
            cmd.Parameters.Add("@MemoRTF", OleDbType.VarWChar).Value = myTask.MemoRTF;
            cmd.Parameters.Add("@Category", OleDbType.Integer).Value = myTask.Category;
            double StartOrder;
            // New top-level tasks get a negative order equal to minus their id, so with ORDER BY
            // TaskOrder ascending the newest one sorts first: id 42 gives -42, which comes before
            // an older task at -41. Sub-tasks keep the positive id, so a new child sorts after its
            // older siblings.
            if (myTask.Pid == 0) StartOrder = myTask.Id * (-1);
            else StartOrder = myTask.Id;
            cmd.Parameters.Add("@Order", OleDbType.Double).Value = StartOrder;
            cmd.Parameters.Add("@Order2", OleDbType.Double).Value = StartOrder;
            cmd.Parameters.Add("@Title", OleDbType.VarWChar).Value = myTask.Tag;
            cmd.Parameters.Add("@Priority", OleDbType.Integer).Value = myTask.Priority;
            cmd.Parameters.Add("@Star", OleDbType.Boolean).Value = myTask.Star;
            cmd.Parameters.Add("@Progress", OleDbType.Integer).Value = myTask.Progress;
            cmd.Parameters.Add("@Status", OleDbType.Integer).Value = myTask.Status;
            cmd.Parameters.Add("@SubitemsText", OleDbType.VarWChar).Value = myTask.SubitemsText;
            cmd.Parameters.Add("@ProcessMode", OleDbType.Integer).Value = myTask.ProcessMode;
            cmd.Parameters.Add("@CompletedDate", OleDbType.VarWChar, 19).Value = myTask.AlarmDateTime;
            cmd.Parameters.Add("@MemoText", OleDbType.VarWChar).Value = myTask.FileAttachment;

            // On any database error the message is shown and the method still returns the id it
            // computed, so the return value alone does not show whether the row was written.
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Insert Failed");
            }
            return myTask.Id;
        }

        /// <summary>
        /// Fills the list with the inbox view: open top-level, non-deleted tasks whose Status is
        /// the store value go into the 수집함 group in TaskOrder order, and completed ones go into 완료,
        /// newest completion first.
        /// </summary>
        public static void setStatusInboxActionList(BetterListView myList)
        {
            ResourceManager rm = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);
            BetterListViewGroup myGroup = new BetterListViewGroup();
            BetterListViewItem myItem = new BetterListViewItem();

            //목록의 아이템 가져오기
            myList.BeginUpdate();
            myList.Items.Clear();
            myList.Groups.Clear();


            // Groups are found later by their Name, which is set to the same localized resource
            // string as the header; a key missing from the resources would give a null string here
            // and the ToString call would throw.
            myGroup = new BetterListViewGroup(rm.GetString("수집함").ToString());
            myGroup.Name = rm.GetString("수집함").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("완료").ToString());
            myGroup.Name = rm.GetString("완료").ToString();
            myList.Groups.Add(myGroup);  //두번째 그룹추가

            //DB에서 해당 자료읽기
            string sql = "SELECT * FROM ActionTable WHERE CompletedDate = '' AND PID = 0 AND Status =" +
                  (int)frmMain.SelectedSTatus.store + " AND Deleted = FALSE ORDER BY TaskOrder"; //완료되지 않은 작업
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {
                myItem = MakeListItem((int)DR["ID"],
                                       (double)DR["TaskOrder"],
                                       DR["Title"].ToString(),
                                       DR["PlanSDate"].ToString(),
                                       DR["DueDate"].ToString(),
                                       DR["CompletedDate"].ToString(),
                                       (int)DR["ProcessMode"],
                                       DR["SubitemsText"].ToString(),
                                       (bool)DR["Star"],
                                       (int)DR["Priority"]);
                // The indexer looks the group up by name; because setGroupCount has not yet
                // changed the headers, the lookup by the untouched Name still matches.
                myList.Groups[rm.GetString("수집함")].Items.Add(myItem);
            }

            // The first reader is closed before this second one replaces DR.
            sql = "SELECT * FROM ActionTable WHERE CompletedDate <> '' AND PID = 0 AND Status =" +
                  (int)frmMain.SelectedSTatus.store + " AND Deleted = FALSE ORDER BY CompletedDate DESC"; //완료된 작업
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR.Close();
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {
                myItem = MakeListItem((int)DR["ID"],
                                       (double)DR["TaskOrder"],
                                       DR["Title"].ToString(),
                                       DR["PlanSDate"].ToString(),
                                       DR["DueDate"].ToString(),
                                       DR["CompletedDate"].ToString(),
                                       (int)DR["ProcessMode"],
                                       DR["SubitemsText"].ToString(),
                                       (bool)DR["Star"],
                                       (int)DR["Priority"]);
                myList.Groups[rm.GetString("완료").ToString()].Items.Add(myItem);
            }

            DR.Close();
            
            // setGroupCount must run after every item is placed, because it appends the current
            // count to each header once; running it earlier would freeze a wrong number into the
            // header.
            setGroupCount(myList);
            myList.EndUpdate();
        }

        /// <summary>
        /// Builds a status view grouped by project: one group for tasks with no project, one per
        /// active category in CatOrder order, then a collapsed 완료 group for completed tasks of the
        /// same status.
        /// </summary>
        public static void setStatusActionListByCategory(BetterListView myList, frmMain.SelectedSTatus myStatus)
        {
            ResourceManager rm = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);
            BetterListViewGroup myGroup = new BetterListViewGroup(); ;
            BetterListViewItem myItem = new BetterListViewItem();

            //목록의 아이템 가져오기
            myList.BeginUpdate();
            myList.Items.Clear();
            myList.Groups.Clear();
            myList.ShowGroups = true;


            myGroup = new BetterListViewGroup(rm.GetString("프로젝트없음"));
            // Group names for projects are the category id as text, with "0" for no project, so a
            // task's Category column converted to text selects its group directly.
            myGroup.Name = "0";
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            string sql = "SELECT * FROM CategoryTable WHERE CatArchived = FALSE ORDER BY CatOrder";
            cmd = new OleDbCommand(sql, Conn);
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {
                myGroup = new BetterListViewGroup(DR["CatName"].ToString());
                // Using the id rather than the category name as the group key keeps lookups
                // working when two categories share a name or a name changes.
                myGroup.Name = DR["ID"].ToString();
                myList.Groups.Add(myGroup); //두번째 그룹추가
            }

            myGroup = new BetterListViewGroup(rm.GetString("완료").ToString());
            // The completed group starts collapsed, so finished tasks are counted in the header
            // but not shown until the user expands it.
            myGroup.IsExpanded = false;
            myGroup.Name = rm.GetString("완료").ToString();
            myList.Groups.Add(myGroup); //두번째 그룹추가

            //DB에서 해당 자료읽기
            sql = "SELECT * FROM ActionTable WHERE CompletedDate = '' AND PID = 0 AND Status =" +
                  (int)myStatus + " AND Deleted = FALSE  ORDER BY TaskOrder"; //완료되지 않은 작업
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR.Close();
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {
                // Rows whose status equals the store value are left out, so calling this with
                // myStatus set to store produces only empty groups.
                if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.store)
                {
                }
                else
                {
                    myItem = MakeListItem((int)DR["ID"],
                                           (double)DR["TaskOrder"],
                                           DR["Title"].ToString(),
                                           DR["PlanSDate"].ToString(),
                                           DR["DueDate"].ToString(),
                                           DR["CompletedDate"].ToString(),
                                           (int)DR["ProcessMode"],
                                           DR["SubitemsText"].ToString(),
                                           (bool)DR["Star"],
                                           (int)DR["Priority"]);
                    // A task of an archived project has no group here and is not listed.
                    if (myList.Groups[DR["Category"].ToString()] != null)
                    {
                        myList.Groups[DR["Category"].ToString()].Items.Add(myItem);
                    }
                }
            }

            // The second query keeps the same status filter but takes completed rows, newest
            // completion first; they all go into the single 완료 group regardless of category.
            sql = "SELECT * FROM ActionTable WHERE CompletedDate <> '' AND PID = 0  AND Status =" +
                  (int)myStatus + " AND Deleted = FALSE ORDER BY CompletedDate DESC"; //완료된 작업
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR.Close();
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {
                if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.store)
                {
                }
                else
                {
                    myItem = MakeListItem((int)DR["ID"],
                                           (double)DR["TaskOrder"],
                                           DR["Title"].ToString(),
                                           DR["PlanSDate"].ToString(),
                                           DR["DueDate"].ToString(),
                                           DR["CompletedDate"].ToString(),
                                           (int)DR["ProcessMode"],
                                           DR["SubitemsText"].ToString(),
                                           (bool)DR["Star"],
                                           (int)DR["Priority"]);
                    myList.Groups[rm.GetString("완료")].Items.Add(myItem);
                }
            }

            DR.Close();
            
            setGroupCount(myList);
            myList.EndUpdate();
        }

        /// <summary>
        /// Builds a status view grouped by due date: overdue, today, tomorrow, within seven days,
        /// later, no due date, and a collapsed 완료 group for completed tasks.
        /// </summary>
        public static void setStatusActionListByDate(BetterListView myList, frmMain.SelectedSTatus myStatus)
        {
            ResourceManager rm = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);
            BetterListViewGroup myGroup = new BetterListViewGroup();
            BetterListViewItem myItem = new BetterListViewItem();

            //목록의 아이템 가져오기
            myList.BeginUpdate();
            myList.Items.Clear();
            myList.Groups.Clear();
            myList.ShowGroups = true;


            myGroup = new BetterListViewGroup(rm.GetString("기한지남").ToString());
            myGroup.Name = rm.GetString("기한지남").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("오늘").ToString());
            myGroup.Name = rm.GetString("오늘").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("내일").ToString());
            myGroup.Name = rm.GetString("내일").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("다음7일").ToString());
            myGroup.Name = rm.GetString("다음7일").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("이후").ToString());
            myGroup.Name = rm.GetString("이후").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("기한없음").ToString());
            myGroup.Name = rm.GetString("기한없음").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("완료").ToString());            
            myGroup.IsExpanded = false;
            myGroup.Name = rm.GetString("완료").ToString();
            myList.Groups.Add(myGroup);  //두번째 그룹추가

            //DB에서 해당 자료읽기
            string sql = "SELECT * FROM ActionTable WHERE CompletedDate = '' AND PID = 0 AND Status = " +
                  (int)myStatus + " AND Deleted = FALSE ORDER BY LEFT(DueDate,10), TaskOrder"; //완료되지 않은 작업
            // The query orders by the first ten characters of DueDate and then TaskOrder, so
            // within each date group items appear by date and, for the same date, by manual order.
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR = cmd.ExecuteReader();
            // The reference dates are cut to their first ten characters and compared as text with
            // the due dates, which gives correct date order only when DateToString writes the date
            // part in a form that sorts as text.
            String today = MyMethods.DateToString(System.DateTime.Now).Substring(0, 10);
            String tomorrow = MyMethods.DateToString(System.DateTime.Now.AddDays(1)).Substring(0, 10);
            String next7day = MyMethods.DateToString(System.DateTime.Now.AddDays(7)).Substring(0, 10);

            while (DR.Read())
            {
                if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.store)
                {
                }
                else
                {
                    myItem = MakeListItem((int)DR["ID"],
                                           (double)DR["TaskOrder"],
                                           DR["Title"].ToString(),
                                           DR["PlanSDate"].ToString(),
                                           DR["DueDate"].ToString(),
                                           DR["CompletedDate"].ToString(),
                                           (int)DR["ProcessMode"],
                                           DR["SubitemsText"].ToString(),
                                           (bool)DR["Star"],
                                           (int)DR["Priority"]);


                    // An empty DueDate is handled first, both because it means no deadline and
                    // because Substring(0, 10) on an empty string would throw.
                    if (DR["DueDate"].ToString() == "")
                    {
                        myList.Groups[ rm.GetString("기한없음")].Items.Add(myItem);
                        continue;
                    }
                    // A non-empty DueDate must be at least ten characters long, otherwise
                    // Substring throws and the whole list build stops with DR left open.
                    if (String.Compare(DR["DueDate"].ToString().Substring(0, 10), today) < 0)
                    {
                        myList.Groups[ rm.GetString("기한지남")].Items.Add(myItem);
                        continue;
                    }
                    if (String.Compare(DR["DueDate"].ToString().Substring(0, 10), today) == 0)
                    {
                        myList.Groups[ rm.GetString("오늘")].Items.Add(myItem);
                        continue;
                    }
                    // Worked example: a task due the day after today matches here; one due in
                    // three days fails this test and goes to the next one.
                    if (String.Compare(DR["DueDate"].ToString().Substring(0, 10), tomorrow) == 0)
                    {
                        myList.Groups[ rm.GetString("내일")].Items.Add(myItem);
                        continue;
                    }
                    // Any date after tomorrow, up to and including seven days from now, falls into
                    // this group.
                    if (String.Compare(DR["DueDate"].ToString().Substring(0, 10), next7day) <= 0)
                    {
                        myList.Groups[ rm.GetString("다음7일")].Items.Add(myItem);
                        continue;
                    }
                    if (String.Compare(DR["DueDate"].ToString().Substring(0, 10), next7day) > 0)
                    {
                       myList.Groups[ rm.GetString("이후")].Items.Add(myItem);
                        continue;
                    }
                }

            }

            // Completed tasks of this status are listed without date grouping, newest completion
            // first, all in the 완료 group.
            sql = "SELECT * FROM ActionTable WHERE CompletedDate <> '' AND PID = 0 AND Status = " +
                  (int)myStatus + " AND Deleted = FALSE ORDER BY CompletedDate DESC"; //완료된 작업
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR.Close();
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {
                if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.store)
                {
                }
                else
                {
                    myItem = MakeListItem((int)DR["ID"],
                                           (double)DR["TaskOrder"],
                                           DR["Title"].ToString(),
                                           DR["PlanSDate"].ToString(),
                                           DR["DueDate"].ToString(),
                                           DR["CompletedDate"].ToString(),
                                           (int)DR["ProcessMode"],
                                           DR["SubitemsText"].ToString(),
                                           (bool)DR["Star"],
                                           (int)DR["Priority"]);
                    myList.Groups[ rm.GetString("완료")].Items.Add(myItem);
                }
            }

            DR.Close();
            
            setGroupCount(myList);
            myList.EndUpdate();
        }

        /// <summary>
        /// Builds a project view grouped by status: next, waiting, someday and completed, for
        /// top-level non-deleted tasks whose Category equals myCategoryId, where 0 means tasks
        /// without a project.
        /// </summary>
        public static void setCategoryActionListByStatus(BetterListView myList, int myCategoryId)
        {
            ResourceManager rm = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);
            BetterListViewGroup myGroup = new BetterListViewGroup();
            BetterListViewItem myItem = new BetterListViewItem();

            //목록의 아이템 가져오기
            myList.BeginUpdate();
            myList.Items.Clear();
            myList.Groups.Clear();
            myList.ShowGroups = true;

            myGroup = new BetterListViewGroup(rm.GetString("다음행동").ToString());
            myGroup.Name = rm.GetString("다음행동").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("대기중").ToString());
            myGroup.Name = rm.GetString("대기중").ToString();
            myList.Groups.Add(myGroup);  //두번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("언젠가어쩌면").ToString());
            myGroup.IsExpanded = false;
            myGroup.Name = rm.GetString("언젠가어쩌면").ToString();
            myList.Groups.Add(myGroup);  //두번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("완료").ToString());
            myGroup.IsExpanded = false;
            myGroup.Name = rm.GetString("완료").ToString();
            myList.Groups.Add(myGroup);  //두번째 그룹추가

            //DB에서 해당 자료읽기
            string sql = "SELECT * FROM ActionTable WHERE CompletedDate = '' AND PID = 0 AND Category =" +
                  myCategoryId + " AND Deleted = FALSE ORDER BY TaskOrder"; //완료되지 않은 작업
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {
                myItem = MakeListItem((int)DR["ID"],
                                       (double)DR["TaskOrder"],
                                       DR["Title"].ToString(),
                                       DR["PlanSDate"].ToString(),
                                       DR["DueDate"].ToString(),
                                       DR["CompletedDate"].ToString(),
                                       (int)DR["ProcessMode"],
                                       DR["SubitemsText"].ToString(),
                                       (bool)DR["Star"],
                                       (int)DR["Priority"]);
                // The item is built before the status test, so store-status rows and rows with any
                // status other than next, wait or later are created but never added to a group,
                // and so are not shown.
                if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.store)
                {
                }
                else if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.next)
                {
                    myList.Groups[ rm.GetString("다음행동")].Items.Add(myItem);
                }
                else if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.wait)
                {
                    myList.Groups[ rm.GetString("대기중")].Items.Add(myItem);
                }
                else if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.later)
                {
                    myList.Groups[ rm.GetString("언젠가어쩌면")].Items.Add(myItem);
                }
            }

            // Completed tasks of the project are listed in one group newest first; store-status
            // rows are again left out.
            sql = "SELECT * FROM ActionTable WHERE CompletedDate <> '' AND PID = 0 AND Category =" +
                  myCategoryId + " AND Deleted = FALSE  ORDER BY CompletedDate DESC"; //완료된 작업
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR.Close();
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {
                if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.store)
                {
                }
                else
                {
                    myItem = MakeListItem((int)DR["ID"],
                                           (double)DR["TaskOrder"],
                                           DR["Title"].ToString(),
                                           DR["PlanSDate"].ToString(),
                                           DR["DueDate"].ToString(),
                                           DR["CompletedDate"].ToString(),
                                           (int)DR["ProcessMode"],
                                           DR["SubitemsText"].ToString(),
                                           (bool)DR["Star"],
                                           (int)DR["Priority"]);
                    myList.Groups[ rm.GetString("완료")].Items.Add(myItem);
                }
            }

            DR.Close();
            
            setGroupCount(myList);
            myList.EndUpdate();
        }

        /// <summary>
        /// Same date grouping as setStatusActionListByDate, but the rows are the open, non-deleted
        /// top-level tasks of one project, and store-status tasks are left out.
        /// </summary>
        public static void setCategoryActionListByDate(BetterListView myList, int myCategoryId)
        {
            ResourceManager rm = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);
            BetterListViewGroup myGroup = new BetterListViewGroup();
            BetterListViewItem myItem = new BetterListViewItem();

            //목록의 아이템 가져오기
            myList.BeginUpdate();
            myList.Items.Clear();
            myList.Groups.Clear();
            myList.ShowGroups = true;
            
            myGroup = new BetterListViewGroup(rm.GetString("기한지남").ToString());
            myGroup.Name = rm.GetString("기한지남").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("오늘").ToString());
            myGroup.Name = rm.GetString("오늘").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("내일").ToString());
            myGroup.Name = rm.GetString("내일").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("다음7일").ToString());
            myGroup.Name = rm.GetString("다음7일").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("이후").ToString());
            myGroup.Name = rm.GetString("이후").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("기한없음").ToString());
            myGroup.Name = rm.GetString("기한없음").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("완료").ToString());
            myGroup.IsExpanded = false;
            myGroup.Name = rm.GetString("완료").ToString();
            myList.Groups.Add(myGroup);  //두번째 그룹추가

            //DB에서 해당 자료읽기
            string sql = "SELECT * FROM ActionTable WHERE CompletedDate = '' AND PID = 0 AND Category =" +
                  myCategoryId + " AND Deleted = FALSE ORDER BY LEFT(DueDate, 10), TaskOrder"; //완료되지 않은 작업
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR = cmd.ExecuteReader();
            // Today, tomorrow and seven days ahead are read once before the loop, so every row is
            // judged against the same dates even if the build runs past midnight.
            String today = MyMethods.DateToString(System.DateTime.Now).Substring(0, 10);
            String tomorrow = MyMethods.DateToString(System.DateTime.Now.AddDays(1)).Substring(0, 10);
            String next7day = MyMethods.DateToString(System.DateTime.Now.AddDays(7)).Substring(0, 10);

            while (DR.Read())
            {
                if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.store)
                {
                }
                else
                {
                    myItem = MakeListItem((int)DR["ID"],
                                           (double)DR["TaskOrder"],
                                           DR["Title"].ToString(),
                                           DR["PlanSDate"].ToString(),
                                           DR["DueDate"].ToString(),
                                           DR["CompletedDate"].ToString(),
                                           (int)DR["ProcessMode"],
                                           DR["SubitemsText"].ToString(),
                                           (bool)DR["Star"],
                                           (int)DR["Priority"]);


                    if (DR["DueDate"].ToString() == "")
                    {
                        myList.Groups[ rm.GetString("기한없음")].Items.Add(myItem);
                        continue;
                    }
                    if (String.Compare(DR["DueDate"].ToString().Substring(0, 10), today) < 0)
                    {
                        myList.Groups[ rm.GetString("기한지남")].Items.Add(myItem);
                        continue;
                    }
                    if (String.Compare(DR["DueDate"].ToString().Substring(0, 10), today) == 0)
                    {
                        myList.Groups[ rm.GetString("오늘")].Items.Add(myItem);
                        continue;
                    }
                    if (String.Compare(DR["DueDate"].ToString().Substring(0, 10), tomorrow) == 0)
                    {
                        myList.Groups[ rm.GetString("내일")].Items.Add(myItem);
                        continue;
                    }
                    // Worked example: a due date five days ahead is greater than tomorrow and not
                    // greater than next7day, so it lands in 다음7일; a date eight days ahead passes
                    // this test and falls to 이후.
                    if (String.Compare(DR["DueDate"].ToString().Substring(0, 10), next7day) <= 0)
                    {
                        myList.Groups[ rm.GetString("다음7일")].Items.Add(myItem);
                        continue;
                    }
                    if (String.Compare(DR["DueDate"].ToString().Substring(0, 10), next7day) > 0)
                    {
                       myList.Groups[ rm.GetString("이후")].Items.Add(myItem);
                        continue;
                    }
                }
            }

            sql = "SELECT * FROM ActionTable WHERE CompletedDate <> '' AND PID = 0 AND Category =" +
                  myCategoryId + " AND Deleted = FALSE ORDER BY CompletedDate DESC"; //완료된 작업
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR.Close();
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {
                if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.store)
                {
                }
                else
                {
                    myItem = MakeListItem((int)DR["ID"],
                                           (double)DR["TaskOrder"],
                                           DR["Title"].ToString(),
                                           DR["PlanSDate"].ToString(),
                                           DR["DueDate"].ToString(),
                                           DR["CompletedDate"].ToString(),
                                           (int)DR["ProcessMode"],
                                           DR["SubitemsText"].ToString(),
                                           (bool)DR["Star"],
                                           (int)DR["Priority"]);
                    myList.Groups[ rm.GetString("완료")].Items.Add(myItem);
                }
            }
            
            DR.Close();
            
            setGroupCount(myList);
            myList.EndUpdate();
        }

        /// <summary>
        /// Lists the tasks whose title, memo text or sub-action text contains searchString, grouped
        /// by status, with completed matches in their own group.
        /// </summary>
        public static void setSearchListByStatus(BetterListView myList, string searchString)
        {
            ResourceManager rm = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);
            BetterListViewGroup myGroup = new BetterListViewGroup();
            BetterListViewItem myItem = new BetterListViewItem();

            //목록의 아이템 가져오기
            myList.BeginUpdate();
            myList.Items.Clear();
            myList.Groups.Clear();
            myList.ShowGroups = true;


            myGroup = new BetterListViewGroup(rm.GetString("수집함").ToString());
            myGroup.Name = rm.GetString("수집함").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("다음행동").ToString());
            myGroup.Name = rm.GetString("다음행동").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("대기중").ToString());
            myGroup.Name = rm.GetString("대기중").ToString();
            myList.Groups.Add(myGroup);  //두번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("언젠가어쩌면").ToString());
            myGroup.Name = rm.GetString("언젠가어쩌면").ToString();
            myList.Groups.Add(myGroup);  //두번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("완료").ToString());
            myGroup.Name = rm.GetString("완료").ToString();
            myList.Groups.Add(myGroup);  //두번째 그룹추가

            //DB에서 해당 자료읽기
            
            string sql="SELECT * "                   ;
                   sql+="FROM ActionTable"             ;
                   sql+=" WHERE CompletedDate = ''"    ;
                   sql+=" AND PID = 0"                 ;
                   sql+=" AND Deleted = FALSE"         ;
                   // Access's & operator joins the three text columns, treating a Null column as
                   // empty, so one LIKE tests all of them; because they are joined without a
                   // separator, a match can also span the end of one field and the start of the
                   // next.
                   sql+=" AND Title & MemoText & SubitemsText like '%'+?+'%'"     ;
                   sql+=" ORDER BY TaskOrder";


            cmd = new OleDbCommand(sql, DataIO.Conn);
            // The single positional parameter fills the question mark between the two % wildcards;
            // any % or _ inside searchString also acts as a wildcard.
            cmd.Parameters.Add("?", OleDbType.VarWChar).Value = searchString;
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {
                myItem = MakeListItem((int)DR["ID"],
                                       (double)DR["TaskOrder"],
                                       DR["Title"].ToString(),
                                       DR["PlanSDate"].ToString(),
                                       DR["DueDate"].ToString(),
                                       DR["CompletedDate"].ToString(),
                                       (int)DR["ProcessMode"],
                                       DR["SubitemsText"].ToString(),
                                       (bool)DR["Star"],
                                       (int)DR["Priority"]);
                // Unlike the status and project views, search results do include store-status
                // tasks and show them in the 수집함 group.
                if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.store)
                {
                    myList.Groups[ rm.GetString("수집함")].Items.Add(myItem);
                }
                else if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.next)
                {
                     myList.Groups[ rm.GetString("다음행동")].Items.Add(myItem);
                }
                else if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.wait)
                {
                     myList.Groups[ rm.GetString("대기중")].Items.Add(myItem);
                }
                else if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.later)
                {
                     myList.Groups[ rm.GetString("언젠가어쩌면")].Items.Add(myItem);
                }
            }

              sql = "SELECT * "                   ;
                   sql+="FROM ActionTable"             ;
                   sql+=" WHERE CompletedDate <> ''"    ;
                   sql+=" AND PID = 0"                 ;
                   sql+=" AND Deleted = FALSE"         ;
                   sql+=" AND Title & MemoText & SubitemsText like '%'+?+'%'"     ;
                   sql+=" ORDER BY CompletedDate DESC"        ;


            cmd = new OleDbCommand(sql, DataIO.Conn);
            cmd.Parameters.Add("?", OleDbType.VarWChar).Value = searchString;
            DR.Close();
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {
                // In the completed pass store-status matches are left out, so a completed inbox
                // task never appears in search results.
                if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.store)
                {
                    ;
                }
                else
                {
                    myItem = MakeListItem((int)DR["ID"],
                                           (double)DR["TaskOrder"],
                                           DR["Title"].ToString(),
                                           DR["PlanSDate"].ToString(),
                                           DR["DueDate"].ToString(),
                                           DR["CompletedDate"].ToString(),
                                           (int)DR["ProcessMode"],
                                           DR["SubitemsText"].ToString(),
                                           (bool)DR["Star"],
                                           (int)DR["Priority"]);
                    myList.Groups[ rm.GetString("완료")].Items.Add(myItem);
                }
            }

            DR.Close();
            
            setGroupCount(myList);
            myList.EndUpdate();
        }

        /// <summary>
        /// Same text search as setSearchListByStatus, but open matches are grouped by due date as
        /// in the date views and store-status tasks are left out of both passes.
        /// </summary>
        public static void setSearchListByDate(BetterListView myList, string searchString)
        {
            ResourceManager rm = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);
            BetterListViewGroup myGroup = new BetterListViewGroup();
            BetterListViewItem myItem = new BetterListViewItem();

            //목록의 아이템 가져오기
            myList.BeginUpdate();
            myList.Items.Clear();
            myList.Groups.Clear();
            myList.ShowGroups = true;

            myGroup = new BetterListViewGroup(rm.GetString("기한지남").ToString());
            myGroup.Name = rm.GetString("기한지남").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("오늘").ToString());
            myGroup.Name = rm.GetString("오늘").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("내일").ToString());
            myGroup.Name = rm.GetString("내일").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("다음7일").ToString());
            myGroup.Name = rm.GetString("다음7일").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("이후").ToString());
            myGroup.Name = rm.GetString("이후").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("기한없음").ToString());
            myGroup.Name = rm.GetString("기한없음").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("완료").ToString());
            myGroup.Name = rm.GetString("완료").ToString();
            myList.Groups.Add(myGroup);  //두번째 그룹추가

            //DB에서 해당 자료읽기
            
                string sql= "SELECT * "                   ;
                   sql+="FROM ActionTable"             ;
                   sql+=" WHERE CompletedDate = ''"    ;
                   sql+=" AND PID = 0"                 ;
                   sql+=" AND Deleted = FALSE"         ;
                   sql+=" AND Title & MemoText & SubitemsText like '%'+?+'%'"     ;
                   sql+=" ORDER BY LEFT(DueDate, 10), TaskOrder"        ; 


            // The parameter has to be added to each new command; the second query below gets its
            // own copy of searchString for the same reason.
            cmd = new OleDbCommand(sql, DataIO.Conn);
            cmd.Parameters.Add("?", OleDbType.VarWChar).Value = searchString;
            DR = cmd.ExecuteReader();
            String today = MyMethods.DateToString(System.DateTime.Now).Substring(0, 10);
            String tomorrow = MyMethods.DateToString(System.DateTime.Now.AddDays(1)).Substring(0, 10);
            String next7day = MyMethods.DateToString(System.DateTime.Now.AddDays(7)).Substring(0, 10);

            while (DR.Read())
            {

                // Store-status matches are skipped here, so this date view of a search can show
                // fewer open tasks than the status view of the same search.
                if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.store)
                {
                    ;
                }
                else
                {
                    myItem = MakeListItem((int)DR["ID"],
                                           (double)DR["TaskOrder"],
                                           DR["Title"].ToString(),
                                           DR["PlanSDate"].ToString(),
                                           DR["DueDate"].ToString(),
                                           DR["CompletedDate"].ToString(),
                                           (int)DR["ProcessMode"],
                                           DR["SubitemsText"].ToString(),
                                           (bool)DR["Star"],
                                           (int)DR["Priority"]);


                    if (DR["DueDate"].ToString() == "")
                    {
                        myList.Groups[ rm.GetString("기한없음")].Items.Add(myItem);
                        continue;
                    }
                    if (String.Compare(DR["DueDate"].ToString().Substring(0, 10), today) < 0)
                    {
                        myList.Groups[ rm.GetString("기한지남")].Items.Add(myItem);
                        continue;
                    }
                    if (String.Compare(DR["DueDate"].ToString().Substring(0, 10), today) == 0)
                    {
                        myList.Groups[ rm.GetString("오늘")].Items.Add(myItem);
                        continue;
                    }
                    if (String.Compare(DR["DueDate"].ToString().Substring(0, 10), tomorrow) == 0)
                    {
                        myList.Groups[ rm.GetString("내일")].Items.Add(myItem);
                        continue;
                    }
                    if (String.Compare(DR["DueDate"].ToString().Substring(0, 10), next7day) <= 0)
                    {
                        myList.Groups[ rm.GetString("다음7일")].Items.Add(myItem);
                        continue;
                    }
                    if (String.Compare(DR["DueDate"].ToString().Substring(0, 10), next7day) > 0)
                    {
                       myList.Groups[ rm.GetString("이후")].Items.Add(myItem);
                        continue;
                    }
                }

            }

             sql= "SELECT * "                   ;
                   sql+="FROM ActionTable"             ;
                   sql+=" WHERE CompletedDate <> ''"    ;
                   sql+=" AND PID = 0"                 ;
                   sql+=" AND Deleted = FALSE"         ;
                   sql+=" AND Title & MemoText & SubitemsText like '%'+?+'%'"     ;
                   sql+=" ORDER BY CompletedDate DESC"        ;  


            cmd = new OleDbCommand(sql, DataIO.Conn);
            cmd.Parameters.Add("?", OleDbType.VarWChar).Value = searchString;
            DR.Close();
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {
                if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.store)
                {
                    ;
                }
                else
                {
                    myItem = MakeListItem((int)DR["ID"],
                                           (double)DR["TaskOrder"],
                                           DR["Title"].ToString(),
                                           DR["PlanSDate"].ToString(),
                                           DR["DueDate"].ToString(),
                                           DR["CompletedDate"].ToString(),
                                           (int)DR["ProcessMode"],
                                           DR["SubitemsText"].ToString(),
                                           (bool)DR["Star"],
                                           (int)DR["Priority"]);
                    myList.Groups[ rm.GetString("완료")].Items.Add(myItem);
                }
            }

            DR.Close();
            
            setGroupCount(myList);
            myList.EndUpdate();
        }

        /// <summary>
        /// Lists every starred, non-deleted top-level task grouped by status; store-status tasks
        /// are left out and the someday and completed groups start collapsed.
        /// </summary>
        public static void setStarListByStatus(BetterListView myList)
        {
            ResourceManager rm = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);
            BetterListViewGroup myGroup = new BetterListViewGroup();
            BetterListViewItem myItem = new BetterListViewItem();

            //목록의 아이템 가져오기
            myList.BeginUpdate();
            myList.Items.Clear();
            myList.Groups.Clear();
            myList.ShowGroups = true;

            myGroup = new BetterListViewGroup(rm.GetString("다음행동").ToString());
            myGroup.Name = rm.GetString("다음행동").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("대기중").ToString());
            myGroup.Name = rm.GetString("대기중").ToString();
            myList.Groups.Add(myGroup);  //두번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("언젠가어쩌면").ToString());
            myGroup.IsExpanded = false;
            myGroup.Name = rm.GetString("언젠가어쩌면").ToString();
            myList.Groups.Add(myGroup);  //두번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("완료").ToString());
            myGroup.IsExpanded = false;
            myGroup.Name = rm.GetString("완료").ToString();
            myList.Groups.Add(myGroup);  //두번째 그룹추가

            //DB에서 해당 자료읽기
            string sql = "SELECT * FROM ActionTable WHERE CompletedDate = '' AND PID = 0 AND Star = TRUE AND Deleted = FALSE ORDER BY TaskOrder"; //완료되지 않은 작업
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {
                myItem = MakeListItem((int)DR["ID"],
                                       (double)DR["TaskOrder"],
                                       DR["Title"].ToString(),
                                       DR["PlanSDate"].ToString(),
                                       DR["DueDate"].ToString(),
                                       DR["CompletedDate"].ToString(),
                                       (int)DR["ProcessMode"],
                                       DR["SubitemsText"].ToString(),
                                       (bool)DR["Star"],
                                       (int)DR["Priority"]);
                // The same status dispatch as the project view: the item is built first and then
                // dropped if its status is store or any value other than next, wait or later.
                if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.store)
                {
                }
                else if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.next)
                {
                    myList.Groups[ rm.GetString("다음행동")].Items.Add(myItem);
                }
                else if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.wait)
                {
                    myList.Groups[ rm.GetString("대기중")].Items.Add(myItem);
                }
                else if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.later)
                {
                    myList.Groups[ rm.GetString("언젠가어쩌면")].Items.Add(myItem);
                }
            }

            sql = "SELECT * FROM ActionTable WHERE CompletedDate <> '' AND PID = 0 AND Star = TRUE AND Deleted = FALSE ORDER BY CompletedDate DESC"; //완료된 작업
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR.Close();
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {
                if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.store)
                {
                }
                else
                {
                    myItem = MakeListItem((int)DR["ID"],
                                           (double)DR["TaskOrder"],
                                           DR["Title"].ToString(),
                                           DR["PlanSDate"].ToString(),
                                           DR["DueDate"].ToString(),
                                           DR["CompletedDate"].ToString(),
                                           (int)DR["ProcessMode"],
                                           DR["SubitemsText"].ToString(),
                                           (bool)DR["Star"],
                                           (int)DR["Priority"]);
                    myList.Groups[ rm.GetString("완료")].Items.Add(myItem);
                }
            }

            DR.Close();
            
            setGroupCount(myList);
            myList.EndUpdate();
        }

        /// <summary>
        /// Lists every starred, non-deleted top-level task grouped by due date, using the same
        /// comparisons against today, tomorrow and seven days ahead as the other date views.
        /// </summary>
        public static void setStarListByDate(BetterListView myList)
        {
            ResourceManager rm = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);
            BetterListViewGroup myGroup = new BetterListViewGroup();
            BetterListViewItem myItem = new BetterListViewItem();

            //목록의 아이템 가져오기
            myList.BeginUpdate();
            myList.Items.Clear();
            myList.Groups.Clear();
            myList.ShowGroups = true;

            myGroup = new BetterListViewGroup(rm.GetString("기한지남").ToString());
            myGroup.Name = rm.GetString("기한지남").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("오늘").ToString());
            myGroup.Name = rm.GetString("오늘").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("내일").ToString());
            myGroup.Name = rm.GetString("내일").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("다음7일").ToString());
            myGroup.Name = rm.GetString("다음7일").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("이후").ToString());
            myGroup.Name = rm.GetString("이후").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("기한없음").ToString());
            myGroup.Name = rm.GetString("기한없음").ToString();
            myList.Groups.Add(myGroup); //첫번째 그룹추가

            myGroup = new BetterListViewGroup(rm.GetString("완료").ToString());
            myGroup.IsExpanded = false;
            myGroup.Name = rm.GetString("완료").ToString();
            myList.Groups.Add(myGroup);  //두번째 그룹추가

            //DB에서 해당 자료읽기
            string sql = "SELECT * FROM ActionTable WHERE CompletedDate = '' AND PID = 0 AND Star = TRUE AND Deleted = FALSE ORDER BY LEFT(DueDate, 10), TaskOrder"; //완료되지 않은 작업
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR = cmd.ExecuteReader();
            String today = MyMethods.DateToString(System.DateTime.Now).Substring(0, 10);
            String tomorrow = MyMethods.DateToString(System.DateTime.Now.AddDays(1)).Substring(0, 10);
            String next7day = MyMethods.DateToString(System.DateTime.Now.AddDays(7)).Substring(0, 10);

            while (DR.Read())
            {
                // Store-status stars are not listed here either, so starring an inbox task does
                // not make it appear in either starred view.
                if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.store)
                {   
                }
                else
                {

                    myItem = MakeListItem((int)DR["ID"],
                                           (double)DR["TaskOrder"],
                                           DR["Title"].ToString(),
                                           DR["PlanSDate"].ToString(),
                                           DR["DueDate"].ToString(),
                                           DR["CompletedDate"].ToString(),
                                           (int)DR["ProcessMode"],
                                           DR["SubitemsText"].ToString(),
                                           (bool)DR["Star"],
                                           (int)DR["Priority"]);


                    if (DR["DueDate"].ToString() == "")
                    {
                        myList.Groups[ rm.GetString("기한없음")].Items.Add(myItem);
                        continue;
                    }
                    if (String.Compare(DR["DueDate"].ToString().Substring(0, 10), today) < 0)
                    {
                        myList.Groups[ rm.GetString("기한지남")].Items.Add(myItem);
                        continue;
                    }
                    if (String.Compare(DR["DueDate"].ToString().Substring(0, 10), today) == 0)
                    {
                        myList.Groups[ rm.GetString("오늘")].Items.Add(myItem);
                        continue;
                    }
                    if (String.Compare(DR["DueDate"].ToString().Substring(0, 10), tomorrow) == 0)
                    {
                        myList.Groups[ rm.GetString("내일")].Items.Add(myItem);
                        continue;
                    }
                    if (String.Compare(DR["DueDate"].ToString().Substring(0, 10), next7day) <= 0)
                    {
                        myList.Groups[ rm.GetString("다음7일")].Items.Add(myItem);
                        continue;
                    }
                    if (String.Compare(DR["DueDate"].ToString().Substring(0, 10), next7day) > 0)
                    {
                        myList.Groups[ rm.GetString("이후")].Items.Add(myItem);
                        continue;
                    }
                }

            }

            sql = "SELECT * FROM ActionTable WHERE CompletedDate <> '' AND PID = 0 AND Star = TRUE AND Deleted = FALSE ORDER BY CompletedDate DESC"; //완료된 작업
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR.Close();
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {
                if ((int)DR["Status"] == (int)frmMain.SelectedSTatus.store)
                {
                }
                else
                {
                    myItem = MakeListItem((int)DR["ID"],
                                           (double)DR["TaskOrder"],
                                           DR["Title"].ToString(),
                                           DR["PlanSDate"].ToString(),
                                           DR["DueDate"].ToString(),
                                           DR["CompletedDate"].ToString(),
                                           (int)DR["ProcessMode"],
                                           DR["SubitemsText"].ToString(),
                                           (bool)DR["Star"],
                                           (int)DR["Priority"]);
                    myList.Groups[ rm.GetString("완료")].Items.Add(myItem);
                }
            }

            DR.Close();
            
            setGroupCount(myList);
            myList.EndUpdate();
        }

        /// <summary>
        /// Builds a completion history for the date range period[0] to period[1], optionally
        /// limited to one category, as one group of top-level tasks with their completed
        /// sub-actions shown as gray child rows. period must hold at least two dates.
        /// </summary>
        public static void setHistoryList(BetterListView myList, DateTime[] period, int listingMode, int myCategory)
        {
            ResourceManager rm = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);
            BetterListViewItem myItem = new BetterListViewItem();
            BetterListViewGroup myGroup = new BetterListViewGroup();

            myList.BeginUpdate();
            myList.Items.Clear();
            myList.Groups.Clear();

            // Only listingMode 1 builds anything; for other values the list is just cleared.
            if (listingMode == 1)
            {
                // The group's name and header are both the long date text of the two ends, and
                // later lookups use that exact string, so the same groupName must be used for
                // every lookup below.
                string groupName = period[0].ToLongDateString() + "-" + period[1].ToLongDateString();
                myGroup = new BetterListViewGroup(groupName);
                myGroup.Name = groupName;
                myList.Groups.Add(myGroup);


                string strTempDate = MyMethods.DateToString(period[0]).Substring(0, 10);


                //일별: 완료된 리스트 추가.

                //DB에서 해당 자료읽기
                // The end is the day after period[1], so every time on period[1] falls inside.
                string sql = "SELECT * FROM ActionTable WHERE CompletedDate BETWEEN " +
                              "'" + MyMethods.DateToString(period[0]).Substring(0, 10) + "' AND " +
                              "'" + MyMethods.DateToString(period[1].AddDays(1)).Substring(0, 10) + "' AND Deleted = FALSE";
                // myCategory of -1 means all categories; any other value, including 0 for tasks
                // without a project, adds a Category filter.
                if (myCategory != -1)
                {
                    sql += " AND Category = " + myCategory + " ORDER BY CompletedDate";
                }
                else
                {
                    sql += " ORDER BY CompletedDate";
                }


                cmd = new OleDbCommand(sql, DataIO.Conn);
                DR = cmd.ExecuteReader();

                while (DR.Read())
                {
                    bool findParent = false;

                    // Rows come in CompletedDate order and mix parents and children; a top-level
                    // row becomes an item, and a child row is attached under its parent's item.
                    if ((int)DR["PID"] == 0)
                    {
                        // A parent already added with an earlier-completed child is not added again.
                        if (myList.Groups[ groupName].Items.Any(item => (int)item.Tag == (int)DR["ID"])) continue;
                        myItem = MakeListHistoryItem((int)DR["ID"],
                                       (double)DR["TaskOrder"],
                                       DR["Title"].ToString(),
                                       DR["PlanSDate"].ToString(),
                                       DR["DueDate"].ToString(),
                                       DR["CompletedDate"].ToString(),
                                       (int)DR["ProcessMode"],
                                       DR["SubitemsText"].ToString(),
                                       (bool)DR["Star"],
                                       (int)DR["Priority"]);
                        myList.Groups[ groupName].Items.Add(myItem);
                        continue;
                    }
                    else
                    {
                        // The parent is matched through item.Tag, which MakeListHistoryItem sets
                        // to the task id; the first matching item gets the child and the search
                        // stops.
                        foreach (BetterListViewItem item in myList.Groups[ groupName].Items)
                        {
                            if ((int)item.Tag == (int)DR["PID"])
                            {    
                                BetterListViewItem childItem = new BetterListViewItem();
                                childItem.CheckBoxAppearance = BetterListViewCheckBoxAppearance.None; 
                                childItem.AlignVertical = TextAlignmentVertical.Top;
                                childItem.ForeColor = System.Drawing.Color.Gray;
                                childItem.SubItems[0].Text = DR["Title"].ToString();
                                item.ChildItems.Add(childItem);
                                findParent = true;
                                break;
                            }
                        }

                        //부모를 찾지 못했을 경우 (기간외이거나 부모가 나중에 완료된 경우)
                        if (!findParent)
                        {
                            // The parent is loaded separately through cmd2/DR2, because DR is
                            // still open on the outer query. A chosen category limits it too.
                            {
                                // The parent is fetched by id with no Deleted or completion
                                // filter, so a child completed in the period brings in its parent
                                // even if the parent itself is still open or falls outside the
                                // period.
                                string subsql = "SELECT * FROM ActionTable WHERE ID = " + (int)DR["PID"];
                                if (myCategory != -1) subsql += " AND Category = " + myCategory;
                                subsql += " ORDER BY CompletedDate";
                                cmd2 = new OleDbCommand(subsql, DataIO.Conn);
                                DR2 = cmd2.ExecuteReader();
                                // If the parent row is not found, or is excluded by the category
                                // filter, the child is not shown at all.
                                if (DR2.Read())
                                {
                                    myItem = MakeListHistoryItem((int)DR2["ID"],
                                                   (double)DR2["TaskOrder"],
                                                   DR2["Title"].ToString(),
                                                   DR2["PlanSDate"].ToString(),
                                                   DR2["DueDate"].ToString(),
                                                   DR2["CompletedDate"].ToString(),
                                                   (int)DR2["ProcessMode"],
                                                   DR2["SubitemsText"].ToString(),
                                                   (bool)DR2["Star"],
                                                   (int)DR2["Priority"]);
                                    myList.Groups[ groupName].Items.Add(myItem);


                                    BetterListViewItem childItem = new BetterListViewItem();
                                    childItem.CheckBoxAppearance = BetterListViewCheckBoxAppearance.None;
                                    childItem.AlignVertical = TextAlignmentVertical.Top;
                                    childItem.ForeColor = System.Drawing.Color.Gray;
                                    // The child's title comes from DR, the outer row, while the
                                    // parent item was built from DR2, so the two readers must both
                                    // stay open until this point.
                                    childItem.SubItems[0].Text = DR["Title"].ToString();
                                    myItem.ChildItems.Add(childItem);
                                }
                                DR2.Close();
                            }
                        }
                    }
                }

                DR.Close();
                myList.EndUpdate();
            }
        }

        /// <summary>
        /// Fills a flat list, with no groups, with every non-deleted direct child of TaskId in
        /// TaskOrder order, completed ones included and shown checked.
        /// </summary>
        public static void setSubActionList(BetterListView myList, int TaskId)
        {
            ResourceManager rm = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);
            BetterListViewItem myItem = new BetterListViewItem();

            //목록의 아이템 가져오기
            myList.BeginUpdate();
            myList.Items.Clear();

            //DB에서 해당 자료읽기
            string sql = "SELECT * FROM ActionTable WHERE PID =" +
                  TaskId + " AND Deleted = FALSE ORDER BY TaskOrder";
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {
                // PlanSDate, ProcessMode and the other columns are not passed, because the
                // sub-action list shows only title, due date and completion date.
                myItem = MakeSubListItem((int)DR["ID"],
                                       (double)DR["TaskOrder"],
                                       DR["Title"].ToString(),
                                       DR["DueDate"].ToString(),
                                       DR["CompletedDate"].ToString());
                myList.Items.Add(myItem);
            }

            DR.Close();
            myList.EndUpdate();

        }

        /// <summary>
        /// Fills the project navigator: a no-project entry, every active category in CatOrder
        /// order, and, if any archived categories exist, one non-selectable header that holds them
        /// as child items.
        /// </summary>
        public static void setCategoryList(BetterListView myList)
        {
            ResourceManager rm = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);
            myList.BeginUpdate();
            myList.Clear();
            BetterListViewItem myItem = new BetterListViewItem();

            //목록의 아이템 가져오기

            myItem.Text = rm.GetString("프로젝트없음").ToString();
            myItem.Name = rm.GetString("프로젝트없음").ToString();
            // The no-project entry's Tag is 0 to match the Category value stored on tasks that
            // have no project.
            myItem.Tag = 0;
            myItem.CustomHeight = 28;
            myList.Items.Add(myItem); //첫번째 그룹추가


            //DB에서 해당 자료읽기
            string sql = "SELECT * FROM CategoryTable WHERE CatArchived = FALSE ORDER BY CatOrder";
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {
                myItem = new BetterListViewItem();
                myItem.Text = DR["CatName"].ToString();
                myItem.Name = DR["CatName"].ToString();
                // Tag holds the reader's ID value as an object, not a converted int, so code
                // reading it must unbox it as the column's type.
                myItem.Tag = DR["ID"];
                myItem.CustomHeight = 28;
                myList.Items.Add(myItem); //첫번째 그룹추가
            }

            sql = "SELECT COUNT(*) FROM CategoryTable WHERE CatArchived = TRUE";
            cmd = new OleDbCommand(sql, DataIO.Conn);
            // COUNT(*) from Jet comes back as a 32-bit integer, so the direct cast holds; the
            // result only decides whether the archived header is added.
            int myCount = (int)cmd.ExecuteScalar();

            if (myCount > 0)
            {
                myItem = new BetterListViewItem();
                myItem.Text = rm.GetString("보관된프로젝트").ToString();
                myItem.Name = rm.GetString("보관된프로젝트").ToString();
                // The archived header also has Tag 0, the same as the no-project entry; it is told
                // apart by being non-selectable, not by its Tag.
                myItem.Tag = 0;
                myItem.CustomHeight = 28;
                myItem.Selectable = false;

                sql = "SELECT * FROM CategoryTable WHERE CatArchived = TRUE ORDER BY CatOrder";
                cmd = new OleDbCommand(sql, DataIO.Conn);
                // DR still holds the active-category reader here and must be closed before it is
                // replaced; when there are no archived categories the DR.Close after this block
                // closes that first reader instead.
                DR.Close();
                DR = cmd.ExecuteReader();

                while (DR.Read())
                {
                    BetterListViewItem subItem = new BetterListViewItem();
                    subItem.Text = DR["CatName"].ToString();
                    subItem.Name = DR["CatName"].ToString();
                    subItem.Tag = DR["ID"];
                    subItem.CustomHeight = 28;
                    myItem.ChildItems.Add(subItem); //첫번째 그룹추가
                }

                myList.Items.Add(myItem); //첫번째 그룹추가
            }
            DR.Close();

            myList.EndUpdate();
        }

        /// <summary>
        /// Fills four lists, one per priority level A to D, with the open top-level tasks of one
        /// status, or of all starred tasks when myStatus is star; tasks with any other priority
        /// value appear in none of them.
        /// </summary>
        public static void setStatusMatrixList(BetterListView blv1, BetterListView blv2, 
            BetterListView blv3, BetterListView blv4, frmMain.SelectedSTatus myStatus)
        {
            BetterListViewItem myItem = new BetterListViewItem();

            blv1.BeginUpdate();
            blv1.Items.Clear();

            blv2.BeginUpdate();
            blv2.Items.Clear();

            blv3.BeginUpdate();
            blv3.Items.Clear();

            blv4.BeginUpdate();
            blv4.Items.Clear();

            string sql;
            // The star value is not a real Status column value here, so it is turned into a Star =
            // TRUE filter instead of a Status comparison.
            if (myStatus == frmMain.SelectedSTatus.star)
            {
                sql = "SELECT * FROM ActionTable WHERE CompletedDate = '' AND PID = 0 AND " +
                      "Star = TRUE AND Deleted = FALSE ORDER BY TaskOrder"; //완료되지 않은 작업
            }
            else
            {
                sql = "SELECT * FROM ActionTable WHERE CompletedDate = '' AND PID = 0 AND Status =" +
                  (int)myStatus + " AND Deleted = FALSE ORDER BY TaskOrder"; //완료되지 않은 작업
            }

            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {

                myItem = MakeListItem((int)DR["ID"],
                                       (double)DR["TaskOrder"],
                                       DR["Title"].ToString(),
                                       DR["PlanSDate"].ToString(),
                                       DR["DueDate"].ToString(),
                                       DR["CompletedDate"].ToString(),
                                       (int)DR["ProcessMode"],
                                       DR["SubitemsText"].ToString(),
                                       (bool)DR["Star"],
                                       (int)DR["Priority"]);
                // Each task lands in exactly one of the four lists according to its Priority; blv1
                // receives priority A and blv4 priority D.
                switch ((int)DR["Priority"]) 
                {
                    case (int)PriorityLevel.PriorityA:
                        blv1.Items.Add(myItem);
                        break;
                    case (int)PriorityLevel.PriorityB:
                        blv2.Items.Add(myItem);
                        break;
                    case (int)PriorityLevel.PriorityC:
                        blv3.Items.Add(myItem);
                        break;
                    case (int)PriorityLevel.PriorityD:
                        blv4.Items.Add(myItem);
                        break;
                }
        }

            DR.Close();
            

            blv1.EndUpdate();
            blv2.EndUpdate();
            blv3.EndUpdate();
            blv4.EndUpdate();

        }

        /// <summary>
        /// Same four-way priority split as setStatusMatrixList, but for the open top-level tasks of
        /// one project, ordered by due date and then TaskOrder within each list.
        /// </summary>
        public static void setCategoryMatrixList(BetterListView blv1, BetterListView blv2,
            BetterListView blv3, BetterListView blv4, int myCategoryId)
        {
            BetterListViewItem myItem = new BetterListViewItem();

            blv1.BeginUpdate();
            blv1.Items.Clear();

            blv2.BeginUpdate();
            blv2.Items.Clear();

            blv3.BeginUpdate();
            blv3.Items.Clear();

            blv4.BeginUpdate();
            blv4.Items.Clear();

            //DB에서 해당 자료읽기
            string sql = "SELECT * FROM ActionTable WHERE CompletedDate = '' AND PID = 0 AND Category =" +
                  myCategoryId + " AND Deleted = FALSE ORDER BY LEFT(DueDate, 10), TaskOrder"; //완료되지 않은 작업
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {

                myItem = MakeListItem((int)DR["ID"],
                                       (double)DR["TaskOrder"],
                                       DR["Title"].ToString(),
                                       DR["PlanSDate"].ToString(),
                                       DR["DueDate"].ToString(),
                                       DR["CompletedDate"].ToString(),
                                       (int)DR["ProcessMode"],
                                       DR["SubitemsText"].ToString(),
                                       (bool)DR["Star"],
                                       (int)DR["Priority"]);

                switch ((int)DR["Priority"])
                {
                    case (int)PriorityLevel.PriorityA:
                        blv1.Items.Add(myItem);
                        break;
                    case (int)PriorityLevel.PriorityB:
                        blv2.Items.Add(myItem);
                        break;
                    case (int)PriorityLevel.PriorityC:
                        blv3.Items.Add(myItem);
                        break;
                    case (int)PriorityLevel.PriorityD:
                        blv4.Items.Add(myItem);
                        break;
                }


                }

            DR.Close();
            
            blv1.EndUpdate();
            blv2.EndUpdate();
            blv3.EndUpdate();
            blv4.EndUpdate();
        }

        /// <summary>
        /// Soft-deletes a task by setting Deleted to true on it and on its direct children; rows
        /// stay in the table, and every list query filters on Deleted = FALSE, so they disappear
        /// from the lists.
        /// </summary>
        public static void blindTask(int taskId)
        {
            string sql = "UPDATE ActionTable Set Deleted = ? WHERE Id =" + taskId;
            cmd = new OleDbCommand(sql, DataIO.Conn);
            cmd.Parameters.Add("@Deleted", OleDbType.Boolean).Value = true;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Update Failed");
            }

            //하위 엑션도 블라인드

            sql = "UPDATE ActionTable Set Deleted = ? WHERE Pid =" + taskId;
            // Only rows whose Pid equals taskId are marked, so grandchildren, if any exist, keep
            // Deleted false; the two updates are separate, so the first can succeed while the
            // second fails.
            cmd = new OleDbCommand(sql, DataIO.Conn);
            cmd.Parameters.Add("@Deleted", OleDbType.Boolean).Value = true;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Update Failed");
            }
        }

        /// <summary>
        /// Removes a task and its direct children from the table for good, unlike blindTask; each
        /// DELETE reports its own failure in a message box and the other still runs.
        /// </summary>
        public static void deleteTask(int taskId)
        {
            string sql = "DELETE * FROM ActionTable WHERE ID =" + taskId;
            cmd = new OleDbCommand(sql, DataIO.Conn);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Action Delete Failed");
            }

            //하위 엑션도 삭제

            sql = "DELETE * FROM ActionTable WHERE PID =" + taskId;
            cmd = new OleDbCommand(sql, DataIO.Conn);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "SubAction Delete Failed");
            }
        }

        /// <summary>
        /// Saves both the plain text and the RTF form of a memo and stamps LastModifiedDate;
        /// MemoText is the form the search queries match against, so it must be kept in step with
        /// the RTF.
        /// </summary>
        public static void updateTextMemo(string mempText, string memoRTF, int id)
        {
            string sql = "UPDATE ActionTable Set MemoText = ?, MemoRTF  = ?, LastModifiedDate = ? WHERE Id =" + id;
            cmd = new OleDbCommand(sql, DataIO.Conn);
            cmd.Parameters.Add("@MemoText", OleDbType.VarWChar).Value = mempText;
            cmd.Parameters.Add("@MemoRTF", OleDbType.VarWChar).Value = memoRTF;
            cmd.Parameters.Add("@LastModifiedDate", OleDbType.VarWChar, 19).Value = MyMethods.DateToString(System.DateTime.Now);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Update Failed");
            }


        }

        /// <summary>
        /// Sets the Star flag only; LastModifiedDate is not touched, unlike the title, date, status
        /// and category updates.
        /// </summary>
        public static void updateStar(int id, bool starStatus)
        {
            string sql = "UPDATE ActionTable Set Star = ? WHERE Id =" + id;
            cmd = new OleDbCommand(sql, DataIO.Conn);
            cmd.Parameters.Add("@Star", OleDbType.Boolean).Value = starStatus;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Update Failed");
            }


        }

        /// <summary>
        /// Stores the priority number as given; the list builders only display values equal to one
        /// of the four PriorityLevel members.
        /// </summary>
        public static void updatePriority(int id, int myPrority)
        {
            string sql = "UPDATE ActionTable Set Priority = ? WHERE Id =" + id;
            cmd = new OleDbCommand(sql, DataIO.Conn);

            cmd.Parameters.Add("@Priority", OleDbType.Integer).Value = myPrority;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Update Failed");
            }


        }

        /// <summary>
        /// Rebuilds a parent task's SubitemsText by joining the titles of its non-deleted children
        /// in TaskOrder order with nothing between them: children titled "Buy" and "Call" give
        /// "BuyCall".
        /// </summary>
        public static void updateSubActionSearchText(int TaskId)
        {
            string sql = "SELECT * FROM ActionTable WHERE PID =" +
                  TaskId + "AND Deleted = FALSE ORDER BY TaskOrder";
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR = cmd.ExecuteReader();
            string newSearchText = "";

            while (DR.Read())
            {
                // The joined text does two jobs elsewhere: a non-empty value makes MakeListItem
                // show the project icon and look up child rows, and the search queries match
                // inside it.
                newSearchText += DR["Title"].ToString();
            }

            // When the parent has no remaining children the text becomes empty, which turns the
            // parent back into a plain action in every list.
            sql = "UPDATE ActionTable Set SubitemsText = ?, LastModifiedDate = ? WHERE ID =" + TaskId;
            cmd = new OleDbCommand(sql, DataIO.Conn);
            cmd.Parameters.Add("@SubitemsText", OleDbType.VarWChar).Value = newSearchText;
            cmd.Parameters.Add("@LastModifiedDate", OleDbType.VarWChar, 19).Value = MyMethods.DateToString(System.DateTime.Now);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Update Failed");
            }

            DR.Close();
        }

        /// <summary>
        /// Sets the status of a task and then copies the same status to each direct child, one
        /// UPDATE per child; only the parent's LastModifiedDate is stamped.
        /// </summary>
        public static void updateActionStatus(int taskId, int status)
        {
            string sql = "UPDATE ActionTable Set Status = ?, LastModifiedDate = ? WHERE Id =" + taskId;
            cmd = new OleDbCommand(sql, DataIO.Conn);
            cmd.Parameters.Add("@Status", OleDbType.Integer).Value = status;
            cmd.Parameters.Add("@LastModifiedDate", OleDbType.VarWChar, 19).Value = MyMethods.DateToString(System.DateTime.Now);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Update Failed");
            }

            sql = "SELECT * FROM ActionTable WHERE PID = " + taskId;
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR = cmd.ExecuteReader();

            // The child ids are read through DR while each child update runs through cmd2, so the
            // reader stays open across the writes.
            while (DR.Read())
            {
                string sql2 = "UPDATE ActionTable Set Status = ? WHERE Id =" + (int)DR["ID"];
                cmd2 = new OleDbCommand(sql2, DataIO.Conn);
                cmd2.Parameters.Add("@Status", OleDbType.Integer).Value = status;

                try
                {
                    cmd2.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Update Failed");
                }
            }

            DR.Close();

        }

        /// <summary>
        /// Moves a task to another category and copies the category to each direct child, so the
        /// children follow the parent between project groups.
        /// </summary>
        public static void updateActionCategory(int taskId, int category)
        {
            string sql = "UPDATE ActionTable Set Category = ?, LastModifiedDate = ? WHERE Id =" + taskId;
            cmd = new OleDbCommand(sql, DataIO.Conn);
            cmd.Parameters.Add("@Category", OleDbType.Integer).Value = category;
            cmd.Parameters.Add("@LastModifiedDate", OleDbType.VarWChar, 19).Value = MyMethods.DateToString(System.DateTime.Now);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Update Failed");
            }

            sql = "SELECT * FROM ActionTable WHERE PID = " + taskId;
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {
                string sql2 = "UPDATE ActionTable Set Category = ? WHERE Id =" + (int)DR["ID"];
                cmd2 = new OleDbCommand(sql2, DataIO.Conn);
                cmd2.Parameters.Add("@Category", OleDbType.Integer).Value = category;

                try
                {
                    cmd2.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Update Failed");
                }
            }

            DR.Close();

        }

        //완료 여부 업데이트 (상위 상태 불포함)
        public static void updateActionCheck(int taskId, bool myCheck)
        {
            // Completion is recorded only through CompletedDate: an empty string means open and
            // any timestamp means done, matching the CompletedDate = '' and <> '' tests used by
            // every list.
            string sql = "UPDATE ActionTable Set CompletedDate = ? WHERE Id =" + taskId;
            cmd = new OleDbCommand(sql, DataIO.Conn);
            cmd.Parameters.Add("@CompletedDate", OleDbType.VarWChar).Value = (myCheck == false) ? "" : MyMethods.DateToString(System.DateTime.Now);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Update Failed");
            }
        }

        /// <summary>
        /// The plan date string is stored as given; MakeListItem later formats it through
        /// MyMethods.MakeDateString for display.
        /// </summary>
        public static void updateActionPlanDate(int taskId, string strPlanDate)
        {
            string sql = "UPDATE ActionTable Set PlanSDate = ?, LastModifiedDate = ? WHERE Id =" + taskId;
            cmd = new OleDbCommand(sql,DataIO.Conn);
            cmd.Parameters.Add("@PlanSDate",OleDbType.VarWChar).Value = strPlanDate;
            cmd.Parameters.Add("@LastModifiedDate", OleDbType.VarWChar, 19).Value = MyMethods.DateToString(System.DateTime.Now);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Update Failed");
            }
        }

        /// <summary>
        /// The due date must be empty or at least ten characters long, because the date views and
        /// MakeListItem take Substring(0, 10) of any non-empty value.
        /// </summary>
        public static void updateActionDueDate(int taskId, string strDueDate)
        {
            string sql = "UPDATE ActionTable Set DueDate = ?, LastModifiedDate = ? WHERE Id =" + taskId;
            cmd = new OleDbCommand(sql, DataIO.Conn);
            cmd.Parameters.Add("@DueDate", OleDbType.VarWChar).Value = strDueDate;
            cmd.Parameters.Add("@LastModifiedDate", OleDbType.VarWChar, 19).Value = MyMethods.DateToString(System.DateTime.Now);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Update Failed");
            }
        }

        /// <summary>
        /// Updates the title and stamps LastModifiedDate; a parent's SubitemsText is not rebuilt
        /// here, so that needs a separate updateSubActionSearchText call on the parent.
        /// </summary>
        public static void updateActionTitle(int taskId, string myTitle)
        {
            string sql = "UPDATE ActionTable Set Title = ?, LastModifiedDate = ? WHERE Id =" + taskId;
            cmd = new OleDbCommand(sql, DataIO.Conn);
            cmd.Parameters.Add("@Title", OleDbType.VarWChar).Value = myTitle;
            cmd.Parameters.Add("@LastModifiedDate", OleDbType.VarWChar, 19).Value = MyMethods.DateToString(System.DateTime.Now);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Update Failed");
            }
        }

        /// <summary>
        /// TaskOrder is a double, so the stored value can fall between two neighbours' orders
        /// without renumbering other rows.
        /// </summary>
        public static void updateActionOrder(int taskId, double myOrder)
        {
            string sql = "UPDATE ActionTable Set TaskOrder = ? WHERE Id =" + taskId;
            cmd = new OleDbCommand(sql, DataIO.Conn);
            cmd.Parameters.Add("@TaskOrder", OleDbType.Double).Value = myOrder;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Update Failed");
            }
        }

        /// <summary>
        /// Stores the progress number as given and stamps LastModifiedDate; getSubProgress computes
        /// a percentage from children separately and does not read this column.
        /// </summary>
        public static void updateProgress(int taskId, int myProgress)
        {
            string sql = "UPDATE ActionTable Set Progress = ?, LastModifiedDate = ? WHERE Id =" + taskId;
            cmd = new OleDbCommand(sql, DataIO.Conn);
            cmd.Parameters.Add("@Progress", OleDbType.Integer).Value = myProgress;
            cmd.Parameters.Add("@LastModifiedDate", OleDbType.VarWChar, 19).Value = MyMethods.DateToString(System.DateTime.Now);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Progress Update Failed");
            }
        }

        /// <summary>
        /// ProcessMode 1 is the value MakeListItem checks to show a task's first open child under
        /// it; the update leaves LastModifiedDate unchanged.
        /// </summary>
        public static void updateProcessMode(int taskId, int myProcessMode)
        {
            string sql = "UPDATE ActionTable Set ProcessMode = ? WHERE Id =" + taskId;
            cmd = new OleDbCommand(sql, DataIO.Conn);
            cmd.Parameters.Add("@ProcessMode", OleDbType.Integer).Value = myProcessMode;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Update Failed");
            }
        }

  
        /// <summary>
        /// Builds the list row for one task, with sub-items in this order: title, star image,
        /// priority image, plan date, due date. For an open task in ProcessMode 1 that has
        /// sub-actions it also queries the database, through cmd2 and DR2, for the first open
        /// child.
        /// </summary>
        private static BetterListViewItem MakeListItem(int ID, double myOrder, string title, string planSDate, string dueDate, string completedDate, int myProcessMode, string mySubitemsText, bool StarState, int Priority)
        {
            ResourceManager rm = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);
            BetterListViewItem myItem = new BetterListViewItem();

            myItem.AllowShowExpandButton = false;
            myItem.AllowSelectChildItems = false;
            myItem.Tag = ID;
            myItem.SubItems[0].Text = title;

            //Star Subitem
            BetterListViewSubItem myStarSubItem = new BetterListViewSubItem();
            if (StarState)
            {
                // The star sub-item's Tag holds the flag as the text "True" or "False", so code
                // reading it back has to parse text, not cast to bool.
                myStarSubItem.Tag = StarState.ToString();
                myStarSubItem.Image = icoStarTrue;
            }
            else
            {
                myStarSubItem.Tag = StarState.ToString();
                myStarSubItem.Image = icoStarFalse;
            }
            // If Priority matches none of the four PriorityLevel cases, no priority sub-item is
            // added, so the plan and due sub-items move one position to the left.
            myItem.SubItems.Add(myStarSubItem);
            
            //Priority Subitem
            switch (Priority)
            {
                case (int)PriorityLevel.PriorityA:
                    myItem.SubItems.Add(icoPr1);
                    break;
                case (int)PriorityLevel.PriorityB:
                    myItem.SubItems.Add(icoPr2);
                    break;
                case (int)PriorityLevel.PriorityC:
                    myItem.SubItems.Add(icoPr3);
                    break;
                case (int)PriorityLevel.PriorityD:
                    myItem.SubItems.Add(icoPr4);
                    break;
            }

            //Plan Subitem
            BetterListViewSubItem myPlanSubItem = new BetterListViewSubItem();
            // The raw plan date is kept in Tag while Text holds the formatted version, so sorting
            // or editing code can use the stored string rather than the display text.
            myPlanSubItem.Tag = planSDate;
            myPlanSubItem.Text =  MyMethods.MakeDateString(planSDate, false) ;
                                                               
            myPlanSubItem.AlignHorizontal = TextAlignmentHorizontal.Right;
            myItem.SubItems.Add(myPlanSubItem);

            //Due Subitem
            BetterListViewSubItem myDueSubItem = new BetterListViewSubItem();
            myDueSubItem.Tag = dueDate;
            if (dueDate != "")
            {
                // The 샵일 resource is a format string whose {0} receives the formatted due date; a
                // due date that is empty gets no text at all.
                myDueSubItem.Text = string.Format(rm.GetString("샵일"), MyMethods.MakeDateString(dueDate, true));
            }
            else
            {
                myDueSubItem.Text = "";
            }

            myDueSubItem.AlignHorizontal = TextAlignmentHorizontal.Right;
            myItem.SubItems.Add(myDueSubItem);
            
            myItem.CustomHeight = 25;
            // An empty SubitemsText means the task has no sub-actions and gets the action icon;
            // any text gives the project icon.
            if (mySubitemsText == "")
            {
                myItem.Image = icoAction;
            }
            else
            {
                myItem.Image = icoProject;
            }

            // Turning off item style for sub-items is what lets the due and plan sub-items keep
            // their own colours, such as red for overdue.
            myItem.UseItemStyleForSubItems = false;
            if (completedDate != "")
            {
                myItem.Checked = true;
                myItem.ForeColor = System.Drawing.Color.DarkGray;
                myDueSubItem.ForeColor = System.Drawing.Color.DarkGray;
                myPlanSubItem.ForeColor = System.Drawing.Color.DarkGray;
            }
            else
            {
                // Only open tasks are checked for overdue; a due date whose first ten characters
                // sort before today's turns the due text red, while a task due today stays
                // uncoloured.
                String today = MyMethods.DateToString(System.DateTime.Now).Substring(0, 10);
                if (dueDate != "")
                {
                    if (String.Compare(dueDate.Substring(0, 10), today) < 0)
                    {
                        myDueSubItem.ForeColor = System.Drawing.Color.Red;
                    }
                }

            }
            
            //서브항목 만들기
            if (completedDate == "")
            {
                // Child lookup only happens for open tasks in ProcessMode 1 whose SubitemsText is
                // non-empty, which avoids a query per row for plain actions.
                if ((myProcessMode == 1) && (mySubitemsText != ""))
                {
                    string sql = "SELECT * FROM ActionTable WHERE PID =" +
                      ID + " AND Deleted = FALSE ORDER BY TaskOrder";
                    cmd2 = new OleDbCommand(sql, DataIO.Conn);
                    // This reader is opened while the caller's DR is still positioned on the
                    // parent row, which is why it uses the second command and reader slots.
                    DR2 = cmd2.ExecuteReader();
                    bool firstFound = false;
                    while (DR2.Read())
                    {
                        // The first child with an empty CompletedDate in TaskOrder order is shown,
                        // then the loop stops, so at most one child row is added.
                        if (DR2["CompletedDate"].ToString() == "")
                        {
                            firstFound = true;
                            BetterListViewItem myChildItem = new BetterListViewItem();
                                myChildItem.CheckBoxAppearance = BetterListViewCheckBoxAppearance.None;
                                myChildItem.AlignVertical = TextAlignmentVertical.Top;
                                myChildItem.SubItems[0].Text = DR2["Title"].ToString();
                                myChildItem.Font = new System.Drawing.Font("나눔고딕", 8.25f);
                                myChildItem.ForeColor = System.Drawing.Color.Gray;
                                myItem.ChildItems.Add(myChildItem);

                                break;
                        }
                        
                    }
                    DR2.Close();

                    // When every child is completed, a gray prompt row taken from the 새로운다음행동을
                    // resource is shown instead of a child title.
                    if (!firstFound)
                    {
                        BetterListViewItem myChildItem = new BetterListViewItem();
                        myChildItem.CheckBoxAppearance = BetterListViewCheckBoxAppearance.None;
                        myChildItem.AlignVertical = TextAlignmentVertical.Top;
                        myChildItem.Font = new System.Drawing.Font("나눔고딕", 8.25f);
                        myChildItem.ForeColor = System.Drawing.Color.Gray;
                        myChildItem.SubItems[0].Text = rm.GetString("새로운다음행동을");
                        myItem.ChildItems.Add(myChildItem);
                    }
                }
            }
       
            return myItem;
        }


        /// <summary>
        /// Builds a sub-action row: title, then due and completion dates as formatted text with the
        /// raw strings in Tag; myOrder is only carried in the extra sub-item added below.
        /// </summary>
        private static BetterListViewItem MakeSubListItem(int ID, double myOrder, string title, string dueDate, string completedDate)
        {
            BetterListViewItem myItem = new BetterListViewItem();
            myItem.Tag = ID;
            myItem.SubItems[0].Text = title;

            // Two empty sub-items are added first so that indices 1 and 2 exist before their Tag
            // and Text are set; indexing them before adding would throw.
            myItem.SubItems.Add(new BetterListViewSubItem());
            myItem.SubItems.Add(new BetterListViewSubItem());
            myItem.SubItems[1].Tag = dueDate;
            myItem.SubItems[1].Text = MyMethods.MakeDateString(dueDate, false);
            myItem.SubItems[2].Tag = completedDate;
            myItem.SubItems[2].Text = MyMethods.MakeDateString(completedDate, false);
            // The order is kept in a fourth sub-item, which has no column, for Alt+Up and Alt+Down.
            myItem.SubItems.Add(new BetterListViewSubItem());
            myItem.SubItems[3].Tag = myOrder;
            
            myItem.CustomHeight = 25;

            // A non-empty completion date shows the row checked and gray; the completion text
            // itself comes from MakeDateString.
            if (completedDate != "")
            {
                myItem.Checked = true;
                myItem.ForeColor = System.Drawing.Color.DarkGray;
            }
            

            return myItem;
        }

        /// <summary>
        /// Builds a history row with the same sub-item layout, icons and colouring as MakeListItem,
        /// but never queries for child rows, because setHistoryList attaches completed children
        /// itself.
        /// </summary>
        private static BetterListViewItem MakeListHistoryItem(int ID, double myOrder, string title, string planSDate, string dueDate, string completedDate, int myProcessMode, string mySubitemsText, bool StarState, int Priority)
        {
            ResourceManager rm = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);
            BetterListViewItem myItem = new BetterListViewItem();

            myItem.AllowShowExpandButton = false;
            myItem.AllowSelectChildItems = false;
            myItem.Tag = ID;
            myItem.SubItems[0].Text = title;

            //Star Subitem
            BetterListViewSubItem myStarSubItem = new BetterListViewSubItem();
            if (StarState)
            {
                myStarSubItem.Tag = StarState.ToString();
                myStarSubItem.Image = icoStarTrue;
            }
            else
            {
                myStarSubItem.Tag = StarState.ToString();
                myStarSubItem.Image = icoStarFalse;
            }
            myItem.SubItems.Add(myStarSubItem);

            //Priority Subitem
            switch (Priority)
            {
                case (int)PriorityLevel.PriorityA:
                    myItem.SubItems.Add(icoPr1);
                    break;
                case (int)PriorityLevel.PriorityB:
                    myItem.SubItems.Add(icoPr2);
                    break;
                case (int)PriorityLevel.PriorityC:
                    myItem.SubItems.Add(icoPr3);
                    break;
                case (int)PriorityLevel.PriorityD:
                    myItem.SubItems.Add(icoPr4);
                    break;
            }

            //Plan Subitem
            BetterListViewSubItem myPlanSubItem = new BetterListViewSubItem();
            myPlanSubItem.Tag = planSDate;
            myPlanSubItem.Text =  MyMethods.MakeDateString(planSDate, false) ;
                                                               
            myPlanSubItem.AlignHorizontal = TextAlignmentHorizontal.Right;
            myItem.SubItems.Add(myPlanSubItem);

            //Due Subitem
            BetterListViewSubItem myDueSubItem = new BetterListViewSubItem();
            myDueSubItem.Tag = dueDate;
            if (dueDate != "")
            {
                myDueSubItem.Text = string.Format(rm.GetString("샵일"), MyMethods.MakeDateString(dueDate, true));
            }
            else
            {
                myDueSubItem.Text = "";
            }

            myDueSubItem.AlignHorizontal = TextAlignmentHorizontal.Right;
            myItem.SubItems.Add(myDueSubItem);
            
            myItem.CustomHeight = 25;
            if (mySubitemsText == "")
            {
                myItem.Image = icoAction;
            }
            else
            {
                myItem.Image = icoProject;
            }

            myItem.UseItemStyleForSubItems = false;
            // History rows are normally completed tasks, but a parent fetched for a completed
            // child may still be open, and then it gets the open styling and possibly the red
            // overdue due date.
            if (completedDate != "")
            {
                myItem.Checked = true;
                myItem.ForeColor = System.Drawing.Color.DarkGray;
                myDueSubItem.ForeColor = System.Drawing.Color.DarkGray;
                myPlanSubItem.ForeColor = System.Drawing.Color.DarkGray;
            }
            else
            {
                String today = MyMethods.DateToString(System.DateTime.Now).Substring(0, 10);
                if (dueDate != "")
                {
                    if (String.Compare(dueDate.Substring(0, 10), today) < 0)
                    {
                        myDueSubItem.ForeColor = System.Drawing.Color.Red;
                    }
                }

            }
            return myItem;
        }

        /// <summary>
        /// Appends the item count to each group header, turning a header with five items into the
        /// header followed by " (5)"; it changes the Header text only, not Name, so later lookups
        /// by Name still work.
        /// </summary>
        private static void setGroupCount(BetterListView myList)
        {
            foreach(BetterListViewGroup myGroup in myList.Groups)
            {
                // The suffix is added to whatever the header already says, so calling this twice
                // on the same groups would add a second count.
                myGroup.Header = myGroup.Header +" (" + myGroup.Items.Count.ToString() + ")";
            }

        }

        public static DataSet_Task ReturnUncheckedSubTask(int TaskId)
        {

            DataSet_Task myTask = new DataSet_Task();

            //완료되지 않은 서브항목 만들기
            string sql;
            sql = "SELECT * FROM ActionTable WHERE PID = " + TaskId.ToString() + "  ORDER BY TaskOrder";
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR = cmd.ExecuteReader();

            while (DR.Read())
            {

            }

            DR.Close();

            return myTask;
        }

        //해당 상태의 미완료 항목 수 반환
        public static int getStatusCount(int myId)
        {
            string sql;

            // The star value is treated as a view rather than a Status value, so starred open
            // top-level tasks are counted in place of a Status match.
            if (myId == (int)frmMain.SelectedSTatus.star)
            {
                sql = "SELECT COUNT(*) FROM ActionTable WHERE Star = TRUE AND " +
                      "Deleted = false AND CompletedDate = '' AND PID = 0";
                
            }
            else 
            {
                // Counts open, non-deleted top-level tasks with the given status; the id is pasted
                // directly into the SQL text.
                sql = "SELECT COUNT(*) FROM ActionTable WHERE Status = " + myId + "AND " +
                       "Deleted = false AND CompletedDate = '' AND PID = 0";
            
            }
               
            cmd = new OleDbCommand(sql, Conn);
            return (int)cmd.ExecuteScalar();
        }

        //해당 카테고리의 미완료 항목 수 반환
        public static int getCategoryCount(int myId)
        {
            string sql;

            // Counts open, non-deleted tasks of one category whose Status is not 0; there is no
            // PID filter here, so sub-actions are counted as well as top-level tasks.
            sql = "SELECT COUNT(*) FROM ActionTable WHERE Category = " + myId + "AND " +
                   "Deleted = false AND CompletedDate = '' AND Status <> 0";
            cmd = new OleDbCommand(sql, Conn);
            return (int)cmd.ExecuteScalar();
        }

        //삭제된 항목 수 반환
        public static int getDeletedActionsCount()
        {
            string sql;

            // Counts soft-deleted rows, including children marked by blindTask, regardless of
            // completion.
            sql = "SELECT COUNT(*) FROM ActionTable WHERE Deleted = true";
            cmd = new OleDbCommand(sql, Conn);
            return (int)cmd.ExecuteScalar();
        }

        //주어진 ActionId의 BetterListViewItem 생성 반환
        public static BetterListViewItem getListItem(int TaskId)
        {
            // Returns a row built by MakeListItem for one task id; if no row has that id, an empty
            // new item with no Tag is returned.
            BetterListViewItem myItem = new BetterListViewItem();

            string sql;
            sql = "SELECT * FROM ActionTable WHERE ID = " + TaskId;
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR = cmd.ExecuteReader();

            if (DR.Read())
            {
                 myItem = MakeListItem((int)DR["ID"],
                                       (double)DR["TaskOrder"],
                                       DR["Title"].ToString(),
                                       DR["PlanSDate"].ToString(),
                                       DR["DueDate"].ToString(),
                                       DR["CompletedDate"].ToString(),
                                       (int)DR["ProcessMode"],
                                       DR["SubitemsText"].ToString(),
                                       (bool)DR["Star"],
                                       (int)DR["Priority"]);
            }
            DR.Close();
            return myItem;
        }


        //주어진 ActionId의 데이타셋 생성 반환
        public static DataSet_Task getItem(int TaskId)
        {
            // Copies one ActionTable row into a DataSet_Task, replacing each DBNull with a
            // default: 0 for most numbers, 1 for Type, false for flags and an empty string for
            // text.
            DataSet_Task tempTask = new DataSet_Task();

            string sql;
            sql = "SELECT * FROM ActionTable WHERE ID = " + TaskId;
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR = cmd.ExecuteReader();

            if (DR.Read())
            {
                tempTask.Id = TaskId;
                // Each column is tested against DBNull before casting, because casting DBNull to
                // int, double or bool would throw.
                tempTask.Pid = (DR["PID"] != System.DBNull.Value) ? (int)DR["PID"] : 0;
                tempTask.Type = (DR["Type"] != System.DBNull.Value) ? (int)DR["Type"] : 1;
                tempTask.Deleted = (DR["Deleted"] != System.DBNull.Value) ? (bool)DR["Deleted"] : false;
                tempTask.Synced = (DR["Synced"] != System.DBNull.Value) ? (bool)DR["Synced"] : false;
                tempTask.LastModifiedDate = (DR["LastModifiedDate"] != System.DBNull.Value) ? DR["LastModifiedDate"].ToString() : "";
                tempTask.Title = (DR["Title"] != System.DBNull.Value) ? DR["Title"].ToString() : "";
                tempTask.CreatedDate = (DR["CreatedDate"] != System.DBNull.Value) ? DR["CreatedDate"].ToString() : "";
                tempTask.PlanTimed = (DR["PlanTimed"] != System.DBNull.Value) ? (bool)DR["PlanTimed"] : false;
                tempTask.PlanSDate = (DR["PlanSDate"] != System.DBNull.Value) ? DR["PlanSDate"].ToString() : "";
                tempTask.PlanEDate = (DR["PlanEDate"] != System.DBNull.Value) ? DR["PlanEDate"].ToString() : "";
                tempTask.StartDate = (DR["StartDate"] != System.DBNull.Value) ? DR["StartDate"].ToString() : "";
                tempTask.DueDate = (DR["DueDate"] != System.DBNull.Value) ? DR["DueDate"].ToString() : "";
                tempTask.CompletedDate = (DR["CompletedDate"] != System.DBNull.Value) ? DR["CompletedDate"].ToString() : "";
                tempTask.MemoText = (DR["MemoText"] != System.DBNull.Value) ? DR["MemoText"].ToString() : "";
                tempTask.MemoRTF = (DR["MemoRTF"] != System.DBNull.Value) ? DR["MemoRTF"].ToString() : "";
                tempTask.Category = (DR["Category"] != System.DBNull.Value) ? (int)DR["Category"] : 0;
                tempTask.TaskOrder = (DR["TaskOrder"] != System.DBNull.Value) ? (double)DR["TaskOrder"] : 0;
                tempTask.TaskOrder2 = (DR["TaskOrder2"] != System.DBNull.Value) ? (double)DR["TaskOrder2"] : 0;
                tempTask.Tag = (DR["Tag"] != System.DBNull.Value) ? DR["Tag"].ToString() : "";
                // A missing priority defaults to PriorityC rather than 0, so the loaded task still
                // maps to one of the four priority images and matrix lists.
                tempTask.Priority = (DR["Priority"] != System.DBNull.Value) ? (int)DR["Priority"] : (int)PriorityLevel.PriorityC;
                tempTask.Star = (DR["Star"] != System.DBNull.Value) ? (bool)DR["Star"] : false;
                tempTask.Progress = (DR["Progress"] != System.DBNull.Value) ? (int)DR["Progress"] : 0;
                tempTask.Status = (DR["Status"] != System.DBNull.Value) ? (int)DR["Status"] : 0;
                tempTask.SubitemsText = (DR["SubitemsText"] != System.DBNull.Value) ? DR["SubitemsText"].ToString() : "";
                tempTask.ProcessMode = (DR["ProcessMode"] != System.DBNull.Value) ? (int)DR["ProcessMode"] : 0;
                tempTask.AlarmDateTime = (DR["AlarmDateTime"] != System.DBNull.Value) ? DR["AlarmDateTime"].ToString() : "";
                tempTask.FileAttachment = (DR["FileAttachment"] != System.DBNull.Value) ? DR["FileAttachment"].ToString() : "";
            }
            else
            {
                // When the id is not found, a message box is shown and the returned object keeps
                // its constructor defaults, so callers receive an object either way.
                MessageBox.Show("선택한 ID의 할일항목이 없습니다.");
            }
            DR.Close();

            return tempTask;
        }

        //서브 진행율 반환
        public static int getSubProgress(int myId)
        {
            // Returns the percentage of a task's non-deleted children that are completed, rounded
            // to a whole number, or 0 when it has none.
            int myAll;
            int myCompleted;
            int myRate;

            string sql;
            sql = "SELECT COUNT(*) FROM ActionTable WHERE PID = " + myId + " AND Deleted = FALSE";
            cmd = new OleDbCommand(sql, DataIO.Conn);
            myAll = (int)cmd.ExecuteScalar();
            
            // A task with no children returns 0 here, which also avoids dividing by zero below.
            if (myAll == 0)
            {
                myRate = 0;
            }
            else
            {
                sql = "SELECT COUNT(*) FROM ActionTable WHERE PID = " + myId + " AND Deleted = FALSE AND CompletedDate <> ''";
                cmd = new OleDbCommand(sql, DataIO.Conn);
                myCompleted = (int)cmd.ExecuteScalar();

                // Worked example: 3 of 4 gives 75; 2 of 3 gives 66.67, rounded to 67; 1 of 8 gives
                // 12.5, which Math.Round by default rounds to the even 12.
                myRate = (int)Math.Round(((double)myCompleted / myAll) * 100);
            }

            return myRate;
        }


        //카테고리 생성
        public static int addCategory(DataSet_Category myCategory)
        {
            // Inserts a category and returns its new id; like addNewTask, the VALUES list has no
            // column names, so the parameters must follow CategoryTable's column order.
            myCategory.Id = DataIO.getNewId("CategoryTable");
            string sql = " INSERT  INTO  CategoryTable  VALUES  (@Id," +
                         "@Pid, " +
                         "@Type, " +
                         "@CatName, " +
                         "@CatColor, " +
                         "@CatOrder, " +
                         "@CreatedDate, " +
                         "@CatOnlyView, " +
                         "@CatArchived)";

            cmd = new OleDbCommand(sql, DataIO.Conn);
            cmd.Parameters.Add("@Id", OleDbType.Integer).Value = myCategory.Id;
            cmd.Parameters.Add("@Pid", OleDbType.Integer).Value = myCategory.Pid;
            cmd.Parameters.Add("@Type", OleDbType.Integer).Value = myCategory.Type;
            cmd.Parameters.Add("@CatName", OleDbType.VarWChar).Value = myCategory.CatName;
            cmd.Parameters.Add("@CatColor", OleDbType.VarWChar).Value = myCategory.CatColor;
            // CatOrder starts equal to the new id, so ORDER BY CatOrder puts the new category
            // after every category with a smaller order value.
            cmd.Parameters.Add("@CatOrder", OleDbType.Integer).Value = myCategory.Id;
            cmd.Parameters.Add("@CreatedDate", OleDbType.VarWChar, 19).Value = myCategory.CreatedDate;
            cmd.Parameters.Add("@CatOnlyView", OleDbType.Boolean).Value = myCategory.CatOnlyView;
            cmd.Parameters.Add("@CatArchived", OleDbType.Boolean).Value = myCategory.CatArchived;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Insert Failed");
            }
            return myCategory.Id;
        }

        //카테고리 업데이트
        public static void updateCategory(DataSet_Category myCategory)
        {
            string strSQL;
            // Only the name and colour are changed; order, archive flag and the other columns are
            // left as they are.
            strSQL = "UPDATE CategoryTable Set CatName = ?, CatColor = ? WHERE Id =" + myCategory.Id;
            cmd = new OleDbCommand(strSQL, DataIO.Conn);
            cmd.Parameters.Add("@CatName", OleDbType.VarWChar).Value = myCategory.CatName;
            cmd.Parameters.Add("@CatColor", OleDbType.VarWChar).Value = myCategory.CatColor;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Progress Update Failed");
            }
        }

        //카테고리 삭제
        public static void deleteCategory(int catId)
        {
            //항목 삭제
            String sql = "SELECT * FROM ActionTable WHERE Category = " + catId;
            // The task loop uses cmd2 and DR2 because deleteTask works through cmd, so deleting a
            // task does not replace the reader being iterated.
            cmd2 = new OleDbCommand(sql, DataIO.Conn);
            DR2 = cmd2.ExecuteReader();

            while (DR2.Read())
            {
                // Each task of the category is deleted for good together with its direct children;
                // a child in another category is removed too if its parent is here.
                deleteTask((int)DR2["ID"]);
            }

            // The category row is deleted after its tasks, so no remaining task points at a
            // missing category unless a task delete failed.
            sql = "DELETE * FROM CategoryTable WHERE ID =" + catId;
            cmd2 = new OleDbCommand(sql, DataIO.Conn);
            try
            {
                cmd2.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Category Delete Failed");
            }

            DR2.Close();
        }

//카테고리 Order 변경
        public static void updateCategoryOrder(int catId, int myOrder)
        {
            // Sets the sort position used by every ORDER BY CatOrder query: the project list, the
            // category groups, the context menu and the combo box.
            string strSQL = "UPDATE CategoryTable Set CatOrder = ? WHERE Id =" + catId;
            cmd = new OleDbCommand(strSQL, DataIO.Conn);
            cmd.Parameters.Add("@CatOrder", OleDbType.Integer).Value = myOrder;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Update Failed");
            }
        }

        /// <summary>
        /// Returns the display name for a category id; 0 returns the localized no-project text
        /// without a query.
        /// </summary>
        public static string getCategoryNameById(int catID)
        {
            ResourceManager rm = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);

            string temp;
            if (catID == 0)
            {
               temp = rm.GetString("프로젝트없음");
            }
            else
            {
                String strSQL = "SELECT CatName FROM CategoryTable WHERE ID =" + catID;
                cmd = new OleDbCommand(strSQL, Conn);
                // ExecuteScalar returns null for an id with no row, and calling ToString on it
                // then throws.
                temp = cmd.ExecuteScalar().ToString();
            }
            return temp;
        }

        public static DataSet_Category getCategory(int catID)
        {
            // Loads one category row with DBNull defaults; unlike getItem, a missing PID defaults
            // to 1 here, not 0.
            DataSet_Category tempCategory = new DataSet_Category();

            string sql;
            sql = "SELECT * FROM CategoryTable WHERE ID = " + catID;
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR = cmd.ExecuteReader();

            if (DR.Read())
            {
                tempCategory.Id = catID ;
                tempCategory.Pid = (DR["PID"] != System.DBNull.Value) ? (int)DR["PID"] : 1;
                tempCategory.Type = (DR["Type"] != System.DBNull.Value) ? (int)DR["Type"] : 1;
                tempCategory.CatName = (DR["CatName"] != System.DBNull.Value) ? DR["CatName"].ToString() : "";
                tempCategory.CatColor = (DR["CatColor"] != System.DBNull.Value) ? DR["CatColor"].ToString() : "";
                tempCategory.CatOrder = (DR["CatOrder"] != System.DBNull.Value) ? (int)DR["CatOrder"] : 0;
                tempCategory.CreatedDate = (DR["CreatedDate"] != System.DBNull.Value) ? DR["CreatedDate"].ToString() : "";
                tempCategory.CatOnlyView = (DR["CatOnlyView"] != System.DBNull.Value) ? (bool)DR["CatOnlyView"] : false;
                tempCategory.CatArchived = (DR["CatArchived"] != System.DBNull.Value) ? (bool)DR["CatArchived"] : false;
            }
            else
            {
                MessageBox.Show("선택한 ID의 카테고리 항목이 없습니다.");
            }
            DR.Close();

            return tempCategory;
        }

        public static int getCategoryIDByName(string catName)
        {
            // Maps a category name back to its id, using the trimmed name; with duplicate names
            // the first row found wins, and a name with no row makes the cast throw.
            string strSQL = "SELECT ID FROM CategoryTable WHERE CatName = ?";
            cmd = new OleDbCommand(strSQL, Conn);
            cmd.Parameters.Add("@CatName", OleDbType.VarWChar).Value = catName.Trim();
            return (int)cmd.ExecuteScalar();
        }


        /// <summary>
        /// Appends a no-project entry and then every active top-level category to the given menu
        /// item's drop-down, and returns the same menu item; existing drop-down items are kept, so
        /// repeated calls add duplicates.
        /// </summary>
        public static ToolStripMenuItem setContextCotegory(ToolStripMenuItem myMenuItem)
        {
            ResourceManager rm = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);
            string sql = "SELECT * FROM CategoryTable WHERE CatArchived = false AND PID = 0 ORDER BY CatOrder";
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR = cmd.ExecuteReader();

            ToolStripMenuItem item = new ToolStripMenuItem(rm.GetString("프로젝트없음"));
            // Each menu entry's Tag is the category id, 0 for no project, so a click handler can
            // store it straight into a task's Category.
            item.Tag = 0;
            myMenuItem.DropDownItems.Add(item);

            while (DR.Read()) //리스트에 과목별로 항목을 추가한다
            {
                item = new ToolStripMenuItem("");
                item.Text = DR["CatName"].ToString();
                item.Tag = DR["ID"];
                myMenuItem.DropDownItems.Add(item);
            }

            DR.Close();

            return myMenuItem;
        }

        /// <summary>
        /// Refills the combo with category names only; when incAll is true an "all" entry comes
        /// first, followed by the no-project entry and then active categories in CatOrder order.
        /// </summary>
        public static void setCatCombobox(ComboBox myCombo, bool incAll)
        {
            ResourceManager rm = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);
            string sql = "SELECT * FROM CategoryTable WHERE CatArchived = FALSE ORDER BY CatOrder";
            cmd = new OleDbCommand(sql, DataIO.Conn);
            DR = cmd.ExecuteReader();
            myCombo.Items.Clear();
            if (incAll)
            {
                // The optional first entry shifts every later index by one, so code that maps the
                // selected index to a category must know whether incAll was used.
                myCombo.Items.Add(rm.GetString("모두"));
            }
            myCombo.Items.Add(rm.GetString("프로젝트없음"));
            while (DR.Read()) //리스트에 과목별로 항목을 추가한다
            {
                myCombo.Items.Add(DR["CatName"].ToString());
            }
            DR.Close();
            // The first entry is always selected after filling, which raises the combo's selection
            // change event if a handler is attached.
            myCombo.SelectedIndex = 0;

        }
    }
}
