/*
 * Plain carrier of four integer identifiers and an optional IPT_Name string, with no validation or
 * logic.
 */
namespace Cyritia.Main.Api.Model.Parameters.Accounting;

public class AccountingCreatorCreateInvoiceAccountingParameter
{
    public        int     OFF_Id    { get; set; }
    public        int     INH_Id    { get; set; }
    public        int     ASC_Id    { get; set; }
    public        int     USR_Id    { get; set; }
    public        string? IPT_Name  { get; set; }
}
