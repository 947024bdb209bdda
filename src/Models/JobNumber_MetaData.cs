namespace bravator.Models {
  using System.Web;
  using System.Data.Linq;
  using System.ComponentModel.DataAnnotations;
  using bravator.Helpers;

  /// <summary>
  /// Defines the Job Number metadata.
  /// </summary>
  public class JobNumber_MetaData {
    /// <summary>
    /// The attribute reports this literal text. Null, empty or whitespace-only input fails.
    /// </summary>
    [Required(ErrorMessage = "YOU_MUST_SUPPLY_JOB_NUMBER_MSG")]
    public string cJobOrderNumber { get; set; }
  }
}
