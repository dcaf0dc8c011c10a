/*
 * Pairs the integer keys OFF_Id and DCO_Id in one object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class CorrectionCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int DCO_Id { get; set; }
    }
}
