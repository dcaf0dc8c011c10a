/*
 * Carries three settable integer properties: OFF_Id, FEG_Id and FER_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetFuelExtraRatesParameter
    {
        public int OFF_Id { get; set; }
        public int FEG_Id { get; set; }
        public int FER_Id { get; set; }
    }
}
