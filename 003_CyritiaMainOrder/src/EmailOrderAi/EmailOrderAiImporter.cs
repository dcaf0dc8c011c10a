using System.Text;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Linq;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Common.FileStorage;
using Cyritia.Main.Logic;
using Cyritia.Main.Logic.Models;
using Cyritia.Main.Logic.Tools;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Addresses;
using Cyritia.Main.Server.Interfaces.Ai;
using Cyritia.Main.Utility;
using Delivery = Cyritia.Main.Order.Data.Delivery;

namespace Cyritia.Main.Order.EmailOrderAi
{
    /// <summary>
    /// Desktop helper that extracts a transport order from a free-text e-mail
    /// and/or attached files, using the hosted agent, and seeds a local Delivery.
    ///
    /// Customer resolution:
    ///   1. If the target Delivery already has a DEL_CUS_Id, it is reused.
    ///   2. Otherwise, e-mail addresses found in the text are looked up
    ///      against customers, addresses and customer persons.
    ///   3. Otherwise, the agent gets tools to search customers by name,
    ///      code or phone.
    /// </summary>
    public class EmailOrderAiImporter
    {
        public string EmailText { get; set; } = "";

        readonly IGlobalData _globalData;
        readonly ICyritiaLogger _cyritiaLogger;
        readonly IFileStorageWrapper _fileStorage;
        readonly IAttachmentFactory _attachmentFactory;
        private readonly IAi _ai;

        private readonly IEmailOrderAgent _emailOrderAgent;
        private readonly IAddress _address;
        readonly Delivery _delivery;
        readonly ObservableCollectionEx<AttachedFile> _attachedFiles;
        private Int32? _lastTrainingDataId;
        private readonly int OFF_Id;

        public EmailOrderAiImporter(IEmailOrderAgent emailOrderAgent, IGlobalData globalData, IAddress address, IAi ai,
            int OFF_Id, Delivery delivery, ICyritiaLogger cyritiaLogger,
            IObservableCollectionExFactory observableCollectionExFactory, IFileStorageWrapper fileStorage,
            IAttachmentFactory attachmentFactory)
        {
            _globalData = globalData;
            _delivery = delivery;
            _cyritiaLogger = cyritiaLogger;
            _attachedFiles = observableCollectionExFactory.Create<AttachedFile>();
            _fileStorage = fileStorage;
            _attachmentFactory = attachmentFactory;
            _ai = ai;
            _emailOrderAgent = emailOrderAgent;
            _address = address;
            this.OFF_Id = OFF_Id;
        }

        public Boolean HasDelivery => _delivery != null;

        public ADF_AddressFormat ADF_Id_From => _delivery?.StartAddress?.ADF_Id ?? default;
        public ADF_AddressFormat ADF_Id_To => _delivery?.EndAddress?.ADF_Id ?? default;

        public ObservableCollectionEx<AttachedFile> AttachedFiles => _attachedFiles;
        public Boolean HasAttachedFiles => _attachedFiles.Count > 0;

        public Boolean HasInput => !string.IsNullOrWhiteSpace(EmailText) || HasAttachedFiles;

        public Boolean AddAttachedFile(string filePath)
        {
            // A path already in the list is rejected and the method returns false, so dropping the
            // same file twice adds only one entry.
            if (_attachedFiles.Any(f => f.FilePath == filePath)) return false;
            _attachedFiles.Add(new AttachedFile(Path.GetFileName(filePath), filePath), false);
            return true;
        }

        public Boolean AddAttachedFile(AttachedFile file)
        {
            if (file == null) return false;
            // Duplicates are judged by both name and path, so the same name from two different
            // paths counts as two files.
            if (_attachedFiles.Any(
                    f => f.FileName == file.FileName && f.FilePath == file.FilePath)) return false;
            _attachedFiles.Add(file, false);
            return true;
        }

        public Boolean RemoveAttachedFile(AttachedFile file)
        {
            return _attachedFiles.Remove(file);
        }

