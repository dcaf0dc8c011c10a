/*
 * Holds OFF_Id and the ACO fields: an id, a name string, a default flag and an integer order.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CountrySaveAddressCountryParameter
    {
        public int OFF_Id { get; set; }
        public int ACO_Id { get; set; }
        public string ACO_Name { get; set; }
        public bool ACO_Default { get; set; }
        public int ACO_Order { get; set; }
    }
}
