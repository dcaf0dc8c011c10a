/*
 * Uploads an invoice file to a SOAP 1.2 web service and returns error text. The file path picks
 * the service method: a plain XML invoice is embedded as markup in a NewInvoice envelope, while a
 * zip is unpacked, rearranged, re-zipped and sent as base64 in a NewInvoiceFile envelope. Both
 * envelopes carry the user name and an uppercase hex MD5 of the password. The reply's Status
 * attribute decides the outcome.
 */
using Cyritia.Main.Utility;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.IO.Compression;

namespace Cyritia.Main.Common.MessageSenders;

public class TalenomInvoiceApiSender
{
    protected readonly ICyritiaLogger _cyritiaLogger;

    private readonly HttpClient _httpClient = new HttpClient();
    private readonly string _userName;
    private readonly string _password;
    private readonly string _filePath; 

    public TalenomInvoiceApiSender(ICyritiaLogger cyritiaLogger, string userName, string password, string filePath)
    {
        _cyritiaLogger = cyritiaLogger;
        _userName = userName;
        _password = password;
        _filePath = filePath;
    }

    /// <summary>
    /// Runs Local_Upload on the thread pool and blocks the caller until it ends, returning null on
    /// success. Exceptions thrown before its try block, while reading the file or building the
    /// payload, surface from Wait as an AggregateException.
    /// </summary>
    public string Upload()
    {
        var errorMessage = string.Empty;

        var thread = Task.Run(() => { errorMessage = Local_Upload().GetAwaiter().GetResult(); });
        thread.Wait();

        return errorMessage;
    }

