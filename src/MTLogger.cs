/*
 * Process-wide error log built on a single shared Logger, configured once in the static
 * constructor and refreshed from Config by UpdateSettings. Exception and request overloads gather
 * key/value pairs into one dictionary. The final dictionary overload writes those pairs as one
 * tagged, key-sorted block. Every public member is static except LogDirectory, and the private
 * constructor blocks instances.
 */
using System;
using bravator.Helpers;
using System.Collections.Generic;
using System.Reflection;
using System.Web.Hosting;
using System.Web;
using System.Web.Routing;
using System.Diagnostics;
using System.Collections.Specialized;
using Fluke.Calibration.Logger;
using System.Linq;
using System.Text;

namespace bravator
{
  public class MTLogger
  {
    /// <summary>
    /// The one Logger shared by every call. It is created in the static constructor before any
    /// static member can run.
    /// </summary>
    private static readonly Logger _instance;
    private const string START_TAG = @"<error>";
    private const string END_TAG = @"</error>";

    #region Static Members
    /// <summary>
    /// Initialize static LoggingHelper properties.
    /// Note - since this is the static constructor, it is only invoked once
    /// during the application's lifetime.
    /// </summary>
    static MTLogger()
    {
      _instance = new Logger();
      // MapPath returns null when there is no hosting environment, and the system temp folder is
      // then used.
      string logDirectory = HostingEnvironment.MapPath("~/Logs/");
      if (logDirectory == null)
      {
        logDirectory = System.IO.Path.GetTempPath();
      }
      _instance.SetLogDirectory(logDirectory);
      _instance.SetLogName("metteam");
      // Verbosity and maximum days come from Config before logging is enabled.
      UpdateSettings();
      _instance.UseUTC = false;
      _instance.Enabled = true;
    }

    private MTLogger()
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

    public static void ClearLogs(bool clearAllFiles = false)
    {
      _instance.ClearLogs(clearAllFiles);
    }

    public static void Log(string message, LogMessageVerbosity loggingLevel = LogMessageVerbosity.Errors)
    {
      _instance.Log(message, loggingLevel);
    }

    public static void Log(Exception ex)
    {
      // HttpContext.Current may be null outside a request. The dictionary overload then skips the
      // request details.
      Log(ex, HttpContext.Current, null);
    }
    #endregion

    public static void Log(Exception error, HttpContext context, RouteData routeInfo)
    {
      Log(error, context, routeInfo, "");
    }

    public static void Log(Exception error, HttpContext context, RouteData routeInfo, string extraMessage)
    {
      Dictionary<string, string> data = new Dictionary<string, string>();
      if (!string.IsNullOrEmpty(extraMessage))
        data.Add("Developer Message", extraMessage);
      ParseException(data, error);
      Log(data, context);
    }

    /// <summary>
    /// The pairs are added with Dictionary.Add, which throws if a key is already present. Calling
    /// this twice on one dictionary, or passing one that already holds Message, fails. Inner
    /// exception values may be null; the writer later skips them.
    /// </summary>
    public static void ParseException(Dictionary<string, string> data, Exception error)
    {
      var message = error.Message;
      var source = error.Source;
      var stack = error.StackTrace;
      if (String.IsNullOrEmpty(message))
        message = "N/A";
      if (String.IsNullOrEmpty(source))
        source = "N/A";
      if (String.IsNullOrEmpty(stack))
        stack = "N/A";
      data.Add("Message", message);
      data.Add("Source", source);
      data.Add("Stack", stack);
      if (error.InnerException != null)
      {
        data.Add("\tInner Message", error.InnerException.Message);
        data.Add("\tInner Source", error.InnerException.Source);
        data.Add("\tInner Stack", error.InnerException.StackTrace);
      }
    }

    public static void Log(HttpContext context, RouteData routeInfo, string message, LogMessageVerbosity verbosity)
    {
      // The context and route are not used. Only the message and verbosity are passed to the plain
      // log call.
      Log(message, verbosity);
    }

