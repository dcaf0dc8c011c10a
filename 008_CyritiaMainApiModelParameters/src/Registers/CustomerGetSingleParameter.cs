/*
 * Holds OFF_Id, CUS_Id and an includeTurnover flag; unset, these are 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
        public bool includeTurnover { get; set; }
    }
}
