/*
 * Carries an int OFF_Id plus a PIC_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceItemColumnControlsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PIC_Ids { get; set; }
    }
}
