/*
 * Pairs OFF_Id with PAG_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class AccountingGroupGetSingleModelParameter
    {
        public int OFF_Id { get; set; }
        public int PAG_Id { get; set; }
    }
}
