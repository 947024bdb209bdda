/*
 * MVC controller for security groups. It handles group create, edit and delete, user membership,
 * and the links that tie groups to a screen control's Enabled and Visible property records
 * (UCIData rows). Control security is saved through SaveControlSecurity, which calls
 * DoSaveControlSecurity, which calls AssignSecurityGroups. That path clears a control's existing
 * records and links, revives the records that still have groups, and then links each listed group.
 * Group lists arrive as comma-separated GUID strings, and "-1" means no groups for that property.
 * Most write actions call UCIData.InvalidateSecurityCache after they change data.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Web.Mvc;
using System.Data.Linq.Mapping;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using Newtonsoft.Json;
using GuidHelper;
using System.Data.Linq;

namespace bravator.Controllers
{
    [Table(Name = "SecurityGroups")]
    [AllowedModes(ModuleType.ALL)]
    public class SecurityGroupController : ControllerBase
    {

        /// <summary>
        /// Loads the user by id and renders the default view with it. Unlike the write actions, it
        /// has no permission attribute.
        /// </summary>
        public ActionResult UserMembership(Guid id)
        {
            User user = Models.User.Retrieve(id);
            return View(user);
        }

        [HttpPost]
        [ConfigurationPermissionRequired]
        [ValidateAntiForgeryToken]
        public ActionResult AssignControlGroup(string Screen, string Control, Guid SecurityGroup)
        {
            // Only the Enabled property record is used here, so this action links the group to
            // Enabled and never to Visible.
            var param = UCIData.GetFieldProperty(Screen, Control, "Enabled", "1");
            SecurityGroupFieldLink link = new SecurityGroupFieldLink()
            {
                nUCIDataUID = param.nUCIDataUID,
                nSecurityGroupUID = SecurityGroup,
            };
            // Nothing checks for an existing link first, so calling this twice stores two links.
            // RemoveControlGroup deletes every match, so both are removed together.
            link.Insert();
            UCIData.InvalidateSecurityCache();
            return Json(new SimpleAjaxResult(true, string.Empty));

        }
        [HttpPost]
        [ConfigurationPermissionRequired]
        [ValidateAntiForgeryToken]
        public ActionResult RemoveControlGroup(string Screen, string Control, Guid SecurityGroup)
        {

            var config = UCIData.GetFieldProperty(Screen, Control, "Enabled", "1");
            using (var dc = new CymeToDataContext())
            {
                // Only active, non-deleted links for this group and property match, and each one
                // is deleted. If nothing matches, the action still reports success.
                var found = dc.SecurityGroupFieldLinks.Where(l => l.lActive != 0 && l.lDeleted == 0 && l.nSecurityGroupUID == SecurityGroup && l.nUCIDataUID == config.nUCIDataUID).ToList();
                foreach (SecurityGroupFieldLink f in found)
                {
                    f.Delete();
                }
                UCIData.InvalidateSecurityCache();
                return Json(new SimpleAjaxResult(true, string.Empty));

            }
        }

        [HttpPost]
        [ConfigurationPermissionRequired]
        [ValidateAntiForgeryToken]
        public JsonResult AssignMember(Guid? user = null, Guid? group = null)
        {
            // A missing parameter becomes the new-record sentinel, so one IsNewRecord check
            // rejects both a missing id and a new-record id.
            user = user ?? KnownGuids.GuidNewRecord;
            group = group ?? KnownGuids.GuidNewRecord;

            if (GuidHandler.IsNewRecord(user) || GuidHandler.IsNewRecord(group))
                return Json(new ExtValidationError());
            var member = new SecurityGroupMember()
            {
                nUserUID = user.Value,
                nSecurityGroupUID = group.Value
            };
            // No check for an existing membership is made before the insert.
            member.Insert();
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "SecurityGroupMembers", "MET/TEAM");
            UCIData.InvalidateSecurityCache();
            return Json(new ExtValidationSuccess());
        }

        [HttpPost]
        [ConfigurationPermissionRequired]
        [ValidateAntiForgeryToken]
        public JsonResult RemoveMember(Guid? user = null, Guid? group = null)
        {
            user = user ?? KnownGuids.GuidNewRecord;
            group = group ?? KnownGuids.GuidNewRecord;

            if (GuidHandler.IsNewRecord(user) || GuidHandler.IsNewRecord(group))
                return Json(new ExtValidationError());
            using (var dc = new CymeToDataContext())
            {
                // Takes the first non-deleted membership row for this user and group. The active
                // flag is not filtered, and only one row is removed per call.
                var member = dc.SecurityGroupMembers.Where(link => link.nUserUID == (user ?? KnownGuids.GuidNewRecord) && link.nSecurityGroupUID == (group ?? KnownGuids.GuidNewRecord) && link.lDeleted == 0).FirstOrDefault();
                if (member == null)
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                // The updating user and facility are stamped on the row before DeleteModel runs.
                member.nUpdateUserUID = NorbetraUser.CurrentUser.nUserUID;
                member.nUpdateFacilityUID = NorbetraUser.CurrentUser.ActiveFacility;
                // The response is built from the DeleteModel outcome before the audit and cache
                // steps. Those steps run whether or not the delete succeeded.
                var result = Json(DeleteModel(member, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG"));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "SecurityGroupMembers", "MET/TEAM");
                UCIData.InvalidateSecurityCache();
                return result;
            }

        }

        [HttpPost]
        [ConfigurationPermissionRequired]
        [ValidateAntiForgeryToken]
        public JsonResult AssignMemberRoles(Guid User, string Roles)
        {
            using (var dc = new CymeToDataContext())
            {
                // Roles is a comma-separated list of group ids, matched against Guid.ToString(),
                // which is lowercase with hyphens. For Roles "a,b" and groups a, b and c, the user
                // is added to a and b and removed from c. Entries are not trimmed or parsed, so "
                // b" or an uppercase id fails to match and that group is removed. An empty string
                // removes every group. A null Roles changes nothing but still audits and reports
                // success.
                if (Roles != null)
                {
                    User user = Models.User.Retrieve(User);
                    List<string> selected = new List<string>(Roles.Split(','));
                    // Reads every SecurityGroups row, with no filter on the active or deleted
                    // flags.
                    var groups = dc.SecurityGroups.ToList();
                    foreach (SecurityGroup g in groups)
                    {
                        if (selected.Contains(g.nSecurityGroupUID.ToString()))
                            g.AddMember(user);
                        else
                            g.RemoveMember(user);
                    }
                }
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "SecurityGroupMembers", "MET/TEAM");
                UCIData.InvalidateSecurityCache();
                return Json(new ExtValidationSuccess());
            }
        }

        [ConfigurationPermissionRequired]
        public ActionResult EditControlSecurity(string Screen, string Control)
        {
            // The encoded names are used both for the security lookup and in the view data. A name
            // containing HTML-special characters is therefore looked up in its encoded form.
            Screen = Server.HtmlEncode(Screen);
            Control = Server.HtmlEncode(Control);

            var SecurityGroups = SecurityGroup.GetList(false).ToList();
            var securityConfiguration = UCIData.GetFieldSecurity(Screen, Control);
            // The view receives a dynamic object holding the screen, the control, the current
            // field security, and the group list.
            dynamic wizardData = new ExpandoObject();

            wizardData.Screen = Screen;
            wizardData.Control = Control;
            wizardData.Config = securityConfiguration;
            wizardData.Groups = SecurityGroups;
            return View(wizardData);
        }

        [HttpPost]
        [ConfigurationPermissionRequired]
        [ValidateAntiForgeryToken]
        public ActionResult SaveControlSecurity(string screen, string control, string enabledGroups, string visibleGroups)
        {
            // Control ids that start with ext-comp are rejected before any data changes.
            if (control.StartsWith("ext-comp", StringComparison.CurrentCultureIgnoreCase))
                return Json(new { success = false, error = "Cannot set control security. This control has not been explicitly named" });
            DoSaveControlSecurity(screen, control, enabledGroups, visibleGroups);

            // For the Addresses screen, saving cAddress1 also applies the same group lists to
            // cAddress2, cAddress3 and cAddress4.
            if (screen.Equals("Addresses", StringComparison.CurrentCultureIgnoreCase) && control.Equals("cAddress1", StringComparison.CurrentCultureIgnoreCase))
            {
                DoSaveControlSecurity(screen, "cAddress2", enabledGroups, visibleGroups);
                DoSaveControlSecurity(screen, "cAddress3", enabledGroups, visibleGroups);
                DoSaveControlSecurity(screen, "cAddress4", enabledGroups, visibleGroups);
            }

            return Json(new { success = true });
        }


        [HttpPost]
        [ConfigurationPermissionRequired]
        [ValidateAntiForgeryToken]
        public JsonResult SetIsRequired(string table, string field, bool required)
        {
            // Unlike the other write actions, this one does not invalidate the security cache.
            SecurityHelper.SetRequired(table, field, required);
            return Json(new SimpleAjaxResult(true, string.Empty));
        }

        #region Private Methods

        /// <summary>
        /// Links one field property record to each group id in the list, using one data context and
        /// writing one audit entry per link. An input of "-1" returns at once, with no links and no
        /// cache invalidation.
        /// </summary>
        private static void AssignSecurityGroups(UCIData uci, string groups)
        {
            if (groups == "-1")
                return;
            using (var dc = new CymeToDataContext())
            {
                // The list is lowercased before Distinct, so "A,a,,x" yields one link, for a. The
                // empty entry and "x" fail TryParse and are skipped.
                var array = groups.ToLower().Split(',').Distinct();
                foreach (string guid in array)
                {
                    Guid id;
                    if (!Guid.TryParse(guid, out id))
                        continue;
                    SecurityGroupFieldLink link = new SecurityGroupFieldLink()
                    {
                        nSecurityGroupUID = id,
                        nUCIDataUID = uci.nUCIDataUID,
                    };
                    link.Insert(dc);
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "SecurityGroupFieldLinks", "MET/TEAM");
                }
            }
            UCIData.InvalidateSecurityCache();
        }

        #endregion /Private Methods

        #region Actions

        /// <summary>
        /// A new group starts with lActive set to -1, the active value that the queries here test
        /// with != 0. It renders through the Edit view with Action set to Insert.
        /// </summary>
        public ActionResult Create()
        {
            var group = new SecurityGroup() { lActive = -1 };
            ViewData["Action"] = "Insert";
            return View("Edit", group);
        }

        [HttpPost]
        [ConfigurationPermissionRequired]
        [ValidateAntiForgeryToken]
        public JsonResult Create(FormCollection submitted)
        {
            try
            {
                SecurityGroup group = new SecurityGroup();
                // Form values are bound first. Validate then writes any errors into ModelState,
                // which decides between the validation error and the insert.
                UpdateModel(group, submitted);
                group.Validate(ModelState);
                if (!ModelState.IsValid)
                    return Json(new ExtValidationError(ModelState));
                Guid id = group.Insert();
                UCIData.InvalidateSecurityCache();
                // The id returned by Insert is checked, and anything that is not an
                // existing-record id counts as a failure. The catch below turns any exception into
                // the same generic message without logging it.
                if (GuidHandler.IsExistingRecord(id))
                    return Json(new { success = true, guid = id });
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch
            {
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
        }

        public ActionResult Edit(Guid id)
        {
            var group = SecurityGroup.Retrieve(id);
            ViewData["Action"] = "Edit";
            return View(group);
        }

        [HttpPost]
        [ConfigurationPermissionRequired]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            // The group is loaded once to check the system flag before any binding. A second copy
            // is loaded to receive the posted values, so system groups are refused before
            // validation.
            var OrigGroup = SecurityGroup.Retrieve(id);
            if (OrigGroup.lSystemGroup != 0)
                return Json(new SimpleAjaxResult(false, L.__("SECURITY_GROUP_NO_CHANGE_DEFAULTS")));
            var group = SecurityGroup.Retrieve(id);
            UpdateModel(group, null);
            group.Validate(ModelState);
            if (!ModelState.IsValid)
                return Json(new ExtValidationError(ModelState));
            try
            {
                // A failed update is logged and answered with a generic save-error message.
                group.Update();
                UCIData.InvalidateSecurityCache();
            }
            catch (Exception ex)
            {
                LogError(ex, string.Empty);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }
            return Json(new SimpleAjaxResult(true, L.__("SECURITYGROUP_SAVED_MSG")));
        }

        [HttpPost]
        [ConfigurationPermissionRequired]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(Guid id)
        {
            // A missing group and a system group each get their own message. Any other group goes
            // to DeleteModel, which receives the message key used when referencing data blocks the
            // delete. The security cache is not invalidated here.
            var group = SecurityGroup.Retrieve(id);
            if (group == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            if (group.lSystemGroup != 0)
                return Json(new SimpleAjaxResult(false, L.__("SYSTEM_RECORD_CANNOT_BE_DELETED_MSG")));
            return Json(DeleteModel(group, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG"));
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        [ConfigurationPermissionRequired]
        public ActionResult ListGroupMembers(Guid GroupID, int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {

            using (var dc = new CymeToDataContext())
            {
                // Joins active, non-deleted memberships of the group to their users.
                var members = from sgm in dc.SecurityGroupMembers.Where(sgm => sgm.nSecurityGroupUID == GroupID && sgm.lDeleted == 0 && sgm.lActive != 0)
                              join u in dc.Users on sgm.nUserUID equals u.nUserUID
                              select new { m = sgm, u = u };
                // The rows are sorted by username. Distinct merges duplicate membership rows for
                // the same user into one, and the total is the count of all resulting rows.
                var result = (from m in members
                              orderby m.u.cUsername
                              select new
                              {
                                  m.u.nUserUID,
                                  m.u.cUsername,
                                  m.u.FullName,
                                  m.u.tLastLogin,

                              }).Distinct().ToList();
                ExtendedData rv = new ExtendedData(result.Count(), result) ;
                // Serialized with ExtJsonDateConverter, which handles tLastLogin, and returned as
                // raw JSON content.
                var json = JsonConvert.SerializeObject(rv, new ExtJsonDateConverter());
                return Content(json, "application/json");
            }
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public PartialViewResult LocalizedAjaxContextGrid(string context, List<DataFilter> filters, List<String> fieldList, bool showInactive = false, Guid? nCustomerUID = null)
        {
            // Builds the grid, then replaces each string value in every record with its
            // translation through L.__. Non-string values pass through unchanged.
            var grid = GridController.GenerateGrid(context, filters, fieldList, showInactive, nCustomerUID);
            try
            {
                dynamic d = grid.Store?.Data;
                if (d != null)
                {
                    List<dynamic> dataItems = new List<dynamic>();
                    for (int i = 0; i < d.records.Count; i++)
                    {
                        var obj = new Dictionary<string, dynamic>();
                        foreach (var p in d.records[i])
                        {
                            var col = p.Key;
                            var val = p.Value;
                            // A null value throws at GetType. The empty catch then abandons
                            // translation, and because d.records is assigned only at the end, the
                            // grid keeps its untranslated records.
                            if (val.GetType() == typeof(string))
                                val = L.__(val.ToString());
                            obj.Add(col, val);
                        }
                        dataItems.Add(obj);
                    }
                    d.records = dataItems;
                }
            }
            catch { }
            // The partial view receives the grid's string form as its model.
            return PartialView("~/views/Grid/AjaxContextGrid.ascx", grid.ToString());
        }


        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult ListSecurityGroups(Guid User)
        {
            using (var dc = new CymeToDataContext())
            {
                // The stored procedure supplies the groups for the user. Group names are
                // translated in place before the list is wrapped with its count. AllowGet is
                // needed because GET is accepted.
                var sql = dc.spl_GetSecurityGroupsForUser(User).ToList();
                foreach (var s in sql)
                    s.cGroupName = L.__(s.cGroupName);
                ExtendedData rv = new ExtendedData(sql.Count, sql);
                return Json(rv, JsonRequestBehavior.AllowGet);
            }
        }
        #endregion /Actions
        #region Private Methods

        /// <summary>
        /// Rebuilds a control's security in four steps. First, each Enabled or Visible record for
        /// the screen and control is deleted along with its links. Second, across all screens,
        /// links still attached to deleted Enabled or Visible records are removed. Third, each
        /// property whose list is not "-1" has its record revived. Fourth, that property's groups
        /// are linked. Both group strings must be non-null because Trim is called on them. For
        /// example, enabledGroups "-1" and visibleGroups "g1" leave Enabled deleted with no links,
        /// and revive Visible linked to g1.
        /// </summary>
        void DoSaveControlSecurity(string screen, string control, string enabledGroups, string visibleGroups)
        {
            using (var dc = new CymeToDataContext())
            {
                var uciList = new List<UCIData>();
                uciList.AddRange(dc.UCIData.Where(uci => uci.cModel == screen && uci.cField == control && (uci.cProperty == "Enabled" || uci.cProperty == "Visible")).ToList());
                foreach (var uci in uciList)
                {
                    var links = dc.SecurityGroupFieldLinks.Where(sec => sec.nUCIDataUID == uci.nUCIDataUID).ToList();
                    foreach (var s in links)
                        s.Delete(dc);
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "SecurityGroupFieldLinks", "MET/TEAM");
                    uci.Delete(dc);
                }
                // This query has no screen or control filter, so it clears links for deleted
                // Enabled or Visible records of every control.
                var toEnable = dc.UCIData.Where(uci => (uci.cProperty == "Enabled" || uci.cProperty == "Visible") && uci.lDeleted != 0).ToList();
                foreach (var uci in toEnable)
                {
                    var links = dc.SecurityGroupFieldLinks.Where(sec => sec.nUCIDataUID == uci.nUCIDataUID).ToList();
                    foreach (var s in links)
                        s.Delete(dc);
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "SecurityGroupFieldLinks", "MET/TEAM");
                }
                if (!enabledGroups.Trim().Equals("-1"))
                {
                    var enabled = dc.UCIData.Where(uci => uci.cModel == screen && uci.cField == control && uci.cProperty == "Enabled").FirstOrDefault();
                    if (enabled != null)
                    {
                        // Setting lActive to -1 and lDeleted to 0 revives the record that was
                        // deleted above in the same call.
                        enabled.lActive = -1;
                        enabled.lDeleted = 0;
                        enabled.Update();
                    }
                }

                if (!visibleGroups.Trim().Equals("-1"))
                {
                    var visible = dc.UCIData.Where(uci => uci.cModel == screen && uci.cField == control && uci.cProperty == "Visible").FirstOrDefault();
                    if (visible != null)
                    {
                        visible.lActive = -1;
                        visible.lDeleted = 0;
                        visible.Update();
                    }
                }
                UCIData.InvalidateSecurityCache();
                // The cache is invalidated before and after GetFieldProperty, so the lookup and
                // the later reads see the revived records. The record it returns supplies the
                // nUCIDataUID that the new links use.
                if (!enabledGroups.Trim().Equals("-1"))
                {
                    var enabled = UCIData.GetFieldProperty(screen, control, "Enabled", "1");
                    UCIData.InvalidateSecurityCache();
                    AssignSecurityGroups(enabled, enabledGroups);
                }
                if (!visibleGroups.Trim().Equals("-1"))
                {
                    var visible = UCIData.GetFieldProperty(screen, control, "Visible", "1");
                    UCIData.InvalidateSecurityCache();
                    AssignSecurityGroups(visible, visibleGroups);
                }

                UCIData.InvalidateSecurityCache();
            }
        }

        #endregion
    }
}
