/*
 * Holds one price link for a delivery option, tying DOP_DEO_Id to DOP_PCC_Id and DOP_PLI_Id, with
 * an active flag that forwards to IsActive.
 */
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
	public class DeliveryOptionPrice : ModelBase
	{
		public int DOP_Id { get; set; }
		public int DOP_DEO_Id { get; set; }
		public int DOP_PCC_Id { get; set; }
		public int DOP_PLI_Id { get; set; }
		public bool DOP_Active { get => IsActive; set => IsActive = value; }

		public DeliveryOptionPrice()
		{
			DOP_Active = true;
		}

		public void LoadAsSearchResult(DataRow dr)
		{
			OFF_Id = (int)dr["OFF_Id"];
		}

		public void Load(DataRow dr)
		{
			LoadAsSearchResult(dr);
			OFF_Id = (int)dr["OFF_Id"];
			DOP_Id = (int)dr["DOP_Id"];
			DOP_DEO_Id = (int)dr["DOP_DEO_Id"];
			// Unlike the other ids, this one is read through Util.CheckForNullInteger; the others
			// are unboxed and throw InvalidCastException on DBNull.
			DOP_PCC_Id = Util.CheckForNullInteger(dr["DOP_PCC_Id"]);
			DOP_PLI_Id = (int)dr["DOP_PLI_Id"];
			DOP_Active = (bool)dr["DOP_Active"];
		}
	}
}
