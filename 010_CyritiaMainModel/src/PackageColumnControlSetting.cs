/*
 * Maps one column layout entry belonging to a PackageSetting through PGO_PGS_Id, with its width
 * and order; all six columns are cast directly, so a null in any of them throws.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class PackageColumnControlSetting : ModelBase    {

        public int PGO_Id { get; set; }
        public int PGO_PGC_Id { get; set; }
        public int PGO_PGS_Id { get; set; }
		public int PGO_Width { get; set; }
		public int PGO_Order { get; set; }

		public void Load(DataRow dr)
		{
			OFF_Id = (int)dr["OFF_Id"];

			PGO_Id = (int)dr["PGO_Id"];
			PGO_PGC_Id = (int)dr["PGO_PGC_Id"];
			PGO_PGS_Id = (int)dr["PGO_PGS_Id"];
			PGO_Width = (int)dr["PGO_Width"];
			PGO_Order = (int)dr["PGO_Order"];
		}


	}
}
