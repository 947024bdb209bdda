/*
 * Action filter that lets a request reach its action only when a current user exists and is an
 * administrator; every denial is logged first.
 */
using bravator.Models;
using System;
using System.Web;
using System.Web.Mvc;

namespace bravator.Helpers
{
    public class AdminPermissionRequiredAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (NorbetraUser.CurrentUser == null || !NorbetraUser.CurrentUser.IsAdministrator)
            {
                Exception ex = new Exception(L.__("ACCESS_DENIED_USER_DOES_NOT_HAVE_ADMINISTRATOR_PERMISSIONS_MSG"));
                MTLogger.Log(ex, HttpContext.Current, null);
                // Setting Result skips the action; AJAX callers get the exception as JSON, others
                // a redirect.
                if (filterContext.HttpContext.Request.IsAjaxRequest())
                    filterContext.Result = new JsonResult { Data = ex, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
                else
                    filterContext.Result = new RedirectResult("~/Error/Unauthorized");
            }
        }
    }
}
