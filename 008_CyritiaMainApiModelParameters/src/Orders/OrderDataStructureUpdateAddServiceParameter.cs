/*
 * Carries OFF_Id, four PAS_ integer keys and PAS_Descr, a subset of the fields on the save-service
 * parameter with no quantity, price or flags.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureUpdateAddServiceParameter
    {
        public int OFF_Id { get; set; }
        public int PAS_Id { get; set; }
        public int PAS_DEL_Id { get; set; }
        public int PAS_SHI_Id { get; set; }
        public int PAS_USR_Id { get; set; }
        public string PAS_Descr { get; set; }
    }
}
