using System.Web.Mvc;
using System.Web;
using System.Web.Routing;
using bravator.Models;
using bravator.Helpers;
using bravator.Json;
using GuidHelper;
using Fluke.Calibration.Logger;

namespace bravator.Controllers
{
    /// <summary>
    /// Pages shown for errors, missing access or licence, and an unsupported browser, plus
    /// endpoints that write client messages to the server log.
    /// </summary>
    public class ErrorController : Controller
    {
        /// <summary>
        /// Acutal Error Page that is displayed when an exception is thrown in ASP.NET
        /// </summary>
        /// <returns></returns>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult RenderError()
        {
            return View();
        }

        /// <summary>
        /// Logs an error that occured in the Client
        /// </summary>
        /// <param name="errorInfo"></param>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public void LogError(FormCollection errorInfo)
        {
            // The whole posted form is logged at Error verbosity, together with the current route
            // data.
            MTLogger.Log(System.Web.HttpContext.Current, RouteData, errorInfo, LogMessageVerbosity.Error);
        }

        /// <summary>
        /// Meesage that is to be sent to the server to be logged, in a JSON format
        /// </summary>
        /// <param name="Message"></param>
        /// <returns></returns>
        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult LogMessage(string Message)
        {
            // Logged at Information verbosity. Returning null leaves the client an empty response
            // body.
            MTLogger.Log(System.Web.HttpContext.Current, RouteData, Message, LogMessageVerbosity.Information);
            return null;
        }

        /// <summary>
        /// Page that is displayed when a user tries to view a page in which they dont have access to
        /// </summary>
        /// <returns></returns>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult Unauthorized()
        {
            return View();
        }

        /// <summary>
        /// Page that is displayed when a user's browser cant support the Javascript
        /// </summary>
        /// <returns></returns>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult Unsupported()
        {
            return View();
        }

        /// <summary>
        /// Page that is displayed when theyr're trying to access a page that is availble in a more powerful license
        /// </summary>
        /// <returns></returns>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult NotLicensed()
        {
            return View();
        }

        /// <summary>
        /// Page that is displayed when the user tries to log in after their trial has expired
        /// </summary>
        /// <returns></returns>
        public ActionResult DemoExpired()
        {
            return View();
        }
    }
}
