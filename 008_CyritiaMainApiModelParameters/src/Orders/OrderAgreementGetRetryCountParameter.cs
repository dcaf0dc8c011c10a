/*
 * Holds OFF_Id, EDT_Id and a FileName string, null when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementGetRetryCountParameter
    {
        public int OFF_Id { get; set; }
        public int EDT_Id { get; set; }
        public string FileName { get; set; }
    }
}
