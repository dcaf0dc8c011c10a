/*
 * Holds the ids of one invoice row for correction, read in the DataRow constructor. It does not
 * derive from ModelBase and declares OFF_Id itself. OFF_Id, INR_Id and INR_DEL_Id are required
 * casts; the other link ids go through Util.CheckForNullInteger.
 */
using System.Data;
using Cyritia.Main.Model.Order;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Economy.Invoices
{
	public class InvoiceRowForCorrection
	{
		public int OFF_Id { get; set; }
		public int INR_Id { get; set; }
		public int INR_DEL_Id { get; set; }
		public int INR_PIT_Id { get; set; }
		public int INR_PAS_Id { get; set; }
		public int INR_PEX_Id { get; set; }
		public int INR_DEX_Id { get; set; }
		public int INR_DCO_Id { get; set; }
		public int INR_RPU_Id { get; set; }
		public int PIT_RCU_Id { get; set; }

		/// <summary>
		/// Leaves every id at 0.
		/// </summary>
		public InvoiceRowForCorrection() { }

		public InvoiceRowForCorrection(DataRow dr)
		{
			OFF_Id = (int)dr["OFF_Id"];
			INR_Id = (int)dr["INR_Id"];
			INR_DEL_Id = (int)dr["INR_DEL_Id"];
			INR_PIT_Id = Util.CheckForNullInteger(dr["INR_PIT_Id"]);
			INR_PAS_Id = Util.CheckForNullInteger(dr["INR_PAS_Id"]);
			INR_PEX_Id = Util.CheckForNullInteger(dr["INR_PEX_Id"]);
			INR_DEX_Id = Util.CheckForNullInteger(dr["INR_DEX_Id"]);
			INR_DCO_Id = Util.CheckForNullInteger(dr["INR_DCO_Id"]);
			INR_RPU_Id = Util.CheckForNullInteger(dr["INR_RPU_Id"]);
			PIT_RCU_Id = Util.CheckForNullInteger(dr["PIT_RCU_Id"]);
		}
	}
}
