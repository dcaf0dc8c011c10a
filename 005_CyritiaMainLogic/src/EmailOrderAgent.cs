/*
 * Turns an email and its attachments into order JSON by sending one user message to two completion
 * endpoints at once: "order-intake" for the order and, when tools are given, "tool-calls" for
 * lookups. Plain-text attachments are decoded into the message text, supported images and PDFs are
 * sent as attachments, and other types are dropped. After both calls finish, the order reply is
 * cut down to its outer braces. Tool calls parsed from the lookup reply then run in order until
 * one returns a nonzero CUS_Id, which overwrites DEL_CUS_Id in the order. The returned ATD_Id
 * comes from the order-intake reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Cyritia.Main.Logic.Models;
using Cyritia.Main.Logic.Tools;

namespace Cyritia.Main.Logic
{
    public class EmailOrderAgent : IEmailOrderAgent
    {
        private readonly ILogicClient _logicClient;

        public EmailOrderAgent(ILogicClient logicClient)
        {
            _logicClient = logicClient;
        }

        /// <summary>
        /// Analyzes an email, optionally with file attachments, and returns the order as JSON.
        /// </summary>
        /// <remarks>
        /// Tool calls (e.g. customer lookup) run in a Phase-1 completion alongside the Phase-2 order-intake
        /// completion; a customer found by Phase 1 is injected into DEL_CUS_Id afterwards. ATD_Id comes from
        /// the Phase-2 completion. If Phase 1 fails, Phase 2's answer is still returned.
        /// </remarks>
        public async Task<(string OrderJson, int? ATD_Id)> AnalyzeAsync(
            string emailText,
            string username,
            IEnumerable<AiAttachment> attachments = null,
            IEnumerable<ITool> tools = null,
            string model = null,
            CancellationToken ct = default)
        {
            // Null tools become an empty list, which skips the tool-calls request entirely.
            var toolList = (tools?.ToList()) ?? new List<ITool>();
            var (userText, userAttachments) = BuildUserMessage(emailText, attachments);
            var messages = new List<AiMessage>
            {
                new() { Role = "user", Content = userText, Attachments = userAttachments }
            };

            // Schemas are passed to the request as raw JSON text.
            var aiTools = toolList.Select(t => new AiTool
            {
                Name = t.Definition.Name,
                Description = t.Definition.Description,
                InputSchema = t.Definition.InputSchema.GetRawText()
            }).ToList();

            // Phase 1 (lookups/tool calls) and Phase 2 (order intake) are independent, so they run
            // concurrently. Phase 1 only *injects* its value into DEL_CUS_Id once it has
            // completed and discovered one, overwriting Phase 2's guess afterwards.
            Task<AiCompletionResponse> toolCallsTask = null;
            if (aiTools.Any())
            {
                toolCallsTask = _logicClient.CompleteAsync(messages, username, model, tools: aiTools, endpointSuffix: "tool-calls", ct: ct);
            }
            var orderIntakeTask = _logicClient.CompleteAsync(messages, username, model, endpointSuffix: "order-intake", ct: ct);

            // Phase 2 must succeed; Phase 1 is awaited but its failure is ignored.
            await orderIntakeTask;
            if (toolCallsTask != null)
            {
                try { await toolCallsTask; }
                catch { /* Phase 1 is best-effort. */ }
            }

            // Result is read only after the await above, so it does not block; a faulted
            // order-intake call has already thrown by this point.
            var responseContent = orderIntakeTask.Result.Content;
            int? ATD_Id = orderIntakeTask.Result.ATD_Id;

            // Only an empty or whitespace reply ends here, and then the untrimmed, possibly null,
            // content is returned. A non-empty reply without braces continues and is left
            // unchanged by the injection step.
            var orderSection = TrimToJson((responseContent ?? string.Empty).Trim());
            if (string.IsNullOrEmpty(orderSection))
            {
                return (responseContent, ATD_Id);
            }

            // Lookups are used only when the tool-calls task succeeded; a faulted or cancelled
            // task is ignored.
            if (toolCallsTask != null && toolCallsTask.Status == TaskStatus.RanToCompletion)
            {
                // The lookup reply is also cut to its outer braces before scanning, which keeps
                // every tool object that lies inside that span.
                var toolCall = TrimToJson((toolCallsTask.Result.Content ?? string.Empty).Trim());
                var toolCalls = TryParseToolCalls(toolCall);
                foreach (var call in toolCalls)
                {
                    var tool = toolList.FirstOrDefault(t => t.Definition.Name == call.Name);
                    // Tool names the model invents are skipped, and so are tools that throw,
                    // without stopping the remaining calls.
                    if (tool == null) continue;

                    string toolResult;
                    try
                    {
                        toolResult = await tool.ExecuteAsync(call.Arguments);
                    }
                    catch
                    {
                        continue;
                    }

                    // The first call that yields a nonzero customer id wins and the loop stops, so
                    // later calls are never executed.
                    int CUS_Id = HasCustomerResult(toolResult);
                    if (CUS_Id != 0)
                    {
                        orderSection = InjectLookupResult(orderSection, CUS_Id);
                        break;
                    }
                }
            }

            return (orderSection, ATD_Id);
        }

        /// <summary>
        /// Returns the CUS_Id of the first row of a JSON array result, or of the result object
        /// itself. For example, '[{"CUS_Id": 42}, {"CUS_Id": 7}]' yields 42. Empty input, an empty
        /// array, a missing or non-Int32 property, a first row that is not an object, or unparsable
        /// text all give 0, so 0 means no customer.
        /// </summary>
        private int HasCustomerResult(string toolResult)
        {
            if (string.IsNullOrWhiteSpace(toolResult))
            {
                return 0;
            }
            try
            {
                using var doc = JsonDocument.Parse(toolResult);
                var root = doc.RootElement;
                if (root.ValueKind == JsonValueKind.Array && root.GetArrayLength() == 0)
                {
                    return 0;
                }
                var first = root.ValueKind == JsonValueKind.Array && root.GetArrayLength() > 0 ? root[0] : root;
                if (first.TryGetProperty("CUS_Id", out var idEl) && idEl.TryGetInt32(out var id))
                {
                    return id;
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Trims everything before the first '{' and after the last '}' to strip any preamble/postamble
        /// the model put around the JSON so that it can be deserialized.
        /// </summary>
        internal static string TrimToJson(string body)
        {
            // If there is no '{', no '}', or the last '}' comes before the first '{', the input is
            // returned unchanged. For example, 'Here: {"a":1} ok' gives '{"a":1}'.
            var start = body.IndexOf('{');
            var end = body.LastIndexOf('}');
            if (start < 0 || end <= start)
            {
                return body;
            }
            return body.Substring(start, end + 1 - start);
        }

        // Sets DEL_CUS_Id on the order, overwriting whatever the model produced.
        private string InjectLookupResult(string orderJson, int CUS_Id)
        {
            try
            {
                // Round-tripping through a dictionary of elements keeps the other top-level fields
                // but rewrites the text indented. If the order is not a JSON object,
                // deserialization throws and the order is returned untouched.
                var dict = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(orderJson);
                dict["DEL_CUS_Id"] = System.Text.Json.JsonSerializer.SerializeToElement(CUS_Id);
                return System.Text.Json.JsonSerializer.Serialize(dict, new JsonSerializerOptions { WriteIndented = true });
            }
            catch
            {
                return orderJson;
            }
        }

        /// <summary>
        /// Returns a null attachment list when nothing needs sending as a file, so the message
        /// carries text only. Each text/plain attachment is base64-decoded as UTF-8 and appended
        /// after a blank line and a "[Attached file: name]" header. Invalid base64 throws out of
        /// AnalyzeAsync.
        /// </summary>
        private (string Text, List<AiAttachment> Attachments) BuildUserMessage(string emailText, IEnumerable<AiAttachment> attachments)
        {
            var list = attachments != null ? attachments.ToList() : null;
            if (list == null)
            {
                list = new List<AiAttachment>();
            }
            if (list.Count == 0)
            {
                return (emailText, null);
            }

            var text = new StringBuilder(emailText);
            var nonTextAttachments = new List<AiAttachment>();

            foreach (var a in list)
            {
                if (a.MediaType == "text/plain")
                {
                    text.AppendLine();
                    text.AppendLine();
                    text.AppendLine($"[Attached file: {a.Filename}]");
                    if (!string.IsNullOrEmpty(a.Data))
                    {
                        text.Append(Encoding.UTF8.GetString(Convert.FromBase64String(a.Data)));
                    }
                }
                else if (a.MediaType is "image/jpeg" or "image/png" or "image/gif" or "image/webp" or "application/pdf")
                {
                    nonTextAttachments.Add(a);
                }
            }

            return (text.ToString(), nonTextAttachments.Count == 0 ? null : nonTextAttachments);
        }

        internal class ToolCall
        {
            public string Name { get; set; }
            public JsonElement Arguments { get; set; }
        }

        // Matches the opening of a tool-call object whether the model emits it compact
        // ({"tool": ...}) or with spacing/newlines ({ "tool": ...}).
        private static readonly System.Text.RegularExpressions.Regex _toolObjectStart =
            new(@"\{\s*""tool""", System.Text.RegularExpressions.RegexOptions.Compiled);

        /// <summary>
        /// Collects every tool object in the text, scanning left to right and resuming after each
        /// balanced object. For example, '{"tool":"a"} and { "tool": "b", "arguments": {"x":1}}'
        /// yields calls a and b. A malformed object is skipped.
        /// </summary>
        internal static List<ToolCall> TryParseToolCalls(string content)
        {
            var calls = new List<ToolCall>();
            if (string.IsNullOrWhiteSpace(content))
                return calls;

            var trimmed = content.Trim();
            var searchFrom = 0;
            while (searchFrom < trimmed.Length)
            {
                var startMatch = _toolObjectStart.Match(trimmed, searchFrom);
                if (!startMatch.Success)
                    break;

                var jsonStart = startMatch.Index;
                var depth = 0;
                var jsonEnd = -1;
                for (var i = jsonStart; i < trimmed.Length; i++)
                {
                    if (trimmed[i] == '{') depth++;
                    else if (trimmed[i] == '}') { depth--; if (depth == 0) { jsonEnd = i; break; } }
                }
                // An object that never balances ends the scan, keeping the calls already found.
                if (jsonEnd < 0)
                    break;

                var json = trimmed[jsonStart..(jsonEnd + 1)];
                try
                {
                    using var doc = JsonDocument.Parse(json);
                    var root = doc.RootElement;
                    if (root.TryGetProperty("tool", out var toolName))
                    {
                        // Missing arguments leave a default element, on which the tools' argument
                        // reads throw. A present element is cloned so it outlives the disposed
                        // document.
                        root.TryGetProperty("arguments", out var arguments);
                        calls.Add(new ToolCall
                        {
                            Name = toolName.GetString(),
                            Arguments = arguments.ValueKind == JsonValueKind.Undefined ? arguments : arguments.Clone()
                        });
                    }
                }
                catch
                {
                    // skip malformed tool calls
                }

                searchFrom = jsonEnd + 1;
            }
            return calls;
        }
    }
}
