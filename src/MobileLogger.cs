/*
 * Separate log for mobile installation events, with its own shared Logger and folder, set up once
 * by the static constructor. Unlike MTLogger, it can change its folder and log name after startup
 * and passes exceptions straight to the Logger. Verbosity and retention come from the same Config
 * settings as the error log.
 */
using System;
using bravator.Helpers;
using System.Web.Hosting;
using System.Web;
using System.Web.Routing;
using Fluke.Calibration.Logger;

namespace bravator
{
  public class MobileLogger
  {
    private static readonly Logger _instance;

    #region Static Members
    /// <summary>
    /// Initialize static LoggingHelper properties.
    /// Note - since this is the static constructor, it is only invoked once
    /// during the application's lifetime.
    /// </summary>
    static MobileLogger()
    {
      _instance = new Logger();
      // When MapPath gives null, the Mobile folder is found from the application's physical root
      // instead.
      string logDirectory = HostingEnvironment.MapPath("~/Mobile") ?? System.IO.Path.Combine(HttpRuntime.AppDomainAppPath, "Mobile");
      _instance.SetLogDirectory(logDirectory);
      _instance.SetLogName("installation_log");
      // The current UTC tick count becomes the log id, so each start of the app domain gets a
      // distinct id.
      _instance.SetLogId(string.Format("{0}", DateTime.UtcNow.Ticks));
      UpdateSettings();
      _instance.UseUTC = false;
      _instance.Enabled = true;
    }

    private MobileLogger()
    {
    }

    public static bool UseUTC
    {
      get
      {
        return _instance.UseUTC;
      }
      set
      {
        _instance.UseUTC = value;
      }
    }

    public static bool Enabled
    {
      get
      {
        return _instance.Enabled;
      }
      set
      {
        _instance.Enabled = value;
      }
    }

    public static LogMessageVerbosity Verbosity
    {
      get
      {
        return _instance.Verbosity;
      }
      set
      {
        _instance.Verbosity = value;
      }
    }

    public static int MaximumDays
    {
      get
      {
        return _instance.MaximumDays;
      }
      set
      {
        _instance.MaximumDays = value;
      }
    }

    public string LogDirectory
    {
      get
      {
        return _instance.LogDirectory;
      }
    }

    public static void Log(string message, LogMessageVerbosity loggingLevel = LogMessageVerbosity.Errors)
    {
      _instance.Log(message, loggingLevel);
    }

    /// <summary>
    /// The exception goes to the logger as is, with no request or version details added.
    /// </summary>
    public static void Log(Exception ex, bool logStackTrace = true)
    {
      _instance.Log(ex, logStackTrace);
    }
    #endregion

    /// <summary>
    /// Calls made after this write to the new folder. The logger is shared, so the change affects
    /// every caller.
    /// </summary>
    public static void SetLogDirectory(string path)
    {
      _instance.SetLogDirectory(path);
    }

    public static void SetLogName(string name)
    {
      _instance.SetLogName(name);
    }

    public static void ClearLogs(bool clearAllFiles = false)
    {
      _instance.ClearLogs(clearAllFiles);
    }

    /// <summary>
    /// Force an immediate update to the system's logging settings.
    /// </summary>
    public static void UpdateSettings()
    {
      _instance.Verbosity = Config.GetErrorLogVerbositySetting();
      _instance.MaximumDays = Config.GetErrorLogMaximumDaysSetting();
    }
  }
}
