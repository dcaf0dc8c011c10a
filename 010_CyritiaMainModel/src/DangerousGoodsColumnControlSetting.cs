/*
 * Holds one column setting of a dangerous goods setting, with width and order as plain ints. Load
 * unboxes all six columns, so none of them may be DBNull.
 */
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class DangerousGoodsColumnControlSetting : ModelBase
	{
		public int DOO_Id { get; set; }
		public int DOO_DCC_Id { get; set; }
		public int DOO_DGS_Id { get; set; }
		public int DOO_Width { get; set; }
		public int DOO_Order { get; set; }

		public void Load(DataRow dr)
		{
			OFF_Id = (int)dr["OFF_Id"];
			DOO_Id = (int)dr["DOO_Id"];
			DOO_DCC_Id = (int)dr["DOO_DCC_Id"];
			DOO_DGS_Id = (int)dr["DOO_DGS_Id"];
			DOO_Width = (int)dr["DOO_Width"];
			DOO_Order = (int)dr["DOO_Order"];
		}
	}
}
