/*
 * Pairs the integer keys OFF_Id and DEL_Id in one object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class InternetOrdersGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int DEL_Id { get; set; }
    }
}
