// Stand-in for Sustainsys.Saml2 (SAML2 service provider): metadata, sign-in redirect (HTTP-Redirect binding),
// assertion consumer (HTTP-POST, signature checked against the configured identity provider certificate) and log-off.
// appSettings: Saml2.EntityId (default: the site URL), Saml2.IdpUrl (sign-on URL), Saml2.IdpCertificate (.cer file),
// Saml2.ReturnUrl (where the assertion consumer goes when the response has no RelayState; default: the site URL).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Claims;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.Security;
using System.Xml;
using System.Xml.Linq;
using Sustainsys.Saml2.Configuration;
using Sustainsys.Saml2.WebSso;

namespace Sustainsys.Saml2.Configuration
{
  /// <summary>
  /// Sustainsys.Saml2's IOptions holds SPOptions and a collection of IdentityProviders beside
  /// Notifications. This stub flattens one service provider and one identity provider into four
  /// plain settings.
  /// </summary>
  public interface IOptions
  {
    string EntityId { get; }
    string IdpUrl { get; }
    X509Certificate2 IdpCertificate { get; }
    string ReturnUrl { get; }
    Saml2Notifications Notifications { get; }
  }

  public class Saml2Notifications
  {
    public Func<string, bool> EmitSameSiteNone { get; set; } = userAgent => true;
  }

  public class Options : IOptions
  {
    /// <summary>
    /// These settings come from appSettings keys. Sustainsys.Saml2 reads its own sustainsys.saml2
    /// configuration section instead.
    /// </summary>
    private static readonly Lazy<IOptions> _fromConfiguration = new Lazy<IOptions>(() =>
    {
      string certificate = ConfigurationManager.AppSettings["Saml2.IdpCertificate"];
      return new Options
      {
        EntityId = ConfigurationManager.AppSettings["Saml2.EntityId"],
        IdpUrl = ConfigurationManager.AppSettings["Saml2.IdpUrl"],
        ReturnUrl = ConfigurationManager.AppSettings["Saml2.ReturnUrl"],
        IdpCertificate = string.IsNullOrEmpty(certificate) ? null : new X509Certificate2(HostingEnvironment.MapPath(certificate) ?? certificate)
      };
    });

    public static IOptions FromConfiguration => _fromConfiguration.Value;

    public string EntityId { get; private set; }
    public string IdpUrl { get; private set; }
    public X509Certificate2 IdpCertificate { get; private set; }
    public string ReturnUrl { get; private set; }
    public Saml2Notifications Notifications { get; } = new Saml2Notifications();
  }
}

namespace Sustainsys.Saml2.WebSso
{
  public class HttpRequestData
  {
    public Uri ApplicationUrl { get; set; }
    public NameValueCollection Form { get; set; }
    public NameValueCollection QueryString { get; set; }
  }

  public class CommandResult
  {
    public HttpStatusCode HttpStatusCode { get; set; } = HttpStatusCode.OK;
    public Uri Location { get; set; }
    public string Content { get; set; }
    public string ContentType { get; set; }
    public bool HandledResult { get; set; }
    public ClaimsPrincipal Principal { get; set; }
    public bool TerminateLocalSession { get; set; }
    internal HttpCookie SessionCookie { get; set; }
  }

  public interface ICommand
  {
    CommandResult Run(HttpRequestData request, IOptions options);
  }

  public static class CommandFactory
  {
    public const string MetadataCommand = "", AcsCommand = "Acs", SignInCommand = "SignIn", LogoutCommand = "Logout";

    public static ICommand GetCommand(string name) => new Command(name);

    private class Command : ICommand
    {
      private const string Protocol = "urn:oasis:names:tc:SAML:2.0:protocol", Assertion = "urn:oasis:names:tc:SAML:2.0:assertion";
      private readonly string _name;

      public Command(string name) { _name = name; }

