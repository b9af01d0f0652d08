using System.Windows.Forms;

namespace GTDLog2
{
	/// <summary>
	/// UTaskDetail의 제목과 다음행동 입력에 쓰는 텍스트 상자입니다.
	/// </summary>
	public class RTextBox : TextBox
	{
	}
}
