using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GTDLog2
{
	/// <summary>
	/// UTaskDetail의 메모 편집기입니다. MemoRTF는 메모를 RTF로, MemoText는 일반 텍스트로 돌려주고,
	/// 편집을 마치고 떠나면 uc_LostFocus가 발생합니다.
	/// </summary>
	public partial class RTextEditor : UserControl
	{
		public event EventHandler uc_LostFocus;

		public RTextEditor()
		{
			InitializeComponent();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string MemoRTF
		{
			get { return rtxtMemo.Rtf; }
			set
			{
				// 빈 메모는 RTF가 아니므로 내용만 지웁니다.
				if (String.IsNullOrEmpty(value)) rtxtMemo.Clear();
				else rtxtMemo.Rtf = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string MemoText
		{
			get { return rtxtMemo.Text; }
			set { rtxtMemo.Text = value; }
		}

		private void rtxtMemo_Leave(object sender, EventArgs e)
		{
			if (uc_LostFocus != null) uc_LostFocus(this, e);
		}
	}
}
