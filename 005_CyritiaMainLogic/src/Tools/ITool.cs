/*
 * Pairs a tool's definition with an executor that takes JSON arguments and returns text.
 */
using System.Text.Json;
using System.Threading.Tasks;

namespace Cyritia.Main.Logic.Tools
{
    public interface ITool
    {
        ToolDefinition Definition { get; }
        Task<string> ExecuteAsync(JsonElement arguments);
    }
}
