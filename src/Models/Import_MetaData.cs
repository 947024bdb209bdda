/*
 * Marks the non-nullable Guid nImportSetupUID with the project's own three-argument ForeignKey
 * attribute.
 */
namespace bravator.Models
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.Web;
  using System.Web.Mvc;
  using System.Data.Linq;

  using bravator.Helpers;

  public class Import_MetaData
  {
    [ForeignKey("ImportSetup", "ImportSetup", "nImportSetupUID")]
    public Guid nImportSetupUID { get; set; }
  }
}
