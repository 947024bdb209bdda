// Replaces the maker's MET/TEMP II result-file reader (Fluke.Calibration.METTEMPIITestData). Layout read (see ResultFile;
// samples/mettempii.txt):
//   [TestInfo] Technician, Procedure, TestNumber, ReportNumber, StartDateTime (yyyyMMdd...), ElapsedTime, CalRange,
//     RcvdCondition, AmbientTemperature, AmbientHumidity ("value unit"), Samples, NumCalPoints, Aborted (True/False)
//   [DUTInfo] and one [Standard] per standard: Identification, Manufacturer, Model, SerialNumber
//   [CoefficientInfo] ConversionType, Range1, Range2
//   [Coefficient] one per coefficient set: CoefType (As Found, As Left, ...) then Name=Value lines
//   [TestNotes] free text lines
//   [DataPoint] one per point, in order: SetPoint, Reference, RefRaw, RefRawStdDev, RefStdDev, DUT, DUTStdDev, Error,
//     Tolerance, Uncertainty, CJC, Realization, StabilityOverride (True/False); NumCalPoints > 0 marks a calibration: its
//     first NumCalPoints points are as found, the rest as left (the importer makes an As Left result for them), 0 a test
using System;
using System.Collections.Generic;
using System.IO;
using Fluke.Calibration;

namespace Fluke.Calibration.METTEMPIITestData
{
  public class clsTestInfo
  {
    public string Technician { get; set; }
    public string Procedure { get; set; }
    public string TestNumber { get; set; }
    public string ReportNumber { get; set; }
    public string StartDateTime { get; set; }
    public string ElapsedTime { get; set; }
    public string CalRange { get; set; }
    public string RcvdCondition { get; set; }
    public string AmbientTemperature { get; set; }
    public string AmbientHumidity { get; set; }
    public string Samples { get; set; }
    public int NumCalPoints { get; set; }
    public bool Aborted { get; set; }
  }

  public class clsDevice
  {
    public string Identification { get; set; }
    public string Manufacturer { get; set; }
    public string Model { get; set; }
    public string SerialNumber { get; set; }
  }

  public class clsCoefficient
  {
    public string CoefType { get; set; }
    public Dictionary<string, string> CoefficientPairs { get; } = new Dictionary<string, string>();
  }

  public class clsCoefficientInfo
  {
    public string ConversionType { get; set; }
    public string Range1 { get; set; }
    public string Range2 { get; set; }
    public List<clsCoefficient> Coefficients { get; } = new List<clsCoefficient>();
  }

  public class clsDataPoint
  {
    public string SetPoint { get; set; } = "";
    public string Reference { get; set; } = "";
    public string RefRaw { get; set; } = "";
    public string RefRawStdDev { get; set; } = "";
    public string RefStdDev { get; set; } = "";
    public string DUT { get; set; } = "";
    public string DUTStdDev { get; set; } = "";
    public string Error { get; set; } = "";
    public string Tolerance { get; set; } = "";
    public string Uncertainty { get; set; } = "";
    public string CJC { get; set; } = "";
    public string Realization { get; set; } = "";
    public bool StabilityOverride { get; set; }
  }

  public class clsData
  {
    public clsTestInfo TestInfo { get; } = new clsTestInfo();
    public clsDevice DUTInfo { get; } = new clsDevice();
    public List<clsDevice> Standards { get; } = new List<clsDevice>();
    public clsCoefficientInfo CoefficientInfo { get; } = new clsCoefficientInfo();
    public string TestNotes { get; private set; } = "";
    public List<clsDataPoint> DataPoints { get; } = new List<clsDataPoint>();
    public string ErrorMessage { get; private set; }

    public bool ImportFromFile(string fileName)
    {
      try
      {
        foreach (var section in ResultFile.Read(fileName))
        {
          switch (section.Key)
          {
            case "TestInfo": Fill(TestInfo, section.Value); break;
            case "DUTInfo": Fill(DUTInfo, section.Value); break;
            case "Standard": Standards.Add(Fill(new clsDevice(), section.Value)); break;
            case "CoefficientInfo": Fill(CoefficientInfo, section.Value); break;
            case "DataPoint": DataPoints.Add(Fill(new clsDataPoint(), section.Value)); break;
            case "TestNotes": TestNotes = string.Join(Environment.NewLine, section.Value); break;
            case "Coefficient":
              var coefficient = new clsCoefficient();
              foreach (var pair in ResultFile.Fill(coefficient, section.Value)) coefficient.CoefficientPairs.Add(pair.Key, pair.Value);
              CoefficientInfo.Coefficients.Add(coefficient);
              break;
            default: throw new FormatException("Unknown section: " + section.Key);
          }
        }
        if (DataPoints.Count == 0) throw new FormatException("The file has no data points.");
        return true;
      }
      catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is FormatException || ex is ArgumentException || ex is InvalidCastException)
      {
        ErrorMessage = ex.Message;
        return false;
      }
    }

    private static T Fill<T>(T target, List<string> lines)
    {
      foreach (var pair in ResultFile.Fill(target, lines)) throw new FormatException("Unknown key: " + pair.Key);
      return target;
    }
  }
}
