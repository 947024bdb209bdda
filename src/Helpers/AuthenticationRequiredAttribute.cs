/*
 * Action filter that sends unauthenticated requests to the forms sign-in page, unless the action
 * itself carries this attribute built with false, which exempts that action from a broader use of
 * the filter.
 */
using System.Security.Principal;
using System.Web.Mvc;
using System.Web;
using System.Web.Security;

namespace bravator.Helpers
{
    public class AuthenticationRequiredAttribute : ActionFilterAttribute
    {
        private readonly bool _authorize;
        public AuthenticationRequiredAttribute() { _authorize = true; }
        public AuthenticationRequiredAttribute(bool authorize) { _authorize = authorize; }

        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // Only the action's own attributes are read, not inherited ones, and only the first
            // match is checked for the opt-out flag.
            object[] authRequired = filterContext.ActionDescriptor.GetCustomAttributes(typeof(AuthenticationRequiredAttribute), false);
            if (authRequired.Length > 0 && authRequired[0] is AuthenticationRequiredAttribute && !((AuthenticationRequiredAttribute)authRequired[0])._authorize)
                return;

            if (_authorize)
            {
                if (!filterContext.HttpContext.User.Identity.IsAuthenticated)
                {
                    // AbsolutePath drops the query string, so a request to /Orders/Edit?id=5 comes
                    // back to /Orders/Edit.
                    string absolutePath = filterContext.HttpContext.Request.Url.AbsolutePath;
                    // The redirect goes to the configured sign-in page
                    // with RedirectUrl set to the current path.
                    string _specialUrl = string.Format("{0}?RedirectUrl={1}", FormsAuthentication.LoginUrl, absolutePath);
                    filterContext.HttpContext.Response.Redirect(_specialUrl, true);
                }
            }
        }
    }
}
