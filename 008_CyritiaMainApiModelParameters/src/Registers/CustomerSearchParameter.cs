/*
 * Holds OFF_Id, the searchMode and searchKey strings, an activeOnly flag, and the integers id and
 * REG_Id; the strings default to null and the integers to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerSearchParameter
    {
        public int OFF_Id { get; set; }
        public string searchMode { get; set; }
        public string searchKey { get; set; }
        public bool activeOnly { get; set; }
        public int id { get; set; }
        public int REG_Id { get; set; }
    }
}
