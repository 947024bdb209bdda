#region Using Directives
using Fluke.Calibration.Logger;
using bravator.Helpers;
using bravator.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using L = bravator.Helpers.L;
#endregion
namespace bravator.Controllers
{
    /// <summary>
    /// Broadcast messages live in application state under "systemEvent" and are shared by every
    /// session, while each session keeps the ids it has already been shown.
    /// </summary>
    public class EventController : ControllerBase
    {
        /// <summary>
        /// Gets lists of read only event messages.
        /// </summary>
        /// <returns></returns>
        List<SystemEvent> getEvents()
        {
            return HttpContext.Application["systemEvent"] as List<SystemEvent>;
        }
        /// <summary>
        /// Removes old read only event messages.
        /// </summary>
        void purgeOldEvents()
        {
            List<SystemEvent> events = getEvents();
            if (events == null) return;

            for (int i = 0; i < events.Count; i++)
            {
                SystemEvent evt = events[i];

                // A negative number of remaining seconds means the end time has passed; both sides
                // are in UTC, as AddSystemEvent sets it.
                if (evt.ends.Subtract(DateTime.UtcNow).TotalSeconds < 0)
                {
                    events.RemoveAt(i);
                    // Step back after RemoveAt so the item that shifted into slot i is also
                    // checked; without this, the second of two adjacent expired events would be
                    // skipped.
                    i--;
                }
            }
        }
        /// <summary>
        /// Retrieves a list of all event messages that haven't expired if they are different to the ones displayed in the session.
        /// </summary>
        /// <returns></returns>
        [HttpPost, AllowedModes(ModuleType.ALL), ValidateAntiForgeryToken]
        public JsonResult GetSystemEvents()
        {
            purgeOldEvents();

            List<SystemEvent> events = getEvents();
            if (events == null) return Json(new { count = 0 });

            // Work on a copy so that dropping already viewed events leaves the shared application
            // list untouched.
            var sessionCopy = new List<SystemEvent>(events);
            List<long> viewedSystemEvents = Session["viewedSystemEvents"] as List<long>;

            if (viewedSystemEvents != null)
            {
                foreach (long id in viewedSystemEvents)
                {
                    SystemEvent ev = sessionCopy.
                                     Where(w => w.id == id).
                                     FirstOrDefault();

                    if (ev != null)
                        sessionCopy.Remove(ev);
                }
            }

            // New ids come first, then the ids viewed before; storing both means the next call
            // returns only events added since this one.
            List<long> eventUIDs = new List<long>();

            foreach (SystemEvent ev in sessionCopy)
            {
                eventUIDs.Add(ev.id);
            }

            if (viewedSystemEvents != null)
            {
                foreach (long ev in viewedSystemEvents)
                    eventUIDs.Add(ev);
            }

            // If the session variable does not exist, simply create
            // a session variable with the new available events.

            if (viewedSystemEvents == null)
                Session.Add("viewedSystemEvents", eventUIDs);

            // If the session variable already exists, simply update the 
            // existing session variable with the new available events.
            else
                Session["viewedSystemEvents"] = eventUIDs;

            return Json(new { count = sessionCopy.Count, events = sessionCopy });
        }

        /// <summary>
        /// Adds a message to the event list.
        /// </summary>
        /// <param name="message"></param>
        [HttpPost, ValidateAntiForgeryToken]
        public void AddSystemEvent(string message)
        {
            if (NorbetraUser.CurrentUser != null)
            {
                MTLogger.Log(null, null, String.Format(L.__("INITIATED_SYSTEM_WIDE_BROADCAST_MSG"), NorbetraUser.CurrentUser.cUsername, message), LogMessageVerbosity.Information);
            }

            SystemEvent evt = new SystemEvent()
            {
                title = L.__("ADMINISTRATION_EVENT_TITLE"),
                message = L.__("FROM") + " : " + HttpUtility.HtmlEncode(NorbetraUser.CurrentUser.cUsername) + "<br /> <br />" + HttpUtility.HtmlEncode(message),
                ends = System.DateTime.UtcNow.AddMinutes(10)
            };

            // The first broadcast creates the list, and later ones append to that same shared
            // instance.
            if (HttpContext.Application.AllKeys.Contains("systemEvent"))
            {
                (HttpContext.Application["systemEvent"] as List<SystemEvent>).Add(evt);
            }
            else
            {
                HttpContext.Application.Add("systemEvent", new List<SystemEvent>() { evt });
            }
        }
    }
}
