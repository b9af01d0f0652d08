/*
 * Gives each test a fresh data file: the constructor points Program.DBPATH at a new temp folder,
 * then creates and opens the file, and Dispose closes it and deletes the folder. Helpers add tasks
 * and categories through DataIO, flatten list groups to strings, and reach private members by
 * reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using ComponentOwl.BetterListView;
using GTDLog2;
using Xunit;

// DataIO keeps one static connection and readers: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GTDLog2.Tests
{
    /// <summary>Each test gets a data file of its own, made by the program's create method.</summary>
    public abstract class DataFileTest : IDisposable
    {
        protected DataFileTest()
        {
            // The Guid in "N" form makes the folder name unique to each test instance, so no test
            // sees another's data.
            Program.DBPATH = Path.Combine(Path.GetTempPath(), "gtdlog2-test-" + Guid.NewGuid().ToString("N"));
            frmDBCreateOrOpen.CreateDataFile();
            DataIO.OpenDataFile();
        }

        public void Dispose()
        {
            // The file is closed before its folder is deleted, and Delete with true also removes
            // everything inside it.
            DataIO.CloseDataFile();
            Directory.Delete(Program.DBPATH, true);
        }

        protected static int AddTask(string title, frmMain.SelectedSTatus status, int category = 0, string due = "",
            int pid = 0, int priority = 3, string memo = "", string completed = "")
        {
            DataIO.OpenDataFile();
            // Fields not taken as parameters are set to empty strings, with Type 1.
            return DataIO.addNewTask(new DataSet_Task
            {
                Pid = pid, Type = 1, LastModifiedDate = "", Title = title, CreatedDate = "", PlanSDate = "",
                PlanEDate = "", StartDate = "", DueDate = due, CompletedDate = completed, MemoText = memo,
                MemoRTF = "", Category = category, Tag = "", Priority = priority, Status = (int)status,
                SubitemsText = "", AlarmDateTime = "", FileAttachment = ""
            });
        }

        protected static int AddCategory(string name, bool archived = false)
        {
            DataIO.OpenDataFile();
            return DataIO.addCategory(new DataSet_Category
            {
                Pid = 0, Type = 1, CatName = name, CatColor = "", CreatedDate = "", CatArchived = archived
            });
        }

        /// <summary>Each group as "header: item, item".</summary>
        protected static string[] Groups(BetterListView list)
        {
            // A group headed "Today" with items "A" and "B" becomes "Today: A, B".
            return list.Groups.Select(g => g.Header + ": " + string.Join(", ", g.Items.Select(i => i.Text))).ToArray();
        }

        protected static T Field<T>(object target, string name)
        {
            // If the object's runtime type has no non-public instance field by that name, GetField
            // returns null and this line throws.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        protected static void Call(object target, string name, params object[] args)
        {
            // Any exception raised by the invoked method arrives wrapped in
            // TargetInvocationException.
            target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }
    }
}
