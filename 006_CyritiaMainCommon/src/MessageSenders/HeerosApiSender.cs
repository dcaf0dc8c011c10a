/*
 * Sends invoice files to the Heeros cloud API and waits until processing ends. GetTokenAsync logs
 * in and keeps the session cookie in static fields shared by every instance. The caller passes
 * that cookie to UploadAsync with company and customer ids and a local file path. UploadAsync
 * posts the file with sending options read from a key=value start text in the constructor, then
 * checks the status endpoint every 30 seconds for up to an hour. Failures are logged and returned
 * as null or as a false result with a message.
 */
using Newtonsoft.Json;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
namespace Cyritia.Main.Common.MessageSenders
{
    public class HeerosApiSender
    {
        #region private classes

        /// <summary>
        /// Compared with the messageType of an error body to pick the validation-error message.
        /// </summary>
        private static class HeerosMessageType
        {
            public static string VALIDATION = "VALIDATION";
        }

        /// <summary>
        /// Status values from the status endpoint; UploadAsync acts only on ERROR, INCOMPLETE,
        /// COMPLETE and SENT, and any other value keeps it checking.
        /// </summary>
        private static class HeerosStatus
        {
            public static string NOT_FOUND = "NOT_FOUND";
            public static string IN_PROGRESS = "IN_PROGRESS";
            public static string ERROR = "ERROR";
            public static string INCOMPLETE = "INCOMPLETE";
            public static string COMPLETE = "COMPLETE";
            public static string SENDING = "SENDING";
            public static string SENDING_IN_PROGRESS = "SENDING_IN_PROGRESS";
            public static string SENT = "SENT";
            public static string ARCHIVED = "ARCHIVED";
            public static string PARTIALLY_PAID = "PARTIALLY_PAID";
            public static string PAID = "PAID";
            public static string DELETED = "DELETED";
        }

        #endregion

        #region Fields

        /// <summary>
        /// One client serves every instance; its handler recycles pooled connections every 15
        /// minutes.
        /// </summary>
        private static readonly HttpClient _httpClient;

        private static string _loginUri;

        private static Uri _baseUri;

        /// <summary>
        /// Session cookie from the last login, empty until the first successful login.
        /// </summary>
        private static string _token;

        private static DateTime _expireTime;

        /// <summary>
        /// Credentials that produced _token; a call with other credentials logs in again and
        /// replaces the cached token.
        /// </summary>
        private static (string username, string password) _tokenOwner;

        private readonly ICyritiaLogger _cyritiaLogger;

        /// <summary>
        /// This and the fields below are set once in the constructor and sent unchanged as
        /// sendingOptions with each upload.
        /// </summary>
        private readonly bool _moveOnlyToLedger;

        private readonly bool _sendToCustomer;

        private readonly string _externalIdentifier;

        /// <summary>
        /// Lowercased and placed into the route, so "v1" gives "/invoices-v1/...".
        /// </summary>
        private readonly string _version;

        private readonly bool _updateCustomer;

        private readonly bool _createCustomer;

        private readonly bool _updateProduct;

        private readonly bool _createProduct;

        private readonly bool _createAccountingObject;

        private readonly bool _asyncMode;
        #endregion

