/*
 * Caches one supplier row by copying its columns into typed properties and into the inherited
 * OFF_Id, Id, Order, Code, Name and IsActive members. Supplier(DataRow) calls Load, which calls
 * LoadAsSearchResult, so every load path reads the same columns. The id columns other than
 * SUP_COU_Id, and the start date, go through Util helpers. Every other column is cast directly and
 * must hold a non-null value of the cast type.
 */
using NodaTime;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class Supplier : CacheItemModelBase
    {
        #region Properties
		/// <summary>
		/// Only SUP_COU_Id is read with a direct int cast; the rest of these ids pass through
		/// Util.CheckForNullInteger.
		/// </summary>
		public int SUP_COU_Id { get; set; }
		public int SUP_RPA_Id { get; set; }
		public int SUP_RPS_Id { get; set; }
		public int SUP_SII_Id { get; set; }
		public int SUP_FEG_Id { get; set; }
		public int SUP_CEG_Id { get; set; }
        public int SUP_IPC_Id { get; set; }
        public int SUP_REP_Id_SupplierBill { get; set; }
		public int SUP_CUR_Id { get; set; }
		public bool SUP_NoFuelExtra { get; set; }
		public bool SUP_NoCurrencyExtra { get; set; }
		public bool SUP_CreateAutomaticCostPriceItems { get; set; }


		/// <summary>
		/// Each string here comes from a (string) cast, so a DBNull value in its column throws
		/// InvalidCastException during loading.
		/// </summary>
		public string SUP_LedgerNumber { get; set; }
		public string SUP_Descr { get; set; }
		public string SUP_OrganizationNumber { get; set; }
		public string SUP_VatNumber { get; set; }
		public string SUP_BankAccountNumber { get; set; }
		public string SUP_IBAN { get; set; }
		public string SUP_BIC { get; set; }
		public string SUP_AddrLine1 { get; set; }
		public string SUP_AddrLine2 { get; set; }
		public string SUP_AddrLine3 { get; set; }
		public string SUP_Company { get; set; }
		public string SUP_Street { get; set; }
		public string SUP_StreetNo { get; set; }
		public string SUP_ZipCode { get; set; }
		public string SUP_City { get; set; }
		public string SUP_State { get; set; }
		public string SUP_Reference { get; set; }
		public string SUP_Phone1 { get; set; }
		public string SUP_Phone2 { get; set; }
		public string SUP_FaxNo { get; set; }
		public string SUP_EmailAddress { get; set; }
		public string SUP_EmailAddressSupplierBill { get; set; }
		public string SUP_VATAccountNo { get; set; }
		public bool SUP_WithholdVAT { get; set; }
		public string SUP_AccountNoBG { get; set; }
		public string SUP_AccountNoPG { get; set; }
		/// <summary>
		/// This is the only nullable field, and it is set through Util.CheckForNullableLocalDate.
		/// </summary>
		public LocalDate? SUP_StartingDate { get; set; }
		#endregion

		#region Constructors
		/// <summary>
		/// Leaves every property at its default until Load or LoadAsSearchResult runs.
		/// </summary>
		public Supplier()
		{ }

		public Supplier(DataRow dr)
        {
            this.Load(dr);
        }
        #endregion

		#region Implemented Interface Members
		#endregion

		#region Methods
		/// <summary>
		/// Assigns the fields one column at a time. If a column is missing or a cast fails partway,
		/// the fields already assigned keep their new values and the rest keep their previous ones.
		/// </summary>
		public void LoadAsSearchResult(DataRow dr)
        {
            // OFF_Id and SUP_Id fill the inherited OFF_Id and Id.
            OFF_Id = (int)dr["OFF_Id"];

			Id = (int)dr["SUP_Id"];
			SUP_COU_Id = (int)dr["SUP_COU_Id"];
			SUP_RPA_Id = Util.CheckForNullInteger(dr["SUP_RPA_Id"]);
			SUP_RPS_Id = Util.CheckForNullInteger(dr["SUP_RPS_Id"]);
			SUP_SII_Id = Util.CheckForNullInteger(dr["SUP_SII_Id"]);
			SUP_FEG_Id = Util.CheckForNullInteger(dr["SUP_FEG_Id"]);
			SUP_CEG_Id = Util.CheckForNullInteger(dr["SUP_CEG_Id"]);
            SUP_IPC_Id = Util.CheckForNullInteger(dr["SUP_IPC_Id"]);
            SUP_REP_Id_SupplierBill = Util.CheckForNullInteger(dr["SUP_REP_Id_SupplierBill"]);
            SUP_CUR_Id = Util.CheckForNullInteger(dr["SUP_CUR_Id"]);
            SUP_NoFuelExtra = (bool)dr["SUP_NoFuelExtra"];
            SUP_NoCurrencyExtra = (bool)dr["SUP_NoCurrencyExtra"];
            SUP_CreateAutomaticCostPriceItems = (bool)dr["SUP_CreateAutomaticCostPriceItems"];
            // SUP_Order, SUP_Code and SUP_Name fill the inherited Order, Code and Name, and
            // SUP_Active fills IsActive at the end.
            Order = (int)dr["SUP_Order"];
            Code = (string)dr["SUP_Code"];
            SUP_LedgerNumber = (string)dr["SUP_LedgerNumber"];
            Name = (string)dr["SUP_Name"];
            SUP_Descr = (string)dr["SUP_Descr"];
            SUP_OrganizationNumber = (string)dr["SUP_OrganizationNumber"];
            SUP_VatNumber = (string)dr["SUP_VatNumber"];
            SUP_BankAccountNumber = (string)dr["SUP_BankAccountNumber"];
            SUP_IBAN = (string)dr["SUP_IBAN"];
            SUP_BIC = (string)dr["SUP_BIC"];
            SUP_AddrLine1 = (string)dr["SUP_AddrLine1"];
            SUP_AddrLine2 = (string)dr["SUP_AddrLine2"];
            SUP_AddrLine3 = (string)dr["SUP_AddrLine3"];
            SUP_Company = (string)dr["SUP_Company"];
            SUP_Street = (string)dr["SUP_Street"];
            SUP_StreetNo = (string)dr["SUP_StreetNo"];
            SUP_ZipCode = (string)dr["SUP_ZipCode"];
            SUP_City = (string)dr["SUP_City"];
            SUP_State = (string)dr["SUP_State"];
            SUP_Reference = (string)dr["SUP_Reference"];
            SUP_Phone1 = (string)dr["SUP_Phone1"];
            SUP_Phone2 = (string)dr["SUP_Phone2"];
            SUP_FaxNo = (string)dr["SUP_FaxNo"];
            SUP_EmailAddress = (string)dr["SUP_EmailAddress"];
            SUP_EmailAddressSupplierBill = (string)dr["SUP_EmailAddressSupplierBill"];
            SUP_VATAccountNo = (string)dr["SUP_VATAccountNo"];
            SUP_WithholdVAT = (bool)dr["SUP_WithholdVAT"];
			SUP_AccountNoBG = (string)dr["SUP_AccountNoBG"];
			SUP_AccountNoPG = (string)dr["SUP_AccountNoPG"];
            SUP_StartingDate = Util.CheckForNullableLocalDate(dr["SUP_StartingDate"]);
            IsActive = (bool)dr["SUP_Active"];
        }

        /// <summary>
        /// Same as LoadAsSearchResult; this is the entry point the DataRow constructor uses.
        /// </summary>
        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
        #endregion
    }
}
