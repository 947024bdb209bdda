// Replaces the maker's logging library (Fluke.Calibration.Logger): writes one text log file a day per log name
// ({name}[_{id}]_{yyyyMMdd}.log in the log directory) and keeps MaximumDays of them.
using System;
using System.IO;
using System.Linq;

namespace Fluke.Calibration.Logger
{
  // The tens digit is the detail level: a message is written when its level is not above the configured one.
  public enum LogMessageVerbosity
  {
    None = 0,
    Errors = 10, Error, Fatal, Critical, Base, High,
    Normal = 20, Medium, Info, Information, Informational,
    Low = 30, Detailed,
    Verbose = 40, Trace, Debug
  }

  public static class MMUtils
  {
    public static class LogVerbosity
    {
      public static readonly LogMessageVerbosity Debug = LogMessageVerbosity.Debug;
      public static readonly LogMessageVerbosity Information = LogMessageVerbosity.Information;
    }
  }

  public class CalibrationAPI { }

  public class Logger
  {
    private readonly object _lock = new object();
    private string _name = "log", _id, _path;
    private StreamWriter _writer;

    public bool UseUTC { get; set; }
    public bool Enabled { get; set; } = true;
    public LogMessageVerbosity Verbosity { get; set; } = LogMessageVerbosity.Normal;
    public int MaximumDays { get; set; } = 7;
    public string LogDirectory { get; private set; }

    public void SetLogDirectory(string directory) { lock (_lock) { Close(); LogDirectory = directory; } }
    public void SetLogName(string name) { lock (_lock) { Close(); _name = name; } }
    public void SetLogId(string id) { lock (_lock) { Close(); _id = id; } }

    public void Log(string message, LogMessageVerbosity verbosity)
    {
      if (!Enabled || (int)verbosity / 10 > (int)Verbosity / 10) return;
      DateTime now = UseUTC ? DateTime.UtcNow : DateTime.Now;
      lock (_lock)
      {
        try
        {
          if (LogDirectory == null) return;
          string path = Path.Combine(LogDirectory, _name + (_id == null ? "" : "_" + _id) + "_" + now.ToString("yyyyMMdd") + ".log");
          if (path != _path)
          {
            Close();
            Directory.CreateDirectory(LogDirectory);
            _writer = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete)) { AutoFlush = true };
            _path = path;
            Prune(false);
          }
          _writer.WriteLine("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", now, verbosity, message);
        }
        catch (IOException) { }
        catch (UnauthorizedAccessException) { }
      }
    }

    public void Log(Exception ex, bool logStackTrace)
    {
      for (var e = ex; e != null; e = e.InnerException)
        Log(e.GetType().FullName + ": " + e.Message + (logStackTrace && e.StackTrace != null ? Environment.NewLine + e.StackTrace : ""), LogMessageVerbosity.Errors);
    }

    // Deletes this log's files older than MaximumDays, or all of them (the open one included) when clearAllFiles.
    public void ClearLogs(bool clearAllFiles)
    {
      lock (_lock)
      {
        if (clearAllFiles) Close();
        Prune(clearAllFiles);
      }
    }

    public void Flush() { lock (_lock) _writer?.Flush(); }

    private void Prune(bool all)
    {
      if (LogDirectory == null || !Directory.Exists(LogDirectory)) return;
      DateTime limit = DateTime.Now.AddDays(-MaximumDays);
      foreach (var file in Directory.GetFiles(LogDirectory, _name + "*.log").Where(f => f != _path))
      {
        try { if (all || File.GetLastWriteTime(file) < limit) File.Delete(file); }
        catch (IOException) { }
        catch (UnauthorizedAccessException) { }
      }
    }

    private void Close()
    {
      _writer?.Dispose();
      _writer = null;
      _path = null;
    }
  }
}

namespace Fluke.Calibration.Logger.Core
{
  public static class MetTeamTrace { }
}
