/*
 * Exposes a customer search by customer code as a model-callable tool scoped to one OFF_Id. Its
 * schema requires a "code" string, and ExecuteAsync runs the address search synchronously and
 * returns the resulting DataSet serialized as JSON.
 */
using System.Text.Json;
using System.Threading.Tasks;
using Cyritia.Main.Server.Interfaces.Addresses;

namespace Cyritia.Main.Logic.Tools
{
    public class SearchCustomerByCodeTool(IAddress address, int OFF_Id) : ITool
    {
        private readonly IAddress _address = address;
        private readonly int _OFF_Id = OFF_Id;

        /// <summary>
        /// The definition and its parsed schema are rebuilt each time this property is read.
        /// </summary>
        public ToolDefinition Definition => new()
        {
            Name = "search_customer_by_code",
            Description = "Search for customers by customer code.",
            InputSchema = JsonSerializer.Deserialize<JsonElement>("""
                {
                    "type": "object",
                    "properties": {
                        "code": {
                            "type": "string",
                            "description": "The customer code or part of code to search for"
                        }
                    },
                    "required": ["code"]
                }
                """)
        };

        public Task<string> ExecuteAsync(JsonElement arguments)
        {
            // A missing "code" property or undefined arguments throw here; the calling agents
            // catch this.
            var code = arguments.GetProperty("code").GetString();
            var ds = _address.MultiSearchCustomerCode(_OFF_Id, code, false, 0);
            return Task.FromResult(ToolHelper.DataSetToJson(ds));
        }
    }
}
