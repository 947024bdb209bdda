/*
 * Serves pages for this part of the List controller. Every action takes no parameters and returns
 * View() with no model, so the action itself reads and changes no data and only renders markup.
 * MVC finds each view by the action method's name, such as ccal1, not by the label in the comment
 * above it. No action carries a verb attribute, so each one answers any HTTP method. The other
 * part of this partial class holds only empty regions, so these actions share no fields or
 * helpers.
 */
using System;
using System.Linq.Expressions;
using System.Web;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Web.Mvc;
using System.IO.Compression;
using bravator.Helpers;
using Error = System.Exception;
using Fluke.Calibration.Logger;
using GuidHelper;
using System.Web.Script.Services;

namespace bravator.Controllers
{
    public partial class ListController : Controller
    {
        // CalibrationProducts_Add
        public ActionResult ccal1()
        {
            // The view looked up is named ccal1, searched for in the List folder and then in
            // Shared. If this method is renamed without renaming the view, the lookup fails at run
            // time with an InvalidOperationException.
            return View();
        }
        // CalibrationProducts_Delete
        public ActionResult ccal2()
        {
            return View();
        }
        // CalibrationProducts_Edit
        public ActionResult ccal3()
        {
            return View();
        }
        // CalibrationProducts_List
        public ActionResult ccal4()
        {
            return View();
        }
        // ConversionFactors_Add
        public ActionResult ccal9()
        {
            return View();
        }
        // ConversionFactors_Delete
        public ActionResult ccal10()
        {
            // Despite the delete label, nothing is removed here; the action only renders its view.
            // Since it has no parameters, any id sent with the request is not bound.
            return View();
        }
        // ConversionFactors_Edit
        public ActionResult ccal11()
        {
            return View();
        }
        // ConversionFactors_List
        public ActionResult ccal12()
        {
            return View();
        }
        // getMainCurvePointUncertainty
        public ActionResult ccal13()
        {
            // No uncertainty is computed in this action; like the list and edit actions, it just
            // returns the ccal13 view with a null Model.
            return View();
        }
        // getSpanCurvePointUncertainty
        public ActionResult ccal14()
        {
            return View();
        }
        // InstrumentModels_Add
        public ActionResult ccal15()
        {
            return View();
        }
        // InstrumentModels_Delete
        public ActionResult ccal16()
        {
            return View();
        }
        // InstrumentModels_Edit
        public ActionResult ccal17()
        {
            return View();
        }
        // InstrumentModels_List
        public ActionResult ccal18()
        {
            return View();
        }
        // InstrumentTypes_Add
        public ActionResult ccal19()
        {
            return View();
        }
        // InstrumentTypes_Delete
        public ActionResult ccal20()
        {
            return View();
        }
        // InstrumentTypes_Edit
        public ActionResult ccal21()
        {
            return View();
        }
        // InstrumentTypes_List
        public ActionResult ccal22()
        {
            return View();
        }
        // ManualTemplates_Add
        public ActionResult ccal23()
        {
            return View();
        }
        // ManualTemplates_Delete
        public ActionResult ccal24()
        {
            return View();
        }
        // ManualTemplates_Edit
        public ActionResult ccal25()
        {
            return View();
        }
        // ManualTemplates_List
        public ActionResult ccal26()
        {
            return View();
        }
        // ManualTemplateRows_Add
        public ActionResult ccal27()
        {
            return View();
        }
        // ManualTemplateRows_Attachments
        public ActionResult ccal28()
        {
            // The action declares no parameters, so uploaded files or form fields could reach it
            // only through Request, which it never reads.
            return View();
        }
        // ManualTemplateRows_Delete
        public ActionResult ccal29()
        {
            return View();
        }
        // ManualTemplateRows_Edit
        public ActionResult ccal30()
        {
            return View();
        }
        // ManualTemplateRows_List
        public ActionResult ccal31()
        {
            return View();
        }
        // Measurements_Add
        public ActionResult ccal32()
        {
            // Both the add page and its form post land in this one method, since there is no
            // separate HttpPost overload; a form posted back here just renders the ccal32 view
            // again.
            return View();
        }
        // Measurements_AddMove
        public ActionResult ccal33()
        {
            return View();
        }
        // Measurements_Cascade
        public ActionResult ccal34()
        {
            return View();
        }
        // Measurements_Delete
        public ActionResult ccal35()
        {
            return View();
        }
        // Measurements_Edit
        public ActionResult ccal36()
        {
            return View();
        }
        // Measurements_MultiExport
        public ActionResult ccal37()
        {
            // The result is a ViewResult that renders the ccal37 view, not a file download result.
            return View();
        }
        // Measurements_Read
        public ActionResult ccal38()
        {
            return View();
        }
        // NominalUnits_Add
        public ActionResult ccal39()
        {
            return View();
        }
        // NominalUnits_Delete
        public ActionResult ccal40()
        {
            return View();
        }
        // NominalUnits_Edit
        public ActionResult ccal41()
        {
            return View();
        }
        // NominalUnits_List
        public ActionResult ccal42()
        {
            return View();
        }
        // ProcessRecords_List
        public ActionResult ccal43()
        {
            // Process records get only this List action in this file; there is no matching add,
            // edit or delete action.
            return View();
        }
        // Processes_Add
        public ActionResult ccal44()
        {
            return View();
        }
        // Processes_Delete
        public ActionResult ccal45()
        {
            return View();
        }
        // Processes_Edit
        public ActionResult ccal46()
        {
            return View();
        }
        // Processes_List
        public ActionResult ccal47()
        {
            return View();
        }
        // Profiles_Add
        public ActionResult ccal48()
        {
            return View();
        }
        // Profiles_Delete
        public ActionResult ccal49()
        {
            return View();
        }
        // Profiles_Edit
        public ActionResult ccal50()
        {
            return View();
        }
        // Profiles_List
        public ActionResult ccal51()
        {
            return View();
        }
        // ReferenceStandards_Add
        public ActionResult ccal52()
        {
            return View();
        }
        // ReferenceStandards_Delete
        public ActionResult ccal53()
        {
            return View();
        }
        // ReferenceStandards_Edit
        public ActionResult ccal54()
        {
            return View();
        }
        // ReferenceStandards_List
        public ActionResult ccal55()
        {
            // Renders ccal55; the view name follows the method name, so the label above it has no
            // effect on view lookup.
            return View();
        }
    }
}
