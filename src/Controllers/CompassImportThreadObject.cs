/*
 * Pairs a user with a CompassHelper in one object that has two public fields.
 */
using bravator.Helpers;
using bravator.Models;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;

namespace bravator.Controllers
{
    class CompassImportThreadObject
    {
        public NorbetraUser user;
        public CompassHelper helper;
    }
}
