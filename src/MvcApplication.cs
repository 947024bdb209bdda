using bravator.Controllers;
using bravator.Helpers;
using bravator.Localization;
using bravator.Models;
using Fluke.Calibration.Logger;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace bravator
{
  // Note: For instructions on enabling IIS6 or IIS7 classic mode, 
  // visit http://go.microsoft.com/?LinkId=9394801

  public class MvcApplication : HttpApplication
  {
    private static System.Timers.Timer logTimer;
    /// <summary>
    /// Shared by every session. It is set when any session ends under Windows or SAML2 sign-in, and
    /// cleared by the next session that starts at the root path.
    /// </summary>
    private static bool logOffId = false;

    public static void RegisterGlobalFilters(GlobalFilterCollection filters)
    {
    }

    public static void RegisterRoutes(RouteCollection routes)
    {
      routes.IgnoreRoute("favicon.ico");
      routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
      routes.IgnoreRoute("RemoteDataService.svc/{*pathInfo}"); // the OData data service's handler (Web.config)

      routes.MapRoute(
        "Default", // Route name
        "{controller}/{action}/{id}", // URL with parameters
        new { controller = "Home", action = "Index", id = UrlParameter.Optional } // Parameter defaults
      );
    }

    protected void Session_Start(object sender, EventArgs e)
    {
      var sid = Session.SessionID;
      MTLogger.Log($"Session_Start() - Session: {sid} IsNewSession: {Session.IsNewSession} Mode: {Session.Mode}", LogMessageVerbosity.Trace);

      ///<summary>Checks to see if the session is secure or not.</summary>
      if (Session["IsSecure"] == null)
      {
        bool isSecure = Request.Url.AbsoluteUri.StartsWith("https", StringComparison.InvariantCultureIgnoreCase);
        // Stored as an int, -1 for https and 0 otherwise, so readers must compare numbers rather
        // than cast to bool.
        Session["IsSecure"] = isSecure ? -1 : 0;
        MTLogger.Log($"Session_Start() Secure: {isSecure}", LogMessageVerbosity.Trace);
      }
      ///<summary>Puts both MET and Fin apps on HTTPS if HTTPS is enabled on the server.</summary>
      if (Request.IsSecureConnection)
      {
        if (Response.Cookies[AuthenticationController.SessionCookieName] != null)
        {
          Response.Cookies[AuthenticationController.SessionCookieName].Secure = true;
          Response.Cookies[AuthenticationController.SessionCookieName].HttpOnly = true;
        }
      }

      ///<summary>When the session begins, if this is a remote connection, then the "remote" session variable will be set to true.</summary>
      if (Request.Path.ToLower().Contains("/remote"))
      {
        MTLogger.Log("Session_Start() - Remote connection", LogMessageVerbosity.Trace);
        Session["remote"] = true;
        // One minute for remote sessions; Session_End then skips their license release.
        Session.Timeout = 1;
      }
      else
      {
        MTLogger.Log("Session_Start() - Non-remote connection", LogMessageVerbosity.Trace);
        var timeoutMinutes = Config.GetSessionTimeout();
        // Paths containing metcal/signin get 1440 minutes, one full day, instead of the configured
        // timeout.
        if (Request.Path.ToLower().Contains("metcal/signin"))
        {
          MTLogger.Log("Session_Start() - MET/CAL connection", LogMessageVerbosity.Trace);
          timeoutMinutes = 1440;
        }
        Session.Timeout = timeoutMinutes;
      }

      MTLogger.Log("Session_Start() - Checking Windows Authentication or SAML2", LogMessageVerbosity.Trace);
      // Runs only for a request to the root path after some session has ended, and only with
      // Windows or SAML2 sign-in.
      if (AuthenticationHelper.IsWindowsOrSaml2AuthEnabled() && logOffId && Request.Path.Equals("/"))
      {
        string auth_token = (string)Session["auth_token"];
        MTLogger.Log($"Session_Start() - Auth Token present: {!string.IsNullOrEmpty(auth_token)}", LogMessageVerbosity.Trace);
        if (!string.IsNullOrEmpty(auth_token))
        {
          MTLogger.Log($"Session_Start() - LogOff flag set - Releasing license and logging off (Session: {sid})", LogMessageVerbosity.Trace);
          Licensing.ReleaseLicense(ApplicationMode.Current, auth_token);
        }
        // Expired licenses are swept even when this session held no token.
        Licensing.CleanupExpiredLicenses();
        var httpContext = new HttpContextWrapper(Context);
        var routeData = new RouteData();
        routeData.Values.Add("controller", "Authentication");
        var action = ApplicationMode.Current == ModuleType.METTeamCustomerPortal ? "LogOffRedirectCP" : "LogOffRedirect";
        routeData.Values.Add("action", action);
        IController c = new AuthenticationController();
        RequestContext rc = new RequestContext(httpContext, routeData);
        MTLogger.Log($"Session_Start() - Executing: {rc}", LogMessageVerbosity.Trace);
        c.Execute(rc);
        // Reset before Response.End, which stops the request by throwing ThreadAbortException;
        // nothing after it runs, including the final log line.
        logOffId = false;
        Response.End();
      }
      MTLogger.Log("Session_Start() - Complete Session: " + sid, LogMessageVerbosity.Trace);
    }

    protected void Session_End(object sender, EventArgs e)
    {
      // Session_End is raised only with in-process session state and has no request, so only
      // Session is used here.
      var sid = Session.SessionID;
      MTLogger.Log("Session_End() - Session: " + sid, LogMessageVerbosity.Trace);
      string auth_token = (string)Session["auth_token"];
      try
      {
        // Remote sessions keep their license here, but the finally block still sets logOffId.
        if (Session["remote"] != null)
          return;

        if (!string.IsNullOrEmpty(auth_token))
          Licensing.ReleaseLicense(ApplicationMode.Current, auth_token);
      }
      catch (Exception)
      {
        // If the release fails, expired licenses are swept instead.
        Licensing.CleanupExpiredLicenses();
      }
      finally
      {
        if (AuthenticationHelper.IsWindowsOrSaml2AuthEnabled())
          logOffId = true;
      }
    }

    protected void Application_BeginRequest()
    {
      HttpContext ctx = HttpContext.Current;
      string fromurl = ctx.Request.Path;

      // Static and event paths are left out of trace logging. The match is case-sensitive.
      bool debugBeginRequest = !fromurl.StartsWith("/Content")
        && !fromurl.StartsWith("/Scripts")
        && !fromurl.StartsWith("/Language")
        && !fromurl.StartsWith("/Event");

      if (debugBeginRequest)
      {
        MTLogger.Log($"Application_BeginRequest - Source: {fromurl}", LogMessageVerbosity.Trace);
        if (ctx.Session != null)
          MTLogger.Log($"  Session: {ctx.Session.SessionID} Remote: {ctx.Session["Remote"]}", LogMessageVerbosity.Trace);
        MTLogger.Log($"  Request - Path: {ctx.Request.Path} UserHostName: {ctx.Request.UserHostName} UserHostAddress: {ctx.Request.UserHostAddress} Url: {ctx.Request.Url}", LogMessageVerbosity.Trace);
      }

      // Any query string mentioning favicon skips the header changes, so browsers may cache it.
      if (ctx.Request.QueryString.ToString().ToLower().Contains("favicon")) {
          // allow favicon through with no headers to allow caching
      } else {

          // No-cache headers are sent only when the request is local and a debugger is attached.
          bool devMode = ctx.Request.IsLocal && Debugger.IsAttached;
          if (devMode) // dev mode
          {
              ctx.Response.Cache.SetExpires(DateTime.UtcNow.AddDays(-1));
              ctx.Response.Cache.SetValidUntilExpires(false);
              ctx.Response.Cache.SetRevalidation(HttpCacheRevalidation.AllCaches);
              ctx.Response.Cache.SetCacheability(HttpCacheability.NoCache);
              ctx.Response.Cache.SetNoStore();
          }

          if (ctx.Session != null && ctx.Session["lang"] == null)
          {
              CultureInfo uCulture = LocalizationService.GetDefaultCulture();
              if (debugBeginRequest)
                  MTLogger.Log(string.Format("Application_BeginRequest - setting session language to {0}", uCulture), LogMessageVerbosity.Trace);
              Thread.CurrentThread.CurrentCulture = uCulture;
              Thread.CurrentThread.CurrentUICulture = uCulture;
              ctx.Session["lang"] = uCulture;
              // The cookie carries the two-letter language code, for example en for en-US.
              ctx.Response.Cookies.Add(new HttpCookie("lang", uCulture.TwoLetterISOLanguageName));
          }
          if (Request.Path.ToLower().Contains("/remote"))
          {
              if (debugBeginRequest)
                  MTLogger.Log("Remote request: " + fromurl, LogMessageVerbosity.Trace);
              var requestStream = ctx.Request.InputStream;
          }
      }
    }

    protected void Application_Start()
    {
      MTLogger.Log("*********************************", LogMessageVerbosity.None);
      MTLogger.Log("MET/TEAM Startup", LogMessageVerbosity.None);
      MTLogger.Log("MET/TEAM Version: " + Helper.AppVersion, LogMessageVerbosity.None);
      MTLogger.Log($"  Verbosity: {Config.GetErrorLogVerbositySetting()}", LogMessageVerbosity.None);
      MTLogger.Log($"  MaxDays: {Config.GetErrorLogMaximumDaysSetting()}", LogMessageVerbosity.None);
      MTLogger.Log("*********************************", LogMessageVerbosity.None);

      // Areas are registered before the default route, so their routes are tried first.
      AreaRegistration.RegisterAllAreas();

      RegisterGlobalFilters(GlobalFilters.Filters);
      RegisterRoutes(RouteTable.Routes);

      // install config converters
      ValueProviderFactories.Factories.Add(new JsonValueProviderFactory());

      // change to use our fancy meta data provider
      ModelMetadataProviders.Current = new CustomModelMetadataProvider();

      // A SAML2 user is a claims identity: anti-forgery tokens name it by the claim its sign-in reads, on every page.
      System.Web.Helpers.AntiForgeryConfig.UniqueClaimTypeIdentifier = System.Configuration.ConfigurationManager.AppSettings["SamlClaimIdentityType"]
        ?? System.Security.Claims.ClaimTypes.NameIdentifier;

      // The bool marks the nullable variant; each type is registered both plain and nullable.
      ModelBinders.Binders.Add(typeof(Decimal), new DecimalModelBinder(false));
      ModelBinders.Binders.Add(typeof(Decimal?), new DecimalModelBinder(true));

      ModelBinders.Binders.Add(typeof(String), new TrimModelBinder());

      ModelBinders.Binders.Add(typeof(Double), new DoubleModelBinder(false));
      ModelBinders.Binders.Add(typeof(Double?), new DoubleModelBinder(true));

      // establish logging timer - one minute updates; it also frees the seats of sessions idle past the timeout
      logTimer = new System.Timers.Timer(1000 * 60);
      // Elapsed runs on a thread-pool thread. AutoReset is on by default, so a slow run can
      // overlap the next one.
      logTimer.Elapsed +=
          new ElapsedEventHandler((object sender, ElapsedEventArgs args) => {
              MTLogger.UpdateSettings();
              MobileLogger.UpdateSettings();
              Licensing.CleanupExpiredLicenses();
          });
      logTimer.Start();

      // asynchronously collect some info so that it is pooled for faster access when needed
      Task.Factory.StartNew(new Action(() => {
        // Runs in the background, so an exception here is not observed by startup.
        SystemDefaultHelper.RefreshValues();
        UCIData.InitializeCache();
      }));

      // retrieve server settings (like announcements) so that the application only has to do it at startup
      bravator.Models.Server.Retrieve();
    }

    protected void Application_End()
    {
      // Pending entries are flushed first, then the timer is stopped.
      MTLogger.Flush();
      logTimer.Stop();
      logTimer.Close();
      logTimer.Dispose();
    }

    protected void Application_Error(object sender, EventArgs e)
    {
      // Get the last Error from the server
      Exception error = Server.GetLastError();

      // try to figure out the name of the action that triggered this exception
      MvcHandler mvcHandler = HttpContext.Current.CurrentHandler as MvcHandler;
      // Stays null for requests not handled by MVC.
      RouteData routeData = null;
      if (mvcHandler != null)
        routeData = mvcHandler.RequestContext.RouteData;

      MTLogger.Log(error, Context, routeData);
    }

    protected void Application_AcquireRequestState(object sender, EventArgs e)
    {
      // Each application mode has its own fingerprint cookie: the cookie name plus the mode.
      string confirmPCookieName = string.Format("{0}{1}", AuthenticationController.FingerprintCookieName, ApplicationMode.Current);
      // Compared exactly against the lower-cased path, so trailing-slash variants are listed
      // separately.
      string[] bypassList = { "/", "/authentication/logon", "/authentication/logon/", "/license/checkchargeablereset",
                              "/language/getclientlocaleinfo", "/event/getsystemevents", "/license/generaterequest/",
                              "/metcal/ping", "/license/validatesession", "/remote/getapiversion", "/remote/winauthenabled",
                              "/metcal/signin", "/remotedataservice.svc", "/remote/getcontrolsecurity/" };
      HashSet<string> bypassSet = new HashSet<string>(bypassList);

      string filePath = Request.FilePath.ToLower();

      if(bypassSet.Contains(filePath))
      {
        return;
      }
      // Any path containing /remote/ skips the session and fingerprint checks.
      if (filePath.Contains("/remote/"))
      {
          return;
      }
      if (HttpContext.Current.Session == null)
      {
        // Content, script, language and Browser Link requests run without a session and are let
        // through.
        if ((Request.FilePath.ToLower().StartsWith("/content/", true, null) ||
          Request.FilePath.ToLower().StartsWith("/scripts/", true, null) ||
          Request.FilePath.ToLower().StartsWith("/language/", true, null)) ||
          Request.FilePath.ToLower().StartsWith("/__browserlink/requestdata/", true, null))
        {
          return;
        }

        HandleAccessViolation();
      }

      // confirm that the session exists from the authentication controller, and that the user's browser has the right cookie and that they match up
      if (!(HttpContext.Current.Session[confirmPCookieName] != null && Request.Cookies[confirmPCookieName] != null
        && Request.Cookies[confirmPCookieName].Value != null && Request.Cookies[confirmPCookieName].Value.Equals(HttpContext.Current.Session[confirmPCookieName].ToString())))
      {
        HandleAccessViolation();
      }
    }

    protected void Application_PreSendRequestHeaders(object source, EventArgs e)
    {
      // remove http headers that give away the frameworks we are using
      Response.Headers.Remove("X-AspNetMvc-Version");
    }

    /// <summary>
    /// Called when the server realizes that users may be attempting to access services before they have logged into the application.
    /// </summary>
    private void HandleAccessViolation()
    {
      Session.Abandon();
      // The request goes on as a visitor's: without the session's user, whose seat the session's end frees.
      Session.Remove("user");
      // Both cookies are overwritten with empty values, so the browser no longer presents a
      // matching fingerprint.
      Response.Cookies.Add(new HttpCookie(AuthenticationController.SessionCookieName, string.Empty));
      Response.Cookies.Add(new HttpCookie(string.Format("{0}{1}", AuthenticationController.FingerprintCookieName, ApplicationMode.Current), string.Empty));
    }
  }
}
