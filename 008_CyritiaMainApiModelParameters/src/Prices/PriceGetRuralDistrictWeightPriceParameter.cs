/*
 * Has the same members as PriceGetRuralDistrictPriceParameter: five integer ids, a ZipCode string
 * and a lower-case city string.
 */
namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceGetRuralDistrictWeightPriceParameter
    {
        public int OFF_Id { get; set; }

        public int PCC_Id { get; set; }

        public int PST_Id { get; set; }

        public int GZO_Id { get; set; }

        public int COU_Id { get; set; }

        public string ZipCode { get; set; }

        public string city { get; set; }
    }
}
