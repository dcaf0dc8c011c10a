/*
 * Carries OFF_Id and RCU_Id plus the RCU_ fields to write, all non-nullable.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureUpdateResourceCreditingUnitParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int RCU_Id { get; set; }

    // obj structure
    public int RCU_RCS_Id { get; set; }
    public int RCU_OFF_Id_Resource { get; set; }
    public int RCU_EMP_Id { get; set; }
    public int RCU_SCO_Id { get; set; }
    public int RCU_VHC_Id { get; set; }
    public int RCU_WSE_Id { get; set; }
    /// <summary>
    /// RCU_CreditPart is a plain decimal, so it reads 0 when unset; the two ManualEdit bools below
    /// start false.
    /// </summary>
    public decimal RCU_CreditPart { get; set; }
    public bool RCU_ManualEditResource { get; set; }
    public bool RCU_ManualEditCreditPart { get; set; }
}
