/*
 * Holds OFF_Id plus the CPN_CUS_Id and CPN_CPR_Id integers, each defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerProjectNumberSearchParameter
    {
        public int OFF_Id { get; set; }
        public int CPN_CUS_Id { get; set; }
        public int CPN_CPR_Id { get; set; }
    }
}
