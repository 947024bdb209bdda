// Replaces small types of the maker's libraries that the program names: the manual-template row kinds
// (ManualTemplateClass), and types only imported by alias (Metcal SQLPurifier, MetTeam3 LogInfo).
namespace ManualTemplateClass
{
  public enum ManualRowType
  {
    Text = 4, Checkbox = 7, Dropdown = 13, Image = 14, File = 15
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