      public CommandResult Run(HttpRequestData request, IOptions options)
      {
        string entityId = options.EntityId ?? request.ApplicationUrl.ToString();
        var acs = new Uri(request.ApplicationUrl, "Authentication/Acs");
        switch (_name)
        {
          case MetadataCommand:
            XNamespace md = "urn:oasis:names:tc:SAML:2.0:metadata";
            return new CommandResult
            {
              ContentType = "application/samlmetadata+xml",
              Content = new XElement(md + "EntityDescriptor", new XAttribute("entityID", entityId),
                new XElement(md + "SPSSODescriptor", new XAttribute("protocolSupportEnumeration", Protocol),
                  new XElement(md + "AssertionConsumerService", new XAttribute("Binding", "urn:oasis:names:tc:SAML:2.0:bindings:HTTP-POST"),
                    new XAttribute("Location", acs), new XAttribute("index", 0)))).ToString()
            };
          case SignInCommand:
            if (options.IdpUrl == null) throw new ConfigurationErrorsException("No identity provider is configured (appSettings Saml2.IdpUrl).");
            XNamespace samlp = Protocol, saml = Assertion;
            var authnRequest = new XElement(samlp + "AuthnRequest", new XAttribute(XNamespace.Xmlns + "samlp", Protocol),
              new XAttribute("ID", "_" + Guid.NewGuid().ToString("N")), new XAttribute("Version", "2.0"),
              new XAttribute("IssueInstant", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ")), new XAttribute("AssertionConsumerServiceURL", acs),
              new XAttribute("ProtocolBinding", "urn:oasis:names:tc:SAML:2.0:bindings:HTTP-POST"), new XElement(saml + "Issuer", entityId));
            var deflated = new MemoryStream();
            using (var deflate = new DeflateStream(deflated, CompressionMode.Compress))
            {
              byte[] xml = Encoding.UTF8.GetBytes(authnRequest.ToString(SaveOptions.DisableFormatting));
              deflate.Write(xml, 0, xml.Length);
            }
            // The return URL itself travels as the RelayState. Sustainsys.Saml2 instead sends a
            // generated RelayState and keeps the return URL and the request's ID in a cookie,
            // which its assertion consumer checks against the response's InResponseTo; no such
            // check happens here.
            string returnUrl = request.QueryString["ReturnUrl"];
            return new CommandResult
            {
              HttpStatusCode = HttpStatusCode.SeeOther,
              Location = new Uri(options.IdpUrl + (options.IdpUrl.Contains("?") ? "&" : "?") + "SAMLRequest=" + Uri.EscapeDataString(Convert.ToBase64String(deflated.ToArray()))
                + (string.IsNullOrEmpty(returnUrl) ? "" : "&RelayState=" + Uri.EscapeDataString(returnUrl)))
            };
          case AcsCommand:
            string relayState = request.Form["RelayState"];
            return new CommandResult
            {
              HttpStatusCode = HttpStatusCode.SeeOther,
              Principal = ReadResponse(request.Form["SAMLResponse"], options),
              Location = relayState != null && relayState.StartsWith("/") && !relayState.StartsWith("//") ? new Uri(request.ApplicationUrl, relayState) : new Uri(request.ApplicationUrl, options.ReturnUrl ?? "")
            };
          case LogoutCommand:
            // Only the local session ends here. Sustainsys.Saml2 also sends a LogoutRequest to an
            // identity provider configured for single logout.
            return new CommandResult { HttpStatusCode = HttpStatusCode.SeeOther, TerminateLocalSession = true, Location = request.ApplicationUrl };
          default:
            throw new NotSupportedException(_name);
        }
      }

      // The signed response or assertion of a successful sign-in, as a principal of its name ID and attributes.
      private static ClaimsPrincipal ReadResponse(string samlResponse, IOptions options)
      {
        if (string.IsNullOrEmpty(samlResponse)) throw new InvalidOperationException("The request has no SAMLResponse.");
        if (options.IdpCertificate == null) throw new ConfigurationErrorsException("No identity provider certificate is configured (appSettings Saml2.IdpCertificate).");
        var document = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
        document.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(samlResponse)));
        var ns = new XmlNamespaceManager(document.NameTable);
        ns.AddNamespace("samlp", Protocol);
        ns.AddNamespace("saml", Assertion);
        ns.AddNamespace("ds", SignedXml.XmlDsigNamespaceUrl);
        var response = document.DocumentElement;
        string status = response.SelectSingleNode("samlp:Status/samlp:StatusCode/@Value", ns)?.Value;
        if (status != Protocol.Replace("protocol", "status:Success")) throw new InvalidOperationException("The identity provider answered " + status + ".");
        // An EncryptedAssertion is not read here, so such a response fails as having no assertion.
        // Sustainsys.Saml2 decrypts it with the service certificate.
        var assertion = (XmlElement)response.SelectSingleNode("saml:Assertion", ns) ?? throw new InvalidOperationException("The response has no assertion.");
        if (!IsSigned(response, options.IdpCertificate, ns) && !IsSigned(assertion, options.IdpCertificate, ns))
          throw new InvalidOperationException("The response is not signed by the identity provider.");
        // Of the conditions, only NotOnOrAfter is checked here, with two minutes of grace.
        // Sustainsys.Saml2 also validates NotBefore and the audience restriction against the
        // entity ID.
        string notOnOrAfter = assertion.SelectSingleNode("saml:Conditions/@NotOnOrAfter", ns)?.Value;
        if (notOnOrAfter != null && XmlConvert.ToDateTime(notOnOrAfter, XmlDateTimeSerializationMode.Utc) < DateTime.UtcNow.AddMinutes(-2))
          throw new InvalidOperationException("The assertion has expired.");
        var claims = new List<Claim>();
        string nameId = assertion.SelectSingleNode("saml:Subject/saml:NameID", ns)?.InnerText;
        if (nameId != null) claims.Add(new Claim(ClaimTypes.NameIdentifier, nameId));
        foreach (XmlElement attribute in assertion.SelectNodes("saml:AttributeStatement/saml:Attribute", ns))
          foreach (XmlNode value in attribute.SelectNodes("saml:AttributeValue", ns))
            claims.Add(new Claim(attribute.GetAttribute("Name"), value.InnerText));
        return new ClaimsPrincipal(new ClaimsIdentity(claims, "Saml2", ClaimTypes.NameIdentifier, ClaimTypes.Role));
      }

