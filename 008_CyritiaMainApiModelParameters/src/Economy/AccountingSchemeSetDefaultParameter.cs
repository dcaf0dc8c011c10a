/*
 * Pairs OFF_Id with ASC_Id in one settable parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class AccountingSchemeSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int ASC_Id { get; set; }
    }
}
