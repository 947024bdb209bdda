/*
 * Infers the layout of a delimited import line and maps "table.field" definitions to their parts.
 * GetSeparator picks the delimiter; its result feeds IsHeaderLine and GetDateFormat, and a space
 * means none was found, so GetDateFormat then returns empty. IsHeaderLine matches cells against
 * the comma-separated MappingTables names when no definition is given, otherwise against the
 * definition's active fields loaded through GetAssignedFields.
 */
using bravator.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace bravator.Helpers
{
   public partial class ImportHelper
   {
	  public static List<ImportDefinitionField> GetAssignedFields(Guid nImportDefinitionUID)
	  {
	     List<ImportDefinitionField> assignedDataFields;
	     using (CymeToDataContext dc = new CymeToDataContext())
	     {
	        // ToList runs the query while the context is still open; a deferred query would fail
	        // after disposal. Only rows with lDeleted 0 and nonzero lActive are returned.
	        assignedDataFields = dc.ImportDefinitionFields.Where(fields => fields.nImportDefinitionUID == nImportDefinitionUID && fields.lDeleted == 0 && fields.lActive != 0).ToList();
	     }
	     return assignedDataFields;
	  }

	  public static char GetSeparator(string line)
      {
	     char[] chars = line.ToCharArray();
	     Tuple<int, char>[] counts = new Tuple<int, char>[5] { Tuple.Create<int, char>(0, ','), Tuple.Create<int, char>(0, '|'), Tuple.Create<int, char>(0, ';'), Tuple.Create<int, char>(0, '\t'), Tuple.Create<int, char>(0, '~') };
	     for (int i = 0; i < counts.Length; i++)
	     {
	        if (line.Contains(counts[i].Item2))
	        {
	           counts[i] = Tuple.Create<int, char>(chars.Where(ch => ch.Equals(counts[i].Item2)).Count(), counts[i].Item2);
	        }
	     }
	     // Tuple comparison orders by count, then by character, so ties go to the higher char
	     // code: "a,b;c" counts one ',' and one ';' and returns ';'.
	     Tuple<int, char> max = counts.Max();
	     if (max.Item1 == 0) return ' '; // counts are all 0 because separator can't be found.
	     return max.Item2;
      }

      /// <summary>
      /// A line counts as a header if two name matches are found, or if two columns are numeric in
      /// lastLine but not numeric here.
      /// </summary>
      public static bool IsHeaderLine(string line, string lastLine, char separator, Guid nImportDefinitionUID)
      {
	     int numMatches = 0;
	     string[] lineSplit = line.Split(separator);

	     if (nImportDefinitionUID == default(Guid))
	     {
            string[] mappingTables = MappingTables.ToLower().Split(',');
	        foreach (string s in lineSplit)
	        {
	           string newS = s.Trim().ToLower();
	           foreach (string mt in mappingTables)
	           {
	              // Each cell and name pair counts separately, so one cell containing two names is
	              // enough to return true.
	              if (newS.Contains(mt)) numMatches++;
	              if (numMatches >= 2) return true;
	           }
	        }
	     }
         else
	     {
	        List<ImportDefinitionField> assignedFields = GetAssignedFields(nImportDefinitionUID);
	        foreach (string s in lineSplit)
	        {
	           string newS = s.Trim().ToLower();
	           foreach (ImportDefinitionField def in assignedFields)
	           {
	              if (newS.Contains(def.cTable.ToLower()) || newS.Contains(def.cField.ToLower())) numMatches++;
	              if (numMatches >= 2) return true;
	           }
	        }
	     }

	     numMatches = 0;
	     string[] lastLineSplit = lastLine.Split(separator);
         // Only columns present in both lines are compared; an empty lastLine splits into one
         // empty, non-numeric cell and never matches.
         for (int i = 0; i < lastLineSplit.Length && i < lineSplit.Length; i++)
	     {
	        double dblResult;
	        if (Double.TryParse(lastLineSplit[i], out dblResult) && !Double.TryParse(lineSplit[i], out dblResult)) numMatches++;
	        if (numMatches >= 2) return true;
	     }

	     return false;
      }

	  public static string GetDateFormat(string line, char separator)
	  {
         if (separator == ' ') return string.Empty;

	     string[] lineSplit = line.Split(separator);
	     foreach (string s in lineSplit)
	     {
	        string newS = s.Trim();
	        // Drops a trailing time part so a value longer than ten characters can still pass the
	        // length check below.
	        if (newS.Length > 10 && newS.Contains(' '))
	        {
	           newS = newS.Split(' ')[0];
	        }
	        if (newS.Length <= 10 && (newS.Contains("/") || newS.Contains("-") || newS.Contains("."))) // check for common separators
	        {
	           // The date separator must appear at least twice, which excludes single-dot numbers
	           // such as "3.5".
	           if (newS.IndexOf("/") != newS.LastIndexOf("/") || newS.IndexOf("-") != newS.LastIndexOf("-") || newS.IndexOf(".") != newS.LastIndexOf("."))
	           {
	              // date tokens detected
	              HashSet<string> dateTokens = new HashSet<string>() { "M/d/y", "M/d/yy", "M/d/yyyy", "MM/d/y", "MM/d/yy", "MM/d/yyyy", "M/dd/y", "M/dd/yy", "M/dd/yyyy", "MM/dd/y", "MM/dd/yy", "MM/dd/yyyy",
                                                                  "d/M/y", "d/M/yy", "d/M/yyyy", "dd/M/y", "dd/M/yy", "dd/M/yyyy", "d/MM/y", "d/MM/yy", "d/MM/yyyy", "dd/MM/y", "dd/MM/yy", "dd/MM/yyyy",
                                                                  "d.M.y", "d.M.yy", "d.M.yyyy", "dd.M.y", "dd.M.yy", "dd.M.yyyy", "d.MM.y", "d.MM.yy", "d.MM.yyyy", "dd.MM.y", "dd.MM.yy", "dd.MM.yyyy",
                                                                  "yyyy-MM-dd", "yyyy-M-dd", "yyyy-MM-d", "yyyy-M-d"};
                 // The first format that parses wins, in set enumeration order, so a value valid
                 // as both day-first and month-first gets whichever is tried first.
                 foreach (string dateToken in dateTokens)
                 {
                    DateTime dt;
                    if (DateTime.TryParseExact(newS, dateToken, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)) return dateToken;
                 }
              }
           }
        }
		return string.Empty;
      }

	  public static string GetTableFromDef(string newDef)
      {
		 if (!newDef.Contains(".")) return string.Empty;
		 // "Orders.Id" gives "Orders"; any text after a second dot is ignored.
		 return newDef.Split('.')[0];
      }

	  public static string GetFieldFromDef(string newDef)
      {
		 if (!newDef.Contains(".")) return string.Empty;
		 return newDef.Split('.')[1];
      }
   }
}
