/*
 * Carries OFF_Id and DEL_Id, plus a DEL_TISState string that is null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSetTISStateParameter
    {
        public int OFF_Id { get; set; }
        public int DEL_Id { get; set; }
        public string DEL_TISState { get; set; }
    }
}
