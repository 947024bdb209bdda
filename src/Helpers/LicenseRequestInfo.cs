/*
 * Packs a licence request's public properties as XML, Base64-encodes the UTF-8 bytes and frames
 * them between begin and end marker lines.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace bravator.Helpers
{
    /// <summary>
    /// What a licence request file sent to the issuer carries.
    /// </summary>
    public class LicenseRequestInfo
    {
        public string InstanceKey { get; set; }
        public string Module { get; set; }
        public string AppVersion { get; set; }
        public string PublicKey { get; set; }
        public string SerialNumber { get; set; }
        public string ProductCodes { get; set; }
        public string UserData { get; set; }

        public string Serialize()
        {
            using (var sw = new StringWriter())
            {
                new XmlSerializer(typeof(LicenseRequestInfo)).Serialize(sw, this);
                // InsertLineBreaks wraps the Base64 text every 76 characters, so the block can be
                // pasted or mailed as plain text.
                return "--- Begin License Request ---\r\n" +
                    Convert.ToBase64String(Encoding.UTF8.GetBytes(sw.ToString()), Base64FormattingOptions.InsertLineBreaks) +
                    "\r\n--- End License Request ---";
            }
        }
    }
}