        #region Ctors
        /// <summary>
        /// _expireTime starts at the current time, so the first GetTokenAsync call always logs in;
        /// the Accept header asks for JSON on every request.
        /// </summary>
        static HeerosApiSender()
        {
            _loginUri = "https://api.cloud.heeros.com/login";
            _baseUri = new Uri("https://ext-api.cloud.heeros.com/");
            _token = string.Empty;
            _expireTime = Time.Now;
            var handler = new SocketsHttpHandler { PooledConnectionLifetime = TimeSpan.FromMinutes(15) };
            _httpClient = new HttpClient(handler);
            _httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }
        public HeerosApiSender(ICyritiaLogger cyritiaLogger, string startText)
        {

            _cyritiaLogger = cyritiaLogger;
            // Each line of startText must be a single "Key=Value" pair; "AsyncMode = false"
            // becomes key "asyncmode" with value "false". Lines that split into anything other
            // than two parts are dropped, and a repeated key makes ToDictionary throw out of the
            // constructor.
            var parameters = startText == null ? null : startText.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select(p => p.Split("=", StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                .Where(p => p.Length == 2).ToDictionary(p => p[0].ToLower(), p => p[1]);

            // Missing or unparsable settings fall back to the default given here, so only
            // SendToCustomer is off by default.
            _moveOnlyToLedger = ParseBooleanParameter("MoveOnlyToLedger", parameters, true);
            _sendToCustomer = ParseBooleanParameter("SendToCustomer", parameters, false);
            _updateCustomer = ParseBooleanParameter("UpdateCustomer", parameters, true);
            _createCustomer = ParseBooleanParameter("CreateCustomer", parameters, true);
            _updateProduct = ParseBooleanParameter("UpdateProduct", parameters, true);
            _createProduct = ParseBooleanParameter("CreateProduct", parameters, true);
            _createAccountingObject = ParseBooleanParameter("CreateAccountingObject", parameters, true);
            _asyncMode = ParseBooleanParameter("AsyncMode", parameters, true);
            _externalIdentifier = ParseStringParameter("ExternalIdentifier", parameters, string.Empty);
            _version = ParseStringParameter("Version", parameters, "v1");
        }

        #endregion

        #region Interface Implementation

        /// <summary>
        /// Returns null after logging when login fails, times out or is cancelled.
        /// </summary>
        public async Task<string> GetTokenAsync(string username, string password, CancellationToken ct)
        {
            try
            {
                // The cached token is shared across all instances and reused for up to 15 minutes
                // after login with the same username and password.
                if (!string.IsNullOrEmpty(_token) && _expireTime > Time.Now && _tokenOwner == (username, password))
                {
                    return _token;
                }

                // Login body is {"username":…,"password":…}.
                var json = JsonConvert.SerializeObject(new { username, password });

                using var request = new HttpRequestMessage(HttpMethod.Post, _loginUri);
                request.Content = new StringContent(json, new MediaTypeHeaderValue("application/json"));

                // The login call ends on the caller's cancellation or after one minute, whichever
                // comes first.
                using var cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(ct, new CancellationTokenSource(TimeSpan.FromMinutes(1)).Token);

                using var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationTokenSource.Token);
                response.EnsureSuccessStatusCode();

                var responseContent = await response.Content.ReadAsStringAsync(ct);

                // Only the "cookie" property of the reply is kept, and UploadAsync sends it back
                // as the Cookie header.
                var loginResponse = JsonConvert.DeserializeAnonymousType(responseContent, new { cookie = string.Empty });
                _token = loginResponse.cookie;
                _tokenOwner = (username, password);
                // The token counts as valid for 15 minutes from this login.
                _expireTime = Time.Now.AddMinutes(15);

                return _token;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                return null;
            }
        }

        public async Task<(bool success, string message)> UploadAsync(string accountingCompanyId, string customerId, string token, string filePath, CancellationToken ct)
        {
            try
            {
                // For company "c1", customer "k9" and version "v1", the post goes to
                // "/invoices-v1/c1/k9/sales/" on the API host.
                var fileRequestUri = new Uri(_baseUri, $"/invoices-{_version}/{accountingCompanyId}/{customerId}/sales/");

                var contents = await File.ReadAllTextAsync(filePath, ct);

                ct.ThrowIfCancellationRequested();

                // The invoice text is URL-escaped before it is placed in the JSON body.
                var json = JsonConvert.SerializeObject(new
                {
                    invoice = Uri.EscapeDataString(contents),
                    sendingOptions = new
                    {
                        moveOnlyToLedger = _moveOnlyToLedger,
                        sendToCustomer = _sendToCustomer,
                        externalIdentifier = _externalIdentifier,
                        updateCustomer = _updateCustomer,
                        createCustomer = _createCustomer,
                        updateProduct = _updateProduct,
                        createProduct = _createProduct,
                        createAccountingObject = _createAccountingObject,
                        async = _asyncMode
                    }
                });

                using var request = new HttpRequestMessage(HttpMethod.Post, fileRequestUri);
                // TryAddWithoutValidation passes the token through as the Cookie value without
                // header format checks.
                request.Headers.TryAddWithoutValidation("Cookie", token);
                request.Content = new StringContent(json, new MediaTypeHeaderValue("application/json"));

                using var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, ct);
                // A rejected upload returns at once, with the message that
                // ParseErrorResponseMessageAsync builds.
                if (!response.IsSuccessStatusCode)
                {
                    var error = await ParseErrorResponseMessageAsync(response, ct);
                    return (false, error);
                }

                ct.ThrowIfCancellationRequested();

                var responseContent = await response.Content.ReadAsStringAsync(ct);
                // The returned id identifies the invoice in the status URL below.
                var fileResponse = JsonConvert.DeserializeAnonymousType(responseContent, new { id = string.Empty });

                // Checking stops after 60 minutes, about 120 checks at 30 seconds each, or earlier
                // when the caller cancels.
                using var timeout = CancellationTokenSource.CreateLinkedTokenSource(ct, new CancellationTokenSource(TimeSpan.FromMinutes(60)).Token);
                var checkUri = new Uri(_baseUri, $"/invoices-{_version}/{accountingCompanyId}/{customerId}/sales/{fileResponse.id}/status");
                // Timeout text, used unless an error or incomplete status replaces it before the
                // loop ends.
                var errorMessage = TerminologyProvider.GetTerminology("IEM_HeerosTimeOut", fileResponse.id);
                while (!timeout.IsCancellationRequested)
                {
                    // Each check waits first, so the first status request goes out 30 seconds
                    // after the upload; the 60-minute limit is tested only at the top of the loop.
                    await Task.Delay(30000, ct);
                    using var checkRequest = new HttpRequestMessage(HttpMethod.Get, checkUri);
                    checkRequest.Headers.TryAddWithoutValidation("Cookie", token);
                    using var checkResponse = await _httpClient.SendAsync(checkRequest, HttpCompletionOption.ResponseHeadersRead, ct);

                    // A failed status request is logged by the parser and skipped, so checking
                    // continues.
                    if (!checkResponse.IsSuccessStatusCode)
                    {
                        await ParseErrorResponseMessageAsync(checkResponse, ct);
                        continue;
                    }

                    var checkResponseContent = await checkResponse.Content.ReadAsStringAsync(ct);
                    var checkResponseMessage = JsonConvert.DeserializeAnonymousType(checkResponseContent, new
                    {
                        invoiceId = string.Empty,
                        externalId = string.Empty,
                        sendingCost = 0m,
                        pdfPrice = 0m,
                        error = new
                        {
                            message = string.Empty,
                            msgKey = string.Empty,
                        },
                        status = string.Empty
                    });
                    // An ERROR status ends checking with a message built from the reply's error
                    // key and text.
                    if (checkResponseMessage.status == HeerosStatus.ERROR)
                    {
                        errorMessage = TerminologyProvider.GetTerminology("IEM_HeerosError", checkResponseMessage.error.msgKey, checkResponseMessage.error.message);
                        break;
                    }
                    else if (checkResponseMessage.status == HeerosStatus.INCOMPLETE && checkResponseMessage.invoiceId == null)
                    {
                        // INCOMPLETE ends checking only when no invoiceId came back; an incomplete
                        // invoice that has an id keeps being checked.
                        errorMessage = TerminologyProvider.GetTerminology("IEM_HeerosIncompleteError", checkResponseMessage.invoiceId);
                        break;
                    }
                    else if (checkResponseMessage.status == HeerosStatus.COMPLETE || checkResponseMessage.status == HeerosStatus.SENT)
                    {
                        // Only COMPLETE or SENT counts as success, and it returns an empty
                        // message.
                        return (true, string.Empty);
                    }
                }

                // Reached after the timeout or an ERROR or INCOMPLETE break; the chosen message is
                // logged and returned.
                _cyritiaLogger.LogError(new Exception(errorMessage));
                return (false, errorMessage);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
                // Cancellation during the delay or a request also ends here, as a failure with the
                // exception text.
                return (false, ex.Message);
            }
        }

