/*
 * Carries OFF_Id, MNL_EMP_Id, MNL_VHC_Id, an MNL_DataTransmitted integer and two nullable DateTime
 * values for connect and disconnect, null when unset.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileSaveNetworkDataLogParameter
  {
    public int OFF_Id { get; set; }
    public int MNL_EMP_Id { get; set; }
    public int MNL_VHC_Id { get; set; }
    public int MNL_DataTransmitted { get; set; }
    public DateTime? MNL_ConnectTime { get; set; }
    public DateTime? MNL_DisconnectTime { get; set; }
  }
}
