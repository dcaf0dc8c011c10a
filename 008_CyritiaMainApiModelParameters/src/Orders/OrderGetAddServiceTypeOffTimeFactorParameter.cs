/*
 * Carries OFF_Id, PLI_Id and PAT_Id as three integers that default to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderGetAddServiceTypeOffTimeFactorParameter
    {
        public int OFF_Id { get; set; }
        public int PLI_Id { get; set; }
        public int PAT_Id { get; set; }
    }
}
