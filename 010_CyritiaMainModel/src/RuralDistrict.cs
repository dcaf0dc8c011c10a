/*
 * Holds a rural district with its geo zone and zip code child lists. LoadAsSearchResult reads the
 * summary columns, and Load adds the description on top. Neither method fills the child lists.
 */
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model
{
    public class RuralDistrict : ModelBase
    {
        public int RDI_Id { get; set; }

        public int RDI_SEL_Id { get; set; }

        public int RDI_Order { get; set; }

        public string RDI_Name { get; set; }

        public string RDI_Descr { get; set; }

        /// <summary>
        /// The two child lists are never filled by either load method. The caller adds the items
        /// after loading.
        /// </summary>
        public List<RuralDistrictGeoZone> RuralDistrictGeoZones { get; set; }

        public List<RuralDistrictZipCode> RuralDistrictZipCodes { get; set; }

        public RuralDistrict()
        {
            RDI_Name = string.Empty;
            RDI_Descr = string.Empty;
            IsActive = true;
            // Both lists are created here, so code that adds items or iterates over them needs no
            // null check on a new instance.
            RuralDistrictGeoZones = new List<RuralDistrictGeoZone>();
            RuralDistrictZipCodes = new List<RuralDistrictZipCode>();
        }

        /// <summary>
        /// A search result gets the ids, the name and the default and active flags. RDI_Descr stays
        /// empty and RDI_Order stays 0.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            RDI_Id = (int)dr["RDI_Id"];
            RDI_SEL_Id = Utility.Util.CheckForNullInteger(dr["RDI_SEL_Id"]);
            RDI_Name = (string)dr["RDI_Name"];
            IsDefault = (bool)dr["RDI_Default"];
            IsActive = (bool)dr["RDI_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);

            // The description is read only here, so objects built with LoadAsSearchResult still
            // carry the constructor's empty string.
            RDI_Descr = (string)dr["RDI_Descr"];
        }
    }
}
