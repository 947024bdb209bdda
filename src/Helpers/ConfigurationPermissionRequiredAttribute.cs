/*
 * Action filter that admits a request when a current user exists and either may configure or is an
 * administrator; otherwise it logs the denial and short-circuits the action.
 */
using bravator.Models;
using System;
using System.Web;
using System.Web.Mvc;

namespace bravator.Helpers
{
    public class ConfigurationPermissionRequiredAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (NorbetraUser.CurrentUser == null || (!NorbetraUser.CurrentUser.CanConfigure && !NorbetraUser.CurrentUser.IsAdministrator))
            {
                Exception ex = new Exception(L.__("ACCESS_DENIED_USER_DOES_NOT_HAVE_CONFIGURATION_PERMISSION_MSG"));
                MTLogger.Log(ex, HttpContext.Current, null);
                // AJAX requests receive the exception as JSON, while page requests are redirected
                // to the unauthorized page.
                if(filterContext.HttpContext.Request.IsAjaxRequest())
                    filterContext.Result = new JsonResult { Data = ex, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
                else
                    filterContext.Result = new RedirectResult("~/Error/Unauthorized");
            }
        }
    }
}
