/*
 * Bundles OFF_Id, CUR_Id and an Up flag into one parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class CurrencyChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int CUR_Id { get; set; }
        public bool Up { get; set; }
    }
}
