/*
 * Exposes three SQL Server stored procedures as typed methods on the LINQ to SQL data context: one
 * inserts a point uncertainty row, one lists rows and one fetches a single row by identifier. Each
 * method hands its own reflected MethodInfo and its arguments to the inherited ExecuteMethodCall.
 * The Function and Parameter attributes on that MethodInfo name the procedure and give each
 * argument's SQL name and type, so the attributes, the C# signature and the procedure definition
 * have to agree. The insert returns the new identifier through its last parameter, and the two
 * read methods return PointUncertainty rows.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Reflection;

namespace bravator.Models
{
    public partial class CymeToDataContext : DataContext
    {
        /// <summary>
        /// Passes 105 arguments to the insert procedure: one point identifier, 44 unit and format
        /// identifier pairs, then numeric values, text fields, integer flags, audit identifiers and
        /// the ref output identifier. Every value type is nullable so a caller can leave a column
        /// unset, and a null argument is sent as a database NULL. The Parameter attribute's Name,
        /// not the C# name, is what binds to the procedure. Renaming a procedure parameter
        /// therefore means changing only the attribute, but adding or removing one means changing
        /// the signature, the argument array and the output index below together.
        /// </summary>
        [Function(Name = "dbo.spl_PointUncertainties_INSERT")]
        public int? spl_PointUncertainties_INSERT(
            [Parameter(Name = "nPointUID", DbType = "UniqueIdentifier")] Guid? nPointUID,
            [Parameter(Name = "nGuardBandLowerUnitUID", DbType = "UniqueIdentifier")] Guid? nGuardBandLowerUnitUID,
            [Parameter(Name = "nGuardBandLowerFormatUID", DbType = "UniqueIdentifier")] Guid? nGuardBandLowerFormatUID,
            [Parameter(Name = "nGuardBandUpperUnitUID", DbType = "UniqueIdentifier")] Guid? nGuardBandUpperUnitUID,
            [Parameter(Name = "nGuardBandUpperFormatUID", DbType = "UniqueIdentifier")] Guid? nGuardBandUpperFormatUID,
            [Parameter(Name = "nUncertaintyUnitUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyUnitUID,
            [Parameter(Name = "nUncertaintyFormatUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyFormatUID,
            [Parameter(Name = "nUncertaintyExpandedUnitUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyExpandedUnitUID,
            [Parameter(Name = "nUncertaintyExpandedFormatUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyExpandedFormatUID,
            [Parameter(Name = "nUncertaintyDominantUnitUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyDominantUnitUID,
            [Parameter(Name = "nUncertaintyDominantFormatUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyDominantFormatUID,
            [Parameter(Name = "nUncertaintyStandardUnitUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyStandardUnitUID,
            [Parameter(Name = "nUncertaintyStandardFormatUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyStandardFormatUID,
            [Parameter(Name = "nLowerLimitUnitUID", DbType = "UniqueIdentifier")] Guid? nLowerLimitUnitUID,
            [Parameter(Name = "nLowerLimitFormatUID", DbType = "UniqueIdentifier")] Guid? nLowerLimitFormatUID,
            [Parameter(Name = "nUpperLimitUnitUID", DbType = "UniqueIdentifier")] Guid? nUpperLimitUnitUID,
            [Parameter(Name = "nUpperLimitFormatUID", DbType = "UniqueIdentifier")] Guid? nUpperLimitFormatUID,
            [Parameter(Name = "nUncertaintyParameter1UnitUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyParameter1UnitUID,
            [Parameter(Name = "nUncertaintyParameter1FormatUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyParameter1FormatUID,
            [Parameter(Name = "nUncertaintyParameter2UnitUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyParameter2UnitUID,
            [Parameter(Name = "nUncertaintyParameter2FormatUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyParameter2FormatUID,
            [Parameter(Name = "nUncertaintyParameter3UnitUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyParameter3UnitUID,
            [Parameter(Name = "nUncertaintyParameter3FormatUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyParameter3FormatUID,
            [Parameter(Name = "nUncertaintyParameter4UnitUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyParameter4UnitUID,
            [Parameter(Name = "nUncertaintyParameter4FormatUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyParameter4FormatUID,
            [Parameter(Name = "nUncertaintyParameter5UnitUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyParameter5UnitUID,
            [Parameter(Name = "nUncertaintyParameter5FormatUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyParameter5FormatUID,
            [Parameter(Name = "nUncertaintyParameter6UnitUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyParameter6UnitUID,
            [Parameter(Name = "nUncertaintyParameter6FormatUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyParameter6FormatUID,
            [Parameter(Name = "nUncertaintyParameter7UnitUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyParameter7UnitUID,
            [Parameter(Name = "nUncertaintyParameter7FormatUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyParameter7FormatUID,
            [Parameter(Name = "nUncertaintyParameter8UnitUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyParameter8UnitUID,
            [Parameter(Name = "nUncertaintyParameter8FormatUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyParameter8FormatUID,
            [Parameter(Name = "nUncertaintyParameter9UnitUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyParameter9UnitUID,
            [Parameter(Name = "nUncertaintyParameter9FormatUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyParameter9FormatUID,
            [Parameter(Name = "nUncertaintyParameter10UnitUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyParameter10UnitUID,
            [Parameter(Name = "nUncertaintyParameter10FormatUID", DbType = "UniqueIdentifier")] Guid? nUncertaintyParameter10FormatUID,
            [Parameter(Name = "nModifier1UnitUID", DbType = "UniqueIdentifier")] Guid? nModifier1UnitUID,
            [Parameter(Name = "nModifier1FormatUID", DbType = "UniqueIdentifier")] Guid? nModifier1FormatUID,
            [Parameter(Name = "nModifier2UnitUID", DbType = "UniqueIdentifier")] Guid? nModifier2UnitUID,
            [Parameter(Name = "nModifier2FormatUID", DbType = "UniqueIdentifier")] Guid? nModifier2FormatUID,
            [Parameter(Name = "nS1UnitUID", DbType = "UniqueIdentifier")] Guid? nS1UnitUID,
            [Parameter(Name = "nS1FormatUID", DbType = "UniqueIdentifier")] Guid? nS1FormatUID,
            [Parameter(Name = "nS2UnitUID", DbType = "UniqueIdentifier")] Guid? nS2UnitUID,
            [Parameter(Name = "nS2FormatUID", DbType = "UniqueIdentifier")] Guid? nS2FormatUID,
            [Parameter(Name = "cGuardBandMethod", DbType = "NVarChar(32)")] string cGuardBandMethod,
            [Parameter(Name = "nGuardBandLower", DbType = "Float")] double? nGuardBandLower,
            [Parameter(Name = "nGuardBandUpper", DbType = "Float")] double? nGuardBandUpper,
            [Parameter(Name = "cUncertaintyMethod", DbType = "NVarChar(50)")] string cUncertaintyMethod,
            [Parameter(Name = "nUncertainty", DbType = "Float")] double? nUncertainty,
            [Parameter(Name = "nUncertaintyExpanded", DbType = "Float")] double? nUncertaintyExpanded,
            [Parameter(Name = "nUncertaintyDominant", DbType = "Float")] double? nUncertaintyDominant,
            [Parameter(Name = "nUncertaintyStandard", DbType = "Float")] double? nUncertaintyStandard,
            [Parameter(Name = "nLowerLimit", DbType = "Float")] double? nLowerLimit,
            [Parameter(Name = "nUpperLimit", DbType = "Float")] double? nUpperLimit,
            [Parameter(Name = "nCoverageFactor", DbType = "Float")] double? nCoverageFactor,
            [Parameter(Name = "nSystemCoverageFactor", DbType = "Float")] double? nSystemCoverageFactor,
            [Parameter(Name = "nConfidenceLevel", DbType = "Float")] double? nConfidenceLevel,
            [Parameter(Name = "cStudentsT", DbType = "NVarChar(32)")] string cStudentsT,
            [Parameter(Name = "nUncertaintyParameter1", DbType = "Float")] double? nUncertaintyParameter1,
            [Parameter(Name = "nUncertaintyParameter2", DbType = "Float")] double? nUncertaintyParameter2,
            [Parameter(Name = "nUncertaintyParameter3", DbType = "Float")] double? nUncertaintyParameter3,
            [Parameter(Name = "nUncertaintyParameter4", DbType = "Float")] double? nUncertaintyParameter4,
            [Parameter(Name = "nUncertaintyParameter5", DbType = "Float")] double? nUncertaintyParameter5,
            [Parameter(Name = "nUncertaintyParameter6", DbType = "Float")] double? nUncertaintyParameter6,
            [Parameter(Name = "nUncertaintyParameter7", DbType = "Float")] double? nUncertaintyParameter7,
            [Parameter(Name = "nUncertaintyParameter8", DbType = "Float")] double? nUncertaintyParameter8,
            [Parameter(Name = "nUncertaintyParameter9", DbType = "Float")] double? nUncertaintyParameter9,
            [Parameter(Name = "nUncertaintyParameter10", DbType = "Float")] double? nUncertaintyParameter10,
            [Parameter(Name = "cSensitivity1", DbType = "NVarChar(32)")] string cSensitivity1,
            [Parameter(Name = "cSensitivity2", DbType = "NVarChar(32)")] string cSensitivity2,
            [Parameter(Name = "cSensitivity3", DbType = "NVarChar(32)")] string cSensitivity3,
            [Parameter(Name = "cSensitivity4", DbType = "NVarChar(32)")] string cSensitivity4,
            [Parameter(Name = "cSensitivity5", DbType = "NVarChar(32)")] string cSensitivity5,
            [Parameter(Name = "cSensitivity6", DbType = "NVarChar(32)")] string cSensitivity6,
            [Parameter(Name = "cSensitivity7", DbType = "NVarChar(32)")] string cSensitivity7,
            [Parameter(Name = "cSensitivity8", DbType = "NVarChar(32)")] string cSensitivity8,
            [Parameter(Name = "cSensitivity9", DbType = "NVarChar(32)")] string cSensitivity9,
            [Parameter(Name = "cSensitivity10", DbType = "NVarChar(32)")] string cSensitivity10,
            [Parameter(Name = "cDegreesOfFreedom1", DbType = "NVarChar(16)")] string cDegreesOfFreedom1,
            [Parameter(Name = "cDegreesOfFreedom2", DbType = "NVarChar(16)")] string cDegreesOfFreedom2,
            [Parameter(Name = "cDegreesOfFreedom3", DbType = "NVarChar(16)")] string cDegreesOfFreedom3,
            [Parameter(Name = "cDegreesOfFreedom4", DbType = "NVarChar(16)")] string cDegreesOfFreedom4,
            [Parameter(Name = "cDegreesOfFreedom5", DbType = "NVarChar(16)")] string cDegreesOfFreedom5,
            [Parameter(Name = "cDegreesOfFreedom6", DbType = "NVarChar(16)")] string cDegreesOfFreedom6,
            [Parameter(Name = "cDegreesOfFreedom7", DbType = "NVarChar(16)")] string cDegreesOfFreedom7,
            [Parameter(Name = "cDegreesOfFreedom8", DbType = "NVarChar(16)")] string cDegreesOfFreedom8,
            [Parameter(Name = "cDegreesOfFreedom9", DbType = "NVarChar(16)")] string cDegreesOfFreedom9,
            [Parameter(Name = "cDegreesOfFreedom10", DbType = "NVarChar(16)")] string cDegreesOfFreedom10,
            [Parameter(Name = "nModifier1", DbType = "Float")] double? nModifier1,
            [Parameter(Name = "nModifier2", DbType = "Float")] double? nModifier2,
            [Parameter(Name = "nS1", DbType = "Float")] double? nS1,
            [Parameter(Name = "nS2", DbType = "Float")] double? nS2,
            [Parameter(Name = "cEquilibrationParameters", DbType = "NVarChar(50)")] string cEquilibrationParameters,
            [Parameter(Name = "lStudentsT", DbType = "Int")] int? lStudentsT,
            [Parameter(Name = "lDominant", DbType = "Int")] int? lDominant,
            [Parameter(Name = "lWelchSatterthwaite", DbType = "Int")] int? lWelchSatterthwaite,
            [Parameter(Name = "lActive", DbType = "Int")] int? lActive,
            [Parameter(Name = "lDeleted", DbType = "Int")] int? lDeleted,
            [Parameter(Name = "lApproved", DbType = "Int")] int? lApproved,
            [Parameter(Name = "lAdded", DbType = "Int")] int? lAdded,
            [Parameter(Name = "nAddFacilityUID", DbType = "UniqueIdentifier")] Guid? nAddFacilityUID,
            [Parameter(Name = "nAddUserUID", DbType = "UniqueIdentifier")] Guid? nAddUserUID,
            [Parameter(Name = "nImportUID", DbType = "UniqueIdentifier")] Guid? nImportUID,
            [Parameter(Name = "nPointUncertaintyUID", DbType = "UniqueIdentifier")] ref Guid? nPointUncertaintyUID)
        {
            // ExecuteMethodCall matches this array to the method's parameters by position, so the
            // order here must follow the signature exactly. Counting through it gives 1 point
            // identifier, then 44 unit and format identifiers, ending at 45. The three guard band
            // values bring it to 48, five uncertainty values to 53, two limits to 55, and four
            // coverage fields to 59. The ten parameters reach 69, the ten sensitivities 79, and
            // the ten degrees of freedom 89. The four modifier and S values make 93, then come 1
            // equilibration field, 3 method flags, 4 state flags and 3 audit identifiers, so 104
            // values precede nPointUncertaintyUID.
            object[] arguments =
            {
                nPointUID,
                nGuardBandLowerUnitUID, nGuardBandLowerFormatUID,
                nGuardBandUpperUnitUID, nGuardBandUpperFormatUID,
                nUncertaintyUnitUID, nUncertaintyFormatUID,
                nUncertaintyExpandedUnitUID, nUncertaintyExpandedFormatUID,
                nUncertaintyDominantUnitUID, nUncertaintyDominantFormatUID,
                nUncertaintyStandardUnitUID, nUncertaintyStandardFormatUID,
                nLowerLimitUnitUID, nLowerLimitFormatUID,
                nUpperLimitUnitUID, nUpperLimitFormatUID,
                nUncertaintyParameter1UnitUID, nUncertaintyParameter1FormatUID,
                nUncertaintyParameter2UnitUID, nUncertaintyParameter2FormatUID,
                nUncertaintyParameter3UnitUID, nUncertaintyParameter3FormatUID,
                nUncertaintyParameter4UnitUID, nUncertaintyParameter4FormatUID,
                nUncertaintyParameter5UnitUID, nUncertaintyParameter5FormatUID,
                nUncertaintyParameter6UnitUID, nUncertaintyParameter6FormatUID,
                nUncertaintyParameter7UnitUID, nUncertaintyParameter7FormatUID,
                nUncertaintyParameter8UnitUID, nUncertaintyParameter8FormatUID,
                nUncertaintyParameter9UnitUID, nUncertaintyParameter9FormatUID,
                nUncertaintyParameter10UnitUID, nUncertaintyParameter10FormatUID,
                nModifier1UnitUID, nModifier1FormatUID,
                nModifier2UnitUID, nModifier2FormatUID,
                nS1UnitUID, nS1FormatUID,
                nS2UnitUID, nS2FormatUID,
                cGuardBandMethod, nGuardBandLower, nGuardBandUpper,
                cUncertaintyMethod, nUncertainty, nUncertaintyExpanded, nUncertaintyDominant, nUncertaintyStandard,
                nLowerLimit, nUpperLimit,
                nCoverageFactor, nSystemCoverageFactor, nConfidenceLevel, cStudentsT,
                nUncertaintyParameter1, nUncertaintyParameter2, nUncertaintyParameter3, nUncertaintyParameter4, nUncertaintyParameter5,
                nUncertaintyParameter6, nUncertaintyParameter7, nUncertaintyParameter8, nUncertaintyParameter9, nUncertaintyParameter10,
                cSensitivity1, cSensitivity2, cSensitivity3, cSensitivity4, cSensitivity5,
                cSensitivity6, cSensitivity7, cSensitivity8, cSensitivity9, cSensitivity10,
                cDegreesOfFreedom1, cDegreesOfFreedom2, cDegreesOfFreedom3, cDegreesOfFreedom4, cDegreesOfFreedom5,
                cDegreesOfFreedom6, cDegreesOfFreedom7, cDegreesOfFreedom8, cDegreesOfFreedom9, cDegreesOfFreedom10,
                nModifier1, nModifier2, nS1, nS2,
                cEquilibrationParameters,
                lStudentsT, lDominant, lWelchSatterthwaite,
                lActive, lDeleted, lApproved, lAdded,
                nAddFacilityUID, nAddUserUID, nImportUID,
                nPointUncertaintyUID
            };

            // GetCurrentMethod has to be called here, inside the attributed method itself. Moved
            // into a shared helper, it would return the helper's MethodInfo, which lacks these
            // Function and Parameter attributes, and the call could not be mapped. The cast is
            // needed because GetCurrentMethod is typed as MethodBase while ExecuteMethodCall takes
            // a MethodInfo.
            IExecuteResult result = ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), arguments);
            // Because the parameter is declared ref, the procedure can write a value back to it,
            // which is read here by zero-based parameter position. Index 104 is the 105th and last
            // parameter, as counted at the array above. If a parameter is added anywhere before
            // it, this index must grow by one, or the wrong parameter's value would be cast to
            // Guid? and copied out.
            nPointUncertaintyUID = (Guid?)result.GetParameterValue(104);
            // ReturnValue holds the procedure's integer RETURN value, not a row count or the new
            // identifier. The nullable cast lets a missing return value come back as null rather
            // than throwing.
            return (int?)result.ReturnValue;
        }

        /// <summary>
        /// The includeInactive argument is passed straight through as an Int. Any filtering on it
        /// happens inside the procedure, and passing null sends NULL, whose effect depends on the
        /// procedure.
        /// </summary>
        [Function(Name = "dbo.spl_PointUncertainties_LIST")]
        public ISingleResult<PointUncertainty> spl_PointUncertainties_LIST(
            [Parameter(Name = "includeInactive", DbType = "Int")] int? includeInactive)
        {
            // A single argument is passed instead of an array; the params parameter of
            // ExecuteMethodCall wraps it. That only works while the procedure has exactly one
            // parameter, so if a second one is added, both values have to be passed in signature
            // order.
            IExecuteResult result = ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), includeInactive);
            // The result is an ISingleResult whose rows are read from the database as the caller
            // enumerates it, and it can be enumerated only once. A caller that needs the rows more
            // than once should copy them first, for example with ToList. Each row's columns are
            // mapped onto PointUncertainty, so column names returned by the procedure must match
            // that type's mapping.
            return (ISingleResult<PointUncertainty>)result.ReturnValue;
        }

        /// <summary>
        /// Fetches by primary identifier, typically the value that the insert method returned
        /// through its ref parameter.
        /// </summary>
        [Function(Name = "dbo.spl_PointUncertainties_RETRIEVE")]
        public ISingleResult<PointUncertainty> spl_PointUncertainties_RETRIEVE(
            [Parameter(Name = "nPointUncertaintyUID", DbType = "UniqueIdentifier")] Guid? nPointUncertaintyUID)
        {
            // As with the list call, the lone argument is wrapped by the params array, and its
            // position must match the single declared parameter.
            IExecuteResult result = ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), nPointUncertaintyUID);
            // The result has the same type as the list call, so the caller gets a one-pass
            // sequence rather than a single object. An identifier that matches nothing yields
            // whatever the procedure returns, so callers should use FirstOrDefault or an
            // equivalent and check for null before using the row.
            return (ISingleResult<PointUncertainty>)result.ReturnValue;
        }
    }
}
