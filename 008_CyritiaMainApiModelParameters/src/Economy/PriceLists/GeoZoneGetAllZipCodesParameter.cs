/*
 * Mixes integer ids with two strings, KeyWord and SearchMode; the strings stay null until assigned
 * and the integers stay 0, and nothing here checks what SearchMode contains.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneGetAllZipCodesParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
        public int GZC_Id { get; set; }
        public int COU_Id { get; set; }
        public string KeyWord { get; set; }
        public string SearchMode { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
