/*
 * Pairs OFF_Id with the string COU_Name; nothing here checks, trims or limits the name.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementGetCountryByNameParameter
    {
        public int OFF_Id { get; set; }
        public string COU_Name { get; set; }
    }
}
