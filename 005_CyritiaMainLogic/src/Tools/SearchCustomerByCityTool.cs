/*
 * Exposes a customer search by city as a model-callable tool scoped to one OFF_Id. The definition
 * carries a JSON schema requiring a "city" string, and ExecuteAsync reads that argument, runs the
 * address search synchronously and returns the DataSet as JSON text.
 */
using System.Text.Json;
using System.Threading.Tasks;
using Cyritia.Main.Server.Interfaces.Addresses;

namespace Cyritia.Main.Logic.Tools
{
    public class SearchCustomerByCityTool(IAddress address, int OFF_Id) : ITool
    {
        private readonly IAddress _address = address;
        private readonly int _OFF_Id = OFF_Id;

        /// <summary>
        /// A new definition, including a fresh parse of the schema, is built on every read of this
        /// property.
        /// </summary>
        public ToolDefinition Definition => new()
        {
            Name = "search_customer_by_city",
            Description = "Search for customers by city. Returns matching customer names, codes, and IDs.",
            InputSchema = JsonSerializer.Deserialize<JsonElement>("""
                {
                    "type": "object",
                    "properties": {
                        "city": {
                            "type": "string",
                            "description": "The city name or part of city to search for"
                        }
                    },
                    "required": ["city"]
                }
                """)
        };

        public Task<string> ExecuteAsync(JsonElement arguments)
        {
            // Throws when "city" is missing or the arguments element is undefined; both agents
            // catch tool exceptions.
            var city = arguments.GetProperty("city").GetString();
            var ds = _address.MultiSearchCustomerCity(_OFF_Id, city, false, 0);
            return Task.FromResult(ToolHelper.DataSetToJson(ds));
        }
    }
}
