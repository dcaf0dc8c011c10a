/*
 * Answers a free-text customer question through a loop of model completions in which the model may
 * request one of the supplied tools as a JSON object. Each reply is scanned for a {"tool": ...}
 * object; if none is found, that reply is the answer. Otherwise the named tool runs, and the
 * model's reply plus the tool result or an error text are appended to the conversation. The whole
 * conversation, which starts with a system prompt listing every tool's name, description and
 * schema, is resent each round. After maxIterations rounds without a plain answer, a fixed message
 * is returned.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Cyritia.Main.Logic.Models;
using Cyritia.Main.Logic.Tools;

namespace Cyritia.Main.Logic
{
    /// <summary>
    /// maxIterations bounds the number of completion calls; with 0 or less, no call is made and the
    /// fixed failure message comes back.
    /// </summary>
    public class CustomerSearchAgent(ILogicClient logicClient, IEnumerable<ITool> tools, int maxIterations = 5)
    {
        private readonly ILogicClient _logicClient = logicClient;
        /// <summary>
        /// Tools are copied into a list once, so prompt building and name lookup see the same set.
        /// </summary>
        private readonly List<ITool> _tools = tools.ToList();
        private readonly int _maxIterations = maxIterations;

        public async Task<string> SearchAsync(string question, string username, string model = null, CancellationToken ct = default)
        {
            var systemPrompt = BuildSystemPrompt();
            var messages = new List<AiMessage>
            {
                new() { Role = "system", Content = systemPrompt },
                new() { Role = "user", Content = question }
            };

            for (var i = 0; i < _maxIterations; i++)
            {
                var response = await _logicClient.CompleteAsync(messages, username, model, ct: ct);
                var content = response.Content;

                // Try to parse a tool call from the response
                var toolCall = TryParseToolCall(content);
                if (toolCall == null)
                {
                    // No tool call - return the final answer
                    return content;
                }

                // Find and execute the tool
                var tool = _tools.FirstOrDefault(t => t.Definition.Name == toolCall.Name);
                string toolResult;
                // An unknown tool name still uses up a round: the model's reply and an error
                // listing the valid names are sent back so it can correct itself.
                if (tool == null)
                {
                    messages.Add(new AiMessage { Role = "assistant", Content = content });
                    messages.Add(new AiMessage { Role = "user", Content = $"Error: Unknown tool '{toolCall.Name}'. Available tools: {string.Join(", ", _tools.Select(t => t.Definition.Name))}" });
                    continue;
                }

                // A tool exception becomes text for the model instead of ending the search.
                try
                {
                    toolResult = await tool.ExecuteAsync(toolCall.Arguments);
                }
                catch (System.Exception ex)
                {
                    toolResult = $"Error executing tool: {ex.Message}";
                }

                // The tool result goes back in the user role, prefixed with the tool name, because
                // messages here carry only a role and content.
                messages.Add(new AiMessage { Role = "assistant", Content = content });
                messages.Add(new AiMessage { Role = "user", Content = $"Tool result for {toolCall.Name}:\n{toolResult}" });
            }

            return "Could not complete the search within the maximum number of iterations.";
        }

        private string BuildSystemPrompt()
        {
            var toolDescriptions = string.Join("\n\n", _tools.Select(t =>
                $"Tool: {t.Definition.Name}\nDescription: {t.Definition.Description}\nParameters: {t.Definition.InputSchema}"));

            // The triple-dollar raw string makes {{{ }}} the interpolation hole, so the single
            // braces in the example JSON stay literal.
            return $$$"""
                You are a customer search assistant for the Cyritia transport management system.
                You MUST use the tools below to search for customers. NEVER guess or make up customer data.
                When the user asks about a customer, ALWAYS respond with ONLY a JSON tool call - no other text.

                Tool call format (respond with ONLY this JSON, nothing else):
                {"tool": "tool_name", "arguments": {"param": "value"}}

                After receiving tool results, present the findings to the user in a clear format.
                Answer in the same language as the user.

                Available tools:
                {{{toolDescriptions}}}
                """;
        }

        /// <summary>
        /// Returns null when the reply holds no usable tool object, which the loop treats as the
        /// final answer. Only the first object starting exactly with {"tool" with no space is
        /// found. Its end is the brace where nesting depth returns to zero: in 'ok
        /// {"tool":"x","arguments":{"a":1}} done' depth goes 1, 2, 1, 0, and the slice ends at the
        /// outer closing brace.
        /// </summary>
        private static ToolCall TryParseToolCall(string content)
        {
            if (string.IsNullOrWhiteSpace(content))
                return null;

            var trimmed = content.Trim();

            // Try to extract JSON from the content
            var jsonStart = trimmed.IndexOf("{\"tool\"", System.StringComparison.Ordinal);
            if (jsonStart < 0)
                return null;

            // Find matching closing brace
            var depth = 0;
            var jsonEnd = -1;
            for (var i = jsonStart; i < trimmed.Length; i++)
            {
                if (trimmed[i] == '{') depth++;
                else if (trimmed[i] == '}') { depth--; if (depth == 0) { jsonEnd = i; break; } }
            }

            // A reply without a balancing brace, such as a truncated one, counts as having no tool
            // call.
            if (jsonEnd < 0)
                return null;

            var json = trimmed[jsonStart..(jsonEnd + 1)];

            try
            {
                using var doc = JsonDocument.Parse(json);
                var root = doc.RootElement;

                if (!root.TryGetProperty("tool", out var toolName))
                    return null;

                // Arguments may be absent; the element is then default (Undefined) and tools
                // reading properties from it will throw. A present element is cloned, since it
                // must outlive the document disposed here.
                root.TryGetProperty("arguments", out var arguments);

                return new ToolCall
                {
                    Name = toolName.GetString(),
                    Arguments = arguments.ValueKind == JsonValueKind.Undefined ? arguments : arguments.Clone()
                };
            }
            catch
            {
                // Malformed JSON, or a "tool" value that is not a string (GetString throws), is
                // also treated as a plain answer.
                return null;
            }
        }

        private class ToolCall
        {
            public string Name { get; set; }
            public JsonElement Arguments { get; set; }
        }
    }
}
