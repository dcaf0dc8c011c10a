/*
 * Carries OFF_Id, an int ParentId and a PAE_Id that is typed as PAE_PriceAccountingType rather
 * than int.
 */
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class AccountingSchemeGetRulesFromParentParameter
    {
        public int OFF_Id { get; set; }
        public int ParentId { get; set; }
        public PAE_PriceAccountingType PAE_Id { get; set; }
    }
}
