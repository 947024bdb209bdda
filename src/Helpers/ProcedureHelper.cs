/*
 * Reads, clones and deactivates a procedure together with its dependent rows in ProcedureEx,
 * TypeProcedureDefaults, ProcedureStandards, ProcedurePartDefaults and ProcedureFiles. Cloning has
 * two halves. GetCloneInfo loads the source records through SetCloneRecords, which strips their
 * keys, and flattens them into one string of JSON segments joined by ")::(", with the items of
 * each list joined by '|'. AddTypeProcedureDefaults, AddProcedureStandards and
 * AddProcedurePartDefaults each take one such list segment, deserialize every item and insert it
 * under a new procedure id. DeactivateProcedureAndDependents works on a caller's data context,
 * clearing lActive on the procedure and its active, non-deleted dependents and recording an audit
 * reason per table. Most lookups count a row only when lDeleted is 0 and lActive is nonzero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using bravator.Models;
using bravator.Json;
using Newtonsoft.Json;

using GuidHelper;

namespace bravator.Helpers
{
    public class ProcedureHelper
    {
        /// <summary>
        /// Returns the cProperty type text of the procedure loaded by Procedure.Retrieve, or an
        /// empty string when no procedure comes back for the id.
        /// </summary>
        public static string GetProcedureType(Guid id)
        {
            Procedure p = Procedure.Retrieve(id);
            if (p == null) { return string.Empty; }
            return p.cProcedureType;
        }

        /// <summary>
        /// Gives the same result as GetProcedureStandardUIDs: the nTypeUID of each active,
        /// non-deleted standard row of the procedure. Entries may be null because the selected
        /// column is a Guid?.
        /// </summary>
        public static Guid?[] GetProcedureStandardTypes(Guid id)
        {
            return GetProcedureStandardUIDs(id);
        }

        /// <summary>
        /// True when the procedure has at least one active, non-deleted standard row; an id with no
        /// rows gives an empty array and so false.
        /// </summary>
        public static bool HasProcedureStandardTypes(Guid id)
        {
            Guid?[] stnds = GetProcedureStandardUIDs(id);

            return stnds.Count() > 0;
        }

        /// <summary>
        /// Queries ProcedureStandards in its own short-lived context. ToArray runs the query before
        /// the context is disposed, so the caller gets finished data rather than a deferred query
        /// over a closed context.
        /// </summary>
        private static Guid?[] GetProcedureStandardUIDs(Guid id)
        {
            using (CymeToDataContext ctx = new CymeToDataContext())
            {
                Guid?[] nstnds = (from pst in ctx.ProcedureStandards
                                  where pst.nProcedureUID == id
                                        && pst.lDeleted == 0
                                        && pst.lActive != 0
                                  select pst.nTypeUID).ToArray();

                return nstnds;
            }
        }
        /// <summary>
        /// Builds the clone payload in this order: procedure JSON, ProcedureEx JSON, then the type
        /// defaults, standards and part defaults segments, with ")::(" between all five. Returns
        /// true whenever it completes.
        /// </summary>
        public static bool GetCloneInfo(Guid id, double utcOffset, out string jsonProcedureCloneInfo)
        {
            Procedure pr = new Procedure();
            ProcedureEx prx = new ProcedureEx();
            List<TypeProcedureDefault> tpd = new List<TypeProcedureDefault>();
            List<ProcedureStandard> psd = new List<ProcedureStandard>();
            List<ProcedurePartDefault> ppd = new List<ProcedurePartDefault>();
            // Left null so SetCloneRecords skips the files query, which keeps procedure files out
            // of the payload.
            List<ProcedureFile> pf = null;
            
            // SetCloneRecords overwrites pr and prx with the stored rows when they are found. It
            // replaces each list only when matching rows exist, so a table with no rows leaves the
            // empty list created above and yields an empty segment.
            SetCloneRecords(id, ref pr, ref prx, ref tpd, ref psd, ref ppd, ref pf);

            StringBuilder toClone = new StringBuilder();
            toClone.Append(pr.ToFullJSON());
            toClone.Append(")::(");
            toClone.Append(prx.ToFullJSON());
            toClone.Append(")::(");
            // Every item except the last is followed by '|', and the last one is appended without
            // a separator below, so there is no trailing '|'. Items A, B, C give "A|B|C", one item
            // gives "A", and none gives an empty segment between two ")::(" markers.
            for (int ix = 0; ix < tpd.Count - 1; ix++)
            {
                toClone.Append(tpd[ix].ToFullJSON());
                toClone.Append("|");
            }
            if (tpd.Count > 0) { toClone.Append(tpd[tpd.Count - 1].ToFullJSON()); }
            toClone.Append(")::(");
            // Standards use the same '|' join as the type defaults.
            for (int ix = 0; ix < psd.Count - 1; ix++)
            {
                toClone.Append(psd[ix].ToFullJSON());
                toClone.Append("|");
            }
            if (psd.Count > 0) { toClone.Append(psd[psd.Count - 1].ToFullJSON()); }
            toClone.Append(")::(");
            // Part defaults use the same '|' join, and this is the final segment, so no ")::("
            // follows it.
            for (int ix = 0; ix < ppd.Count - 1; ix++)
            {
                toClone.Append(ppd[ix].ToFullJSON());
                toClone.Append("|");
            }
            if (ppd.Count > 0) { toClone.Append(ppd[ppd.Count - 1].ToFullJSON()); }
            jsonProcedureCloneInfo = toClone.ToString();
            return true;
        }

        /// <summary>
        /// Splits the '|'-joined segment, deserializes each item as a TypeProcedureDefault and
        /// inserts it under newID. Because of RemoveEmptyEntries, an empty segment inserts nothing,
        /// while "A|B" inserts two rows.
        /// </summary>
        public static bool AddTypeProcedureDefaults(Guid newID, string typeProcedureDefaultsToClone)
        {
            string[] tpds = typeProcedureDefaultsToClone.Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);

            // Dates are read through ExtJsonDateConverter. Null JSON values are skipped, so the
            // new object keeps its own defaults for those properties.
            JsonSerializer ser = new JsonSerializer();
            ser.Converters.Add(new ExtJsonDateConverter());
            ser.NullValueHandling = NullValueHandling.Ignore;

            foreach (string tpdjson in tpds)
            {
                using (System.IO.StringReader stringReader = new System.IO.StringReader(tpdjson))
                {

                    JsonReader jsonReader = new JsonTextReader(stringReader);
                    TypeProcedureDefault tpd = new TypeProcedureDefault();
                    tpd = ser.Deserialize<TypeProcedureDefault>(jsonReader);
                    // Reparents the copy to the new procedure and sets its key to
                    // KnownGuids.GuidNewRecord, the same marker SetCloneRecords gave it, before
                    // Insert.
                    tpd.nProcedureUID = newID;
                    tpd.nTypeProcedureDefaultUID = KnownGuids.GuidNewRecord;
                    tpd.Insert();
                    // Writes one audit reason per inserted row, against the TypeProcedureDefaults
                    // table.
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "TypeProcedureDefaults", "MET/TEAM");
                }
            }
            return true;
        }

        /// <summary>
        /// Uses the same split, deserialize and insert loop as AddTypeProcedureDefaults, here for
        /// ProcedureStandard rows, without the audit call.
        /// </summary>
        public static bool AddProcedureStandards(Guid newID, string procedureStandardsToClone)
        {
            string[] psts = procedureStandardsToClone.Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);

            JsonSerializer ser = new JsonSerializer();
            ser.Converters.Add(new ExtJsonDateConverter());
            ser.NullValueHandling = NullValueHandling.Ignore;

            foreach (string pstjson in psts)
            {
                using (System.IO.StringReader stringReader = new System.IO.StringReader(pstjson))
                {

                    JsonReader jsonReader = new JsonTextReader(stringReader);
                    ProcedureStandard pst = new ProcedureStandard();
                    pst = ser.Deserialize<ProcedureStandard>(jsonReader);
                    pst.nProcedureUID = newID;
                    pst.nProcedureStandardUID = KnownGuids.GuidNewRecord;
                    pst.Insert();
                }
            }
            return true;
        }

        /// <summary>
        /// Uses the same split, deserialize and insert loop for ProcedurePartDefault rows, each
        /// reparented to newID and given the new-record key.
        /// </summary>
        public static bool AddProcedurePartDefaults(Guid newID, string procedurePartDefaultsToClone)
        {
            string[] procparts = procedurePartDefaultsToClone.Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);

            JsonSerializer ser = new JsonSerializer();
            ser.Converters.Add(new ExtJsonDateConverter());
            ser.NullValueHandling = NullValueHandling.Ignore;

            foreach (string toclone in procparts)
            {
                using (System.IO.StringReader stringReader = new System.IO.StringReader(toclone))
                {

                    JsonReader jsonReader = new JsonTextReader(stringReader);
                    ProcedurePartDefault proc = new ProcedurePartDefault();
                    proc = ser.Deserialize<ProcedurePartDefault>(jsonReader);
                    proc.nProcedureUID = newID;
                    proc.nProcedurePartDefaultUID = KnownGuids.GuidNewRecord;
                    proc.Insert();
                }
            }
            return true;
        }

        /// <summary>
        /// Loads the procedure and its dependents from a fresh context, then prepares them for
        /// copying. A ref target is replaced only when matching rows exist, so the caller's initial
        /// objects and lists remain when data is missing. Passing procedureFiles as null skips both
        /// the files query and the files key reset.
        /// </summary>
        public static void SetCloneRecords(Guid id, ref Procedure p, ref ProcedureEx x
            , ref List<TypeProcedureDefault> typeProcedureDefaults
            , ref List<ProcedureStandard> procedureStandards
            , ref List<ProcedurePartDefault> procedurePartDefaults
            , ref List<ProcedureFile> procedureFiles)
        {
            using (bravator.Models.CymeToDataContext ctx = new bravator.Models.CymeToDataContext())
            {
                var prs = from pr in ctx.Procedures
                          where pr.nProcedureUID == id
                            && pr.lDeleted == 0
                            && pr.lActive != 0
                          select pr;
                if (prs.Any()) { p = prs.First(); }

                // ProcedureEx is matched on nProcedureUID alone, with no active or deleted filter,
                // and the first row is taken.
                var pxs = from xt in ctx.ProcedureEx
                          where xt.nProcedureUID == id
                          select xt;
                if (pxs.Any()) { x = pxs.First(); }

                var pss = from ps in ctx.ProcedureStandards
                          where ps.nProcedureUID == id
                            && ps.lDeleted == 0
                            && ps.lActive != 0
                          select ps;
                if (pss.Any()) { procedureStandards = pss.ToList(); }

                var ppds = from ppd in ctx.ProcedurePartDefaults
                           where ppd.nProcedureUID == id
                             && ppd.lDeleted == 0
                             && ppd.lActive != 0
                           select ppd;
                if (ppds.Any()) { procedurePartDefaults = ppds.ToList(); }

                var tpds = from tpd in ctx.TypeProcedureDefaults
                           where tpd.nProcedureUID == id
                             && tpd.lDeleted == 0
                             && tpd.lActive != 0
                           select tpd;
                if (tpds.Any()) { typeProcedureDefaults = tpds.ToList(); }

                // A non-null list is what requests the files; null leaves it untouched.
                if (procedureFiles != null)
                {
                    var pfs = from f in ctx.ProcedureFiles
                              where f.nProcedureUID == id
                                && f.lDeleted == 0
                                && f.lActive != 0
                              select f;
                    if (pfs.Any()) { procedureFiles = pfs.ToList(); }
                }
            }

            // The copy drops its attachment template, procedure file and approver links.
            p.nAttTemplateUID = null;
            p.nProcedureFileUID = null;
            p.nApprovedByUID = null;
            p.lLocked = 0; //is set to unlocked for a clone

            // Each record's own key and its nProcedureUID become KnownGuids.GuidNewRecord, so no
            // copied row still points at the source procedure. The Add methods later set
            // nProcedureUID to the real new id.
            x.nProcedureExUID = KnownGuids.GuidNewRecord;
            x.nProcedureUID = KnownGuids.GuidNewRecord;

            foreach (var i in typeProcedureDefaults)
            {
                i.nTypeProcedureDefaultUID = KnownGuids.GuidNewRecord;
                i.nProcedureUID = KnownGuids.GuidNewRecord;
            }

            foreach (var ii in procedurePartDefaults)
            {
                ii.nProcedurePartDefaultUID = KnownGuids.GuidNewRecord;
                ii.nProcedureUID = KnownGuids.GuidNewRecord;
            }

            foreach (var iii in procedureStandards)
            {
                iii.nProcedureStandardUID = KnownGuids.GuidNewRecord;
                iii.nProcedureUID = KnownGuids.GuidNewRecord;
            }

            if (procedureFiles != null)
            {
                foreach (var iv in procedureFiles)
                {
                    iv.nProcedureFileUID = KnownGuids.GuidNewRecord;
                    iv.nProcedureUID = KnownGuids.GuidNewRecord;
                }
            }
        }

        /// <summary>
        /// Deactivates the procedure and its active, non-deleted dependents in five tables, all
        /// through the caller's db. Each table's rows are updated first, then one audit reason is
        /// written for that table, even when it had no rows. The id must name an existing
        /// procedure, since the retrieved object is used directly.
        /// </summary>
        public static void DeactivateProcedureAndDependents(CymeToDataContext db, Guid nProcedureUID, string localTimeStamp, ref StringBuilder sbLog)
        {
            Procedure procedure = Procedure.Retrieve(nProcedureUID, db);
            procedure.lActive = 0;
            procedure.Update(db);
            AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Procedures", "MET/TEAM");

            // Dependents are found by the procedure's own nProcedureUID; rows that are already
            // inactive or deleted are left as they are.
            List<ProcedureEx> pxList = (from x in db.ProcedureEx
                                        where x.nProcedureUID == procedure.nProcedureUID && x.lActive != 0 && x.lDeleted == 0
                                        select x).ToList();
            foreach (ProcedureEx orm in pxList)
            {
                orm.lActive = 0;
                orm.Update(db);
            }
            AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "ProcedureEx", "MET/TEAM");
            List<TypeProcedureDefault> tpdList = (from tpd in db.TypeProcedureDefaults
                                                  where tpd.nProcedureUID == procedure.nProcedureUID && tpd.lActive != 0 && tpd.lDeleted == 0
                                                  select tpd).ToList();
            foreach (TypeProcedureDefault orm in tpdList)
            {
                orm.lActive = 0;
                orm.Update(db);
            }
            AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "TypeProcedureDefaults", "MET/TEAM");
            List<ProcedureStandard> psList = (from ps in db.ProcedureStandards
                                              where ps.nProcedureUID == procedure.nProcedureUID && ps.lActive != 0 && ps.lDeleted == 0
                                              select ps).ToList();
            foreach (ProcedureStandard orm in psList)
            {
                orm.lActive = 0;
                orm.Update(db);
            }
            AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "ProcedureStandards", "MET/TEAM");
            List<ProcedurePartDefault> ppdList = (from ppd in db.ProcedurePartDefaults
                                                  where ppd.nProcedureUID == procedure.nProcedureUID && ppd.lActive != 0 && ppd.lDeleted == 0
                                                  select ppd).ToList();
            foreach (ProcedurePartDefault orm in ppdList)
            {
                orm.lActive = 0;
                orm.Update(db);
            }
            AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "ProcedurePartDefaults", "MET/TEAM");
            List<ProcedureFile> pfList = (from pf in db.ProcedureFiles
                                          where pf.nProcedureUID == procedure.nProcedureUID && pf.lActive != 0 && pf.lDeleted == 0
                                          select pf).ToList();
            foreach (ProcedureFile orm in pfList)
            {
                orm.lActive = 0;
                orm.Update(db);
            }
            AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "ProcedureFiles", "MET/TEAM");
            // Appends one tab-indented log line, prefixed with the caller's localTimeStamp, naming
            // the deactivated procedure.
            sbLog.AppendLine(String.Format("{0}\t\tProcedure set to inactive: {1}.", localTimeStamp, procedure.cProcedureName));
        }
    }
}
