/*
 * Turns saved find-screen search criteria into grid filters. Load calls a stored procedure scoped
 * by context, user, the current user's active facility and its type, and the application mode, and
 * unpacks a packed flag column into StartsWith, Exact and Between. FromJSON rebuilds a criterion
 * posted from the client. ToFilter turns either kind into a DataFilter, looking up the SQL column
 * from the context element when SQLValue is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using bravator.Helpers;
using System.Data.Linq;

namespace bravator.Models
{
    public class FindGridSearchCriteria
    {
        public String Label { get; set; }
        public String Value { get; set; }
        public String SQLValue { get; set; }
        public Guid ContextElementUID { get; set; }

        public Boolean StartsWith { get; set; } = false;
        public Boolean Exact { get; set; } = false;
        public Boolean Between { get; set; } = false;

        public static List<FindGridSearchCriteria> Load(String Context, Guid UserUID)
        {
            List<FindGridSearchCriteria> list = new List<FindGridSearchCriteria>();

            // With no active facility the facility type is passed to the procedure as null instead
            // of failing.
            Facility f = NorbetraUser.CurrentUser.GetActiveFacility();
            String type = f != null ? f.cFacilityType : null;

            using (CymeToDataContext ctx = new CymeToDataContext())
            {
                // ToList reads every row before the data context is disposed at the end of the
                // using block.
                List<spl_FindScreens_GetSearchCriteriaResult> results = ctx.spl_FindScreens_GetSearchCriteria(Context, UserUID, null, NorbetraUser.CurrentUser.ActiveFacility, type, ApplicationMode.Current.ToString()).ToList();

                foreach (var result in results)
                {
                    if (result != null)
                    {
                        FindGridSearchCriteria screen = new FindGridSearchCriteria();

                        // The StartsWith column carries bit flags: 8 means starts-with, 4 means
                        // exact and 2 means between. A null column counts as 0, leaving all three
                        // false; for example, 10 sets StartsWith and Between but not Exact.
                        int StartsWith = (result.StartsWith ?? 0) & 8;
                        int Exact = (result.StartsWith ?? 0) & 4;
                        int Between = (result.StartsWith ?? 0) & 2;

                        screen.StartsWith = StartsWith == 8;
                        screen.Exact = Exact == 4;
                        screen.Between = Between == 2;

                        screen.Value = result.SearchValue;
                        screen.Label = result.cDefaultLabel;
                        screen.SQLValue = result.cValue;
                        screen.ContextElementUID = result.nContextElementUID;

                        list.Add(screen);
                    }
                }

                return list;
            }
        }

        public DataFilter ToFilter()
        {
            // FromJSON never sets SQLValue, so criteria built from the client reach this lookup;
            // if the context element isn't found, the column stays empty.
            if (String.IsNullOrEmpty(SQLValue))
            {
                ContextElement ce = ContextElement.Retrieve(ContextElementUID);
                if (ce != null)
                {
                    SQLValue = ce.cValue;
                }
            }

            String Operation = "=";
            // StartsWith outranks Exact: both set gives STARTSWITH, only Exact gives =, and
            // neither gives CONTAINS.
            if (!Exact && !StartsWith)
                Operation = "CONTAINS";
            else if (StartsWith)
                Operation = "STARTSWITH";
            else
                Operation = "=";

            DataFilter Filter = new DataFilter
            {
                Column = SQLValue,
                Operation = Operation,
                Value = Value
            };

            return Filter;
        }

        public static FindGridSearchCriteria FromJSON(Dictionary<String, Object> value)
        {
            // Each key must be present, and StartsWith and Exact must parse as true or false;
            // otherwise the indexer or Boolean.Parse throws.
            FindGridSearchCriteria filter = new FindGridSearchCriteria
            {
                Label = value["Label"].ToString(),
                Value = value["Value"].ToString(),
                StartsWith = Boolean.Parse(value["StartsWith"].ToString()),
                Exact = Boolean.Parse(value["Exact"].ToString()),
                ContextElementUID = Guid.Parse(value["ContextElementUID"].ToString())
            };

            return filter;
        }
    }
}
