/*
 * Serves the default Index view with no model or view data.
 */
using System.Web.Mvc;

namespace bravator.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
