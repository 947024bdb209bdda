/*
 * Maps rows of the view dbo.vw_DataToolDupsWIP for LINQ to SQL. It has the same three columns as
 * vw_DataToolConflictWIP, plus UIDs, a nullable Guid Winner and a display name. Every column can
 * be null and none is a primary key. StringLength limits only TableName (128) and MD5 (32); UIDs
 * and TableNameDisplay are NVarChar(MAX) with no length check.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;

namespace bravator.Models
{
	[Table(Name = "dbo.vw_DataToolDupsWIP")]
	public class vw_DataToolDupsWIP : MetTrackDatabaseView
	{
		[StringLength(128)]
		[Column(IsPrimaryKey = false, DbType = "NVarChar(128)", CanBeNull = true, AutoSync = AutoSync.Never)]
		public string TableName { get; set; }

		[StringLength(32)]
		[Column(IsPrimaryKey = false, DbType = "NVarChar(32)", CanBeNull = true, AutoSync = AutoSync.Never)]
		public string MD5 { get; set; }

		[Column(IsPrimaryKey = false, DbType = "Int", CanBeNull = true, AutoSync = AutoSync.Never)]
		public int? nCount { get; set; }

		[Column(IsPrimaryKey = false, DbType = "NVarChar(MAX)", CanBeNull = true, AutoSync = AutoSync.Never)]
		public string UIDs { get; set; }

		[Column(IsPrimaryKey = false, DbType = "UniqueIdentifier", CanBeNull = true, AutoSync = AutoSync.Never)]
		public Guid? Winner { get; set; }

		[Column(IsPrimaryKey = false, DbType = "NVarChar(MAX)", CanBeNull = true, AutoSync = AutoSync.Never)]
		public string TableNameDisplay { get; set; }
	}
}
