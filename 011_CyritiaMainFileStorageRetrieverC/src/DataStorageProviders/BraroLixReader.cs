/*
 * Fetches a document as a PDF stream from a SOAP document service through the generated
 * idocClient. In every other role of IDataStorage it supports nothing. ReadFileData parses a
 * logical name of the form type:id:company and builds a header and type-specific selections. It
 * then calls getDocumentList and Base64-decodes the first returned item, keeping it only when it
 * starts with the PDF header. GetFile, SaveFile and DeleteFile throw NotSupportedException, and
 * CleanEDIFiles reports success without doing anything.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.Text;
using BraroLix;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.FileStorage.Retriever.Core.DataStorageProviders;

public class BraroLixReader : IDataStorage
{
    protected readonly ICyritiaLogger _cyritiaLogger;

    private readonly string _webServicePath;

    public BraroLixReader(ICyritiaLogger cyritiaLogger, string webServicePath)
    {
        this._cyritiaLogger = cyritiaLogger;
        this._webServicePath = webServicePath;
    }

    /// <summary>
    /// Each get builds a new binding and client for the configured address, so every call site
    /// below talks to a fresh client. Responses up to 80 MB are accepted.
    /// </summary>
    public idocClient IdocClient
    {
        get
        {
            var binding = new BasicHttpBinding
            {
                MaxReceivedMessageSize = 80 * 1024 * 1024, // 80 MB
                ReceiveTimeout = TimeSpan.FromMinutes(2),
            };

            var endpoint = new EndpointAddress(_webServicePath);

            return new idocClient(binding, endpoint);
        }
    }

    /// <summary>
    /// Delete a file
    /// </summary>
    /// <returns>True if successful</returns>
    public bool DeleteFile(string path)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Gets a file from file storage
    /// </summary>
    /// <param name="path">Path</param>
    /// <returns>File data</returns>
    public Model.FileStorageData GetFile(string path)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Save a file in file storage
    /// </summary>
    /// <param name="path">Path</param>
    /// <param name="data">Data</param>
    /// <returns>True if successful</returns>
    public bool SaveFile(string path, byte[] data)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Returns null when no PDF was obtained. The caller owns the returned MemoryStream.
    /// </summary>
    public Stream ReadFileData(string logicalName)
    {
        Stream? pdfStream = null;
        // A name with fewer than two colons throws IndexOutOfRangeException here, outside any try,
        // so it reaches the caller. For example, "invoice:123:01" gives type invoice, id 123 and
        // company 01.
        string[] arr = logicalName.Split(':');
        string type = arr[0];
        string id = arr[1];
        string company = arr[2];

        var sender = new Party();
        sender.qualifier = "INSTANCE";
       
        sender.Value = "IDOC";
        var receiver = new Party();
        receiver.qualifier = "APP";
        receiver.Value = "K2";

        var header = new Header();
        header.MessageId = "9999";
        header.Receiver = sender;
        header.Sender = receiver;
        header.Timestamp = Time.Now;
        var request = new Request();
        request.Header = header;

        Selections selections = new Selections();
        RequestBody body = new RequestBody();

        Option option1 = Option.EncodeAsBase64;
        Option option2 = Option.EncodeAsBase64;

        // Starts true so that the request is sent in the block below unless the invoice branch has
        // already obtained a PDF.
        bool attempt2 = true;

        // The type is matched case-insensitively through ToLower. For any other type the body is
        // never set, and the request goes out below with only its header.
        switch (type.ToLower())
        {
            case "supplierbill":

                selections.Company = company;
                selections.DocType = "AVR";
                selections.DocNbr = id;

                body.Selections = selections;
                option1 = Option.EncodeAsBase64;
                option2 = Option.IncludeKeys;
                // The options are sent as IncludeKeys then EncodeAsBase64. The earlier values of
                // option1 and option2 are overwritten before use.
                body.Options = new[] { option2, option1 };
                request.Body = body;
                    break;
            case "invoice":
                selections.Company = company;
                selections.DocType = "TSFAKT";
                selections.DocNbr = id;

                body.Selections = selections;
                option1 = Option.EncodeAsBase64;
                option2 = Option.IncludeKeys;
                body.Options = new[] { option2, option1 };
                request.Body = body;

                // The invoice branch sends the request itself. A PDF clears attempt2. A non-PDF
                // answer or any exception leaves attempt2 true, so the same request is sent once
                // more below.
                try
                {
                    var response = IdocClient.getDocumentList(request);
                    
                    try
                    {
                        // Only the first item of the response body is used. An empty body or a
                        // missing Data value throws, and the exception is logged, not rethrown.
                        byte[] decodedBytes = Convert.FromBase64String(response.Body[0].Data.Value.ToString());
                        // The bytes are decoded as UTF-8 only to read the first four characters.
                        // Fewer than four characters makes Substring throw, which is also logged.
                        var docType = Encoding.UTF8.GetString(decodedBytes).Substring(0,4);
                        if (docType == "%PDF")
                        {
                            pdfStream = new MemoryStream(decodedBytes);
                            attempt2 = false;
                        }
                        else
                        {
                            attempt2 = true;
                        }

                    }
                    catch (Exception e)
                  {
                      _cyritiaLogger.LogError(e, "");
                  }
                }
                catch (Exception e)
                {
                    _cyritiaLogger.LogError(e, "");
                }
                break;
        }

        // Supplier bills always reach this point and get exactly one service call. Invoices reach
        // it only after a first attempt that produced no PDF.
        if (attempt2)
        {
            try
            {
            var documentResponse = IdocClient.getDocumentList(request);
                
                try
                {
                    byte[] decodedBytes = Convert.FromBase64String(documentResponse.Body[0].Data.Value.ToString());

                    var docType = Encoding.UTF8.GetString(decodedBytes).Substring(0, 4);
                    // A non-PDF answer is dropped without logging, leaving pdfStream null.
                    if (docType == "%PDF")
                    {
                        pdfStream = new MemoryStream(decodedBytes);
                    }
                }
                catch (Exception e)
                {
                  _cyritiaLogger.LogError(e, "");
                }
           
            }
            catch (Exception e)
            {
                _cyritiaLogger.LogError(e, "");
            }
        }

        return pdfStream;
    }

    byte[] IDataStorage.GetFile(string path)
    {
        throw new NotSupportedException();
    }

    public bool CleanEDIFiles(DateTime untilDate)
    {
        return true;
    }
}
