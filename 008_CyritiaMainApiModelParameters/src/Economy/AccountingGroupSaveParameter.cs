/*
 * Carries OFF_Id, PAG_Id, two PAG strings and a PAG_Automatic flag; unset strings stay null and
 * the flag false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
  public class AccountingGroupSaveParameter
  {
    public int OFF_Id { get; set; }
    public int PAG_Id { get; set; }
    public string PAG_Name { get; set; }
    public string PAG_Descr { get; set; }
    public bool PAG_Automatic { get; set; }
  }
}
