/*
 * Gives client scripts localization data: it clears the cached dictionary, returns the dictionary,
 * renders a locale-info view and returns the user's locale name.
 */
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using Ionic.Zip;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;

namespace bravator.Controllers
{
    public class LanguageController : Controller
    {
        [HttpGet]
        public JsonResult RefreshDictionary()
        {
            LocaleHelper.InvalidateCache();
            // AllowGet is required because MVC blocks JSON responses to GET requests by default.
            return Json(new SimpleAjaxResult(true, "success"), JsonRequestBehavior.AllowGet);
        }

        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult GetDictionary()
        {
            return Json(LocaleHelper.GetDictionary());
        }

        public ActionResult GetClientLocaleInfo()
        {
            return View();
        }

        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult GetUserLocaleName()
        {
            var locale = LocaleHelper.GetUserLocale();
            // When no user locale is set, "en-US" is returned, still marked as success.
            if (locale == null)
                return Json(new SimpleAjaxResult(true, "en-US"));
            return Json(new SimpleAjaxResult(true, locale.Name));
        }

    }
}
