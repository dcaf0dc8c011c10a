/*
 * Plain holder for a sibling's key, CNT_Id, income, cost and SiblingValue, with no logic.
 */
namespace Cyritia.Main.Model.Order
{
    public class ConsignmentSibling
    {
        public int Id { get; set; }
        public int CNT_Id { get; set; }


        public decimal Income { get; set; }
        public decimal Cost { get; set; }
        public decimal SiblingValue { get; set; }
    }

}
