/*
 * Holds OFF_Id and IOS_Id, both integers defaulting to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Customer
{
    public class OrderGetInternetOrderElementsParameter
    {
        public int OFF_Id { get; set; }
        public int IOS_Id { get; set; }
    }
}
