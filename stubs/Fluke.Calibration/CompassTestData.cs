// Replaces the maker's COMPASS result-file reader (COMPASSTestData). Layout read (see ResultFile; samples/compass.txt):
//   [GeneralHeader] FileDate (yyyyMMdd), FileTime, StationID, UserID     [TestHeader] Label
//   [DUT] [DUTRaw1] [DUTRaw2] [DUTRaw3] [Ref] [RefRaw1] [RefRaw2] [RefRaw3] [AmbPres] [AmbTemp] [AmbRH]: Identification,
//     Manufacturer, Model, SerialNumber, CalibrationCoefficient1..6
//   [DataInfo] one line per data item: Code|Nomenclature|Unit|DataFormat|Flags (Flags bit 2: no caption)
//   [Point i.j.k.l] one section per data point at 1-based position test.range.run.point, in order: Code=Value lines
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic;
using Fluke.Calibration;

namespace COMPASSTestData
{
  public class clsGeneralHeader
  {
    public string FileDate { get; set; }
    public string FileTime { get; set; }
    public string StationID { get; set; }
    public string UserID { get; set; }
  }

  public class clsTestHeader
  {
    public string Label { get; set; }
  }

  public class clsDevice
  {
    public string Identification { get; set; }
    public string Manufacturer { get; set; }
    public string Model { get; set; }
    public string SerialNumber { get; set; }
    public string CalibrationCoefficient1 { get; set; }
    public string CalibrationCoefficient2 { get; set; }
    public string CalibrationCoefficient3 { get; set; }
    public string CalibrationCoefficient4 { get; set; }
    public string CalibrationCoefficient5 { get; set; }
    public string CalibrationCoefficient6 { get; set; }
  }

  public class clsDataInfo
  {
    public string Code { get; set; }
    public string Nomenclature { get; set; }
    public string Unit { get; set; }
    public string DataFormat { get; set; }
    public int Flags { get; set; }
  }

  public class clsData
  {
    public clsGeneralHeader GeneralHeader { get; } = new clsGeneralHeader();
    public clsTestHeader TestHeader { get; } = new clsTestHeader();
    public clsDevice DUT { get; } = new clsDevice();
    public clsDevice DUTRaw1 { get; } = new clsDevice();
    public clsDevice DUTRaw2 { get; } = new clsDevice();
    public clsDevice DUTRaw3 { get; } = new clsDevice();
    public clsDevice Ref { get; } = new clsDevice();
    public clsDevice RefRaw1 { get; } = new clsDevice();
    public clsDevice RefRaw2 { get; } = new clsDevice();
    public clsDevice RefRaw3 { get; } = new clsDevice();
    public clsDevice AmbPres { get; } = new clsDevice();
    public clsDevice AmbTemp { get; } = new clsDevice();
    public clsDevice AmbRH { get; } = new clsDevice();
    // clsDataInfo items keyed "ID" + Code.
    public Collection DataInfoCollection { get; } = new Collection();
    // Nested collections by test, range, run and point; each point is a Dictionary of Code to value.
    public Collection DataPointCollection { get; } = new Collection();

    public bool ImportFromTextFile(string fileName)
    {
      foreach (var section in ResultFile.Read(fileName))
      {
        if (section.Key == "DataInfo")
          foreach (string line in section.Value)
          {
            string[] f = line.Split('|');
            if (f.Length != 5) throw new FormatException("Code|Nomenclature|Unit|DataFormat|Flags expected: " + line);
            DataInfoCollection.Add(new clsDataInfo { Code = f[0].Trim(), Nomenclature = f[1].Trim(), Unit = f[2].Trim(), DataFormat = f[3].Trim(), Flags = int.Parse(f[4]) }, "ID" + f[0].Trim());
          }
        else if (section.Key.StartsWith("Point "))
          AddPoint(section.Key.Substring(6).Split('.').Select(int.Parse).ToArray(), section.Value.Select(ResultFile.Pair).ToDictionary(p => p.Key, p => p.Value));
        else
          ResultFile.Fill(GetType().GetProperty(section.Key)?.GetValue(this) ?? throw new FormatException("Unknown section: " + section.Key), section.Value);
      }
      return DataPointCollection.Count > 0;
    }

    private void AddPoint(int[] position, Dictionary<string, string> values)
    {
      if (position.Length != 4) throw new FormatException("Point position test.range.run.point expected");
      var level = DataPointCollection;
      for (int depth = 0; depth < 4; depth++)
      {
        int index = position[depth];
        bool last = depth == 3;
        if (index == level.Count + 1) level.Add(last ? (object)values : new Collection());
        else if (last || index < 1 || index > level.Count) throw new FormatException("Points out of order at " + string.Join(".", position));
        if (!last) level = (Collection)level[index];
      }
    }

    // The value of the data item at the point, or "" when the point has none.
    public string SelectDataItemFromID(string id, int test, int range, int run, int point)
    {
      var values = (Dictionary<string, string>)((Collection)((Collection)((Collection)DataPointCollection[test])[range])[run])[point];
      return values.TryGetValue(id, out string value) ? value : "";
    }
  }
}
