/*
 * Holds integer ids plus three strings that stay null until set; no validation happens here.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneSaveParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
        public int GZO_GZC_Id { get; set; }
        public int GZO_ZDC_Id { get; set; }
        /// <summary>
        /// Only GZO_Color is nullable, so it alone can tell an unset value apart from 0.
        /// </summary>
        public int? GZO_Color { get; set; }
        public string GZO_Code { get; set; }
        public string GZO_Name { get; set; }
        public string GZO_Descr { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
