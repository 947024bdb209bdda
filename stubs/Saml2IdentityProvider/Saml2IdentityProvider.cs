// Stand-in for a SAML2 identity provider (not a project of src/: start.sh compiles it with mcs and starts it).
// It takes the AuthnRequest of the HTTP-Redirect binding, lets the user name a user, and posts back to the request's
// assertion consumer service a SAMLResponse for that user (NameID) with the RelayState, signed (enveloped, RSA-SHA256)
// with its key, whose certificate the site's Saml2.IdpCertificate setting holds.
// Usage: mono Saml2IdentityProvider.exe <http://127.0.0.1:port/> <key.xml (RSA key in .NET's XML form)>
using System;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Web;
using System.Xml;

static class Saml2IdentityProvider
{
    const string Protocol = "urn:oasis:names:tc:SAML:2.0:protocol", Assertion = "urn:oasis:names:tc:SAML:2.0:assertion";
    static string entityId;
    static RSA key;

    static void Main(string[] args)
    {
        entityId = args[0];
        key = RSA.Create();
        var xml = new XmlDocument();
        xml.Load(args[1]);
        key.FromXmlString(xml.DocumentElement.OuterXml);
        var listener = new HttpListener();
        listener.Prefixes.Add(entityId);
        listener.Start();
        while (true)
        {
            var context = listener.GetContext();
            try { Answer(context); }
            catch (Exception e) { Write(context.Response, 400, "<p>" + HttpUtility.HtmlEncode(e.Message) + "</p>"); }
        }
    }

    // GET ?SAMLRequest=&RelayState=: the page that asks for the user; POST (that page's form): the signed response.
    static void Answer(HttpListenerContext context)
    {
        NameValueCollection fields = context.Request.HttpMethod == "POST"
            ? HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd()) : context.Request.QueryString;
        string samlRequest = fields["SAMLRequest"], relayState = fields["RelayState"], user = fields["user"];
        if (string.IsNullOrEmpty(samlRequest)) throw new InvalidOperationException("No SAMLRequest.");
        var request = new XmlDocument();
        using (var inflate = new DeflateStream(new MemoryStream(Convert.FromBase64String(samlRequest)), CompressionMode.Decompress))
            request.Load(inflate);
        var ns = new XmlNamespaceManager(request.NameTable);
        ns.AddNamespace("saml", Assertion);
        string id = request.DocumentElement.GetAttribute("ID"), acs = request.DocumentElement.GetAttribute("AssertionConsumerServiceURL"),
            sp = request.SelectSingleNode("/*/saml:Issuer", ns)?.InnerText ?? "";
        if (!acs.StartsWith("http://") && !acs.StartsWith("https://")) throw new InvalidOperationException("The request names no assertion consumer service.");
        var hidden = Hidden("SAMLRequest", samlRequest) + (string.IsNullOrEmpty(relayState) ? "" : Hidden("RelayState", relayState));
        if (string.IsNullOrWhiteSpace(user))
        {
            Write(context.Response, 200, "<h1>Sign in</h1><p>" + HttpUtility.HtmlEncode(sp) + "</p><form method=\"post\">" + hidden +
                "<p><label>User name <input name=\"user\" autofocus /></label></p><p><button type=\"submit\">Sign in</button></p></form>");
            return;
        }
        string response = Sign(Response(id, acs, sp, user.Trim()));
        Write(context.Response, 200, "<form method=\"post\" action=\"" + HttpUtility.HtmlAttributeEncode(acs) + "\">" + Hidden("SAMLResponse", response) +
            (string.IsNullOrEmpty(relayState) ? "" : Hidden("RelayState", relayState)) + "<noscript><button type=\"submit\">Continue</button></noscript></form>" +
            "<script>document.forms[0].submit();</script>");
    }

    static string Response(string inResponseTo, string acs, string audience, string user)
    {
        string now = XmlConvert.ToString(DateTime.UtcNow, "yyyy-MM-ddTHH:mm:ssZ"), until = XmlConvert.ToString(DateTime.UtcNow.AddMinutes(5), "yyyy-MM-ddTHH:mm:ssZ");
        string issuer = "<saml:Issuer>" + Encode(entityId) + "</saml:Issuer>";
        return "<samlp:Response xmlns:samlp=\"" + Protocol + "\" xmlns:saml=\"" + Assertion + "\" ID=\"_" + Guid.NewGuid().ToString("N") + "\" Version=\"2.0\"" +
            " IssueInstant=\"" + now + "\" Destination=\"" + Encode(acs) + "\" InResponseTo=\"" + Encode(inResponseTo) + "\">" + issuer +
            "<samlp:Status><samlp:StatusCode Value=\"urn:oasis:names:tc:SAML:2.0:status:Success\"/></samlp:Status>" +
            "<saml:Assertion ID=\"_" + Guid.NewGuid().ToString("N") + "\" Version=\"2.0\" IssueInstant=\"" + now + "\">" + issuer +
            "<saml:Subject><saml:NameID Format=\"urn:oasis:names:tc:SAML:1.1:nameid-format:unspecified\">" + Encode(user) + "</saml:NameID>" +
            "<saml:SubjectConfirmation Method=\"urn:oasis:names:tc:SAML:2.0:cm:bearer\"><saml:SubjectConfirmationData NotOnOrAfter=\"" + until +
            "\" Recipient=\"" + Encode(acs) + "\" InResponseTo=\"" + Encode(inResponseTo) + "\"/></saml:SubjectConfirmation></saml:Subject>" +
            "<saml:Conditions NotBefore=\"" + now + "\" NotOnOrAfter=\"" + until + "\"><saml:AudienceRestriction><saml:Audience>" + Encode(audience) +
            "</saml:Audience></saml:AudienceRestriction></saml:Conditions>" +
            "<saml:AuthnStatement AuthnInstant=\"" + now + "\"><saml:AuthnContext><saml:AuthnContextClassRef>urn:oasis:names:tc:SAML:2.0:ac:classes:unspecified" +
            "</saml:AuthnContextClassRef></saml:AuthnContext></saml:AuthnStatement></saml:Assertion></samlp:Response>";
    }

    // The response with an enveloped signature of itself after its Issuer, in base64.
    static string Sign(string xml)
    {
        var document = new XmlDocument { PreserveWhitespace = true };
        document.LoadXml(xml);
        var root = document.DocumentElement;
        var signed = new SignedXml(root) { SigningKey = key };
        signed.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
        signed.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
        var reference = new Reference("#" + root.GetAttribute("ID")) { DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256" };
        reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
        reference.AddTransform(new XmlDsigExcC14NTransform());
        signed.AddReference(reference);
        signed.ComputeSignature();
        root.InsertAfter(document.ImportNode(signed.GetXml(), true), root.FirstChild);
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(document.OuterXml));
    }

    static string Encode(string text) => HttpUtility.HtmlAttributeEncode(text);

    static string Hidden(string name, string value) => "<input type=\"hidden\" name=\"" + name + "\" value=\"" + HttpUtility.HtmlAttributeEncode(value) + "\" />";

    static void Write(HttpListenerResponse response, int status, string body)
    {
        var bytes = Encoding.UTF8.GetBytes("<!DOCTYPE html><html><head><meta charset=\"utf-8\" /><title>Identity provider</title></head><body>" + body + "</body></html>");
        response.StatusCode = status;
        response.ContentType = "text/html; charset=utf-8";
        response.OutputStream.Write(bytes, 0, bytes.Length);
        response.Close();
    }
}
