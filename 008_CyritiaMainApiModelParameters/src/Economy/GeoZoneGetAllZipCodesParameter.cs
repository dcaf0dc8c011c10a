/*
 * Carries OFF_Id, GZO_Id, GZO_GZC_Id and COU_Id, plus KeyWord and SearchMode strings that nothing
 * here limits or defaults.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class GeoZoneGetAllZipCodesParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
        public int GZO_GZC_Id { get; set; }
        public int COU_Id { get; set; }
        public string KeyWord { get; set; }
        public string SearchMode { get; set; }
    }
}
