using System.Data;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
	/// <summary>
	/// AddService.
	/// </summary>
	public class AddService
	{
		///<summary>
		/// Off_Id.
		///</summary>
		public int OFF_Id;
		///<summary>
		/// SBI_Id.
		///</summary>
		public int SBI_Id;
		///<summary>
		/// PAS_Id.
		///</summary>
		public int PAS_Id;
		///<summary>
		/// PAS_DEL_Id.
		///</summary>
		public int PAS_DEL_Id;
		///<summary>
		/// PAS_SHI_Id.
		///</summary>
		public int PAS_SHI_Id;
		///<summary>
		/// PAS_PAT_Id.
		///</summary>
		public int PAS_PAT_Id;
		///<summary>
		/// PAS_Descr.
		///</summary>
		public string PAS_Descr;
		///<summary>
		/// PAS_Quantity.
		///</summary>
		public decimal PAS_Quantity;
		///<summary>
		///    PAS_PFactorOffTime.
		///</summary>
		public decimal PAS_PFactorOffTime;
		///<summary>
		/// PAS_CreateDate.
		///</summary>
		public DateTime PAS_CreateDate;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public AddService()
		{
		}
		/// <summary>
		/// Constructor with row as argument.
		/// </summary>
		/// <param name="dr"></param>
		public AddService(DataRow dr)
		{
			// Same as calling Load after the default constructor.
			Load(dr);
		}
		/// <summary>
		/// Loads from DataRow.
		/// </summary>
		/// <param name="dr"></param>
		public void Load(DataRow dr)
		{
			// Direct casts require OFF_Id, SBI_Id, PAS_Id, PAS_DEL_Id and PAS_PAT_Id to be present
			// and non-null.
			OFF_Id = (int)dr["OFF_Id"];
			SBI_Id = (int)dr["SBI_Id"];
			PAS_Id = (int)dr["PAS_Id"];
			PAS_DEL_Id = (int)dr["PAS_DEL_Id"];
			// PAS_SHI_Id may be NULL, so it goes through CheckForNullInteger.
			PAS_SHI_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PAS_SHI_Id"]);
			PAS_PAT_Id = (int)dr["PAS_PAT_Id"];
			PAS_Descr = (string)dr["PAS_Descr"];
			// Quantity and factor must come back as SQL decimal; a float or NULL column makes the
			// unboxing cast throw.
			PAS_Quantity = (decimal)dr["PAS_Quantity"];
			PAS_PFactorOffTime = (decimal)dr["PAS_PFactorOffTime"];
			PAS_CreateDate = (DateTime)dr["PAS_CreateDate"];
		}
	}
}
