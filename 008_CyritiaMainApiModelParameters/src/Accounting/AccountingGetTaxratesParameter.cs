/*
 * Empty class with no properties, so an instance carries no data.
 */
namespace Cyritia.Main.Api.Model.Parameters.Accounting;

public class AccountingGetTaxratesParameter
{
}
