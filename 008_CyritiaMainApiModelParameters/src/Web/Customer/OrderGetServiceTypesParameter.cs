/*
 * Holds OFF_Id, CUS_Id and PLI_Id, all integers defaulting to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Customer
{
    public class OrderGetServiceTypesParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
        public int PLI_Id { get; set; }
    }
}
