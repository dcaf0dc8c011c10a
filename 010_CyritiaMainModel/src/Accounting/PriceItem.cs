/*
 * Holds a price item's ids, including office, crediting unit and the ORP_ACC_Id account.
 */
namespace Cyritia.Main.Model.Accounting;

public class PriceItem
{
    public int OFF_Id { get; set; }
   public int PIT_Id { get; set; }
   public int PIT_PCC_Id { get; set; }
   public int PIT_ACR_Id { get; set; }
   public int PCC_PAE_Id { get; set; }
   public int PIT_RCU_Id { get; set; }
   public int PIT_MAS_Id { get; set; }
   public int ORP_ACC_Id { get; set; }
}
