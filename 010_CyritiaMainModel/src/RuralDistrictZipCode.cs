/*
 * Holds one zip code and city entry of a rural district, loaded from a DataRow. Only the office id
 * is cast directly; every other column goes through a null helper.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class RuralDistrictZipCode : ModelBase
    {
        public int RDZ_Id { get; set; }

        public int RDZ_RDI_Id { get; set; }

        public int RDZ_COU_Id { get; set; }

        public string RDZ_ZipCode { get; set; }

        public string RDZ_ZipCity { get; set; }


        /// <summary>
        /// Both strings start empty, so a new entry never exposes null strings before Load runs.
        /// </summary>
        public RuralDistrictZipCode()
        {
            RDZ_ZipCode = string.Empty;
            RDZ_ZipCity = string.Empty;
        }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            // Even the row's own id uses the helper, so a row with DBNull ids loads without
            // throwing.
            RDZ_Id = Utility.Util.CheckForNullInteger(dr["RDZ_Id"]);
            RDZ_RDI_Id = Utility.Util.CheckForNullInteger(dr["RDZ_RDI_Id"]);
            RDZ_COU_Id = Utility.Util.CheckForNullInteger(dr["RDZ_COU_Id"]);
            RDZ_ZipCode = Utility.Util.CheckForNullString(dr["RDZ_ZipCode"]);
            RDZ_ZipCity = Utility.Util.CheckForNullString(dr["RDZ_ZipCity"]);
        }
    }
}