        /// <summary>
        /// Clears the customer ids only in memory, so the next AnalyzeAsync cannot take path 1 from
        /// a customer chosen for the previous e-mail.
        /// </summary>
        public void Reset()
        {
            EmailText = "";
            _attachedFiles.Clear();
            if (_delivery != null)
            {
                _delivery.DEL_CUS_Id = 0;
                _delivery.DEL_CRE_Id = 0;
                _delivery.DEL_CPR_Id = 0;
            }

            _lastTrainingDataId = null;
        }

        /// <summary>
        /// Run the email+attachments through the agent and return a parsed DTO.
        ///
        /// Customer resolution (in order):
        ///   1. If the Delivery already has a DEL_CUS_Id set, we reuse it.
        ///   2. Otherwise, e-mail addresses found in the text are looked up in
        ///      <c>CUS_Customer</c> / <c>AD_Address</c> / <c>CPR_CustomerPerson</c>.
        ///   3. Otherwise, the agent is given customer search tools.
        ///
        /// When case 1 or 2 resolves a customer, its ids are injected into the
        /// returned JSON so the resulting Delivery carries CUS_Id / CRE_Id / CPR_Id.
        /// </summary>
        public async Task<EmailOrderAiDeliveryDto> AnalyzeAsync()
        {
            var emailText = (EmailText ?? "").Trim();
            // Whitespace-only text with no files returns null without calling the agent.
            if (string.IsNullOrEmpty(emailText) && !HasAttachedFiles) return null;

            // Path 1: reuse the customer the Delivery already resolved.
            // Path 2: e-mail address found in the text looked up in the database.
            // Path 3: the agent searches customers itself with the tools below.
            var resolvedLookup = TryReadExistingCustomerFromDelivery();

            // The e-mail lookup runs only when the Delivery carries no customer, so a customer
            // already set on the Delivery always wins over the text.
            resolvedLookup ??= LookupCustomerBySenderEmail(emailText);

            // Tools are withheld once a customer is known, so the agent cannot pick a different
            // customer that would then be overwritten by the injected ids.
            var tools = resolvedLookup != null
                // Either found in the Delivery or by an e-mail address in the text
                ? Array.Empty<ITool>()
                // Customer search tools for the agent
                : new ITool[]
                {
                    new SearchCustomerByNameTool(_address, OFF_Id),
                    new SearchCustomerByCodeTool(_address, OFF_Id),
                    new SearchCustomerByPhoneTool(_address, OFF_Id)
                };

            var agentCheckingTheInformation = _globalData.CurrentUser?.EmployeeName ?? "unknown";

            // Deferred query: the file data is read when the agent enumerates it, not here.
            var attachments = _attachedFiles.Select(f => new AiAttachment(f.FileName, f.Data));

            var result = await _emailOrderAgent.AnalyzeAsync(
                emailText, agentCheckingTheInformation, attachments, tools);

            var (deliveryJson, lastTrainingDataId) = result;
            // Kept so that Apply can store it on the Delivery through StashEmailOrderTrainingData.
            _lastTrainingDataId = lastTrainingDataId;

            // If a customer was already resolved, patch it into the DTO so the
            // order party fields are populated without the user picking them in the UI.
            if (resolvedLookup != null)
            {
                deliveryJson = InjectCustomerLookupIntoJson(deliveryJson, resolvedLookup);
            }

            return ParseDeliveryJson(deliveryJson);
        }

        /// <summary>
        /// Apply an AI-provided DTO to the target delivery, then attach the
        /// e-mail text and the attached files.
        /// </summary>
        public void Apply(EmailOrderAiDeliveryDto dto)
        {
            if (_delivery is null || dto is null) return;

            // A single GUID for each Apply call, used in the e-mail text file name.
            var relation_uuid = Guid.NewGuid();

            // The DTO is applied before attaching, so the attachments are built against the
            // Delivery after the AI values are in place.
            dto.ApplyTo(_delivery);

            AttachEmailText(relation_uuid.ToString());

            AttachDroppedFiles();

            // Runs last; a failed file save is logged inside AttachDroppedFiles and does not stop
            // this step.
            StashEmailOrderTrainingData();
        }