    public static void Log(HttpContext context, RouteData routeInfo, NameValueCollection errorInfo, LogMessageVerbosity verbosity)
    {
      Dictionary<string, string> data = new Dictionary<string, string>();
      for (int i = 0; i < errorInfo.Keys.Count; i++)
      {
        // The indexer joins repeated values for one key with commas, so each key yields one entry.
        data.Add(errorInfo.Keys[i], errorInfo[i]);
      }
      Log(data, context);
    }

    public static void Log(Dictionary<string, string> data, HttpContext context)
    {
      if (data == null)
        return;
      // The context, its request and the browser info are each checked for null, and empty values
      // are left out. Add throws if the caller's dictionary already holds one of these keys.
      if (context != null)
      {
        if (context.Request != null)
        {
          if (context.Request.Browser != null)
          {
            var browserInfo = context.Request.Browser;
            var browser = browserInfo.Browser;
            var version = browserInfo.Version;
            var platform = browserInfo.Platform;
            if (!string.IsNullOrEmpty(browser))
              data.Add("User Agent", browser);
            if (!string.IsNullOrEmpty(version))
              data.Add("User Agent Version", version);
            if (!string.IsNullOrEmpty(platform))
              data.Add("User Platform", platform);
          }
          if (!string.IsNullOrEmpty(context.Request.RawUrl))
            data.Add("Relative Path", context.Request.RawUrl);
        }
      }
      Log(data);
    }

    public static void Log(Dictionary<string, string> keyValPair)
    {
      if (keyValPair == null)
        return;
      StringBuilder sb = new StringBuilder();
      sb.Append(START_TAG);
      sb.Append(Environment.NewLine);

      // Time and Software Version are added only when the caller has not supplied them. A failure
      // to read the version is swallowed, so logging still goes ahead without it.
      if (!keyValPair.ContainsKey("Time")) keyValPair.Add("Time", bravator.Helpers.Helper.ToEnString(DateTime.Now));
      try
      {
        string appVersion = System.Reflection.Assembly.GetAssembly(typeof(MvcApplication)).GetName().Version.ToString();
        if (!keyValPair.ContainsKey("Software Version")) keyValPair.Add("Software Version", appVersion);
      }
      catch { /* do nothing */ }

      // Entries are written in key order, and any pair with an empty key or value is skipped.
      // Newlines in a value are escaped, so a stack of "a\nb" is stored as a\nb on a single line
      // inside the block.
      foreach (KeyValuePair<string, string> kvp in keyValPair.OrderBy(x => x.Key))
      {
        if (string.IsNullOrEmpty(kvp.Value))
          continue;
        if (string.IsNullOrEmpty(kvp.Key))
          continue;
        sb.Append(kvp.Key);
        sb.Append("=");
        sb.Append(kvp.Value.Replace("\n", "\\n"));
        sb.Append(Environment.NewLine);
      }
      sb.Append(END_TAG);
      sb.Append(Environment.NewLine);
      // The block is handed to the logger at level None, the same level Application_Start uses for
      // its startup banner.
      _instance.Log(sb.ToString(), LogMessageVerbosity.None);
    }

    /// <summary>
    /// The exception is logged and returned, not thrown. Callers must write throw LogAndThrow(...)
    /// themselves.
    /// </summary>
    public static Exception LogAndThrow(string message, Exception e = null)
    {
      var ex = new Exception(message, e);
      Log(ex);
      return ex;
    }

    public static void Flush()
    {
      _instance.Flush();
    }

    /// <summary>
    /// Force an immediate update to the system's logging settings.
    /// </summary>
    public static void UpdateSettings()
    {
      // Config is read again on each call. The one-minute timer in Application_Start calls this so
      // that changed settings take effect while the app runs.
      _instance.Verbosity = Config.GetErrorLogVerbositySetting();
      _instance.MaximumDays = Config.GetErrorLogMaximumDaysSetting();
    }
  }
}
