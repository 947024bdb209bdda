/*
 * Declares an MVC controller whose only region, Approvals, is empty, so it defines no actions or
 * state of its own.
 */
using System;
using System.Linq.Expressions;
using System.Web;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Web.Mvc;
using System.IO.Compression;
using Jurassic.Library;
using bravator.Helpers;
using Error = System.Exception;
using Fluke.Calibration.Logger;
using GuidHelper;
using Type = bravator.Models.Type;

namespace bravator.Controllers
{
    public class MetrologyController : Controller
    {
        #region Approvals

        #endregion
    }
}