        // region Parsing -------------------------------------------------

        static readonly JsonSerializerOptions _jsonOptions = new()
        {
            PropertyNameCaseInsensitive = true
        };

        static readonly Regex _fromHeaderEmailRegex = new(
            // Header names: From, Sender, Avsändare, Från
            @"^\s*(?:From|Sender|Avs(?:ä|a)ndare|Fr(?:å|a)n)\s*:\s*(?:[^<\r\n]*<\s*([^>\s@]+@[^>\s]+?)\s*>|([A-Za-z0-9._%+\-]+@[A-Za-z0-9.\-]+\.[A-Za-z]{2,}))",
            RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);

        /// <summary>
        /// Has no anchors, so this also matches addresses inside signatures and quoted replies;
        /// those come after the header matches.
        /// </summary>
        static readonly Regex _anyEmailRegex = new(
            @"[A-Za-z0-9._%+\-]+@[A-Za-z0-9.\-]+\.[A-Za-z]{2,}",
            RegexOptions.Compiled);

        /// <summary>
        /// Collect candidate e-mail addresses from free-text: From-header addresses first,
        /// then any other e-mail-shaped token. Addresses are trimmed and kept distinct
        /// (case-insensitive) in the order found.
        /// </summary>
        IReadOnlyList<String> ParseCandidateEmails(string emailText)
        {
            if (string.IsNullOrWhiteSpace(emailText)) return Array.Empty<string>();

            var ordered = new List<string>();
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            void Add(string email)
            {
                if (string.IsNullOrWhiteSpace(email)) return;
                email = email.Trim();
                if (seen.Add(email)) ordered.Add(email);
            }

            foreach (Match m in _fromHeaderEmailRegex.Matches(emailText))
            {
                // Group 0 is the whole match and is skipped; only the group that took part
                // (angle-bracket or bare) adds a value.
                for (var i = 1; i < m.Groups.Count; i++)
                {
                    var g = m.Groups[i];
                    if (g.Success) Add(g.Value);
                }
            }

            // Addresses already added from a header are skipped by the case-insensitive set, so
            // the header order is kept.
            foreach (Match m in _anyEmailRegex.Matches(emailText))
            {
                Add(m.Value);
            }

            return ordered;
        }

        /// <summary>
        /// If the target Delivery already has DEL_CUS_Id > 0, reuse it together with
        /// its DEL_CRE_Id and DEL_CPR_Id when those are set.
        /// </summary>
        public CustomerLookup TryReadExistingCustomerFromDelivery()
        {
            // Zero or a negative value means no customer, and the method returns null so the
            // e-mail lookup runs next. Zero CRE/CPR ids become null instead of being written out
            // as 0.
            if (_delivery is null || _delivery.DEL_CUS_Id <= 0) return null;
            return new CustomerLookup(
                _delivery.DEL_CUS_Id,
                _delivery.DEL_CRE_Id > 0 ? _delivery.DEL_CRE_Id : null,
                _delivery.DEL_CPR_Id > 0 ? _delivery.DEL_CPR_Id : null);
        }

