/*
 * Answers several field and access questions. It reports which fields of a model are required,
 * using UCIData rows whose cProperty is "Required". It also gives a fixed map of security model
 * nodes to their parents, whether a real user is signed in, and whether a request parameter holds
 * SQL-like text. Required flags are stored as "True" or "False" strings by SetRequired and parsed
 * back with Boolean.TryParse by the two readers. The readers count only active, non-deleted rows,
 * while SetRequired finds a row in any state and reactivates it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using bravator.Models;

namespace bravator.Helpers
{
    public class SecurityHelper
    {
        #region Hardcoded Security Definitions
        /// <summary>
        /// Collects the cField of every active, non-deleted Required row for the model whose value
        /// parses as true. Rows whose value reads false or fails to parse are left out, and the
        /// list is empty when none qualify.
        /// </summary>
        public static List<string> GetBulkIsRequired(string table)
        {
            List<string> required = new List<string>();
            using (CymeToDataContext ctx = new CymeToDataContext())
            {
                var ucidatas = (from ucidata in ctx.UCIData
                                              where ucidata.cModel == table
                                              && ucidata.cProperty == "Required"
                                              && ucidata.lActive != 0
                                              && ucidata.lDeleted == 0
                                              select ucidata).ToList();

                if(ucidatas != null)
                {
                    bool bval = false;
                    foreach(var ucidata in ucidatas)
                    {
                        if (Boolean.TryParse(ucidata.cValue, out bval))
                            if (bval)
                                required.Add(ucidata.cField);
                    }
                }
            }

            return required;
        }

        public static Char GetMETCALSecurityModelPathDelimiter()
        {
            return '.';
        }

        public static String GetMETCALSecurityModelRootId()
        {
            return "root";
        }

        /// <summary>
        /// Maps each node name to its parent: four top-level nodes sit under the root id, and
        /// "Manage Workstation" sits under the Configure Tab node. Dictionary.Add throws on a
        /// repeated key, so each name may appear only once.
        /// </summary>
        public static Dictionary<String, String> GetMETCALSecurityModels()
        {
            Dictionary<String, String> metcalSecurityModel = new Dictionary<string,string>();
            String METCALSecurityModelRootId = GetMETCALSecurityModelRootId();
            metcalSecurityModel.Add("MET/CAL General Options", METCALSecurityModelRootId);
            metcalSecurityModel.Add("MET/CAL Setup Tab", METCALSecurityModelRootId);
            metcalSecurityModel.Add("MET/CAL Run Tab", METCALSecurityModelRootId);
            metcalSecurityModel.Add("MET/CAL Configure Tab", METCALSecurityModelRootId);
            metcalSecurityModel.Add("Manage Workstation", "MET/CAL Configure Tab");

            return metcalSecurityModel;
        }

        /// <summary>
        /// Builds a new list of four node ids on each call, so callers may change it freely.
        /// </summary>
        public static List<String> GetMETCALSecurityParentNodes()
        {
            return new List<String>() { "CONFIGURE_View", "RUN_View", "SETUP_View", "CONFIGURE_IMITATE_WORKSTATION" };
        }

        /// <summary>
        /// Uses the first active, non-deleted Required row for this model and field. Returns false
        /// when there is no such row or its value does not parse.
        /// </summary>
        public static bool IsRequired(string table, string field)
        {
            using (CymeToDataContext ctx = new CymeToDataContext())
            {
                var ucidata = ctx.UCIData.Where(ucidata => ucidata.cModel == table
                    && ucidata.cField == field
                    && ucidata.cProperty == "Required"
                    && ucidata.lActive != 0
                    && ucidata.lDeleted == 0).FirstOrDefault();

                if(ucidata != null)
                {
                    bool value = false;
                    if(Boolean.TryParse(ucidata.cValue,out value))
                    {
                        return value;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Updates or inserts the "Required" row, finding it even when inactive or deleted, and
        /// brings it back to life. For the three facility fields of RecallModel it also writes
        /// "Enabled" as true, so a required field is never left disabled there.
        /// </summary>
        public static void SetRequired(string table, string field, bool value)
        {
            using (CymeToDataContext ctx = new CymeToDataContext())
            {
                var ucidata = ctx.UCIData.Where(ucidata => ucidata.cModel == table
                    && ucidata.cField == field
                    && ucidata.cProperty == "Required").FirstOrDefault();

                if (ucidata != null)
                {
                    ucidata.lActive = -1;
                    ucidata.lDeleted = 0;
                    // bool.ToString writes "True" or "False", which Boolean.TryParse reads back in
                    // IsRequired and GetBulkIsRequired.
                    ucidata.cValue = value.ToString();
                    ucidata.Update(ctx);
                }
                else
                {
                    // A new row gets only model, field, property and value from here.
                    UCIData ucidta = new UCIData
                    {
                        cModel = table,
                        cField = field,
                        cProperty = "Required",
                        cValue = value.ToString()
                    };
                    ucidta.Insert(ctx);
                }

                // Keys have the form "field:table"; for example, field "lServiceFacility" on table
                // "RecallModel" gives "lServiceFacility:RecallModel". For these keys, Enabled is
                // written as true whatever value was passed.
                HashSet<string> depFields = new HashSet<string>() {
                    "lAssignedFacility:RecallModel",
                    "lServiceFacility:RecallModel",
                    "lAuthorizingFacility:RecallModel"
                };

                if (depFields.Contains(field + ":" + table))
                {
                    var ucienabled = ctx.UCIData.Where(ucidata => ucidata.cModel == table
                        && ucidata.cField == field
                        && ucidata.cProperty == "Enabled").FirstOrDefault();
                    if (ucienabled != null)
                    {
                        ucienabled.lActive = -1;
                        ucienabled.lDeleted = 0;
                        ucienabled.cValue = bool.TrueString;
                        ucienabled.Update(ctx);
                    }
                    else
                    {
                        UCIData ucidta = new UCIData
                        {
                            cModel = table,
                            cField = field,
                            cProperty = "Enabled",
                            cValue = bool.TrueString
                        };
                        ucidta.Insert(ctx);
                    }
                }
            }
        }

        #region Authentication
        /// <summary>
        /// A null CurrentUser is treated as NullUser, so both the missing-user case and the
        /// NullUser case read as false.
        /// </summary>
        public static bool IsAuthenticated
        {
            get
            {

                if ((NorbetraUser.CurrentUser ?? NorbetraUser.NullUser).nUserUID == NorbetraUser.NullUser.nUserUID)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Returns true to reject the parameter, and null is accepted. The text is upper-cased
        /// first, so matching ignores case, and any ';' or "CHAR(" rejects it at once.
        /// </summary>
        public static bool RejectParameterValue(string parameter)
        {
            if (parameter == null)
                return false;

            parameter = parameter.ToUpper();
            if ( parameter.Contains(";") || parameter.Contains("CHAR(") )
                return true;

            HashSet<string> items = new HashSet<string>() {
                "CHAR ",
                "DROP ",
                "CREATE ",
                "TRUNCATE ",
                "DELETE ",
                "INSERT ",
                "UPDATE ",
                "SELECT ",
                "UNION ",
                "JOIN ",
                "CASE ",
                "IF ",
                "IIF",
                "THEN ",
                "ELSE ",
                "CHOOSE ",
                "FROM ",
                "WHERE "
            };

            // A keyword rejects the parameter only when IsDangerous finds it right after one of
            // its separator characters. For example, "X=SELECT 1" contains "=SELECT " and is
            // rejected, while "SELECTION" never matches "SELECT " because of the trailing space.
            foreach (string item in items)
                if (parameter.Contains(item))
                    if (IsDangerous(parameter, item))
                        return true;

            return false;
        }

        /// <summary>
        /// True when item appears immediately after a space, '{', '(', ',', '=', '/', '|' or ';'.
        /// </summary>
        private static Boolean IsDangerous(string parameter, string item)
        {
            parameter = parameter.ToUpper();
            item = item.ToUpper();
            HashSet<char> chars = new HashSet<char>() { ' ', '{', '(', ',', '=', '/', '|', ';' };
            foreach (char c in chars)
                if (parameter.Contains(string.Format("{0}{1}", c, item)))
                    return true;

            return false;
        }
        #endregion
        #endregion
    }
}
