/*
 * Serves user-customizable field settings and combo (drop-down) lists over MVC actions, mostly as
 * JSON or as XML strings. Field state is read from UCIData property rows and
 * SecurityGroupFieldLinks, and the Change* actions write new property rows. The pool of available
 * combo entries is cached as one XML string in application state under "AvailableComboData";
 * adding or deleting entries clears that cache so the next read rebuilds it. Per-field ComboData
 * rows, global or per facility, hold the chosen entries in nOrder, and a ComboDataLink makes a
 * field use another field's rows instead of its own. SubmitComboDataChanges runs UpdateComboData,
 * which returns the additions and removals it made, then replays them through
 * UpdateComboDataForOtherFacility for each facility that has its own list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using GuidHelper;
using bravator.Models;
using bravator.Helpers;
using bravator.Json;

namespace bravator.Controllers {
    [System.Data.Linq.Mapping.Table(Name = "UCIData")]
    public class UCIController : ControllerBase {
        /// <summary>
        /// Returns {enabled, visible, required} for one screen field, or an empty JSON array when
        /// GetFieldSecurity returns null, so the client must handle both shapes. Enabled and
        /// visible start true only when no active, undeleted security link points at that property
        /// row; otherwise they start false and the matching security entries decide them.
        /// </summary>
        [System.Web.Mvc.HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [System.Web.Mvc.ValidateAntiForgeryToken]
        public System.Web.Mvc.JsonResult GetFieldSecurityForUser(string Screen, string FieldName) {
            using (CymeToDataContext db = new CymeToDataContext()) {
                var sec = UCIData.GetFieldSecurity(Screen, FieldName);
                if (sec != null) {
                    var result = false;
                    var visible = false;
                    var isRequired = false;

                    //These are required before checking the security policies
                    var enabledProperty = UCIData.GetFieldProperty(Screen, FieldName, "Enabled", "1");
                    var visibleProperty = UCIData.GetFieldProperty(Screen, FieldName, "Visible", "1");

                    var required = UCIData.GetFieldProperty(Screen, FieldName, "Required", "False");

                    //Field is enabled by default unless there is a security policy
                    result = !db.SecurityGroupFieldLinks.Where(sgfl => sgfl.nUCIDataUID == enabledProperty.nUCIDataUID && sgfl.lActive != 0 && sgfl.lDeleted == 0).Any();

                    //Field is visible by default unless there is a security policy
                    visible = !db.SecurityGroupFieldLinks.Where(sgfl => sgfl.nUCIDataUID == visibleProperty.nUCIDataUID && sgfl.lActive != 0 && sgfl.lDeleted == 0).Any();

                    // Only the text "true", in any case and after trimming, marks the field
                    // required; "1" or "yes" leave it optional.
                    if (required.cValue.Trim().ToLower() == "true")
                        isRequired = true;

                    foreach (var security in sec) {
                        // An entry applies when one of the user's groups has the same name, or
                        // when the user is an administrator who belongs to at least one group. A
                        // flag that is already true stays true, so one granting entry wins over
                        // any number of denying ones: with entries A (lEnabled false) and B
                        // (lEnabled true) and a user in both, A leaves enabled false and B turns
                        // it true. A null flag on the entry counts as true.
                        if (NorbetraUser.CurrentUser.SecurityGroups.Any(w => (w.cGroupName ?? string.Empty) == (security.cGroupName ?? string.Empty) || NorbetraUser.CurrentUser.IsAdministrator)) {
                            if (!result)
                                result = (security.lEnabled != null) ? security.lEnabled.Value : true;
                            if (!visible)
                                visible = (security.lVisible != null) ? security.lVisible.Value : true;
                        }
                    }
                    return Json(new {
                        enabled = result,
                        visible = visible,
                        required = isRequired
                    });
                } else {
                    return Json(new object[0]);
                }
            }
        }

        /// <summary>
        /// tableJson must be a JSON array of table names, for example ["Orders"]; blank input
        /// returns a failure SimpleAjaxResult. The reply is one flat list of "item:table" strings,
        /// so an item "cName" from table Orders becomes "cName:Orders".
        /// </summary>
        [System.Web.Mvc.HttpPost]
        [System.Web.Mvc.ValidateAntiForgeryToken]
        public System.Web.Mvc.JsonResult GetBulkIsRequired(string tableJson) {
            if (string.IsNullOrWhiteSpace(tableJson))
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));

            var tables = JsonConvert.DeserializeObject<string[]>(tableJson);            
            var list = new List<string>();

            foreach (var t in tables) {
                foreach (var i in SecurityHelper.GetBulkIsRequired(t)) {
                    list.Add(i + ":" + t);
                }
            }

            return Json(list);
        }

        /// <summary>
        /// Sends a permanent (301) redirect, so browsers may cache the move to List.
        /// </summary>
        public System.Web.Mvc.ActionResult Index() {
            return RedirectToActionPermanent("List");
        }

        public System.Web.Mvc.ActionResult List() {
            return View();
        }

        /// <summary>
        /// Inserts a new available combo entry and returns the id from Insert. When an English
        /// translation row has a key equal to the value, the stored text is that key with
        /// whitespace trimmed; otherwise the value is stored unchanged.
        /// </summary>
        public Guid AddNewAvailableComboData(string value) {
            var data = new AvailableComboData() {
                cText = value,
                cItemData = ""
            };

            string translationKey = string.Empty;

            using (CymeToDataContext db = new CymeToDataContext()) {
                translationKey = db.Translations.Where(x => (x.cKey ?? string.Empty) == (value ?? string.Empty) && (x.cLocale ?? string.Empty).ToUpper() == "EN").Select(x => x.cKey).FirstOrDefault();

                if ((translationKey ?? string.Empty) != string.Empty)
                    data.cText = translationKey.Trim();

                var id = data.Insert(db);

                // The shared XML cache is cleared only when Insert returns an id that GuidHandler
                // accepts as an existing record, so the next GetAvailableComboData call includes
                // the new entry.
                if (GuidHandler.IsExistingRecord(id)) {
                    /* reset the cache to include the new entry in subsequent calls */
                    HttpContext.Application["AvailableComboData"] = null;
                }

                return id;
            }
        }

        /// <summary>
        /// Returns the cached XML of available entries from application state, which every user
        /// shares. On the first call, or after a clear, Customization builds the XML and stores it
        /// for later calls.
        /// </summary>
        public string GetAvailableComboData() {
            Response.ContentType = "text/xml";
            if (HttpContext.Application["AvailableComboData"] != null) {
                return HttpContext.Application["AvailableComboData"].ToString();
            } else {
                string xml = Customization.GetAvailableComboData();
                HttpContext.Application["AvailableComboData"] = xml;
                return xml;
            }
        }

        /// <summary>
        /// Returns an empty string on success or a localized message when
        /// Customization.CheckIsParent rejects the source field or CheckIsChild rejects the target.
        /// Both checks run before any change, so a rejected request leaves the data as it was.
        /// </summary>
        [System.Web.Mvc.HttpPost]
        [System.Web.Mvc.ValidateAntiForgeryToken]
        public string AddComboLink(string table, string column, string targetTable, string targetColumn) {
            using (CymeToDataContext db = new CymeToDataContext()) {
                // validate the link
                if (Customization.CheckIsParent(table, column))
                    return L.__("CANNOT_ALTER_THE_RELATIONSHIP_ITEM_MSG");

                if (Customization.CheckIsChild(targetTable, targetColumn))
                    return L.__("CANNOT_LINK_THAT_ITEM_MSG");

                // remove data from the child table
                var children = db.ComboData.Where(cd => (cd.cModel ?? string.Empty) == (table ?? string.Empty) && (cd.cField ?? string.Empty) == (column ?? string.Empty) && cd.lActive != 0 && cd.lDeleted == 0).ToList();
                
                // The source field's own rows are deleted because, once linked, UpdateComboData
                // reads and writes the target field's rows in their place.
                foreach (var child in children) {
                    child.Delete(db);
                }

                // flag any existing records for removal
                var existing = db.ComboDataLink.Where(cdl => (cdl.cModel ?? string.Empty) == (table ?? string.Empty) && (cdl.cField ?? string.Empty) == (column ?? string.Empty) && cdl.lActive != 0 && cdl.lDeleted == 0).ToList();
                
                // Deleting the old links first keeps a single active link per model and field,
                // which is what the FirstOrDefault lookups elsewhere rely on.
                foreach (var record in existing) {
                    record.Delete(db);
                }

                // add a link
                var link = new ComboDataLink() {
                    cField = column,
                    cModel = table,
                    cLinkField = targetColumn,
                    cLinkModel = targetTable
                };

                link.Insert(db);

                return string.Empty;
            }
        }

        /// <summary>
        /// Deletes only the first active link it finds and returns true even when there was none.
        /// Rows deleted by AddComboLink are not brought back.
        /// </summary>
        [System.Web.Mvc.HttpPost]
        [System.Web.Mvc.ValidateAntiForgeryToken]
        public bool RemoveComboLink(string table, string column) {
            using (CymeToDataContext db = new CymeToDataContext()) {
                var record = db.ComboDataLink.Where(w => (w.cModel ?? string.Empty) == (table ?? string.Empty) && (w.cField ?? string.Empty) == (column ?? string.Empty) && w.lActive != 0 && w.lDeleted == 0).FirstOrDefault();
                
                if (record != null)
                    record.Delete(db);

                return true;
            }
        }

        /// <summary>
        /// Builds "&lt;TheRecord&gt;&lt;/TheRecord&gt;" when the field is neither parent nor child
        /// and has no link. Otherwise it adds &lt;A&gt; with IsParent written as "True" or "False"
        /// by Append(bool), plus AModel and AField when a link exists. A child with no link gives
        /// &lt;TheRecord&gt;&lt;A&gt;&lt;IsParent&gt;False&lt;/IsParent&gt;&lt;/A&gt;&lt;/TheRecord&gt;,
        /// since isChild only decides whether &lt;A&gt; appears.
        /// </summary>
        public string GetComboMetaData(string table, string column) {
            using (CymeToDataContext db = new CymeToDataContext()) {
                bool isParent = Customization.CheckIsParent(table, column);
                bool isChild = Customization.CheckIsChild(table, column);
                var link = db.ComboDataLink.Where(cdl => (cdl.cModel ?? string.Empty) == (table ?? string.Empty) && (cdl.cField ?? string.Empty) == (column ?? string.Empty) && cdl.lActive != 0 && cdl.lDeleted == 0).FirstOrDefault();
                
                System.Text.StringBuilder xml = new System.Text.StringBuilder();
                Response.ContentType = "text/xml";

                xml.Append("<TheRecord>");
                if (isParent || isChild || link != null) {
                    xml.Append("<A><IsParent>");
                    xml.Append(isParent);
                    xml.Append("</IsParent>");
                    if (link != null) {
                        xml.Append("<AModel>");
                        xml.Append(link.cLinkModel);
                        xml.Append("</AModel><AField>");
                        xml.Append(link.cLinkField);
                        xml.Append("</AField>");
                    }
                    xml.Append("</A>");
                }
                xml.Append("</TheRecord>");

                return xml.ToString();
            }
        }

        public string GetListOfComboLink(string table, string column) {
            Response.ContentType = "text/xml";
            return Customization.GetListOfComboLink(table, column);
        }

        /// <summary>
        /// Items come back in the order UCIHelper gives them. Only Validations.cFormName, matched
        /// without regard to case, is re-sorted by localized text.
        /// </summary>
        [AllowedModes(ModuleType.ALL)]
        public System.Web.Mvc.JsonResult GetComboData(string table, string column) {
            List<ComboItem> items = UCIHelper.GetComboItems(table, column);

            if(table.Equals("Validations", StringComparison.InvariantCultureIgnoreCase) && column.Equals("cFormName", StringComparison.InvariantCultureIgnoreCase))
                items = items.OrderBy(x => x.cTextLocalized).ToList();

            return Json(new {
                value = items
            });
        }

        /// <summary>
        /// Returns Customization's XML of the entries already chosen for the field, scoped by
        /// facilityUid.
        /// </summary>
        public string GetControlComboData(string table, string column, Guid? facilityUid) {
            Response.ContentType = "text/xml";
            return Customization.GetExistingComboData(table, column, facilityUid);
        }

        /// <summary>
        /// uids is the full ordered list wanted for the field, globally when facilityUid is null.
        /// When updateAllCustomFacilityLists is set, only the additions and removals are replayed
        /// on each facility list, so a change that only reorders entries does not reach them. Each
        /// call opens its own data context.
        /// </summary>
        [System.Web.Mvc.HttpPost]
        [System.Web.Mvc.ValidateAntiForgeryToken]
        public void SubmitComboDataChanges(string table, string column, List<Guid> uids, Guid? facilityUid, bool updateAllCustomFacilityLists) {
            var items = UpdateComboData(table, column, uids, facilityUid);

            if (updateAllCustomFacilityLists) {
                // apply the changes to all facilities which already have custom combo list settings

                List<Guid> facilityUIDs = Customization.GetFacilityUidList(table, column);
                foreach (Guid uid in facilityUIDs) {
                    UpdateComboDataForOtherFacility(table, column, items, uid);
                }
            }
        }

        [System.Web.Mvc.HttpPost]
        [System.Web.Mvc.ValidateAntiForgeryToken]
        public string GetFacilitiesWithCustomizedData(string model, string field) {
            // Shows a localized "(None)" when the list is null or empty; otherwise the names are
            // joined with <br /> for HTML display.
            string result = "(" + L.__("None") + ")";
            List<string> facilities = Customization.GetFacilityNamesList(model, field);

            if (facilities?.Count > 0)
                result = string.Join("<br />", facilities);

            return result;
        }

        /// <summary>
        /// Makes the stored rows match the posted order and returns what it added ("+") and removed
        /// ("-"). With rows A(0), B(1), C(2) and posted [C, A, D]: C becomes 0, A becomes 1, D is
        /// inserted at 2 and reported "+", and B is left over, deleted and reported "-". The result
        /// is [+D, -B], and the reordering is not reported.
        /// </summary>
        private static List<ComboDataItem> UpdateComboData(String table, String column, List<Guid> uids, Guid? facilityUid) {
            List<ComboDataItem> result = new List<ComboDataItem>();
            
            using (CymeToDataContext db = new CymeToDataContext()) {
                #region lookup - there are some tricks here to attach links
                String theTable = table;
                String theColumn = column;
                // A linked field is redirected to the target model and field, so the rows read and
                // written below belong to the target.
                var link = db.ComboDataLink.FirstOrDefault(cdl => (cdl.cModel ?? string.Empty) == (table ?? string.Empty) && (cdl.cField ?? string.Empty) == (column ?? string.Empty) && cdl.lDeleted == 0 && cdl.lActive != 0);
                
                if (link != null) {
                    theTable = link.cLinkModel;
                    theColumn = link.cLinkField;
                }
                #endregion

                // ordered list of existing records
                List<ComboData> datas = db.ComboData.Where(cd =>
                                            cd.lActive != 0 &&
                                            cd.lDeleted == 0 &&
                                            (cd.cModel ?? string.Empty) == (theTable ?? string.Empty) &&
                                            (cd.cField ?? string.Empty) == (theColumn ?? string.Empty) &&
                                            (
                                                (facilityUid == null && cd.nFacilityUID == null) ||
                                                (facilityUid != null && (cd.nFacilityUID ?? GuidHelper.KnownGuids.GuidNewRecord) == facilityUid)
                                            )
                                        ).OrderBy(cd => cd.nOrder).ToList<ComboData>();

                // for each posted uid
                int x = 0;
                // x is the position in the posted list and is increased for every uid, including
                // skipped ones, so stored orders can have gaps. A uid posted twice is matched
                // once; its second occurrence no longer finds the removed row and is inserted
                // again.
                foreach (Guid uid in uids) {
                    ComboData data = datas.FirstOrDefault(w => (w.nAvailableComboDataUID ?? GuidHelper.KnownGuids.GuidNewRecord) == uid);

                    if (data != null) {
                        if (data.nOrder != x) {
                            data.nOrder = x;
                            data.Update(db);
                        }

                        // Removing matched rows leaves in datas only the rows that were not
                        // posted, and the loop after this one deletes those.
                        datas.Remove(data);
                    } else if (GuidHandler.IsExistingRecord(uid)) {
                        // not in the existing list, entire this into the database
                        ComboData newData = new ComboData() {
                            nOrder = x,
                            nAvailableComboDataUID = uid,
                            cModel = theTable,
                            nFacilityUID = facilityUid,
                            cField = theColumn,
                            cAuthority = "System"
                        };
                        newData.Insert(db);
                        result.Add(new ComboDataItem() {
                            Uid = uid,
                            Action = "+"
                        });
                    }

                    x++;
                }

                // any remaining elements in the list are no longer in the new uidList
                foreach (ComboData removeData in datas) {
                    removeData.Delete(db);
                    result.Add(new ComboDataItem() {
                        Uid = removeData.nAvailableComboDataUID ?? GuidHelper.KnownGuids.GuidNewRecord,
                        Action = "-"
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Applies the additions and removals from UpdateComboData to one facility's list while
        /// keeping that facility's own order. A "+" for an entry already present, or a "-" for one
        /// that is absent, does nothing.
        /// </summary>
        private static void UpdateComboDataForOtherFacility(String table, String column, List<ComboDataItem> items, Guid facilityUid) {
            // time to see if we have to update the list for the other facility too
            using (CymeToDataContext db = new CymeToDataContext()) {
                #region lookup - there are some tricks here to attach links

                String theTable = table;
                String theColumn = column;
                var link = db.ComboDataLink.FirstOrDefault(cdl => (cdl.cModel ?? string.Empty) == (table ?? string.Empty) && (cdl.cField ?? string.Empty) == (column ?? string.Empty) && cdl.lDeleted == 0 && cdl.lActive != 0);

                if (link != null) {
                    theTable = link.cLinkModel;
                    theColumn = link.cLinkField;
                }

                #endregion

                // existing records
                List<ComboData> datas = db.ComboData.Where(cd =>
                                            cd.lActive != 0 &&
                                            cd.lDeleted == 0 &&
                                            (cd.cModel ?? string.Empty) == (theTable ?? string.Empty) &&
                                            (cd.cField ?? string.Empty) == (theColumn ?? string.Empty) &&
                                            cd.nFacilityUID == facilityUid
                                        ).OrderBy(cd => cd.nOrder).ToList<ComboData>();

                // find any occurances of the the uids changing

                // flag as to whether to check for re-ordering
                bool reorderRquired = false;

                // New rows are appended after the highest existing order: with orders 0 to 3, two
                // additions get 4 and 5. With no rows, x starts at 0 and the first addition gets
                // 1.
                int x = datas.LastOrDefault()?.nOrder ?? 0;
                foreach (ComboDataItem item in items) {
                    ComboData data = datas.FirstOrDefault(w => (w.nAvailableComboDataUID ?? GuidHelper.KnownGuids.GuidNewRecord) == item.Uid);

                    if (data != null) {
                        // we already have this item in the database
                        // do nothing unless it's a removal request
                        if (GuidHandler.IsExistingRecord(item.Uid) && item.Action.Equals("-")) {
                            // remove request
                            data.Delete(db);
                            // Removing the row from datas keeps it out of the renumbering below.
                            datas.Remove(data);

                            // we need to check for re-ordering
                            reorderRquired = true;
                        }
                    } else if (GuidHandler.IsExistingRecord(item.Uid) && item.Action.Equals("+")) {
                        // not in the existing list, entire this into the database
                        ComboData newData = new ComboData() {
                            nOrder = ++x,
                            nAvailableComboDataUID = item.Uid,
                            cModel = theTable,
                            nFacilityUID = facilityUid,
                            cField = theColumn,
                            cAuthority = "System"
                        };

                        newData.Insert(db);
                    }
                }

                // renumber in-case
                if (reorderRquired) {
                    // Only rows that existed before this call are in datas, so renumbering
                    // compacts those to 0..n-1 while rows inserted here keep their appended
                    // numbers. With A0, B1, C2 and items [+D, -B], D gets 3, B is deleted, A stays
                    // 0, C becomes 1 and D stays 3.
                    x = 0;
                    foreach (ComboData data in datas) {
                        if (data.nOrder != x) {
                            data.nOrder = x;
                            data.Update(db);
                        }

                        x++;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the integer result of each Delete in input order, comma-separated, with no
        /// trailing comma: three ids give three numbers joined by two commas. The shared cache is
        /// cleared after the loop in every case.
        /// </summary>
        [System.Web.Mvc.HttpPost]
        [System.Web.Mvc.ValidateAntiForgeryToken]
        public string DeleteAvailableComboData(System.Guid[] uID) {
            StringBuilder result = new StringBuilder();

            int recordIndex = 0;
            foreach (var id in uID) {
                var record = AvailableComboData.Retrieve(id);
                result.Append((int)record.Delete());
                if (recordIndex++ < uID.Length - 1)
                    result.Append(",");
            }

            /* Clear cached data */
            HttpContext.Application["AvailableComboData"] = null;

            return result.ToString();
        }

        /// <summary>
        /// Passes the model and field to the view through ViewBag.
        /// </summary>
        public System.Web.Mvc.ActionResult ViewComboRelationships(string cModel, string cField) {
            ViewBag.cModel = cModel;
            ViewBag.cField = cField;

            return View();
        }

        /// <summary>
        /// Lists, as a hand-built JSON array of tree leaves, the fields whose active link points at
        /// the given model and field. For a link from Orders.cColor the node is {"id":
        /// "OrderscColor","text": "Orders - cColor","leaf": true}: the id joins model and field
        /// with no separator. No links give "[]".
        /// </summary>
        public string GetUCIComboRelationship(string model, string field) {
            using (CymeToDataContext db = new CymeToDataContext()) {
                StringBuilder sb = new StringBuilder();
                sb.Append("[");

                var relationshipList = db.ComboDataLink.Where(cdl => (cdl.cLinkModel ?? string.Empty) == (model ?? string.Empty) && (cdl.cLinkField ?? string.Empty) == (field ?? string.Empty) && cdl.lActive != 0 && cdl.lDeleted == 0).ToList();

                foreach (var r in relationshipList) {
                    sb.Append("{");
                    sb.Append("\"id\": \"");
                    sb.Append(r.cModel);
                    sb.Append(r.cField);
                    sb.Append("\",");
                    sb.Append("\"text\": \"");
                    sb.Append(r.cModel);
                    sb.Append(" - ");
                    sb.Append(r.cField);
                    sb.Append("\",");
                    sb.Append("\"leaf\": true");
                    sb.Append("},");
                }

                // remove the last extra comma
                if (relationshipList.Count > 0)
                    sb = sb.Remove(sb.Length - 1, 1);

                sb.Append("]");
                return sb.ToString();
            }
        }

        /// <summary>
        /// Returns the facility uid of the current user's active facility.
        /// </summary>
        public Guid GetActiveFacility() {
            var result = NorbetraUser.CurrentUser.GetActiveFacility().nFacilityUID;

            return result;
        }

        /// <summary>
        /// Marks every earlier ControlType row for the field inactive and deleted (lDeleted -1),
        /// including rows that were already inactive. It then inserts the new value, so only the
        /// new row stays active. The context is used only for the query, because Update and Insert
        /// are called without it.
        /// </summary>
        [System.Web.Mvc.HttpPost]
        [System.Web.Mvc.ValidateAntiForgeryToken]
        public void ChangeControlType(string table, string field, string xtype) {
            using (CymeToDataContext db = new CymeToDataContext()) {
                var oldxtype = db.UCIData.Where(w => w.cField == field && w.cModel == table && w.cProperty == "ControlType").ToList();
                foreach (var temp in oldxtype) {
                    temp.lActive = 0;
                    temp.lDeleted = -1;
                    temp.Update();
                }

                UCIData data = new UCIData();
                data.cField = field;
                data.cModel = table;
                data.cProperty = "ControlType";
                data.cValue = xtype;
                data.Insert();
            }
        }

        /// <summary>
        /// Same replace pattern as ChangeControlType for the Enabled property. The value is stored
        /// through bool.ToString(), as "True" or "False".
        /// </summary>
        [System.Web.Mvc.HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [System.Web.Mvc.ValidateAntiForgeryToken]
        public void ChangeControlDisability(string table, string field, bool enabled) {
            using (CymeToDataContext db = new CymeToDataContext()) {
                var oldenabled = db.UCIData.Where(w => w.cField == field && w.cModel == table && w.cProperty == "Enabled").ToList();
                foreach (var temp in oldenabled) {
                    temp.lActive = 0;
                    temp.lDeleted = -1;
                    temp.Update();
                }

                UCIData data = new UCIData();
                data.cField = field;
                data.cModel = table;
                data.cProperty = "Enabled";
                data.cValue = enabled.ToString();
                data.Insert();
            }
        }

        /// <summary>
        /// Same replace pattern for the Visible property. The value is stored as "True" or "False".
        /// </summary>
        [System.Web.Mvc.HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [System.Web.Mvc.ValidateAntiForgeryToken]
        public void ChangeControlVisibility(string table, string field, bool visible) {
            using (CymeToDataContext db = new CymeToDataContext()) {
                var oldvisibility = db.UCIData.Where(w => w.cField == field && w.cModel == table && w.cProperty == "Visible").ToList();
                foreach (var temp in oldvisibility) {
                    temp.lActive = 0;
                    temp.lDeleted = -1;
                    temp.Update();
                }

                UCIData data = new UCIData();
                data.cField = field;
                data.cModel = table;
                data.cProperty = "Visible";
                data.cValue = visible.ToString();
                data.Insert();
            }
        }

        [System.Web.Mvc.HttpPost]
        [System.Web.Mvc.ValidateAntiForgeryToken]
        public bool IsServiceTypeField(string field) {
            return UCIHelper.IsKnownField(field);
        }
    }

    /// <summary>
    /// One change produced by UpdateComboData and consumed by UpdateComboDataForOtherFacility.
    /// Action is "+" for an entry inserted and "-" for one deleted.
    /// </summary>
    internal class ComboDataItem {
        public Guid Uid {
            get;
            set;
        }

        public String Action {
            get;
            set;
        }
    }

    /// <summary>
    /// Serialized in GetComboData's reply. cTextLocalized is the sort key for
    /// Validations.cFormName.
    /// </summary>
    public class ComboItem {
        public string cText {
            get;
            set;
        }

        public string cTextLocalized {
            get;
            set;
        }
    }
}
