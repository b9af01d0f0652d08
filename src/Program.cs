/*
 * Starts the to-do list program and holds shared helpers. Main first finds gtdlog.db, either in a
 * gtdlog2 folder under the user's Personal folder or in the configured FilePath, and opens
 * frmDBCreateOrOpen when the file is missing. It then requests a named mutex: only the first
 * instance posts an execution count to the update server and runs frmMain, while a later one shows
 * a notice and exits. MyMethods formats and parses dates, builds short date labels and checks the
 * server's version file.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Resources;

using System.Net;
using System.Text;
using System.Text.RegularExpressions;


namespace GTDLog2
{
	public static class MyMethods
	{
		/// <summary>
		/// 날짜를 문자열로 변환합니다.
		/// </summary>
		public static string DateToString(DateTime myDate)
		{
			// Writes a 24-hour timestamp with a comma between the date and the time, so five past
			// two in the afternoon becomes 14:05:00 after the comma.
			return myDate.ToString("yyyy-MM-dd,HH:mm:ss");
		}

		/// <summary>
		/// 문자열을 날짜로 변환합니다.
		/// </summary>
		public static DateTime StringToDateTime(string myStringDate)
		{
			return Convert.ToDateTime(myStringDate);
		}

		#region version info and check
		/// <summary>
		/// View 상태로 보이는 날짜 문자열을 돌려줍니다.
		/// 오늘이면 오늘로, 내일이면 내일로
		/// </summary>
		public static string MakeDateString(string myDate, bool asNumber)
		{
			// An empty input returns an empty string; any other value must parse as a date, or
			// Convert.ToDateTime throws.
			string myStr = "";
			ResourceManager rm = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);
		
			if (myDate == "") {
				myStr = "";
			} else {
				if (asNumber) {
					TimeSpan span;
					// Only the date parts are subtracted, so the time of day is ignored: a date
					// two days ahead gives "2" and yesterday gives "-1".
					span = (Convert.ToDateTime(myDate)).Date - DateTime.Now.Date;
					myStr = span.Days.ToString();

				} else {
					if (MyMethods.StringToDateTime(myDate).Date == DateTime.Now.Date) {
						myStr = rm.GetString("오늘");
					} else if (MyMethods.StringToDateTime(myDate).Date == DateTime.Now.AddDays(1).Date) {
						myStr = rm.GetString("내일"); ;
					} else {
						// The quoted slash is a literal, so the culture's date separator is not
						// used; March 5 becomes 03/05.
						myStr = MyMethods.StringToDateTime(myDate).ToString("MM'/'dd");
					}

				}

			}
			return myStr;
		}

		

		/// <summary>
		/// 실행횟수를 카운트 하는 페이지를 호출합니다.
		/// </summary>
		public static void addExecuteCount() {
			try {
				// Posts an empty form body to the configured update server; any failure, such as
				// an unreachable server, is swallowed so startup continues.
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(AppConfiguration.GetAppConfig("UpdateServer") + "CountUp_Execute.php");

				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";

				byte[] byteArray = Encoding.ASCII.GetBytes("");
				request.ContentLength = byteArray.Length;

				Stream streamWriter = request.GetRequestStream();

				streamWriter.Write(byteArray, 0, 0);
				streamWriter.Close();

			} catch {
				// do nothing
			}
		}


		/// <summary>
		/// 프로그램의 버전을 확인해 최신버전이 아니면 페이지를 띄웁니다.
		/// </summary>
		public static void checkUpdate( bool notAvailableNotice )
		{
			ResourceManager rm = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);
		
			try {
				System.Net.WebClient wc = new System.Net.WebClient();
				String webstring;
				String[] strings;
				webstring = wc.DownloadString(AppConfiguration.GetAppConfig("UpdateServer") + "VersionCheck.txt");
				// The reply is split on "##": the first part is the latest version and the second
				// the download address.
				strings = Regex.Split(webstring, "##");

				// This is a plain text comparison, so any version text other than CURRENT_VERSION,
				// older or newer, prompts the user.
				if (strings[0].Trim() != Program.CURRENT_VERSION) {
					if (MessageBox.Show(rm.GetString("업데이트확인이동"), Program.APPNAME + " 업데이트확인", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						Uri updateUri;
						// Only an absolute http or https address is opened; anything else is
						// skipped without a message.
						if (Uri.TryCreate(strings[1].Trim(), UriKind.Absolute, out updateUri)
							&& (updateUri.Scheme == Uri.UriSchemeHttp || updateUri.Scheme == Uri.UriSchemeHttps))
						{
							System.Diagnostics.Process.Start(updateUri.AbsoluteUri);
						}
					}

				} else {
					if (notAvailableNotice) {
						MessageBox.Show(rm.GetString("업데이트없음"));
					}
				}

			} catch {
				// Every failure lands here, including a reply with no second "##" part after the
				// user chose Yes; the message appears only when notAvailableNotice is true.
				if (notAvailableNotice){
					MessageBox.Show(rm.GetString("인터넷연결확인"));
				}
			}
		}

		#endregion
	}

	static class Program
	{
		public static string APPNAME = "GTDLog2 To Do List";
		public static string CURRENT_VERSION = "1.02";

		public static string DBNAME = "gtdlog.db";


		/// <summary>
		/// Set by Main, before any form runs, to the folder that holds DBNAME.
		/// </summary>
		public static string DBPATH = "";
		[STAThread]
		static void Main()
		{
			
			
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

            ResourceManager rm = new ResourceManager("GTDLog2.Resources.WinFormStrings", typeof(frmMain).Assembly);

			// db가 있는지 확인
			DBPATH = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"/gtdlog2";

			// 기본파일 사용
			if (AppConfiguration.GetAppConfig("FilePath") == "DEFAULT")
			{
				// In default mode a missing file opens the create-or-open dialog without a prior
				// message.
				FileInfo fInfo = new FileInfo(Path.Combine(DBPATH, DBNAME));

				if (fInfo.Exists)
				{
				} else {
					frmDBCreateOrOpen frmDBCreateOrOpenDlg = new frmDBCreateOrOpen();
					frmDBCreateOrOpenDlg.StartPosition = FormStartPosition.CenterScreen;
					frmDBCreateOrOpenDlg.ShowDialog();
				}


			// 별도의 경로 사용
			} else {
				// A configured path replaces the default folder, and a missing file is reported
				// before the same dialog appears.
				DBPATH = AppConfiguration.GetAppConfig("FilePath");

				FileInfo fInfo = new FileInfo(Path.Combine(DBPATH, DBNAME));

				if (fInfo.Exists)
				{
				} else {
                    MessageBox.Show(Path.Combine(DBPATH, DBNAME) + rm.GetString("데이터파일없음"));

					frmDBCreateOrOpen frmDBCreateOrOpenDlg = new frmDBCreateOrOpen();
					frmDBCreateOrOpenDlg.StartPosition = FormStartPosition.CenterScreen;
					frmDBCreateOrOpenDlg.ShowDialog();
				}
			}
			
			
			bool createdNew;

			// The mutex is named after APPNAME and requested as owned, so createdNew is false when
			// another running instance already holds it.
			Mutex mt = new Mutex(true, APPNAME, out createdNew);

			
			
			if (createdNew)
			{
				try {
					// The count is posted only by the first instance, before the main form opens.
					MyMethods.addExecuteCount();
				} catch {}
				
				
				Application.Run(new frmMain());
			} else {
				MessageBox.Show(rm.GetString("실행중알림"), APPNAME);
				Application.Exit();
			}
			// The mutex is held until Main ends.
			GC.KeepAlive(mt);
		}
	}
}
