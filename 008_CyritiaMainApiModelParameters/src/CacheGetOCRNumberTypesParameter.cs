/*
 * Carries an int OFF_Id plus an OCR_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetOCRNumberTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? OCR_Ids { get; set; }
    }
}
