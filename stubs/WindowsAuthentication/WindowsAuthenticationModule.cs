// Stand-in for IIS's Windows authentication: the web server (nginx on 127.0.0.1:8081, start.sh) authenticates the
// user against stubs/WindowsAuthentication/users and hands the name on as the server variable LOGON_USER; this module
// (registered in Web.config) makes that name the request's user when no other sign-in has set one, so that AUTH_USER
// carries it, as IIS does.
using System.Security.Principal;
using System.Web;

namespace WindowsAuthentication
{
  public class WindowsAuthenticationModule : IHttpModule
  {
    public void Init(HttpApplication application)
    {
      application.PostAuthenticateRequest += (sender, e) =>
      {
        var context = ((HttpApplication)sender).Context;
        var worker = (HttpWorkerRequest)((System.IServiceProvider)context).GetService(typeof(HttpWorkerRequest));
        string name = worker?.GetServerVariable("LOGON_USER");
        if (!string.IsNullOrEmpty(name) && (context.User == null || !context.User.Identity.IsAuthenticated))
          context.User = new GenericPrincipal(new GenericIdentity(name, "Negotiate"), new string[0]);
      };
    }

    public void Dispose() { }
  }
}
