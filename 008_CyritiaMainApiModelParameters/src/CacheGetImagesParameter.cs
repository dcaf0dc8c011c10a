/*
 * Carries an int OFF_Id plus an IMG_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetImagesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? IMG_Ids { get; set; }
    }
}