      // True when the element carries an enveloped signature over itself that the certificate verifies.
      private static bool IsSigned(XmlElement element, X509Certificate2 certificate, XmlNamespaceManager ns)
      {
        if (!(element.SelectSingleNode("ds:Signature", ns) is XmlElement signature)) return false;
        var signedXml = new SignedXml(element);
        signedXml.LoadXml(signature);
        return signedXml.SignedInfo.References.Count == 1 && ((Reference)signedXml.SignedInfo.References[0]).Uri == "#" + element.GetAttribute("ID")
          && signedXml.CheckSignature(certificate, true);
      }
    }
  }
}

namespace Sustainsys.Saml2.HttpModule
{
  public static class HttpRequestBaseExtensions
  {
    public static HttpRequestData ToHttpRequestData(this HttpRequestBase request, string binPath)
      => new HttpRequestData
      {
        ApplicationUrl = new Uri(request.Url, request.ApplicationPath.TrimEnd('/') + "/"),
        Form = request.Form,
        QueryString = request.QueryString
      };
  }

  public static class CommandResultHttpExtensions
  {
    internal const string SessionCookieName = "Saml2.Session";

    public static void ApplyHeaders(this CommandResult result, HttpResponseBase response) => response.Cache.SetCacheability(HttpCacheability.NoCache);

    // Starts the local session of a signed-in principal (a protected cookie of its claims) or ends it (that cookie and
    // the site's forms sign-in).
    public static void SignInOrOutSessionAuthenticationModule(this CommandResult result)
    {
      // Sustainsys.Saml2 hands the principal to WIF's SessionAuthenticationModule and its session
      // cookies. Here the claims become lines of type, tab and value, which Saml2SessionModule
      // splits back on each request.
      if (result.Principal != null)
      {
        string claims = string.Join("\n", result.Principal.Claims.Select(c => c.Type + "\t" + c.Value));
        result.SessionCookie = new HttpCookie(SessionCookieName, Convert.ToBase64String(MachineKey.Protect(Encoding.UTF8.GetBytes(claims), SessionCookieName)));
        HttpContext.Current.User = result.Principal;
      }
      else if (result.TerminateLocalSession)
      {
        result.SessionCookie = new HttpCookie(SessionCookieName, "") { Expires = DateTime.UtcNow.AddYears(-1) };
        FormsAuthentication.SignOut();
      }
    }

    // Mono's HttpCookie has no SameSite, so emitSameSiteNone is not written.
    public static void ApplyCookies(this CommandResult result, HttpResponseBase response, bool emitSameSiteNone, string binPath)
    {
      if (result.SessionCookie == null) return;
      result.SessionCookie.HttpOnly = true;
      response.Cookies.Add(result.SessionCookie);
    }
  }

  // Restores the principal of a SAML2 session from its cookie on each request (register in Web.config modules).
  public class Saml2SessionModule : IHttpModule
  {
    public void Init(HttpApplication application)
    {
      application.AuthenticateRequest += (sender, e) =>
      {
        var context = ((HttpApplication)sender).Context;
        string value = context.Request.Cookies[CommandResultHttpExtensions.SessionCookieName]?.Value;
        if (string.IsNullOrEmpty(value)) return;
        try
        {
          var claims = Encoding.UTF8.GetString(MachineKey.Unprotect(Convert.FromBase64String(value), CommandResultHttpExtensions.SessionCookieName))
            .Split('\n').Select(line => line.Split(new[] { '\t' }, 2)).Select(p => new Claim(p[0], p[1]));
          context.User = new ClaimsPrincipal(new ClaimsIdentity(claims, "Saml2", ClaimTypes.NameIdentifier, ClaimTypes.Role));
        }
        catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is System.Security.Cryptography.CryptographicException) { }
      };
    }

    public void Dispose() { }
  }
}
