/*
 * Holds OFF_Id and DEF_Id, plus a DEF_Value string that stays null unless set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureUpdateExternalFieldParameter
    {
        public int OFF_Id { get; set; }
        public int DEF_Id { get; set; }
        public string DEF_Value { get; set; }
    }
}
