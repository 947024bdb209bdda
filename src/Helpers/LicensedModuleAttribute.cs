/*
 * Blocks a controller or action unless its module passes Licensing.IsLicensedModule. On failure,
 * the filter logs an error and sets a result before the action runs, so the action body is
 * skipped.
 */
using bravator.Helpers;
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace bravator.Helpers
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class LicensedModuleAttribute : ActionFilterAttribute
    {
        private ModuleType moduleType;
        public LicensedModuleAttribute(ModuleType ModuleName) { moduleType = ModuleName; }
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (!Licensing.IsLicensedModule(moduleType))
            {
                var ex = new Exception(L.__("USER_ATTEMPTED_TO_USE_AN_UNLICENSED_MODULE_MSG"));
                MTLogger.Log(ex, HttpContext.Current, null);
                // Ajax callers get JSON instead of a redirect, so client script receives data
                // rather than an HTML error page.
                if (filterContext.HttpContext.Request.IsAjaxRequest())
                    filterContext.Result = new JsonResult() { Data = ex };
                else
                    filterContext.Result = new RedirectResult("~/Error/NotLicensed");
            }
        }
    }
}
