/*
 * Passes client-sent log entries to MTLogger. Assert records an error report as named fields,
 * LogFileOutput logs one plain message, and Flush calls MTLogger.Flush.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

using Newtonsoft.Json;


namespace bravator.Controllers
{
    public class LogController : ControllerBase
    {
        public void Assert(string Message, string Name, string Description, string Number, string LineNumber, string StackTrace, string Url)
        {
            // A report with no message is dropped entirely, whatever the other fields hold.
            if (String.IsNullOrEmpty(Message))
                return;

            Dictionary<string, string> information = new Dictionary<string, string>();

            // Only Message is URL-unescaped, e.g. '%20' becomes a space. The other fields are
            // logged as received, and only when non-empty.
            information.Add("Message", Uri.UnescapeDataString(Message));

            if (!String.IsNullOrEmpty(Name))
                information.Add("Name", Name);

            if (!String.IsNullOrEmpty(Url))
                information.Add("Url", Url);

            if (!String.IsNullOrEmpty(LineNumber))
                information.Add("LineNumber", LineNumber);

            if (!String.IsNullOrEmpty(StackTrace))
                information.Add("StackTrace", StackTrace);

            if (!String.IsNullOrEmpty(Description))
                information.Add("Description", Description);

            if (!String.IsNullOrEmpty(Number))
                information.Add("Number", Number);

            MTLogger.Log(information, System.Web.HttpContext.Current);
        }

        public void Flush()
        {
            MTLogger.Flush();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult LogFileOutput(string message)
        {
            MTLogger.Log(message);
            return Json(new {success = true});
        }

    }
}
