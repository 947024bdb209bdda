/*
 * Holds actions shared by many modules: listing the controls on a screen that the current user's
 * security groups don't unlock, returning any model instance or one property of it by type name
 * through reflection, and hosting the shared find screens. Other controllers' Find actions put
 * Controller, Context and flags into TempData and redirect here, and Find copies every TempData
 * entry into ViewData for its view. Type names are resolved under the bravator.Models namespace,
 * and JSON replies to GET requests use AllowGet because MVC refuses them otherwise.
 */
using System;
using System.Linq;
using Fluke.Calibration.Logger;
using System.Web.Mvc;
using bravator.Models;
using bravator.Helpers;
using bravator.Json;
using Newtonsoft.Json;
using System.Linq.Expressions;
using Microsoft.Data.SqlClient;
using GuidHelper;

namespace bravator.Controllers
{
    /// <summary>
    /// Controller for mostly standard module actions.
    /// </summary>
    [AllowedModes(ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METTeamCustomerPortal, ModuleType.METCal, ModuleType.METTeamCommerce, ModuleType.METTeamApi)]
    public class SharedController : Controller
    {
        /// <summary>
        /// Updates Security Settings En Masse
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetButtonSecurityEnMasse(string Screen, string ControlJson)
        {
            // An empty control list answers with a failure result before any deserialising.
            if (String.IsNullOrWhiteSpace(ControlJson))
            {
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            // ControlJson has to deserialise to a string array; a null screen, a null or empty
            // array, or a user whose UID is the new-record marker all give a null result.
            var JSONIdArray = JsonConvert.DeserializeObject<string[]>(ControlJson);

            if (Screen == null)
                return null;

            if (JSONIdArray == null)
                return null;

            if (JSONIdArray.Length == 0)
                return null;

            if (NorbetraUser.CurrentUser.nUserUID.IsNewRecord())
                return null;

            var controlList = new System.Collections.Generic.List<string>();
            var userGroups = NorbetraUser.CurrentUser.SecurityGroups.Select(g => g.cGroupName).ToList();


            using (var dbcontext = new CymeToDataContext())
            {
                // Each row pairs a field of the screen named by Screen with one security group
                // linked to it, counting only active, non-deleted fields and links.
                string sql = @"SELECT UC.cField, SCFL.nSecurityGroupUID FROM UCIData UC
							INNER JOIN SecurityGroupFieldLinks SCFL
							ON SCFL.nUCIDataUID = UC.nUCIDataUID
							WHERE UC.cModel = @Screen
							AND UC.lDeleted = 0 AND UC.lActive <> 0
							AND SCFL.lDeleted = 0 AND SCFL.lActive <> 0";

                SqlParameter[] paras = {
				  new SqlParameter("@Screen",Screen)
				};

                var dataSet = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, sql, paras);

                var resultDict = new System.Collections.Generic.Dictionary<string, bool>();
                // A field ends true when any of its linked groups belongs to the user: a true
                // overwrites an earlier false, but a false never overwrites a true. For a field
                // linked to groups A and B with the user in B only, row A adds false and row B
                // sets true.
                foreach (System.Data.DataRow DR in dataSet.Tables[0].Rows)
                {
                    var SecurityGroupUID = GuidHelper.KnownGuids.GuidNewRecord;
                    // Guid.TryParse assigns Guid.Empty when the text doesn't parse, and that value
                    // is what gets compared with the user's groups.
                    Guid.TryParse(DR[1].ToString(), out SecurityGroupUID);
                    if (NorbetraUser.CurrentUser.SecurityGroups.Any(w => w.nSecurityGroupUID == SecurityGroupUID))
                    {
                        if (resultDict.ContainsKey(DR[0].ToString()))
                            resultDict[DR[0].ToString()] = true;
                        else
                            resultDict.Add(DR[0].ToString(), true);
                    }
                    else
                    {
                        if (!resultDict.ContainsKey(DR[0].ToString()))
                        {
                            resultDict.Add(DR[0].ToString(), false);
                        }
                    }
                }


                // The reply lists the fields left false, skipping any whose name starts with
                // "ext-comp".
                foreach (var i in resultDict)
                {
                    if (!i.Value && !i.Key.StartsWith("ext-comp"))
                    {
                        controlList.Add(i.Key);
                    }
                }
            }
            return Json(controlList);
        }

