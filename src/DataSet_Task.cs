/*
 * Holds the fields of one task row. Dates are kept as MyMethods.DateToString strings, and an empty
 * string means no date.
 */
namespace GTDLog2
{
	/// <summary>
	/// ActionTable의 한 행입니다. DataIO.getItem이 채우고 addNewTask가 저장합니다.
	/// </summary>
	public class DataSet_Task
	{
		public int Id;
		public int Pid;
		public int Type;
		public bool Deleted;
		public bool Synced;
		public string LastModifiedDate;
		public string Title;
		public string CreatedDate;
		public bool PlanTimed;
		public string PlanSDate;
		public string PlanEDate;
		public string StartDate;
		public string DueDate;
		public string CompletedDate;
		public string MemoText;
		public string MemoRTF;
		public int Category;
		public double TaskOrder;
		public double TaskOrder2;
		public string Tag;
		/// <summary>
		/// A PriorityLevel value from 1 to 4; new tasks get 3.
		/// </summary>
		public int Priority;
		public bool Star;
		public int Progress;
		/// <summary>
		/// 0 to 3, the stored values of frmMain.SelectedSTatus; new tasks start at 0.
		/// </summary>
		public int Status;
		public string SubitemsText;
		public int ProcessMode;
		public string AlarmDateTime;
		public string FileAttachment;
	}
}
