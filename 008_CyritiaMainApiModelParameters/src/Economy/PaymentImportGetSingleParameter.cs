/*
 * Pairs OFF_Id with PAI_Id; unset ints keep their zero default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PaymentImportGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int PAI_Id { get; set; }
    }
}