    public async Task<string> Local_Upload()
    {
        string payload;
        string method;

        // Substring test: any path containing .zip, such as inv.zip.xml, takes the zip branch.
        if (!_filePath.Contains(".zip"))
        {
            method = "NewInvoice";
            payload = GetNewInvoicePayload(File.ReadAllText(_filePath, Encoding.UTF8)); 
        }
        else
        {
            method = "NewInvoiceFile";
            payload = GetNewInvoicePayload();
        }

        // The source file is deleted only after the service accepts the invoice, so a failed
        // request leaves a local copy to retry from.
        try
        {
            using (var content = new StringContent(payload, Encoding.UTF8, "text/xml"))
            using (var request = new HttpRequestMessage(HttpMethod.Post, "https://verkkopalvelu3.talenom.fi:4445/InvoiceService.asmx?op=" + method))
            {
                request.Content = content;

                // Send the request and get the response
                using (HttpResponseMessage response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead))
                {
                    var responseText = await response.Content.ReadAsStringAsync();

                    var xDoc = new XmlDocument();
                    // The reply is parsed twice. The code expects the result XML as escaped text
                    // inside the SOAP body, so the InnerText of the first document is loaded as
                    // the second document, replacing it.
                    xDoc.LoadXml(responseText); 
                    xDoc.LoadXml(xDoc.InnerText);

                    // A missing INVOICE node or attribute throws a NullReferenceException, which
                    // is caught below so that its message is returned. Any Status other than error
                    // counts as success.
                    var resultNodes = xDoc.SelectSingleNode("INVOICE");
                    var statelabel = resultNodes.Attributes.GetNamedItem("Status").InnerText;
                    var errormessage = resultNodes.Attributes.GetNamedItem("ReturnMessage").InnerText;
                    if (statelabel.Equals("error", StringComparison.CurrentCultureIgnoreCase))
                        return errormessage;

                    File.Delete(_filePath);
                }
            }
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex);
            return ex.Message;
        }

        return null;
    }

    /// <summary>
    /// The invoice's own declaration is stripped because an XML document may have only one, and the
    /// envelope already has it. INVOICE gets xmlns="" so that it leaves the NewInvoice default
    /// namespace. The payload is substituted last, so placeholder text inside it is not replaced.
    /// Values are inserted without escaping, so credentials must not contain markup characters.
    /// </summary>
    private string GetNewInvoicePayload(string xmlPayload)
    {
        var envelope = @"<?xml version=""1.0"" encoding=""utf-8""?>
<soap12:Envelope xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:soap12=""http://www.w3.org/2003/05/soap-envelope"">
  <soap12:Body>
    <NewInvoice xmlns=""http://www.talenom.fi/"">
      <userName>{_userName}</userName>
      <userPw>{_password}</userPw>
      <xmlInvoice>{xmlPayload}</xmlInvoice>
    </NewInvoice>
  </soap12:Body>
</soap12:Envelope>";

        xmlPayload = RemoveXmlDeclaration(xmlPayload);
        xmlPayload = xmlPayload.Replace("<INVOICE>", "<INVOICE xmlns=\"\">");

        envelope = envelope.Replace("{_userName}", _userName);
        envelope = envelope.Replace("{_password}", EncryptMD5(_password));
        envelope = envelope.Replace("{xmlPayload}", xmlPayload);

        // A round trip through XmlDocument and an XmlWriter with BOM-less UTF-8 makes the returned
        // string start with the declaration, not a byte order mark.
        var doc = new XmlDocument();
        doc.LoadXml(envelope);
        using (var memoryStream = new MemoryStream())
        using (var xmlTextWriter = XmlWriter.Create(memoryStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
        {
            doc.WriteTo(xmlTextWriter);
            xmlTextWriter.Flush();
            return Encoding.UTF8.GetString(memoryStream.ToArray());
        }
    }

    /// <summary>
    /// The archive is unpacked into a new GUID-named folder beside it, and PDFs move into an
    /// Attachments subfolder. The entry named like the zip minus its extension is rewritten as
    /// NewInvoice.xml with the namespace reset; for inv.xml.zip that entry is inv.xml. Paths are
    /// built with backslashes.
    /// </summary>
    private string GetNewInvoicePayload()
    {
        var envelope = @"<?xml version=""1.0"" encoding=""utf-8""?>
<soap12:Envelope xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:soap12=""http://www.w3.org/2003/05/soap-envelope"">
  <soap12:Body>
    <NewInvoiceFile xmlns=""http://www.talenom.fi/"">
      <userName>{_userName}</userName>
      <userPw>{_password}</userPw>
      <byteData>{bytePayload}</byteData>
    </NewInvoiceFile>
  </soap12:Body>
</soap12:Envelope>";

        var tempDirectory = Path.GetDirectoryName(_filePath) + "\\" + Guid.NewGuid().ToString();
        var unzipFileName = Path.GetFileNameWithoutExtension(_filePath);

        Util.Unzip(_filePath, tempDirectory);
        Directory.CreateDirectory(tempDirectory + "\\Attachments");

        foreach (var file in Directory.GetFiles(tempDirectory, "*.pdf"))
            File.Move(file, Path.Combine(tempDirectory + "\\Attachments", Path.GetFileName(file)));

        var invoiceXml = File.ReadAllText(tempDirectory + "\\" + unzipFileName, System.Text.Encoding.UTF8);
        File.Delete(tempDirectory + "\\" + unzipFileName);
        File.WriteAllText(tempDirectory + "\\NewInvoice.xml", invoiceXml.Replace("<INVOICE>", "<INVOICE xmlns=\"\">"));

        // The temporary directory is left on disk after zipping. The upload zip is built beside
        // it, so the original zip stays to retry from until the service accepts the invoice.
        ZipFile.CreateFromDirectory(tempDirectory, tempDirectory + ".zip", CompressionLevel.Optimal, false);
        var zipBytes = File.ReadAllBytes(tempDirectory + ".zip");
        File.Delete(tempDirectory + ".zip");
        var bytePayload = Convert.ToBase64String(zipBytes);

        envelope = envelope.Replace("{_userName}", _userName);
        envelope = envelope.Replace("{_password}", EncryptMD5(_password));
        envelope = envelope.Replace("{bytePayload}", bytePayload);

        return envelope;
    }

    private static string RemoveXmlDeclaration(string xmlString)
    {
        var xDoc = new XmlDocument();
        xDoc.LoadXml(xmlString);

        // ToList collects the declaration nodes first, so removal does not happen while ChildNodes
        // is being enumerated.
        xDoc.ChildNodes
            .OfType<XmlNode>()
            .Where(x => x.NodeType == XmlNodeType.XmlDeclaration)
            .ToList()
            .ForEach(x => xDoc.RemoveChild(x));

        var settings = new XmlWriterSettings();
        settings.OmitXmlDeclaration = true;
        settings.Indent = true;

        using (var stringWriter = new StringWriter())
        using (var xmlTextWriter = XmlWriter.Create(stringWriter, settings))
        {
            xDoc.WriteTo(xmlTextWriter);
            xmlTextWriter.Flush();
            return stringWriter.GetStringBuilder().ToString();
        }
    }

    /// <summary>
    /// Hashes the ASCII bytes, so each non-ASCII character becomes ? before hashing. X2 turns each
    /// byte into two uppercase hex digits, for example 10 becomes 0A, giving 32 characters in all.
    /// </summary>
    private static string EncryptMD5(string str)
    {
        var hash = MD5.HashData(ASCIIEncoding.ASCII.GetBytes(str));
        var stringBuilder = new StringBuilder();

        for (var i = 0; i < hash.Length; i++)
        {
            stringBuilder.Append(hash[i].ToString("X2"));
        }

        return stringBuilder.ToString();
    }
}
