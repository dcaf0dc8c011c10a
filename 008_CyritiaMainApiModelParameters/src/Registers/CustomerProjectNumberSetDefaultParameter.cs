/*
 * Holds the OFF_Id and CPN_Id pair; both default to 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerProjectNumberSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int CPN_Id { get; set; }
    }
}
