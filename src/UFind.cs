/*
 * Shows a search result: setSearchList opens the data file, fills the list grouped by date or by
 * status, and closes the file before the labels show the quoted term and the item count.
 */
using System.Windows.Forms;
using System.Resources;

namespace GTDLog2
{
	public partial class UFind : UserControl
	{
		public UFind()
		{
			InitializeComponent();
		}

		private ResourceManager LocRM = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);

		/// <summary>
		/// 제목, 메모, 다음행동에 검색어가 든 할일을 상태별 또는 날짜별로 보여 줍니다.
		/// </summary>
		public void setSearchList(string searchString, bool byDate)
		{
			DataIO.OpenDataFile();
			if (byDate) DataIO.setSearchListByDate(blvAction, searchString);
			else DataIO.setSearchListByStatus(blvAction, searchString);
			DataIO.CloseDataFile();

			label2.Text = "'" + searchString + "'";
			label1.Text = LocRM.GetString("검색결과") + ": " + blvAction.Items.Count;
		}
	}
}
