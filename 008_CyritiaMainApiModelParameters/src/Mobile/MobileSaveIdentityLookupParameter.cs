/*
 * Holds six integers, OFF_Id, ILO_Id, ILO_ACD_Id, ILO_TableNumber, ILO_TableId and ILO_IdentityId,
 * each 0 until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileSaveIdentityLookupParameter
  {
    public int OFF_Id { get; set; }
    public int ILO_Id { get; set; }
    public int ILO_ACD_Id { get; set; }
    public int ILO_TableNumber { get; set; }
    public int ILO_TableId { get; set; }
    public int ILO_IdentityId { get; set; }
  }
}
