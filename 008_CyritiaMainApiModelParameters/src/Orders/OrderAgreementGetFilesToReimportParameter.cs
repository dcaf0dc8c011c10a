/*
 * Pairs the integer keys OFF_Id and EDT_Id in one object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementGetFilesToReimportParameter
    {
        public int OFF_Id { get; set; }
        public int EDT_Id { get; set; }
    }
}
