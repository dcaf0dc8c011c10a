/*
 * Holds integer ids plus PKP_KilometerPrice, which is typed as object, so it accepts any value or
 * null and readers must inspect it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class KilometerPriceSaveParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
        public int PVT_Id { get; set; }

        public object PKP_KilometerPrice { get; set; }
    }
}
