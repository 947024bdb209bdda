using System.Web.Mvc;

namespace bravator.Areas.Import
{
    /// <summary>
    /// The "Import" area that ImportDefinitionController and ImportSetupController redirect to:
    /// Import/{controller}/{action}/{id}.
    /// </summary>
    public class ImportAreaRegistration : AreaRegistration
    {
        public override string AreaName
        {
            get { return "Import"; }
        }

        public override void RegisterArea(AreaRegistrationContext context)
        {
            context.MapRoute("Import_default", "Import/{controller}/{action}/{id}", new { id = UrlParameter.Optional });
        }
    }
}
