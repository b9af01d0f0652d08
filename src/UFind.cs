using System.Windows.Forms;

namespace GTDLog2
{
	public partial class UFind : UserControl
	{
		/// <summary>
		/// This is the search panel. Its child controls and layout come from the designer file.
		/// </summary>
		public UFind()
		{
			InitializeComponent();
		}
	}
}
