using System;
using System.Windows.Forms;

namespace GTDLog2
{
	/// <summary>
	/// 날짜를 고르는 대화상자입니다. 확인을 누르면 SelectedDate에 MyMethods.DateToString 형식의
	/// 날짜를 쓰고 DialogResult.OK를 돌려줍니다. 취소는 아무것도 쓰지 않습니다.
	/// </summary>
	public partial class frmDatePicker : Form
	{
		public string SelectedDate;

		public frmDatePicker()
		{
			InitializeComponent();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			SelectedDate = MyMethods.DateToString(dtpDate.Value.Date);
		}
	}
}
