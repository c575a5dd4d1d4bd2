using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace Raltanex.Utils.Security
{
    /// <summary>
    /// Checks a signed ticket: &lt;Ticket&gt;&lt;Data&gt;...&lt;/Data&gt;&lt;Signature&gt;base64&lt;/Signature&gt;&lt;/Ticket&gt;,
    /// the signature being RSA with SHA-256 over the Data element as written without formatting.
    /// </summary>
    public class ReliableTicket
    {
        /// <summary>
        /// Returns the ticket's Data element when its signature checks out against the public key
        /// (a CSP blob), else null.
        /// </summary>
        public XElement VerifyTicket(XDocument ticket, byte[] key)
        {
            XElement data = ticket.Root.Element("Data");
            XElement signature = ticket.Root.Element("Signature");
            if (data == null || signature == null)
                return null;
            try
            {
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportCspBlob(key);
                    byte[] signedBytes = Encoding.UTF8.GetBytes(data.ToString(SaveOptions.DisableFormatting));
                    return rsa.VerifyData(signedBytes, "SHA256", Convert.FromBase64String(signature.Value)) ? data : null;
                }
            }
            catch (Exception)
            {
                // No key, a broken key or a signature that is no base64: the ticket is refused.
                return null;
            }
        }
    }
}
