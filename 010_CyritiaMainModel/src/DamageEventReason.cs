/*
 * Holds one link row between a damage event and a damage reason. Load unboxes four int columns and
 * throws InvalidCastException if any of them is DBNull.
 */
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class DamageEventReason : ModelBase
	{
        public int DER_Id { get; set; }
        public int DER_DAE_Id { get; set; }
        public int DER_DAR_Id { get; set; }

		public void Load(DataRow dr)
        {
			OFF_Id = (int)dr["OFF_Id"];
			DER_Id = (int)dr["DER_Id"];
			DER_DAE_Id = (int)dr["DER_DAE_Id"];
			DER_DAR_Id = (int)dr["DER_DAR_Id"];
        }
    }
}
