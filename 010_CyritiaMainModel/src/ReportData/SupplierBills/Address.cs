using System.Data;


namespace Cyritia.Main.Model.ReportData.SupplierBills
{
	/// <summary>
	/// Address.
	/// </summary>
	public class Address
	{
		///<summary>
		/// Off_Id.
		///</summary>
		public int OFF_Id { get; set; }
		///<summary>
		/// SBI_Id.
		///</summary>
		public int SBI_Id { get; set; }
		///<summary>
		/// ADR_Id.
		///</summary>
		public int ADR_Id { get; set; }
		///<summary>
		/// ADR_DEL_Id.
		///</summary>
		public int ADR_DEL_Id { get; set; }
		///<summary>
		/// ADR_CUS_Id.
		///</summary>
		public int ADR_CUS_Id { get; set; }
		///<summary>
		/// ADR_HUB_Id.
		///</summary>
		public int ADR_HUB_Id { get; set; }
		///<summary>
		/// ADR_AddrLine1.
		///</summary>
		public string ADR_AddrLine1 { get; set; }
		///<summary>
		/// ADR_Company.
		///</summary>
		public string ADR_Company { get; set; }
		///<summary>
		/// ADR_AddrLine2.
		///</summary>
		public string ADR_AddrLine2 { get; set; }
		///<summary>
		/// ADR_AddrLine3.
		///</summary>
		public string ADR_AddrLine3 { get; set; }
		///<summary>
		/// ADR_Street.
		///</summary>
		public string ADR_Street { get; set; }
		///<summary>
		/// ADR_StreetNo.
		///</summary>
		public string ADR_StreetNo { get; set; }
		///<summary>
		/// ADR_ZipCode.
		///</summary>
		public string ADR_ZipCode { get; set; }
		///<summary>
		/// ADR_City.
		///</summary>
		public string ADR_City { get; set; }
		///<summary>
		/// ADR_Phone.
		///</summary>
		public string ADR_Phone { get; set; }
		///<summary>
		/// ADR_EntreCode.
		///</summary>
		public string ADR_EntreCode { get; set; }
		///<summary>
		/// ADR_Info.
		///</summary>
		public string ADR_Info { get; set; }

		/// <summary>
		/// Default constructor.
		/// </summary>
		public Address()
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="dr"></param>
		public Address(DataRow dr)
		{
			// Fills all properties from the row; the default constructor leaves every string null
			// and every id zero.
			Load(dr);
		}
		private void Load(DataRow dr)
		{
			// OFF_Id and SBI_Id come from the report query rather than the address table, so the
			// row must be from a join that supplies them.
			OFF_Id = (int)dr["OFF_Id"];
			SBI_Id = (int)dr["SBI_Id"];
			ADR_Id = (int)dr["ADR_Id"];
			ADR_DEL_Id = (int)dr["ADR_DEL_Id"];
			// Customer and hub ids go through CheckForNullInteger because either may be NULL in
			// the row; the other ids are cast directly.
			ADR_CUS_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["ADR_CUS_Id"]);
			ADR_HUB_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["ADR_HUB_Id"]);
			// Text columns are cast straight to string, so a NULL in any of them throws
			// InvalidCastException; the query has to return empty strings instead of NULL.
			ADR_AddrLine1 = (string)dr["ADR_AddrLine1"];
			ADR_Company = (string)dr["ADR_Company"];
			ADR_AddrLine2 = (string)dr["ADR_AddrLine2"];
			ADR_AddrLine3 = (string)dr["ADR_AddrLine3"];
			ADR_Street = (string)dr["ADR_Street"];
			ADR_StreetNo = (string)dr["ADR_StreetNo"];
			ADR_ZipCode = (string)dr["ADR_ZipCode"];
			ADR_City = (string)dr["ADR_City"];
			ADR_Phone = (string)dr["ADR_Phone"];
			ADR_EntreCode = (string)dr["ADR_EntreCode"];
			ADR_Info = (string)dr["ADR_Info"];
		}
	}
}