        /// <summary>
        /// Keys are matched lowercased, and bool.TryParse ignores case, so "TRUE" is read as true
        /// while "yes" falls back to the default.
        /// </summary>
        private static bool ParseBooleanParameter(string key, Dictionary<string, string> values, bool @default)
        {
            return values == null || !values.TryGetValue(key.ToLower(), out var value) || !bool.TryParse(value, out var result) ? @default : result;
        }

        private static string ParseStringParameter(string parameter, Dictionary<string, string> values, string @default)
        {
            // Both the found value and the default are lowercased, so "Version=V2" yields "v2".
            return values == null || !values.TryGetValue(parameter.ToLower(), out var result) ? @default.ToLower() : result.ToLower();
        }

        /// <summary>
        /// Calls to this method compile only in DEBUG builds; it points both login and API
        /// addresses at the test hosts.
        /// </summary>
        [Conditional("DEBUG")]
        private static void SetDebugMode()
        {
            _loginUri = "https://api.test.heeros.com/login";
            _baseUri = new Uri("https://ext-api.test.heeros.com/");
        }

        /// <summary>
        /// Builds a readable message from an error reply, logs it, and returns it.
        /// </summary>
        private async Task<string> ParseErrorResponseMessageAsync(HttpResponseMessage message, CancellationToken ct)
        {
            var json = await message.Content.ReadAsStringAsync(ct);
            var heerosError = JsonConvert.DeserializeAnonymousType(json, new
            {
                messageType = string.Empty,
                code = 0,
                message = string.Empty,
                developerMessage = string.Empty,
                infoLink = string.Empty,
                fieldMessageList = new[]
                {
                                new
                                {
                                    field = string.Empty,
                                    message = string.Empty
                                }
                            },
                payload = new
                {
                    customerNumber = string.Empty,
                    invoiceNumber = string.Empty
                }
            });

            // A validation error reports the invoice number and the number of field messages, and
            // the log gets every field entry on its own line.
            if (heerosError?.messageType == HeerosMessageType.VALIDATION)
            {
                var message2 = TerminologyProvider.GetTerminology("IEM_HeerosValidationError", heerosError.payload.invoiceNumber, heerosError.fieldMessageList.Length);
                _cyritiaLogger.LogError(new Exception(message2), string.Join(Environment.NewLine, heerosError.fieldMessageList.ToList()));
                return message2;
            }

            // If the body does not deserialize, the HTTP status code and the raw body text are
            // used instead; a 502 with an empty body gives code 502 and empty text.
            var message1 = TerminologyProvider.GetTerminology("IEM_HeerosError", heerosError?.code ?? (int)message.StatusCode, heerosError?.message ?? json);
            _cyritiaLogger.LogError(new Exception(message1), heerosError?.developerMessage);
            return message1;
        }

        #endregion
    }
}
