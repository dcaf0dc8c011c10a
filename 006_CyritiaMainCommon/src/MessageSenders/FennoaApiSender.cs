//INFO: https://app.fennoa.com/api/doc3

using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.MessageSenders;

/// <summary>
/// Sends one zipped invoice to the sales API in up to four POST requests. The first call creates
/// the invoice from the XML and returns its id. The next uploads the PDF as an attachment to that
/// id. Approve and send follow only when the options ask for them. Upload returns null on success,
/// or a text error message from the first step that fails.
/// </summary>
public class FennoaApiSender
{
    /// <summary>
    /// One client per sender instance, reused by every request that Upload makes.
    /// </summary>
    private readonly HttpClient _apiClient = new();

    private readonly string _clientId;

    private readonly string _clientKey;

    private readonly string _filePath;

    /// <summary>
    /// Options as newline-separated key=value lines, read at the start of Upload; may be null,
    /// which turns off approve and send.
    /// </summary>
    private readonly string _startText;

    public FennoaApiSender(string clientId, string clientKey, string filePath, string startText)
    {
        _clientId = clientId;
        _clientKey = clientKey;
        _filePath = filePath;
        _startText = startText;
        // No default headers are kept, so each request carries only the Basic authorization it
        // sets itself.
        _apiClient.DefaultRequestHeaders.Clear();
    }

    public string Upload()
    {
        Dictionary<string, string> keyValuePairs = new();

        if (_startText != null)
        {
            keyValuePairs.Clear();
            // Each line is split on '=' twice: the key is the text before the first '=' and the
            // value the text after the last, so "SendInvoice=true" gives key "SendInvoice", value
            // "true". A line without '=' becomes both key and value, and a repeated key, including
            // a second empty line, makes Dictionary.Add throw.
            var values = _startText.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            foreach (var aValue in values)
                keyValuePairs.Add(aValue.Split('=').First(), aValue.Split('=').Last());
        }

        // A fresh GUID folder beside the archive keeps the files of concurrent or repeated uploads
        // apart.
        var xmlTempDir = Path.GetDirectoryName(_filePath) + @"\" + Guid.NewGuid();
        var sendable = string.Empty;
        var sendableData = string.Empty;

        Util.Unzip(_filePath, xmlTempDir);
        // The archive is deleted right after extraction, before any request is made, so it is gone
        // even when a later step fails.
        File.Delete(_filePath);

        // If the archive holds several XML or PDF files, the last path returned by GetFiles wins;
        // if none match, the path stays empty and the later file read throws.
        foreach (var file in Directory.GetFiles(xmlTempDir, "*.xml")) sendableData = file;
        foreach (var file in Directory.GetFiles(xmlTempDir, "*.pdf")) sendable = file;

        var invoiceId = 0;
        var url = "https://app.fennoa.com/api/sales_api/add/finvoice";

        using (var request = new HttpRequestMessage(new HttpMethod("POST"), url))
        {
            // Basic credentials are the client id and key joined by ':' and Base64 encoded from
            // UTF-8, rebuilt for every request.
            request.Headers.Authorization = new AuthenticationHeaderValue("Basic",
                                                                          Convert.ToBase64String(
                                                                                                 Encoding.UTF8
                                                                                                    .GetBytes(_clientId
                                                                                                           + ":"
                                                                                                           + _clientKey)));

            //IMPORT
            var content = new MultipartFormDataContent();
            // The XML text goes in a multipart form field named "finvoice".
            content.Add(new StringContent(File.ReadAllText(sendableData, Encoding.UTF8)), "finvoice");
            request.Content = content;
            // Blocks on the async call with .Result, so Upload is synchronous and network faults
            // surface as exceptions rather than returned text.
            var responseMessage = _apiClient.SendAsync(request).Result;
            dynamic dynObj = JsonConvert.DeserializeObject(responseMessage.Content.ReadAsStringAsync().Result);

            // Only status 200 counts as success; any other code, even another 2xx, returns the
            // status name followed by the first value of each entry in the JSON "errors" member,
            // one per line.
            if (responseMessage.StatusCode != System.Net.HttpStatusCode.OK)
            {
                var errorMessage = responseMessage.StatusCode + Environment.NewLine;

                if (dynObj != null && dynObj.errors != null)
                {
                    foreach (var error in dynObj.errors) errorMessage += error.First[0].ToString() + Environment.NewLine;
                }
                return errorMessage;
            }

            // The id of the created invoice addresses the attachment, approve and send calls
            // below.
            invoiceId = (int)dynObj.id;
        }

        url = $"https://app.fennoa.com/api/sales_api/do/upload_attachment/{invoiceId}";

        using (var request = new HttpRequestMessage(new HttpMethod("POST"), url))
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Basic",
                                                                          Convert.ToBase64String(
                                                                                                 Encoding.UTF8
                                                                                                    .GetBytes(_clientId
                                                                                                           + ":"
                                                                                                           + _clientKey)));

