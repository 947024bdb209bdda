using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web.Hosting;
using System.Xml.Linq;
using Fluke.Calibration.Logger;

namespace bravator.Helpers
{
	public static class Config
	{
		/// <summary>
		/// Reads sessionState timeout from web.config directly; stays 15 when the element or
		/// attribute is missing.
		/// </summary>
		public static int GetSessionTimeout()
		{
			int timeout = 15; // Default session timeout is 15 minutes
			string configFilePath = "~/web.config";
			string path = HostingEnvironment.MapPath(configFilePath) ?? Path.Combine(System.Web.HttpRuntime.AppDomainAppPath, "web.config");

			using (StreamReader reader = new StreamReader(path))
			{
				XDocument document = XDocument.Parse(reader.ReadToEnd());
				var systemWeb = document.Descendants("configuration").Descendants("system.web");

				if (systemWeb != null)
				{
					var sessionState = systemWeb.Elements().FirstOrDefault(e => e.Name == "sessionState");
					if (sessionState != null)
					{
						string timeoutValueStr = sessionState.Attribute("timeout")?.Value;

						if (timeoutValueStr != null)
						{
							// A non-numeric timeout makes TryParse set timeout to 0, not keep 15.
							int.TryParse(timeoutValueStr, out timeout);
						}
					}
				}
			}

			return timeout;
		}

		/// <summary>
		/// Gets the current settings in the AppSettings Config section for the passed in Key.
		/// Will return a passed in default value if the original one is not found (which there is always a default for).
		/// </summary>
		public static string GetSetting(string Key, string DefaultWhenMissing)
		{
			try
			{
				AppSettingsReader reader = new AppSettingsReader();

				// This throws an exception if the key\value pair doesn't exist in the config file.
				string setting = reader.GetValue(Key, typeof(String)) as string;

				// A key that exists returns its value even when empty; only a missing key yields
				// the default.
				return setting;
			}
			catch
			{
				return DefaultWhenMissing;
			}
		}

		/// <summary>
		/// Gets the current settings in the AppSettings Config section for the passed in Key.
		/// Will FAIL with an exception if the value is not found!
		/// </summary>
		public static string GetSetting(string Key)
		{
			try
			{
				AppSettingsReader reader = new AppSettingsReader();

				// This throws an exception if the key\value pair doesn't exist in the config file.
				string setting = reader.GetValue(Key, typeof(String)) as string;

				return setting;
			}
			catch (System.Exception ex)
			{
				// Wraps the reader's exception so the message names the key.
				throw new System.Exception(Key + " " + L.__("ERROR_READING_SETTING_FROM_APPLICATION_SETTINGS"), ex);
			}
		}

		public static LogMessageVerbosity GetErrorLogVerbositySetting()
		{
			string sLogMessageVerbosity = GetSetting("ErrorLogVerbosity", "Normal");
			// Unknown or misspelled values fall back to Normal, matching case-insensitively.
			if (!Enum.TryParse<LogMessageVerbosity>(sLogMessageVerbosity, ignoreCase: true, out LogMessageVerbosity logMessageVerbosity))
				logMessageVerbosity = LogMessageVerbosity.Normal;
			return logMessageVerbosity;
		}

		public static int GetErrorLogMaximumDaysSetting()
		{
			string sDays = GetSetting("ErrorLogMaximumDays", "7");
			if (!int.TryParse(sDays, out int days))
			{
				days = 7;
			}
			// Constrain to range
			days = Math.Max(Math.Min(days, 30), 3);
			return days;
		}
	}
}
