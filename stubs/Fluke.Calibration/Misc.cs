// Replaces small types of the maker's libraries that the program names: the manual-template row kinds
// (ManualTemplateClass), and types only imported by alias (Metcal SQLPurifier, MetTeam3 LogInfo).
namespace ManualTemplateClass
{
  // ManualTemplateRows.nRowType values: Checkbox is t_RowType.Checkbox; the display-only and dropdown kinds follow t_RowType's 0-12.
  public enum ManualRowType
  {
    Checkbox = 7, Text = 13, Dropdown = 14, Image = 15, File = 16
  }
}

namespace Metcal.Utilities.SQLPurifier
{
  public class SQLPurifier { }
}

namespace MetTeam3.Models
{
  public class LogInfo { }
}