            var content = new MultipartFormDataContent();
            // The PDF bytes are sent as form field "file" with the original file name.
            content.Add(new ByteArrayContent(File.ReadAllBytes(sendable)), name: "file", Path.GetFileName(sendable));
            request.Content = content;
            var responseMessage = _apiClient.SendAsync(request).Result;
            dynamic dynObj = JsonConvert.DeserializeObject(responseMessage.Content.ReadAsStringAsync().Result);

            if (responseMessage.StatusCode != System.Net.HttpStatusCode.OK)
            {
                var errorMessage = responseMessage.StatusCode + Environment.NewLine;

                if (dynObj != null && dynObj.errors != null)
                {
                    foreach (var error in dynObj.errors) errorMessage += error.First[0].ToString() + Environment.NewLine;
                }
                // An early return here or in the later steps leaves the extracted folder on disk;
                // it is removed only at the end of the successful path.
                return errorMessage;
            }
        }

        // Keys are matched by substring, and the value must be exactly "true" (case-sensitive);
        // when no key matches, the default pair has a null value, so approval is skipped.
        if (keyValuePairs.FirstOrDefault(kvp => kvp.Key.Contains("ApproveInvoice")).Value == "true")
        {
            url = $"https://app.fennoa.com/api/sales_api/do/approve/{invoiceId}";

            using (var request = new HttpRequestMessage(new HttpMethod("POST"), url))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Basic",
                                                                              Convert.ToBase64String(
                                                                                                     Encoding.UTF8
                                                                                                        .GetBytes(
                                                                                                               _clientId
                                                                                                             + ":"
                                                                                                             + _clientKey)));
                // The approve and send calls have no body, only the authorization header and the
                // invoice id in the path.
                var responseMessage = _apiClient.SendAsync(request).Result;
                dynamic dynObj = JsonConvert.DeserializeObject(responseMessage.Content.ReadAsStringAsync().Result);

                if (responseMessage.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    var text = responseMessage.StatusCode + Environment.NewLine;

                    if (dynObj != null && dynObj.errors != null)
                    {
                        foreach (var error in dynObj.errors) text += error.First[0].ToString() + Environment.NewLine;
                    }
                    return text;
                }
            }
        }

        //INFO: Tarvittaessa, jos manuaalisesti lähetetään laskuja niin ei kannata lähettää laskua paikallisesti, se kannattaa kirjaa FennoaApille itse ja hyväksyä laskut itse, kun ne on olemassa.
        if (keyValuePairs.FirstOrDefault(kvp => kvp.Key.Contains("SendInvoice")).Value == "true")
        {
            url = $"https://app.fennoa.com/api/sales_api/do/send/{invoiceId}";

            using (var request = new HttpRequestMessage(new HttpMethod("POST"), url))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Basic",
                                                                              Convert.ToBase64String(
                                                                                                     Encoding.UTF8
                                                                                                        .GetBytes(
                                                                                                               _clientId
                                                                                                             + ":"
                                                                                                             + _clientKey)));
                var responseMessage = _apiClient.SendAsync(request).Result;
                dynamic dynObj = JsonConvert.DeserializeObject(responseMessage.Content.ReadAsStringAsync().Result);

                if (responseMessage.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    var text = responseMessage.StatusCode + Environment.NewLine;

                    if (dynObj != null && dynObj.errors != null)
                    {
                        foreach (var error in dynObj.errors) text += error.First[0].ToString() + Environment.NewLine;
                    }
                    return text;
                }
            }
        }

        // The XML's folder is the GUID folder, so this removes it along with the PDF.
        Directory.Delete(Path.GetDirectoryName(sendableData), true);

        // Null tells the caller that every requested step succeeded.
        return null;
    }
}
