// Shared reader of the result text files of COMPASSTestData and Fluke.Calibration.METTEMPIITestData: lines
// grouped under "[Section]" headers; "#" starts a comment line; "Key=Value" lines fill the like-named properties.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Fluke.Calibration
{
  internal static class ResultFile
  {
    // The sections in file order, each with its name and its non-blank, non-comment lines.
    public static List<KeyValuePair<string, List<string>>> Read(string fileName)
    {
      var sections = new List<KeyValuePair<string, List<string>>>();
      foreach (string raw in File.ReadAllLines(fileName))
      {
        string line = raw.Trim();
        if (line.Length == 0 || line.StartsWith("#")) continue;
        if (line.StartsWith("[") && line.EndsWith("]"))
          sections.Add(new KeyValuePair<string, List<string>>(line.Substring(1, line.Length - 2).Trim(), new List<string>()));
        else if (sections.Count == 0)
          throw new FormatException("Line outside a section: " + line);
        else
          sections[sections.Count - 1].Value.Add(line);
      }
      return sections;
    }

    public static KeyValuePair<string, string> Pair(string line)
    {
      int i = line.IndexOf('=');
      if (i < 0) throw new FormatException("Key=Value expected: " + line);
      return new KeyValuePair<string, string>(line.Substring(0, i).Trim(), line.Substring(i + 1).Trim());
    }

    // Sets the properties named by the keys; keys of no property are handed back.
    public static List<KeyValuePair<string, string>> Fill(object target, List<string> lines)
    {
      var rest = new List<KeyValuePair<string, string>>();
      foreach (string line in lines)
      {
        var pair = Pair(line);
        var property = target.GetType().GetProperty(pair.Key);
        if (property == null || !property.CanWrite) rest.Add(pair);
        else property.SetValue(target, Convert.ChangeType(pair.Value, property.PropertyType, CultureInfo.InvariantCulture));
      }
      return rest;
    }
  }
}
