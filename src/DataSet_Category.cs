/*
 * Holds the fields of one project row; frmMain fills one before DataIO.addCategory, or edits one
 * returned by DataIO.getCategory.
 */
namespace GTDLog2
{
	/// <summary>
	/// CategoryTable의 한 행(프로젝트)입니다.
	/// </summary>
	public class DataSet_Category
	{
		public int Id;
		public int Pid;
		public int Type;
		public string CatName;
		public string CatColor;
		public int CatOrder;
		public string CreatedDate;
		public bool CatOnlyView;
		public bool CatArchived;
	}
}
