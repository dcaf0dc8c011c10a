/*
 * Runs the customer search and email order agents end to end against a LocalListener that plays
 * both the token service and the completion service, choosing each reply from the request path and
 * body. Every agent gets a LogicClient built from an StsTokenProvider and fixed credentials, both
 * pointed at the listener. The tests then read the recorded requests back to check what was sent:
 * bearer token, username, a system prompt that names the tools, and the tool results. LookupTool
 * stands in for a customer lookup: it records each name the model asks for and returns a fixed
 * JSON result.
 */
using System.Text.Json;
using Cyritia.Main.Logic;
using Cyritia.Main.Logic.Tools;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.Tests;

/// <summary>
/// The AI agents against a listener on 127.0.0.1 in place of the token and completion services.
/// </summary>
public class AgentTests
{
    sealed class Credentials : IStsCredentialProvider
    {
        public StsCredentials GetCredentials() => new() { ClientId = "client", ClientSecret = "secret" };
    }

    /// <summary>
    /// A customer lookup tool that records the name it was asked for.
    /// </summary>
    sealed class LookupTool(string result) : ITool
    {
        /// <summary>
        /// Checked after a run to prove the tool ran, and with which argument, or that it never
        /// ran.
        /// </summary>
        public List<string?> Names { get; } = new();
        public ToolDefinition Definition => new()
        {
            Name = "search_customer_by_name",
            Description = "Search for customers by name",
            InputSchema = JsonSerializer.Deserialize<JsonElement>("""{"type":"object","properties":{"name":{"type":"string"}}}""")
        };
        public Task<string> ExecuteAsync(JsonElement arguments)
        {
            Names.Add(arguments.GetProperty("name").GetString());
            return Task.FromResult(result);
        }
    }

    /// <summary>
    /// The access token "tok" is expected to come back on each completion call as "Bearer tok".
    /// </summary>
    static string Token(LocalListener.Request r) => """{"access_token":"tok","scope":"ai"}""";

    /// <summary>
    /// The reply's atD_Id is what EmailOrderAgent hands back as its second value: 42 and 5 in the
    /// tests below.
    /// </summary>
    static string Completion(string content, int? atdId = null) =>
        JsonSerializer.Serialize(new { content, model = "m", tokensUsed = 1, atD_Id = atdId });

    /// <summary>
    /// The token provider and the client share the listener's base URL, so no call leaves the
    /// machine.
    /// </summary>
    static LogicClient Client(LocalListener listener) =>
        new(new StsTokenProvider(listener.BaseUrl), new Credentials(), listener.BaseUrl);

    [Fact]
    public async Task CustomerSearch_RunsTheToolTheReplyNames_AndReturnsTheFinalAnswer()
    {
        // The first completion carries no tool result, so it gets the tool-call JSON. Once the
        // agent sends the tool's output back, the body holds the marker and the plain answer ends
        // the loop. /token is matched first so token posts never reach the body checks.
        using var listener = new LocalListener(r => r.Path switch
        {
            "/token" => Token(r),
            _ when r.Body.Contains("Tool result for search_customer_by_name") => Completion("Acme AB, customer 7."),
            _ => Completion("""{"tool": "search_customer_by_name", "arguments": {"name": "Acme"}}""")
        });
        var tool = new LookupTool("""[{"CUS_Id":7,"CUS_Name":"Acme AB"}]""");

        var answer = await new CustomerSearchAgent(Client(listener), [tool]).SearchAsync("Who is Acme?", "anna");

        Assert.Equal("Acme AB, customer 7.", answer);
        Assert.Equal(["Acme"], tool.Names);
        var completions = listener.Requests.Where(r => r.Path == "/ai/completions").ToList();
        // Exactly two completion calls: one that produced the tool call and one carrying its
        // result.
        Assert.Equal(2, completions.Count);
        Assert.All(completions, r => Assert.Equal("Bearer tok", r.Authorization));
        using var first = JsonDocument.Parse(completions[0].Body);
        Assert.Equal("anna", first.RootElement.GetProperty("Username").GetString());
        var messages = first.RootElement.GetProperty("Messages");
        Assert.Equal("system", messages[0].GetProperty("Role").GetString());
        Assert.Contains("search_customer_by_name", messages[0].GetProperty("Content").GetString());
        Assert.Equal("Who is Acme?", messages[1].GetProperty("Content").GetString());
        using var second = JsonDocument.Parse(completions[1].Body);
        // The tool's JSON must travel back as the newest message of the second call.
        var last = second.RootElement.GetProperty("Messages").EnumerateArray().Last();
        Assert.Contains("\"CUS_Id\":7", last.GetProperty("Content").GetString());
    }

