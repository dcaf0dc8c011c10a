/*
 * Exposes a customer name search as a tool: the definition declares one required string argument,
 * and execution passes that argument with the fixed OFF_Id to IAddress.MultiSearchCustomerName,
 * then turns the first result table into a JSON array.
 */
using System.Text.Json;
using System.Data;
using System.Threading.Tasks;
using Cyritia.Main.Server.Interfaces.Addresses;

namespace Cyritia.Main.Logic.Tools
{
    public class SearchCustomerByNameTool : ITool
    {
        private readonly IAddress _address;
        private readonly int _OFF_Id;
        public SearchCustomerByNameTool(IAddress address, int OFF_Id)
        {
            _address = address;
            _OFF_Id = OFF_Id;
        }
        /// <summary>
        /// The expression-bodied property builds and parses a new definition on every access.
        /// </summary>
        public ToolDefinition Definition => new()
        {
            Name = "search_customer_by_name",
            Description = "Search for customers by name. Name is usually a company name",
            InputSchema = JsonSerializer.Deserialize<JsonElement>("""                
                {
                    "type": "object",
                    "properties": {
                        "name": {
                            "type": "string",
                            "description": "The customer name or part of name to search for"
                        }
                    },
                    "required": ["name"]
                }
                """)
        };

        public Task<string> ExecuteAsync(JsonElement arguments)
        {
            // GetProperty throws if name is absent; GetString returns null for a JSON null and
            // throws for numbers or other non-string values.
            var name = arguments.GetProperty("name").GetString();
            var result = _address.MultiSearchCustomerName(_OFF_Id, name, false, 0);
            return Task.FromResult(ToolHelper.DataSetToJson(result));
        }

    }
}
