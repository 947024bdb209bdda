/*
 * Binds the view dbo.vw_ExtendedDataDetails to a class that maps no columns.
 */
using System.Data.Linq.Mapping;

namespace bravator.Models
{
	[Table(Name = "dbo.vw_ExtendedDataDetails")]
	public class vw_ExtendedDataDetail : MetTrackDatabaseView
	{
	}
}