    [Fact]
    public async Task CustomerSearch_UnknownTool_IsReportedBackToTheModel()
    {
        // The model names a tool the agent was not given. The agent must report "Unknown tool"
        // back instead of running anything, so LookupTool records no names.
        using var listener = new LocalListener(r => r.Path switch
        {
            "/token" => Token(r),
            _ when r.Body.Contains("Unknown tool") => Completion("No such tool."),
            _ => Completion("""{"tool": "delete_everything", "arguments": {}}""")
        });
        var tool = new LookupTool("[]");

        var answer = await new CustomerSearchAgent(Client(listener), [tool]).SearchAsync("x", "anna");

        Assert.Equal("No such tool.", answer);
        Assert.Empty(tool.Names);
    }

    [Fact]
    public async Task EmailOrder_InjectsTheCustomerTheToolFinds_AndKeepsTheTrainingId()
    {
        // Tool selection goes to the tool-calls path, and order extraction to the plain
        // completions path. That call returns an order with DEL_CUS_Id 0 behind an "Order:" text
        // and training id 42.
        using var listener = new LocalListener(r => r.Path switch
        {
            "/token" => Token(r),
            "/ai/completions/tool-calls" => Completion("""{"tool": "search_customer_by_name", "arguments": {"name": "Acme"}}"""),
            _ => Completion("""Order: {"DEL_CUS_Id": 0, "DEL_Text": "2 pallets"}""", 42)
        });
        var tool = new LookupTool("""[{"CUS_Id":7}]""");

        var (orderJson, atdId) = await new EmailOrderAgent(Client(listener)).AnalyzeAsync("Please fetch 2 pallets at Acme.", "anna", tools: [tool]);

        Assert.Equal(42, atdId);
        Assert.Equal(["Acme"], tool.Names);
        // orderJson parses as JSON, so the agent has dropped the leading text, and DEL_CUS_Id now
        // holds the CUS_Id of 7 that the tool returned.
        using var order = JsonDocument.Parse(orderJson);
        Assert.Equal(7, order.RootElement.GetProperty("DEL_CUS_Id").GetInt32());
        Assert.Equal("2 pallets", order.RootElement.GetProperty("DEL_Text").GetString());
        var toolCalls = listener.Requests.Single(r => r.Path == "/ai/completions/tool-calls");
        Assert.Contains("search_customer_by_name", toolCalls.Body);
        Assert.Contains("Please fetch 2 pallets at Acme.", toolCalls.Body);
    }

    [Fact]
    public async Task EmailOrder_WithoutTools_ReturnsTheOrderIntakeJson()
    {
        // Without tools the completion content comes back unchanged and the tool-calls path is
        // never called.
        using var listener = new LocalListener(r => r.Path == "/token" ? Token(r) : Completion("""{"DEL_CUS_Id": 3}""", 5));

        var (orderJson, atdId) = await new EmailOrderAgent(Client(listener)).AnalyzeAsync("text", "anna");

        Assert.Equal("""{"DEL_CUS_Id": 3}""", orderJson);
        Assert.Equal(5, atdId);
        Assert.DoesNotContain(listener.Requests, r => r.Path.EndsWith("tool-calls"));
    }
}
