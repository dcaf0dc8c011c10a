/*
 * Bundles OFF_Id and a falling flag into one settable parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class BankAccountChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
}
