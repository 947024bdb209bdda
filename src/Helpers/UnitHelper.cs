/*
 * Finds, creates and restores Unit records. FindUnit and FindUnitUID look units up by symbol, with
 * FindUnitUID falling back to MakeUnit, which inserts a new unit in the caller's data context and
 * writes an update reason. UndeleteAndUpdateUnit rewrites a found row through the spl_Units_UPDATE
 * stored procedure. PopulateUnit builds an unsaved Unit from a prefix and base unit, and the last
 * two methods pass straight through to MetTeam. Each public method that touches the database opens
 * and disposes its own CymeToDataContext.
 */
using System;
using System.Linq;
using bravator.Models;
using GuidHelper;
using Fluke.Calibration.MigrationFunctions;

namespace bravator.Helpers
{
    public class UnitHelper
    {
        public static Unit FindUnit(string unitSymbol, int code, decimal conversionFactorExponent)
        {
            if (string.IsNullOrEmpty(unitSymbol)) return null;

            using (var db = new CymeToDataContext())
            {
                // Symbol, code and conversion factor must all match; a second match throws rather
                // than picking one.
                var units = db.Units.Where(u => u.cUnitSymbol == unitSymbol && u.nCode == code && u.nConversionFactor == conversionFactorExponent).ToList();
                if (units.Count > 0)
                {
                    if (units.Count > 1) throw new ApplicationException("Duplicate unit found!");
                    return units.SingleOrDefault();
                }
                else return null;
            }
        }

        public static Guid FindUnitUID(string cUnitSymbol, string updateReasonApp)
        {
            using (var db = new CymeToDataContext())
            {
                Unit unit = null;
                // Only active, undeleted units count, and when several share the symbol the first
                // one returned is used.
                var exisiting_units = db.Units.Where(x => x.lDeleted == 0 && x.lActive != 0 && x.cUnitSymbol == cUnitSymbol);
                if (exisiting_units.Any())
                    unit = exisiting_units.First();
                else
                    return MakeUnit(db, cUnitSymbol, updateReasonApp);

                return unit.nUnitUID;
            }
        }

        private static Guid MakeUnit(CymeToDataContext db, string cUnitSymbol, string updateReasonApp)
        {
            try
            {
                // nCode takes the numeric value of the symbol's first character, so "V" gives 86;
                // an empty symbol throws here and the catch returns GuidUnitsBlank instead.
                Unit unit = new Unit
                {
                    nUnitUID = GuidHelper.KnownGuids.GuidNewRecord,
                    cUnitSymbol = cUnitSymbol,
                    cBaseUnit = cUnitSymbol,
                    cPrefix = null,
                    nImportUID = null,
                    nCode = cUnitSymbol[0],
                    nConversionFactor = 0
                };
                unit.Insert(db);
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Units", updateReasonApp);

                return unit.nUnitUID;
            }
            catch
            {
                // Any failure in building, inserting or auditing the unit is reported as
                // GuidUnitsBlank instead of an exception.
                return GuidHelper.KnownGuids.GuidUnitsBlank;
            }
        }

        public static bool UndeleteAndUpdateUnit(Unit foundUnit, ref Unit newUnit)
        {
             using (var db = new CymeToDataContext())
            {
                // newUnit takes over the found row's identifiers so the procedure updates that
                // row, and the caller's object keeps them; the method returns true only when the
                // procedure returns 0.
                newUnit.nUnitUID = foundUnit.nUnitUID;
                newUnit.nImportUID = foundUnit.nImportUID;
                var errorCode = db.spl_Units_UPDATE(newUnit.nUnitUID, newUnit.nUnitType, 
                    newUnit.cUnitSymbol, newUnit.cBaseUnit, newUnit.cPrefix, newUnit.cAtTemperature, newUnit.cReferenceImpedence, 
                    newUnit.nCode, newUnit.nConversionFactor, newUnit.nScale, 
                    newUnit.lActive, lDeleted: 0, newUnit.lApproved, lAdded: 0, newUnit.nUpdateFacilityUID, newUnit.nUpdateUserUID, newUnit.nImportUID);

                if (errorCode == 0) return true;
                else return false;
            }
        }

        public static Unit PopulateUnit(string prefix, string baseUnit)
        {
            if (string.IsNullOrEmpty(baseUnit)) return null;

            var unit = new Unit();
            unit.cPrefix = prefix;
            unit.cBaseUnit = baseUnit;
            unit.cUnitSymbol = prefix + baseUnit;
            unit.nCode = baseUnit[0];
            unit.nConversionFactor = MetTeam.GetConversionFactorExponentFromPrefix(prefix);
            unit.nUnitType = 0;
            unit.nScale = null;
            unit.cAtTemperature = null;
            unit.cReferenceImpedence = null;
            return unit;
        }

        public static int GetConversionFactorExponentFromPrefix(string prefix)
        {
            return MetTeam.GetConversionFactorExponentFromPrefix(prefix);
        }

        public static int GetUnitCode(string unit)
        {
            return MetTeam.GetUnitCode(unit);
        }
    }
}
