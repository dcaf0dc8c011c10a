/*
 * Pairs OFF_Id with an unprefixed Id, both plain settable ints.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class AccountingSchemeGetSingleParameter
    {
        public int OFF_Id { get; set; }

        public int Id { get; set; }
    }
}
