/*
 * Returns two views, Test and Test2, without a model or view data.
 */
using System.Web;
using System.Web.Mvc;

namespace bravator.Controllers
{
    public class ManualMetCalController : ControllerBase
    {
        public ActionResult Test()
        {
            return View();
        }

        public ActionResult Test2()
        {
            return View();
        }
    }
}
