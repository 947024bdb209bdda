/*
 * Carries the requesting user, and optionally an import helper, into a background task as its
 * state object. The data tool jobs fill in only the user.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Web;
using System.Web.Mvc;


using System.IO.Compression;
using System.Security.Principal;

using Ionic.Zip;
using Jurassic;
using Jurassic.Compiler;
using Jurassic.Library;
using Microsoft.Data.SqlClient;
using Fluke.Calibration.Encryption;

using Newtonsoft.Json;
using bravator.Helpers;
using bravator.Json;
using bravator.Localization;


using Trace;
using GuidHelper;
using bravator.Models;
using Sustainsys.Saml2.Configuration;
using System.Web.UI;
using Page = System.Web.UI.Page;

namespace bravator.Controllers {
#region Import

	/// <summary>
	/// Both fields are public and start null. The task casts its state back to this type and reads
	/// user to build its thread principal.
	/// </summary>
	internal class ImportThreadObject {

		public NorbetraUser user = null;
		public ImportHelper helper = null;
	}
#endregion
}
