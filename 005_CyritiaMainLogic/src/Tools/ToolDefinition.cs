/*
 * Describes a tool to the model: its name, description and JSON argument schema.
 */
using System.Text.Json;

namespace Cyritia.Main.Logic.Tools
{
    public class ToolDefinition
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public JsonElement InputSchema { get; set; }
    }
}