        /// <summary>
        /// Look up each e-mail address found in the text and return the first
        /// matching customer.
        /// </summary>
        CustomerLookup LookupCustomerBySenderEmail(string emailText)
        {
            try
            {
                // The first candidate that resolves wins; later addresses are not looked up.
                foreach (var email in ParseCandidateEmails(emailText))
                {
                    var lookup = LookupCustomerByEmail(email);
                    if (lookup != null) return lookup;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and null returned, so a failed lookup falls through to the
                // agent tools rather than stopping the analysis.
                _cyritiaLogger.LogError(ex, "");
            }

            return null;
        }

        /// <summary>
        /// Look an e-mail address up in CUS_Customer / AD_Address /
        /// CPR_CustomerPerson. The result holds one table each; an address or
        /// person match wins over a plain customer match.
        /// </summary>
        CustomerLookup LookupCustomerByEmail(string email)
        {
            try
            {
                var dt = _ai.LookupCustomerByEmail(OFF_Id, email);
                // Fewer than three tables is treated as no match.
                if (dt is not null && dt.Tables.Count >= 3)
                {
                    var customerTable = dt.Tables[0];
                    var addressTable = dt.Tables[1];
                    var personTable = dt.Tables[2];

                    // CUS_Id is read from the address and person tables; the customer table is
                    // used only as a last fallback.
                    var customerId = FirstId(addressTable, "CUS_Id");
                    var personId = FirstId(personTable, "CUS_Id");

                    // When address and person point to the same customer, all three ids are
                    // returned. If they point to different customers, the address match wins and
                    // the person id is dropped.
                    if (customerId != null && personId != null && customerId.Value == personId.Value)
                    {
                        return new CustomerLookup(
                            customerId.Value,
                            FirstId(addressTable, "CRE_Id"),
                            FirstId(personTable, "CPR_Id"));
                    }

                    if (customerId != null)
                    {
                        return new CustomerLookup(
                            customerId.Value,
                            FirstId(addressTable, "CRE_Id"),
                            null);
                    }

                    if (personId != null)
                    {
                        return new CustomerLookup(
                            personId.Value,
                            null,
                            FirstId(personTable, "CPR_Id"));
                    }

                    var depoId = FirstId(customerTable, "CUS_Id");

                    return depoId != null
                        ? new CustomerLookup(depoId.Value, null, null)
                        : null;
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }

            return null;
        }

        Int32? FirstId(DataTable table, string column)
        {
            // Only the first row counts; more matches in the same table are ignored.
            if (table is null || table.Rows.Count == 0) return null;
            var v = Util.CheckForNullInteger(table.Rows[0][column]);
            // Zero or negative values from the database count as not found.
            return v > 0 ? v : null;
        }

        /// <summary>
        /// Replace any DEL_CUS_Id/DEL_CRE_Id/DEL_CPR_Id fields in the AI JSON
        /// (matched case-insensitively) with the resolved ids.
        /// </summary>
        string InjectCustomerLookupIntoJson(string deliveryJson, CustomerLookup lookup)
        {
            // With no customer id there is nothing to inject, and the agent JSON goes on
            // unchanged.
            if (lookup is null || lookup.CUS_Id <= 0 || string.IsNullOrWhiteSpace(deliveryJson)) return deliveryJson;

            var trimmed = deliveryJson.Trim();
            // The agent reply may wrap the JSON in other text; the part from the first '{' to the
            // last '}' is cut out. For example, "Here: {\"a\":1} done" gives {"a":1}.
            var start = trimmed.IndexOf('{');
            var end = trimmed.LastIndexOf('}');
            if (start < 0 || end < start) return deliveryJson;

            try
            {
                var node = JsonNode.Parse(trimmed[start..(end + 1)]);
                if (node is not JsonObject obj) return deliveryJson;

                SetIntField(obj, "DEL_CUS_Id", lookup.CUS_Id);
                if (lookup.CRE_Id.HasValue) SetIntField(obj, "DEL_CRE_Id", lookup.CRE_Id.Value);
                if (lookup.CPR_Id.HasValue) SetIntField(obj, "DEL_CPR_Id", lookup.CPR_Id.Value);

                // Only the cut-out object is returned, so any text around it is dropped here.
                return obj.ToJsonString();
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
                // On a parse error the raw reply is returned unchanged, and ParseDeliveryJson then
                // tries it again on its own.
                return deliveryJson;
            }
        }

        static void SetIntField(JsonObject obj, string fieldName, int value)
        {
            // Removes every key that differs only in case, for example "del_cus_id". Otherwise the
            // case-insensitive deserializer could take the agent's value instead of the injected
            // one.
            foreach (var key in obj
                .Where(kvp => string.Equals(kvp.Key, fieldName, StringComparison.OrdinalIgnoreCase))
                .Select(kvp => kvp.Key).ToList())
            {
                obj.Remove(key);
            }

            obj[fieldName] = JsonValue.Create(value);
        }

        /// <summary>
        /// Uses the same first '{' to last '}' cut as the injection step; any failure returns null
        /// instead of throwing.
        /// </summary>
        public EmailOrderAiDeliveryDto ParseDeliveryJson(string json)
        {
            if (string.IsNullOrWhiteSpace(json)) return null;
            var trimmed = json.Trim();
            var start = trimmed.IndexOf('{');
            var end = trimmed.LastIndexOf('}');
            if (start < 0 || end < start) return null;
            try
            {
                return JsonSerializer.Deserialize<EmailOrderAiDeliveryDto>(
                    trimmed[start..(end + 1)], _jsonOptions);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
                return null;
            }
        }

        private void StashEmailOrderTrainingData()
        {
            // Null when no analysis has run since construction or Reset.
            _delivery.FAQ_ATD_Id = _lastTrainingDataId;
        }

        /// <summary>
        /// Push every drop-zoned file through the factory → attachment pipeline.
        /// </summary>
        void AttachDroppedFiles()
        {
            foreach (var file in _attachedFiles)
            {
                try
                {
                    // Each file is tried on its own, so one failed save is logged and skipped
                    // while the rest are still attached.
                    SaveAndAttach(file.FileName, file.Data);
                }
                catch (Exception ex)
                {
                    _cyritiaLogger.LogError(ex, "");
                }
            }
        }

        /// <summary>
        /// E-mail text is saved as a .txt attachment.
        ///
        /// The txt file gets a GUID name so multiple .txt attachments in the delivery don't
        /// collapse into a single record.
        /// </summary>
        void AttachEmailText(string guid)
        {
            var text = (EmailText ?? "").Trim();
            // No text file is added when the order came only from attached files.
            if (string.IsNullOrEmpty(text)) return;
            var bytes = Encoding.UTF8.GetBytes(text);
            SaveAndAttach($"email-order-{guid}.txt", bytes);
        }

        private void SaveAndAttach(string fileName, byte[] data)
        {
            var fileStorageFile = _fileStorage.SaveFile(_delivery.OFF_Id, fileName, data,
                FileStorageFileTypes.ShipmentOrder,
                0, 0, 0);

            var fileStorageId = fileStorageFile?.FSF_Id ?? 0;
            // A failed save (null or id ≤ 0) is dropped silently, with no attachment and no log
            // entry.
            if (fileStorageId <= 0) return;

            var attachment = _attachmentFactory.Create(_delivery, null);
            attachment.DEA_FSF_Id = fileStorageId;
            attachment.DEA_DEL_Id = _delivery.DEL_Id;
            // Attachments added here are flagged as not exported, not shown on the web and not
            // sent with invoices.
            attachment.DEA_NoExport = true;
            attachment.DEA_ShowOnWeb = false;
            attachment.DEA_IncludeWithInvoice = false;

            // The new attachment record hasn't been saved yet, so set the delivery
            // and the original file name directly.
            attachment.Delivery = _delivery;
            attachment.FSF_OriginalFileName = fileName;

            // The false argument is passed to the collection's Add, the same form used for the
            // attached files list.
            _delivery.Attachments.Add(attachment, false);
        }

        /// <summary>
        /// The resolved CUS/CRE/CPR Ids, taken from the Delivery or from an
        /// e-mail address lookup.
        /// </summary>
        public sealed record CustomerLookup(int CUS_Id, int? CRE_Id, int? CPR_Id);
    }
}
