/*
 * Links a rural district to a geo zone. Load casts all four id columns directly, so none of them
 * may be DBNull.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class RuralDistrictGeoZone : ModelBase
    {
        public int RDG_Id { get; set; }

        public int RDG_RDI_Id { get; set; }

        public int RDG_GZO_Id { get; set; }


        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            RDG_Id = (int)dr["RDG_Id"];
            RDG_RDI_Id = (int)dr["RDG_RDI_Id"];
            RDG_GZO_Id = (int)dr["RDG_GZO_Id"];
        }
    }
}
