/*
 * Carries OFF_Id, a computerName string and DME_Ids, a List of OfficeIdAndId that stays null until
 * assigned.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Mobile
{
  public class MobileSetDriverMessagesHandledParameter
  {
    public int OFF_Id { get; set; }
    public List<OfficeIdAndId> DME_Ids { get; set; }
    public string computerName { get; set; }
  }
}
