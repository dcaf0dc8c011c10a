/*
 * Carries three ints, OFF_Id, PIS_Id and PIO_Id, each zero unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceItemColumnControlSettingsParameter
    {
        public int OFF_Id { get; set; }
        public int PIS_Id { get; set; }
        public int PIO_Id { get; set; }
    }
}
