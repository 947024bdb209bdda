namespace bravator.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;

	public partial class CymeToDataContext : System.Data.Linq.DataContext
	{
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PointExNumerics_LIST")]
		public ISingleResult<PointExNumeric> spl_PointExNumerics_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PointExNumeric>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PointExNumerics_RETRIEVE")]
		public ISingleResult<PointExNumeric> spl_PointExNumerics_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointExNumericUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPointExNumericUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointExNumericUID);
			return ((ISingleResult<PointExNumeric>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
