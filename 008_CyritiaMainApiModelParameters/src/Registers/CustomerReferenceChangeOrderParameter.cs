/*
 * Holds OFF_Id, CRE_Id and an Up flag as settable properties, defaulting to 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerReferenceChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int CRE_Id { get; set; }
        public bool Up { get; set; }
    }
}
