/*
 * Holds one supplier record read from a DataRow: foreign-key ids, billing flags, tax and bank
 * details, address and contact data, and an attachment list. The constructor sets every string
 * property to an empty string and SUP_Active to true, so a new supplier has no null text before
 * anything is loaded. LoadAsSearchResult fills only the id, name, reference, code and active flag.
 * Load calls it first and then reads the remaining columns, so a row passed to Load must hold
 * every column that both methods read. SupplierAndSubcontractorId is a separate holder of three
 * int ids with no logic.
 */
using Cyritia.Main.Utility;
using NodaTime;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model
{
    public class Supplier : ModelBase
    {
        #region Properties

        /// <summary>
        /// Integer ids of related records. Load reads every one except SUP_Id and SUP_COU_Id
        /// through Util.CheckForNullInteger. Those two are unboxed with a direct cast, which throws
        /// on DBNull or on a column that is not exactly int.
        /// </summary>
        public int SUP_Id { get; set; }
        public int SUP_COU_Id { get; set; }
        public int SUP_IPC_Id { get; set; }
        public int SUP_RPA_Id { get; set; }
        public int SUP_RPS_Id { get; set; }
        public int SUP_SII_Id { get; set; }
        public int SUP_FEG_Id { get; set; }
        public int SUP_CEG_Id { get; set; }
        public int SUP_IOS_Id { get; set; }
        public int SUP_SCS_Id { get; set; }
        public int SUP_REP_Id_SupplierBill { get; set; }
        public int SUP_CUR_Id { get; set; }

		
		public bool SUP_SendsInvoice { get; set; }

        public bool SUP_NoFuelExtra { get; set; }

        public bool SUP_NoCurrencyExtra { get; set; }

        public bool SUP_CreateAutomaticCostPriceItems { get; set; }
        
        public int SUP_Order { get; set; }
        public string SUP_Code { get; set; }
        public string SUP_LedgerNumber { get; set; }
        public string SUP_Name { get; set; }
        public string SUP_Descr { get; set; }
        public string SUP_OrganizationNumber { get; set; }
        public string SUP_VatNumber { get; set; }
        /// <summary>
        /// Nullable NodaTime date, read through Util.CheckForNullableLocalDate rather than a cast,
        /// the same as SUP_StartingDate.
        /// </summary>
        public LocalDate? SUP_TaxRegistrationEndDate { get; set; }
        public string SUP_BankAccountNumber { get; set; }
        public string SUP_AccountNoBG { get; set; }
        public string SUP_AccountNoPG { get; set; }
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
        public string SUP_Username { get; set; }
        public string SUP_AccountPayables { get; set; }
        /// <summary>
        /// Has no storage of its own: it reads and writes the inherited IsActive, so changing
        /// either one changes both.
        /// </summary>
        public bool SUP_Active { get => IsActive; set => IsActive = value; }
        public string SUP_VATAccountNo { get; set; }
        public bool SUP_WithholdVAT { get; set;  }
        /// <summary>
        /// A plain System.DateTime, unlike the NodaTime LocalDate used for this class's other
        /// dates.
        /// </summary>
        public System.DateTime? SUP_ExternalUpdateLogTime { get; set; }

        public LocalDate? SUP_StartingDate { get; set;}

        /// <summary>
        /// Created empty by the constructor; neither loader touches it, so it only fills when other
        /// code adds attachments.
        /// </summary>
        public List<RegisterAttachment> RegisterAttachments { get; set; }

        #endregion Properties

        /// <summary>
        /// Starts every text property as an empty string instead of null and marks the supplier
        /// active. The integer ids and the other flags keep their language defaults of 0 and false.
        /// </summary>
        public Supplier()
        {
            SUP_Code = "";
            SUP_LedgerNumber = "";
            SUP_Name ="";
            SUP_Descr ="";
            SUP_OrganizationNumber ="";
            SUP_VatNumber ="";
            SUP_BankAccountNumber ="";
            SUP_AccountNoBG ="";
            SUP_AccountNoPG ="";
            SUP_IBAN ="";
            SUP_BIC = "";
            SUP_AddrLine1 = "";
            SUP_AddrLine2 ="";
            SUP_AddrLine3 ="";
            SUP_Company ="";
            SUP_Street ="";
            SUP_StreetNo = "";
            SUP_ZipCode ="";
            SUP_City ="";
            SUP_State ="";
            SUP_Reference ="";
            SUP_Phone1 = "";
            SUP_Phone2 ="";
            SUP_FaxNo ="";
            SUP_EmailAddress ="";
            SUP_EmailAddressSupplierBill = "";
            SUP_Username ="";
            SUP_AccountPayables = "";
            SUP_VATAccountNo = "";
            SUP_Active = true;
            RegisterAttachments = new List<RegisterAttachment>();
        }

        /// <summary>
        /// Reads the six columns a supplier search row carries, including the inherited OFF_Id.
        /// Each is a direct cast, so DBNull in any of them raises InvalidCastException, and a
        /// missing column raises ArgumentException from the DataRow indexer.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SUP_Id = (int)dr["SUP_Id"];
            SUP_Name = (string)dr["SUP_Name"];
            SUP_Reference = (string)dr["SUP_Reference"];
            SUP_Code = (string)dr["SUP_Code"];
            SUP_Active = (bool)dr["SUP_Active"];
        }

        /// <summary>
        /// Fills the full record: the search-result fields first through LoadAsSearchResult, then
        /// every other column. SUP_Code and SUP_Reference come only from that first call.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            SUP_COU_Id = (int)dr["SUP_COU_Id"];
            // These optional links go through Util.CheckForNullInteger, while SUP_COU_Id just
            // above is cast and so must be non-null in the row.
            SUP_IPC_Id = Util.CheckForNullInteger(dr["SUP_IPC_Id"]);
            SUP_RPA_Id = Util.CheckForNullInteger(dr["SUP_RPA_Id"]);
            SUP_RPS_Id = Util.CheckForNullInteger(dr["SUP_RPS_Id"]);
            SUP_SII_Id = Util.CheckForNullInteger(dr["SUP_SII_Id"]);
            SUP_FEG_Id = Util.CheckForNullInteger(dr["SUP_FEG_Id"]);
            SUP_CEG_Id = Util.CheckForNullInteger(dr["SUP_CEG_Id"]);
            SUP_IOS_Id = Util.CheckForNullInteger(dr["SUP_IOS_Id"]);
            SUP_SCS_Id = Util.CheckForNullInteger(dr["SUP_SCS_Id"]);
            SUP_REP_Id_SupplierBill = Util.CheckForNullInteger(dr["SUP_REP_Id_SupplierBill"]);            
            SUP_CUR_Id = Util.CheckForNullInteger(dr["SUP_CUR_Id"]);
            SUP_SendsInvoice = (bool)dr["SUP_SendsInvoice"];
            SUP_NoFuelExtra = (bool)dr["SUP_NoFuelExtra"];
            SUP_NoCurrencyExtra = (bool)dr["SUP_NoCurrencyExtra"];
            SUP_CreateAutomaticCostPriceItems = (bool)dr["SUP_CreateAutomaticCostPriceItems"];
            SUP_Order = (int)dr["SUP_Order"];
            // Text columns are cast straight to string, so each must be non-null in the row. A
            // DBNull here throws; the constructor's empty-string defaults do not help a loaded
            // row.
            SUP_LedgerNumber = (string)dr["SUP_LedgerNumber"];
            SUP_Descr = (string)dr["SUP_Descr"];
            SUP_OrganizationNumber = (string)dr["SUP_OrganizationNumber"];
            SUP_VatNumber = (string)dr["SUP_VatNumber"];
            SUP_TaxRegistrationEndDate = Util.CheckForNullableLocalDate(dr["SUP_TaxRegistrationEndDate"]);
            SUP_BankAccountNumber = (string)dr["SUP_BankAccountNumber"];
            SUP_AccountNoBG = (string)dr["SUP_AccountNoBG"];
            SUP_AccountNoPG = (string)dr["SUP_AccountNoPG"];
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
            SUP_Phone1 = (string)dr["SUP_Phone1"];
            SUP_Phone2 = (string)dr["SUP_Phone2"];
            SUP_FaxNo = (string)dr["SUP_FaxNo"];
            SUP_EmailAddress = (string)dr["SUP_EmailAddress"];
            SUP_EmailAddressSupplierBill = (string)dr["SUP_EmailAddressSupplierBill"];
            SUP_Username = (string)dr["SUP_Username"];
            SUP_AccountPayables = (string)dr["SUP_AccountPayables"];
            SUP_VATAccountNo = (string)dr["SUP_VATAccountNo"];
            SUP_WithholdVAT = (bool)dr["SUP_WithholdVAT"];
            SUP_ExternalUpdateLogTime = Util.CheckForNullableDate(dr["SUP_ExternalUpdateLogTime"]);
            SUP_StartingDate = Util.CheckForNullableLocalDate(dr["SUP_StartingDate"]);
        }
    }

    /// <summary>
    /// Groups three ids in one object. It does not derive from ModelBase, so OFF_Id here is its own
    /// property and not the inherited one.
    /// </summary>
    public class SupplierAndSubcontractorId
    {
        public int OFF_Id { get; set; }
        public int SUP_Id { get; set; }
        public int SCO_Id { get; set; }
    }
}
