// Replaces the maker's batch/PDF helpers (Fluke.Calibration.Helpers): a named file of a batch and PDF merging (PDFsharp).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace Fluke.Calibration.Helpers
{
  public class BatchFile
  {
    public string FileName { get; set; }
    public byte[] FileData { get; set; }
  }

  public static class PdfHelper
  {
    // One PDF of all pages of the given PDFs, in order.
    public static byte[] MergePdfByteArrays(List<byte[]> files)
    {
      using (var output = new PdfDocument())
      {
        foreach (var file in files)
          using (var input = PdfReader.Open(new MemoryStream(file), PdfDocumentOpenMode.Import))
            foreach (var page in input.Pages)
              output.AddPage(page);
        var stream = new MemoryStream();
        output.Save(stream);
        return stream.ToArray();
      }
    }

    public static bool MergePdfFiles(List<string> files, string outputFile)
    {
      try
      {
        File.WriteAllBytes(outputFile, MergePdfByteArrays(files.Select(File.ReadAllBytes).ToList()));
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }
  }
}
