/*
 * Maps rows of the database view dbo.vw_DataToolConflictWIP for LINQ to SQL. Each row has a table
 * name of up to 128 characters, a 32-character MD5 text and a nullable count, and no column is a
 * primary key.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;

namespace bravator.Models
{
	[Table(Name = "dbo.vw_DataToolConflictWIP")]
	public class vw_DataToolConflictWIP : MetTrackDatabaseView
	{
		[StringLength(128)]
		[Column(IsPrimaryKey = false, DbType = "NVarChar(128)", CanBeNull = true, AutoSync = AutoSync.Never)]
		public string TableName { get; set; }

		[StringLength(32)]
		[Column(IsPrimaryKey = false, DbType = "NVarChar(32)", CanBeNull = true, AutoSync = AutoSync.Never)]
		public string MD5 { get; set; }

		[Column(IsPrimaryKey = false, DbType = "Int", CanBeNull = true, AutoSync = AutoSync.Never)]
		public int? nCount { get; set; }
	}
}
