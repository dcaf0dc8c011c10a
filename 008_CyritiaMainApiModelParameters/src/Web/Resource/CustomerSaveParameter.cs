/*
 * Carries all customer data for one save that adds or changes a customer in an office. Besides the
 * ids, number, code, name and contact fields, it holds two parallel address groups, invoice and
 * visit, each with its own country id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Resource;

/// <summary>
/// Provides parameters for saving customer information using add or change.
/// </summary>
public class CustomerSaveParameter
{
  public int OFF_Id { get; set; }
  public int CUS_Id { get; set; }
  /// <summary>
  /// Country ids are plain ints, so an unset one arrives as 0, not null.
  /// </summary>
  public int CUS_COU_Id_Invoice { get; set; }
  public int CUS_COU_Id_Visit { get; set; }
  public string CUS_CustomerNumber { get; set; }
  public string CUS_CustomerCode { get; set; }
  public string CUS_Name { get; set; }
  public string CUS_OrgNo { get; set; }
  public string CUS_Phone1 { get; set; }
  public string CUS_EmailAddress { get; set; }
  /// <summary>
  /// The Visit fields below mirror these invoice fields name for name; keep both groups in step
  /// when adding one.
  /// </summary>
  public string CUS_AddrLine1Inv { get; set; }
  public string CUS_AddrLine2Inv { get; set; }
  public string CUS_AddrLine3Inv { get; set; }
  public string CUS_InfoInv { get; set; }
  public string CUS_CompanyInv { get; set; }
  public string CUS_StreetInv { get; set; }
  public string CUS_StreetNoInv { get; set; }
  public string CUS_ZipCodeInv { get; set; }
  public string CUS_CityInv { get; set; }
  public string CUS_StateInv { get; set; }
  public string CUS_AddrLine1Visit { get; set; }
  public string CUS_AddrLine2Visit { get; set; }
  public string CUS_AddrLine3Visit { get; set; }
  public string CUS_InfoVisit { get; set; }
  public string CUS_CompanyVisit { get; set; }
  public string CUS_StreetVisit { get; set; }
  public string CUS_StreetNoVisit { get; set; }
  public string CUS_ZipCodeVisit { get; set; }
  public string CUS_CityVisit { get; set; }
  public string CUS_StateVisit { get; set; }
}
