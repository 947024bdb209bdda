using System;
using System.Linq.Expressions;
using System.Web;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Web.Mvc;
using System.IO.Compression;
using bravator.Helpers;
using Error = System.Exception;
using Fluke.Calibration.Logger;
using GuidHelper;

namespace bravator.Controllers
{
    public partial class ListController : Controller
    {
        #region Basics
        #endregion

        #region Lookups
        #endregion

        #region Calculations
        #endregion

    }
}
