/*
 * Reads and writes appSettings keys of the program's own config file.
 */
using System.Configuration;

namespace GTDLog2
{
	/// <summary>
	/// 프로그램 옆의 GTDLog2.exe.config (App.config)의 appSettings를 읽고 씁니다.
	/// </summary>
	public static class AppConfiguration
	{
		public static string GetAppConfig(string key)
		{
			return ConfigurationManager.AppSettings[key];
		}

		public static void SetAppConfig(string key, string value)
		{
			Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			// Removing the key first leaves one entry that holds only the new value.
			config.AppSettings.Settings.Remove(key);
			config.AppSettings.Settings.Add(key, value);
			config.Save(ConfigurationSaveMode.Modified);
			// Drops the cached section so the next GetAppConfig reads the value just saved.
			ConfigurationManager.RefreshSection("appSettings");
		}
	}
}
