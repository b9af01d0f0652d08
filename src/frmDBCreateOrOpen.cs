/*
 * A dialog that either creates a new data file from the embedded schema or lets the user pick an
 * existing one, then saves that file's folder as FilePath. Both paths end by setting
 * DialogResult.OK.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace GTDLog2
{
	/// <summary>
	/// 데이터 파일이 없을 때 새로 만들거나 다른 곳의 파일을 엽니다.
	/// </summary>
	public partial class frmDBCreateOrOpen : Form
	{
		public frmDBCreateOrOpen()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Program.DBPATH 폴더에 빈 데이터 파일 Program.DBNAME을 만들고 schema.sql의 표를 만듭니다.
		/// </summary>
		public static void CreateDataFile()
		{
			Directory.CreateDirectory(Program.DBPATH);
			// Closing the stream releases the new empty file before DataIO opens it.
			File.Create(Path.Combine(Program.DBPATH, Program.DBNAME)).Close();

			string schema;
			using (StreamReader reader = new StreamReader(typeof(frmDBCreateOrOpen).Assembly.GetManifestResourceStream("GTDLog2.schema.sql")))
			{
				schema = reader.ReadToEnd();
			}

			DataIO.OpenDataFile();
			// Each ';'-separated statement runs on its own. Blank pieces, such as the text after
			// the last ';', are skipped.
			foreach (string sql in schema.Split(';'))
			{
				if (sql.Trim() != "") new OleDbCommand(sql, DataIO.Conn).ExecuteNonQuery();
			}
			DataIO.CloseDataFile();
		}

		private void btnCreate_Click(object sender, EventArgs e)
		{
			CreateDataFile();
			this.DialogResult = DialogResult.OK;
		}

		private void btnOpen_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			// The description and the pattern are both the data file name, so the dialog lists
			// only files with exactly that name.
			dlg.Filter = Program.DBNAME + "|" + Program.DBNAME;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				Program.DBPATH = Path.GetDirectoryName(dlg.FileName);
				AppConfiguration.SetAppConfig("FilePath", Program.DBPATH);
				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
