/*
 * Carries OFF_Id and an activeOnly flag that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class CurrencyGetAllOldParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }
}