        /// <summary>
        /// Builds a JSON result object containing an instance of a model object with a given type and UID
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="ID"></param>
        /// <param name="EmptyIfNotFound"></param>
        /// <returns></returns>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public JsonResult Retrieve(string Type, Guid? ID, bool EmptyIfNotFound = false)
        {
            // For the new-record id a fresh instance of bravator.Models.{Type} is built with its
            // parameterless constructor instead of reading the database.
            if (ID.IsNewRecord() == true)
            {
                var Type1 = System.Type.GetType("bravator.Models." + Type);
                return Json(new { success = true, values = Activator.CreateInstance(Type1) }, JsonRequestBehavior.AllowGet);
            }
            else
            {
                var result = CymeToDataContext.Retrieve(Type, ID.Value);
                if (result == null)
                {
                    // With EmptyIfNotFound a missing record becomes a blank instance with success
                    // true rather than a failure.
                    if (EmptyIfNotFound)
                    {
                        var Type1 = System.Type.GetType("bravator.Models." + Type);
                        return Json(new { success = true, values = Activator.CreateInstance(Type1) }, JsonRequestBehavior.AllowGet);
                    }

                    return Json(new { success = false, message = L.__("DATA_NOT_FOUND_MSG") }, JsonRequestBehavior.AllowGet);
                }
                return Json(new { success = true, values = result }, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Gets a property value by its string name from a model object with a given type and UID.
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="ID"></param>
        /// <param name="Display"></param>
        /// <returns></returns>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public JsonResult GetLookupValue(string Type, Guid? ID, string Display)
        {
            // A null ID is looked up as the new-record marker id.
            var result = CymeToDataContext.Retrieve(Type, ID.GetValueOrDefault(GuidHelper.KnownGuids.GuidNewRecord));
            if (result == null)
            {
                // When nothing is found, primitive property types give their default and others
                // give null, for example 0 for an int property and null for a string.
                var Type1 = System.Type.GetType("bravator.Models." + Type);
                var PropType = Type1.GetProperty(Display).PropertyType;
                var Value = PropType.IsPrimitive ? Activator.CreateInstance(PropType) : null;
                return Json(new { success = true, value = Value }, JsonRequestBehavior.AllowGet);
            }
            else
            {
                // A found record has the property named by Display read by name through
                // ConfigHelper.
                var value = ConfigHelper.GetPropertyValueByName(result, Display);
                return Json(new { success = true, value = value }, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Creates a Find screen at SharedController.Find
        /// </summary>
        /// <param name="customWhereSession">When filtering by SQL expression, the SQL expression in a Session</param>
        /// <returns>Find view within SharedController</returns>
        public ActionResult Find(string customWhereSession = null)
        {
            // Any value except "AssociatedAssets" is handed to the view as findSql; that one value
            // only sets the AssociatedAssets flag.
            if (customWhereSession != null && customWhereSession != "AssociatedAssets")
            {
                ViewData["findSql"] = customWhereSession;
            }
            if (customWhereSession == "AssociatedAssets")
                TempData["AssociatedAssets"] = "true";

            // Copies everything the calling controller placed in TempData before its redirect,
            // such as Controller, Context and RecallOnly.
            foreach (var key in TempData.Keys)
            {
                ViewData[key] = TempData[key];
            }

            if (NorbetraUser.CurrentUser.IsRemoteInstance())
                TempData["DisableAddButton"] = "true";

            return View();
        }

        /// <summary>
        /// Gets the multi find screen
        /// </summary>
        /// <returns></returns>
        public ActionResult MultiFind(string customWhereSession = null)
        {
            // Unlike Find, only Controller and Context are copied from TempData.
            if (customWhereSession != null)
                ViewData["findSql"] = customWhereSession;
            ViewData["Controller"] = TempData["Controller"];
            ViewData["Context"] = TempData["Context"];

            return View();
        }

        public ActionResult ErrorAlert()
        {
            return View();
        }

        public ActionResult EditNote()
        {
            return View();           
        }

    }
}
