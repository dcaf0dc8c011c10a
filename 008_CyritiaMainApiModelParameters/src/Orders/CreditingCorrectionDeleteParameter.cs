/*
 * Pairs the integer keys OFF_Id and CCO_Id in one object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class CreditingCorrectionDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CCO_Id { get; set; }
    }
}
