/*
 * Exposes a customer phone search as a tool, built like the name search: one required phone string
 * goes with the fixed OFF_Id to IAddress.MultiSearchCustomerPhone, and the first result table
 * comes back as a JSON array.
 */
using System.Text.Json;
using System.Data;
using System.Threading.Tasks;
using Cyritia.Main.Server.Interfaces.Addresses;

namespace Cyritia.Main.Logic.Tools
{
    public class SearchCustomerByPhoneTool : ITool
    {
        private readonly IAddress _address;
        private readonly int _OFF_Id;

        public SearchCustomerByPhoneTool(IAddress address, int OFF_Id)
        {
            _address = address;
            _OFF_Id = OFF_Id;
        }

        public ToolDefinition Definition => new()
        {
            Name = "search_customer_by_phone",
            Description = "Search for customers by phone number. Returns matching customer names, codes, and IDs.",
            InputSchema = JsonSerializer.Deserialize<JsonElement>("""                
                {
                    "type": "object",
                    "properties": {
                        "phone": {
                            "type": "string",
                            "description": "The phone number or part of phone number to search for"
                        }
                    },
                    "required": ["phone"]
                }
                """)
        };

        public Task<string> ExecuteAsync(JsonElement arguments)
        {
            // As with name, a missing phone property throws, and a JSON null passes null on to the
            // search.
            var phone = arguments.GetProperty("phone").GetString();
            var result = _address.MultiSearchCustomerPhone(_OFF_Id, phone, false, 0);
            // The search runs synchronously; Task.FromResult only wraps the finished JSON.
            return Task.FromResult(ToolHelper.DataSetToJson(result));
        }
    }
}
