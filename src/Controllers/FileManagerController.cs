using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using System.Web.Configuration;
using bravator.Json;
using bravator.Models;
using bravator.Helpers;

namespace bravator.Controllers
{
    public class FileManagerController : ControllerBase
    {     
        /// <summary>
        /// Retrieves/Downloads the file from the data base based on Id.
        /// </summary>
        /// <param name="id">Id of the file first retrieved as part of the attachment information</param>
        [AllowedModes(ModuleType.ALL)]
        [HttpGet]
        public ActionResult DownloadFile(long id)
        {           
            // FileManager writes the download straight to the current response. Returning null
            // leaves MVC nothing further to write.
            FileManager.DownloadFile(id, System.Web.HttpContext.Current.Response);
            return null;
        }
    }
}
