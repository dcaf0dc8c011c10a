/*
 * Pairs OFF_Id with a string COU_Code, the same shape as the by-code country parameter, with no
 * validation.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderAgreementGetCountryNameByCodeParameter
    {
        public int OFF_Id { get; set; }
        public string COU_Code { get; set; }
    }
}
