/*
 * Find-or-create helpers for an import run. Each looks for an existing row that is not deleted
 * (lDeleted == 0) and matches the given keys; every lookup except the unit ones also requires
 * lActive != 0. On a miss each builds a new entity whose UID is
 * GuidHelper.KnownGuids.GuidNewRecord and whose nImportUID tags it with the current import.
 * Helpers that take saveToDb insert a new entity through Insert(db) and write a verbose log line
 * in both the user's language and English; with saveToDb false they return the found or unsaved
 * entity without inserting or logging. The Point child-record helpers never insert or log, so
 * callers must save what they return.
 */
using Fluke.Calibration.MigrationFunctions;
using System.Text;
using System;
using System.Linq;
using bravator.Models;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {

        /// <summary>
        /// The link is matched on both the facility UID and the contact UID, so f and ct must be
        /// non-null. A new link carries only those two keys plus the import UID.
        /// </summary>
        private static FacilityContactLink FindOrMakeFacilityContactLink(Facility f, Contact ct, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            FacilityContactLink fc = db.FacilityContactLink.Where(x => x.lDeleted == 0
                && x.lActive != 0
                && x.nFacilityUID == f.nFacilityUID
                    && x.nContactUID == ct.nContactUID).FirstOrDefault();
            // A miss builds the link in memory; it reaches the database only when saveToDb is
            // true.
            if (fc == null)
            {
                fc = new FacilityContactLink()
                {
                    nFacilityContactLinkUID = GuidHelper.KnownGuids.GuidNewRecord,
                    nFacilityUID = f.nFacilityUID,
                    nContactUID = ct.nContactUID,
                    nImportUID = nImportUID

                };
                // With saveToDb false the new link stays in memory only, so a caller can see what
                // the import would do without writing anything.
                if (saveToDb)
                {
                    // Insert runs before LogMessage, so an insert that throws leaves no "created"
                    // entry in the verbose log.
                    fc.Insert(db);


                    // Each log call gets the same message key twice: formatted in the user's
                    // language and in English, both with the facility name, and tagged with the
                    // import UID.
                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_FACILITY_CONTACT_LINK_CREATED_FOR_MSG"),
                                                                  f.cFacilityName),
                                 string.Format(L.GetEN("NEW_FACILITY_CONTACT_LINK_CREATED_FOR_MSG"),
                                                               f.cFacilityName),
                                 nImportUID);

                }

            }
            else
            {
                // A found link is logged only when saveToDb is true, so runs without saving stay
                // silent on both branches.
                if (saveToDb)
                    LogMessage(ref sbLogVerbose, string.Format(L.__("FACILITY_CONTACT_LINK_FOUND_FOR_MSG"),
                                                                  f.cFacilityName),
                                string.Format(L.GetEN("FACILITY_CONTACT_LINK_FOUND_FOR_MSG"),
                                                              f.cFacilityName),
                                nImportUID);
            }
            // The result does not say whether the link was found or made; both cases return the
            // same type.
            return fc;

        }


        /// <summary>
        /// Job numbers are matched by text alone, ignoring case and surrounding spaces: a stored "
        /// job-12 " matches input "JOB-12".
        /// </summary>
        private static JobNumber FindOrMakeJobNumber(string cJobOrderNumber, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            // Rows with a null cJobOrderNumber are excluded before Trim is applied to the stored
            // value.
            JobNumber jn = db.JobNumbers.Where(x => x.cJobOrderNumber != null
                && x.lDeleted == 0
                && x.lActive != 0
                && x.cJobOrderNumber.Trim().ToLower() == cJobOrderNumber.Trim().ToLower()).FirstOrDefault();
            if (jn == null)
            {
                // The new job number keeps the input exactly as given, untrimmed, and starts with
                // lLevelOfEffort set to 0.
                jn = new JobNumber()
                {
                    nJobNumberUID = GuidHelper.KnownGuids.GuidNewRecord,
                    cJobOrderNumber = cJobOrderNumber,
                    nImportUID = nImportUID,
                    lLevelOfEffort = 0
                };
                if (saveToDb)
                {
                    jn.Insert(db);


                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_JOB_NUMBER_CREATED_MSG"),
                                                                  cJobOrderNumber),
                                 string.Format(L.GetEN("NEW_JOB_NUMBER_CREATED_MSG"),
                                                               cJobOrderNumber),
                                 nImportUID);

                }

            }
            else
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose, string.Format(L.__("JOB_NUMBER_FOUND_MSG"),
                                                                  cJobOrderNumber),
                                string.Format(L.GetEN("JOB_NUMBER_FOUND_MSG"),
                                                              cJobOrderNumber),
                                nImportUID);
            }
            return jn;

        }





        //========================================
        // Labor
        //========================================
        private static Labor FindOrMakeLabor(Guid nCallSheetUID, string cLaborAccount, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            // A stored null nCallSheetUID is replaced by GuidNewRecord before the comparison, so
            // labor rows without a call sheet match only when the caller passes GuidNewRecord as
            // nCallSheetUID. The account is compared trimmed and lowercased, and rows with a null
            // account never match.
            Labor l = db.Labor.Where(x => (x.nCallSheetUID ?? GuidHelper.KnownGuids.GuidNewRecord) == nCallSheetUID
                && x.lDeleted == 0
                && x.lActive != 0
                && x.cLaborAccount != null
                && x.cLaborAccount.Trim().ToLower() == cLaborAccount.Trim().ToLower()).FirstOrDefault();

            if (l == null)
            {
                // The new labor row stores the account as given, untrimmed, under the requested
                // call sheet.
                l = new Labor()
                {
                    nLaborUID = GuidHelper.KnownGuids.GuidNewRecord,
                    nCallSheetUID = nCallSheetUID,
                    cLaborAccount = cLaborAccount,
                    nImportUID = nImportUID

                };
                if (saveToDb)
                {
                    l.Insert(db);


                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_LABOR_CREATED_MSG"),
                                                                  cLaborAccount),
                                 string.Format(L.GetEN("NEW_LABOR_CREATED_MSG"),
                                                               cLaborAccount),
                                 nImportUID);

                }

            }
            else
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose, string.Format(L.__("LABOR_FOUND_MSG"),
                                                                  cLaborAccount),
                                string.Format(L.GetEN("LABOR_FOUND_MSG"),
                                                              cLaborAccount),
                                nImportUID);
            }
            return l;

        }


        //========================================
        // Part
        //========================================
        private static Part FindOrMakePart(string cPartNumber, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            // Part numbers are matched by trimmed, lowercased text across all parts; a row with a
            // null cPartNumber never matches.
            Part p = db.Parts.Where(x => x.cPartNumber != null
                && x.lDeleted == 0
                && x.lActive != 0
                && x.cPartNumber.Trim().ToLower() == cPartNumber.Trim().ToLower()).FirstOrDefault();
            if (p == null)
            {
                // A new part starts with lNonTracked and lDiscontinued both set to 0.
                p = new Part()
                {
                    nPartUID = GuidHelper.KnownGuids.GuidNewRecord,
                    cPartNumber = cPartNumber,
                    nImportUID = nImportUID,
                    lNonTracked = 0,
                    lDiscontinued = 0
                };
                if (saveToDb)
                {
                    p.Insert(db);


                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_PART_CREATED_MSG"),
                                                                 cPartNumber),
                                string.Format(L.GetEN("NEW_PART_CREATED_MSG"),
                                                             cPartNumber),
                                nImportUID);

                }

            }
            else
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose, string.Format(L.__("PART_FOUND_MSG"),
                                                                  cPartNumber),
                                string.Format(L.GetEN("PART_FOUND_MSG"),
                                                              cPartNumber),
                                nImportUID);

            }
            return p;

        }


        //========================================
        // PointAmbient
        //========================================
        private static PointAmbient FindOrMakePointAmbient(Guid nPointUID, CymeToDataContext db, Guid nImportUID)
        {
            // Point child records are looked up by nPointUID alone, and FirstOrDefault returns one
            // row if several qualify. Unlike the helpers above, a miss is never inserted or logged
            // here: the caller gets an unsaved object with the GuidNewRecord key and must save it.
            PointAmbient pa = db.PointAmbients.Where(x => x.lDeleted == 0
                && x.lActive != 0
                && x.nPointUID == nPointUID).FirstOrDefault();
            if (pa == null) pa = new PointAmbient()
            {
                nPointAmbientUID = GuidHelper.KnownGuids.GuidNewRecord,
                nPointUID = nPointUID,
                nImportUID = nImportUID
            };

            return pa;

        }


        //========================================
        // PointExLogical
        //========================================
        private static PointExLogical FindOrMakePointExLogical(Guid nPointUID, CymeToDataContext db, Guid nImportUID)
        {
            PointExLogical pl = db.PointExLogicals.Where(x => x.lDeleted == 0
                && x.lActive != 0
                && x.nPointUID == nPointUID).FirstOrDefault();
            // The new object is not tracked by the database until the caller inserts it. Calling
            // this twice for the same point before saving gives two separate new objects.
            if (pl == null) pl = new PointExLogical()
            {
                nPointExLogicalUID = GuidHelper.KnownGuids.GuidNewRecord,
                nPointUID = nPointUID,
                nImportUID = nImportUID
            };

            return pl;

        }

        //========================================
        // PointExNumeric
        //========================================
        private static PointExNumeric FindOrMakePointExNumeric(Guid nPointUID, CymeToDataContext db, Guid nImportUID)
        {
            PointExNumeric pl = db.PointExNumerics.Where(x => x.lDeleted == 0
                && x.lActive != 0
                && x.nPointUID == nPointUID).FirstOrDefault();
            // Same lookup-by-point pattern as the other extension helpers; only the entity type
            // and its table differ.
            if (pl == null) pl = new PointExNumeric()
            {
                nPointExNumericUID = GuidHelper.KnownGuids.GuidNewRecord,
                nPointUID = nPointUID,
                nImportUID = nImportUID
            };

            return pl;

        }


        //========================================
        // PointExString
        //========================================
        private static PointExString FindOrMakePointExString(Guid nPointUID, CymeToDataContext db, Guid nImportUID)
        {
            PointExString pl = db.PointExStrings.Where(x => x.lDeleted == 0
                && x.lActive != 0
                && x.nPointUID == nPointUID).FirstOrDefault();
            if (pl == null) pl = new PointExString()
            {
                nPointExStringUID = GuidHelper.KnownGuids.GuidNewRecord,
                nPointUID = nPointUID,
                nImportUID = nImportUID
            };

            return pl;

        }



        //========================================
        // PointReading
        //========================================
        private static PointReading FindOrMakePointReading(Guid nPointUID, string cOrdinal, CymeToDataContext db, Guid nImportUID)
        {
            // Readings are keyed by point and ordinal. cOrdinal is parsed as an integer and
            // compared with nReadingOrdinal: "2" matches ordinal 2. The HasValue test excludes
            // rows whose ordinal is null.
            PointReading pl = db.PointReadings.Where(x => x.nPointUID == nPointUID
                && x.lDeleted == 0
                && x.lActive != 0
                && x.nReadingOrdinal.HasValue
                && x.nReadingOrdinal == int.Parse(cOrdinal)).FirstOrDefault();
            if (pl == null) pl = new PointReading()
            {
                nPointReadingUID = GuidHelper.KnownGuids.GuidNewRecord,
                nPointUID = nPointUID,
                nImportUID = nImportUID
            };

            return pl;
        }


        //========================================
        // PointTolerance
        //========================================
        private static PointTolerance FindOrMakePointTolerance(Guid nPointUID, CymeToDataContext db, Guid nImportUID)
        {
            PointTolerance pl = db.PointTolerances.Where(x => x.lDeleted == 0
                && x.lActive != 0
                && x.nPointUID == nPointUID).FirstOrDefault();
            // Tolerance, statistic and uncertainty records follow the same pattern: one lookup by
            // point UID, and an unsaved object on a miss.
            if (pl == null) pl = new PointTolerance()
            {
                nPointToleranceUID = GuidHelper.KnownGuids.GuidNewRecord,
                nPointUID = nPointUID,
                nImportUID = nImportUID
            };

            return pl;

        }

        //========================================
        // PointStatistic
        //========================================
        private static PointStatistic FindOrMakePointStatistic(Guid nPointUID, CymeToDataContext db, Guid nImportUID)
        {
            PointStatistic pl = db.PointStatistics.Where(x => x.lDeleted == 0
                && x.lActive != 0
                && x.nPointUID == nPointUID).FirstOrDefault();
            if (pl == null) pl = new PointStatistic()
            {
                nPointStatisticUID = GuidHelper.KnownGuids.GuidNewRecord,
                nPointUID = nPointUID,
                nImportUID = nImportUID
            };

            return pl;

        }

        
        //========================================
        // PointUncertainty
        //========================================
        private static PointUncertainty FindOrMakePointUncertainty(Guid nPointUID, CymeToDataContext db, Guid nImportUID)
        {
            PointUncertainty pl = db.PointUncertainties.Where(x => x.lDeleted == 0
                && x.lActive != 0
                && x.nPointUID == nPointUID).FirstOrDefault();
            if (pl == null) pl = new PointUncertainty()
            {
                nPointUncertaintyUID = GuidHelper.KnownGuids.GuidNewRecord,
                nPointUID = nPointUID,
                nImportUID = nImportUID
            };

            return pl;

        }


        //========================================
        // Point
        //========================================
        private static Point FindOrMakePoint(Guid nCallSheetResultUID, string cPointDescription, string cPointOrdinal, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            Point p;
            int? nPointOrdinal;
            // A blank or whitespace ordinal becomes null; anything else goes through
            // Convert.ToInt32, so " 7 " gives 7 and "abc" throws FormatException.
            if (!string.IsNullOrWhiteSpace(cPointOrdinal))
                nPointOrdinal = Convert.ToInt32(cPointOrdinal);
            else
                nPointOrdinal = null;

            // A point is identified within its call sheet result by its description (trimmed,
            // lowercased) together with its ordinal. The same description with ordinals 1 and 2
            // gives two distinct points.
            p = db.Points.Where(x => x.nCallSheetResultUID == nCallSheetResultUID
                && x.lDeleted == 0
                && x.lActive != 0
                && x.cPointDescription != null
                && ((x.cPointDescription.Trim().ToLower() == cPointDescription.Trim().ToLower()))
                && ((x.nPointOrdinal == nPointOrdinal))).FirstOrDefault();
            if (p == null)
            {
                // The new point stores the description as given and the parsed ordinal, which may
                // be null.
                p = new Point()
                {
                    nPointUID = GuidHelper.KnownGuids.GuidNewRecord,
                    nCallSheetResultUID = nCallSheetResultUID,
                    cPointDescription = cPointDescription,
                    nPointOrdinal = nPointOrdinal,
                    nImportUID = nImportUID

                };
                if (saveToDb)
                {
                    p.Insert(db);


                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_POINT_CREATED_MSG"),
                                                                  cPointDescription),
                                 string.Format(L.GetEN("NEW_POINT_CREATED_MSG"),
                                                               cPointDescription),
                                 nImportUID);

                }

            }
            else
            {
                // As in the other helpers, a found point is logged only when saveToDb is true.
                if (saveToDb)
                    LogMessage(ref sbLogVerbose, string.Format(L.__("POINT_FOUND_MSG"),
                                                                  cPointDescription),
                                string.Format(L.GetEN("POINT_FOUND_MSG"),
                                                              cPointDescription),
                                nImportUID);
            }
            return p;

        }


        //========================================
        // Procedure
        //========================================
        private static Procedure FindOrMakeProcedure(string cProcedureName, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            // Procedures are matched by name alone across the whole table, trimmed and lowercased;
            // rows with a null name are skipped.
            Procedure p = db.Procedures.Where(x => x.cProcedureName != null
                && x.lDeleted == 0
                && x.lActive != 0
                && x.cProcedureName.Trim().ToLower() == cProcedureName.Trim().ToLower()).FirstOrDefault();
            if (p == null)
            {
                // The new procedure stores the name exactly as passed in.
                p = new Procedure()
                {
                    nProcedureUID = GuidHelper.KnownGuids.GuidNewRecord,
                    cProcedureName = cProcedureName,
                    nImportUID = nImportUID
                };
                if (saveToDb)
                {
                    p.Insert(db);


                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_PROCEDURE_CREATED_MSG"),
                                                                  cProcedureName),
                                 string.Format(L.GetEN("NEW_PROCEDURE_CREATED_MSG"),
                                                               cProcedureName),
                                 nImportUID);

                }
            }
            else
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose, string.Format(L.__("PROCEDURE_FOUND_MSG"),
                                                                  cProcedureName),
                                string.Format(L.GetEN("PROCEDURE_FOUND_MSG"),
                                                              cProcedureName),
                                nImportUID);
            }
            return p;

        }



        //========================================
        // ToolAssignmentEx
        //========================================
        private static ToolAssignmentEx FindOrMakeToolAssignmentEx(Guid nToolAssignmentUID, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb)
        {
            // One extension row is looked up per tool assignment UID. saveToDb has no default
            // here, so every caller must pass it.
            ToolAssignmentEx p = db.ToolAssignmentEx.Where(x => x.lDeleted == 0
                && x.lActive != 0
                && x.nToolAssignmentUID == nToolAssignmentUID).FirstOrDefault();
            if (p == null)
            {
                p = new ToolAssignmentEx()
                {
                    nToolAssignmentExUID = GuidHelper.KnownGuids.GuidNewRecord,
                    nToolAssignmentUID = nToolAssignmentUID,
                    nImportUID = nImportUID
                };
                if (saveToDb)
                {
                    p.Insert(db);

                    // The log messages are formatted with the tool assignment UID, because this
                    // entity has no name to show.
                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_TOOL_ASSIGNMENT_EX_CREATED_FOR_MSG"),
                                                                  nToolAssignmentUID),
                                 string.Format(L.GetEN("NEW_TOOL_ASSIGNMENT_EX_CREATED_FOR_MSG"),
                                                               nToolAssignmentUID),
                                 nImportUID);

                }

            }
            else
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose, string.Format(L.__("TOOL_ASSIGNMENT_EX_FOUND_MSG"),
                                                                  nToolAssignmentUID),
                                string.Format(L.GetEN("TOOL_ASSIGNMENT_EX_FOUND_MSG"),
                                                              nToolAssignmentUID),
                                nImportUID);
            }
            return p;

        }



        //========================================
        // ToolAssignment
        //========================================
        private static ToolAssignment FindOrMakeToolAssignment(Guid nAssetUID, DateTime? dtLoanDate, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {

            ToolAssignment p = null;

            // Without a loan date no lookup is done and nothing is made (tLoanDate is required),
            // so null is returned.
            if (dtLoanDate.HasValue)
            {
                // The loan date must match exactly, so two loans of the same asset at different
                // times count as separate assignments.
                p = db.ToolAssignments.Where(x => x.nAssetUID == nAssetUID
                    && x.lDeleted == 0
                    && x.lActive != 0
                    && x.tLoanDate == dtLoanDate).FirstOrDefault();
            }
            else return null;
            if (p == null)
            {
                // The lookup matches on nAssetUID, so this initializer sets it on the new row.
                p = new ToolAssignment()
                {
                    nToolAssignmentUID = GuidHelper.KnownGuids.GuidNewRecord,
                    nAssetUID = nAssetUID,
                    tLoanDate = dtLoanDate.Value,
                    nImportUID = nImportUID
                };
                if (saveToDb)
                {
                    p.Insert(db);

                    // The created and found messages are formatted with the asset UID.
                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_TOOL_ASSIGNMENT_CREATED_FOR_MSG"),
                                                                  nAssetUID),
                                 string.Format(L.GetEN("NEW_TOOL_ASSIGNMENT_CREATED_FOR_MSG"),
                                                               nAssetUID),
                                 nImportUID);

                }

            }
            else
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose, string.Format(L.__("TOOL_ASSIGNMENT_FOUND_FOR_MSG"),
                                                                  nAssetUID),
                                string.Format(L.GetEN("TOOL_ASSIGNMENT_FOUND_FOR_MSG"),
                                                              nAssetUID),
                                nImportUID);
            }
            // Returns the found or new assignment; null comes back only through the missing-date
            // branch above.
            return p;

        }



        //========================================
        // TypeProcedureDefault
        //========================================
        private static TypeProcedureDefault FindOrMakeTypeProcedureDefault(Guid nTypeUID, Guid nProcedureUID, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            // A default is keyed on the type and procedure pair; neither UID alone decides a
            // match.
            TypeProcedureDefault p = db.TypeProcedureDefaults.Where(x => x.nProcedureUID == nProcedureUID
                && x.lDeleted == 0
                && x.lActive != 0
                && x.nTypeUID == nTypeUID).FirstOrDefault();
            if (p == null)
            {
                p = new TypeProcedureDefault()
                {
                    nTypeProcedureDefaultUID = GuidHelper.KnownGuids.GuidNewRecord,
                    nProcedureUID = nProcedureUID,
                    nTypeUID = nTypeUID,
                    nImportUID = nImportUID
                };
                if (saveToDb)
                {
                    p.Insert(db);

                    // Both UIDs are passed to the message format, so the text can show the type
                    // and the procedure.
                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_TYPE_PROCEDURE_DEFAULT_CREATED_FOR_MSG"),
                                                                  nTypeUID, nProcedureUID),
                                 string.Format(L.GetEN("NEW_TYPE_PROCEDURE_DEFAULT_CREATED_FOR_MSG"),
                                                               nTypeUID, nProcedureUID),
                                 nImportUID);

                }

            }
            else
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose, string.Format(L.__("TYPE_PROCEDURE_DEFAULT_FOUND_FOR_MSG"),
                                                                  nTypeUID, nProcedureUID),
                                string.Format(L.GetEN("TYPE_PROCEDURE_DEFAULT_FOUND_FOR_MSG"),
                                                              nTypeUID, nProcedureUID),
                                nImportUID);
            }
            return p;

        }


        //========================================
        // Unit
        //========================================
        private static Unit FindOrMakeUnit(string cData, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            // An empty string returns the unit stored under a fixed UID through Unit.Retrieve,
            // with no symbol lookup, insert or log. cData must be non-null, because Length is read
            // first.
            if (cData.Length == 0)
                return Unit.Retrieve(Guid.Parse("5f8106e3-cc5a-47d0-8db9-2a0724b56530"));
            else if (cData.Contains("::"))
            {
                // A "prefix::base" value is split on the separator: "k::Hz" gives ["k", "Hz"], so
                // the prefix is vData[0] and the base unit is vData[1]. Only the first two pieces
                // are used, so "a::b::c" reads as prefix "a" and base "b". "::Hz" gives an empty
                // prefix and takes the unprefixed path.
                string[] vData = cData.Split(new string[] { "::" }, StringSplitOptions.None);
                return FindOrMakeUnit(vData[1], vData[0], db, nImportUID, ref sbLogVerbose, saveToDb);
            }
            else
                return FindOrMakeUnit(cData, string.Empty, db, nImportUID, ref sbLogVerbose, saveToDb);
        }



        /// <summary>
        /// Units are matched on base unit, prefix and code, and a prefixed lookup also checks the
        /// conversion exponent. Unlike the other helpers, lActive is not tested, only lDeleted.
        /// </summary>
        private static Unit FindOrMakeUnit(string cBaseUnit, string cPrefix, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            // The code is the first character of the base unit, 'H' for "Hz". An empty base unit,
            // as from "k::", has no first character and throws IndexOutOfRangeException.
            char nCode = cBaseUnit[0];

            Unit p = null;

            // A blank or whitespace prefix takes the branch that requires a null stored cPrefix. A
            // row saved with an empty-string prefix is therefore not matched there.
            if (cPrefix.Trim().Length > 0)
            {
                // MetTeam gives the exponent for the prefix, and the stored nConversionFactor must
                // equal it for a match.
                int nConversionFactor = MetTeam.GetConversionFactorExponentFromPrefix(cPrefix);
                p = db.Units.Where(x => x.cBaseUnit == cBaseUnit && x.cPrefix == cPrefix && x.nCode == nCode && x.nConversionFactor == nConversionFactor && x.lDeleted == 0).FirstOrDefault();
            }
            else
                p = db.Units.Where(x => x.cBaseUnit == cBaseUnit && x.cPrefix == null && x.nCode == nCode && x.lDeleted == 0).FirstOrDefault();

            if (p == null)
            {
                // The symbol joins prefix and base unchanged: prefix "k" and base "Hz" give "kHz";
                // with no prefix it is just the base.
                p = new Unit()
                {
                    nUnitUID = GuidHelper.KnownGuids.GuidNewRecord,
                    cUnitSymbol = cPrefix + cBaseUnit,
                    cBaseUnit = cBaseUnit
                };
                // A blank prefix is stored as null so that later unprefixed lookups, which test
                // cPrefix == null, find this unit.
                if (cPrefix.Trim().Length == 0)
                    p.cPrefix = null;
                else
                    p.cPrefix = cPrefix;
                p.nImportUID = nImportUID;
                p.nCode = nCode;
                // The exponent is computed from the stored prefix (null when none was given), so
                // it matches what the prefixed lookup compares against.
                p.nConversionFactor = MetTeam.GetConversionFactorExponentFromPrefix(p.cPrefix);


                if (saveToDb)
                {
                    p.Insert(db);


                    // The created and found messages show the combined symbol, prefix plus base.
                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_UNIT_CREATED_MSG"),
                                                                  cPrefix + cBaseUnit),
                                 string.Format(L.GetEN("NEW_UNIT_CREATED_MSG"),
                                                               cPrefix + cBaseUnit),
                                 nImportUID);

                }
            }
            else
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose, string.Format(L.__("UNIT_FOUND_MSG"),
                                                                  cPrefix + cBaseUnit),
                                string.Format(L.GetEN("UNIT_FOUND_MSG"),
                                                              cPrefix + cBaseUnit),
                                nImportUID);
            }
            // Found or new, the unit is returned the same way; with saveToDb false a new unit is
            // never inserted and nothing is logged.
            return p;

        }

    }
}
