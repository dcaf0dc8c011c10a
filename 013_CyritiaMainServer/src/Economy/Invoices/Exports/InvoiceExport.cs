/*
 * Reads and writes invoice export settings and their export codes for one office by calling named
 * stored procedures through the injected IDatabaseAccess. Parameters are passed as an object array
 * that alternates a parameter name with its value. Search, GetSingle and GetAllCodes turn DataSet
 * rows into model objects by calling Load on each new model, while GetSingleDs and the GetAll
 * methods hand the raw DataSet to the caller. Save writes the id returned by the database back
 * into the model, so a model built by GetNew gets its id when first saved. Each public method
 * carries MethodAccess attributes naming the access object and level it is declared for.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Invoices.Exports;
using Cyritia.Main.Utility;
using InvoiceExportModel = Cyritia.Main.Model.InvoiceExport;
using InvoiceExportCodeModel = Cyritia.Main.Model.InvoiceExportCode;

namespace Cyritia.Main.Server.Economy.Invoices.Exports
{
    /// <summary>
    /// InvoiceExport acts as the wrapper when
    /// interfacing with InvoiceExport objects.
    /// Implements the IInvoiceExport interface.
    /// Implements the IEditorDataAccess interface.
    /// </summary>
    public class InvoiceExport : IEditorDataAccess, IInvoiceExport, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Database gateway used by every query below; it is set once in the constructor, cannot be
        /// replaced because it is readonly, and is also exposed through DatabaseAccess.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        public InvoiceExport(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }
        
        // Methods (public)
        
        [MethodAccess(AOB_AccessObject.InvoiceExportSetting, ACL_AccessLevel.Read)]
        public InvoiceExportModel GetNew(int OFF_Id)
        {
            // Builds the model in memory only, with no database call; only OFF_Id is set, so
            // IES_Id keeps the int default of 0, the same value GetSingle takes to mean a new
            // record.
            InvoiceExportModel exp = new InvoiceExportModel();
            exp.OFF_Id = OFF_Id;

            return exp;
        }
        [MethodAccess(AOB_AccessObject.InvoiceExportSetting, ACL_AccessLevel.Read)]
        public List<InvoiceExportModel> Search(int OFF_Id, bool ActiveOnly)
        {
            // ActiveOnly is handed to the procedure unchanged, and any filtering on it happens
            // there rather than in this class.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ies_get_all", new object[4]
            {
                "OFF_Id",
                OFF_Id,
                "ActiveOnly",
                ActiveOnly
            });
            return FillModelList(ds);
        }

        /// <summary>
        /// Reads only the first table of the result and builds one model per row, in row order,
        /// each filled by its own Load call; an empty table gives an empty list rather than null.
        /// </summary>
        private static List<InvoiceExportModel> FillModelList(DataSet ds)
        {
            List<InvoiceExportModel> ieList = new List<InvoiceExportModel>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                InvoiceExportModel ieData = new InvoiceExportModel();
                ieData.Load(row);
                ieList.Add(ieData);
            }
            return ieList;
        }
        
        [MethodAccess(AOB_AccessObject.InvoiceExportSetting, ACL_AccessLevel.Read)]
        public InvoiceExportModel GetSingle(int OFF_Id, int IES_Id)
        {
            // The procedure runs even when IES_Id is 0, and in that case its result is not used.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ies_get_single", new object[4]
            {
                "OFF_Id",
                OFF_Id,
                "IES_Id",
                IES_Id
            });
            InvoiceExportModel exp = new InvoiceExportModel();
            // An id of 0 stands for a new record: GetSingle(5, 0) returns a model with only OFF_Id
            // = 5 set, just as GetNew does. Any other id loads the first row of the first table,
            // so for those ids the result must hold at least one row or the indexer throws.
            if (IES_Id == 0)
            {
                exp.OFF_Id = OFF_Id;
            }
            else
            {
                exp.Load(ds.Tables[0].Rows[0]);
            }
            return exp;
        }

        [MethodAccess(AOB_AccessObject.InvoiceExportSetting, ACL_AccessLevel.ReadWrite)]
        [MethodAccess(AOB_AccessObject.InvoiceExport, ACL_AccessLevel.Read)]
        public DataSet GetSingleDs(int OFF_Id, int IES_Id)
        {
            // Runs the same procedure as GetSingle but returns the DataSet as it is, with no
            // special case for id 0 and no conversion to a model.
            return _databaseAccess.ExecuteDataSet("k2_ies_get_single", new object[4]
            {
                "OFF_Id",
                OFF_Id,
                "IES_Id",
                IES_Id
            });
        }
        
        [MethodAccess(AOB_AccessObject.InvoiceExportSetting, ACL_AccessLevel.ReadWrite)]
        [MethodAccess(AOB_AccessObject.InvoiceExport, ACL_AccessLevel.Read)]
        [ReferenceIdValue]
        public void Save(InvoiceExportModel mod)
        {
            // The scalar from the procedure is unboxed to int and written into mod.IES_Id, so
            // after saving a new model the caller's object holds its assigned id; a null or
            // non-int scalar makes this cast throw. The array size must stay twice the number of
            // name and value pairs, here 70 pairs and 140 entries; adding a field means adding
            // both entries and raising the size, or the initializer will not compile.
            mod.IES_Id = (int)_databaseAccess.ExecuteScalar("k2_ies_save", new object[140]
            {
                "OFF_Id",
                mod.OFF_Id,
                "IES_Id",
                mod.IES_Id,
                "IES_IET_Id",
                mod.IES_IET_Id,
                "IES_REP_Id",
                mod.IES_REP_Id,
                "IES_REP_Id_Email",
                mod.IES_REP_Id_Email,
                "IES_REP_Id_EmailReminder",
                mod.IES_REP_Id_EmailReminder,
                "IES_IEM_Id",
                mod.IES_IEM_Id,
                "IES_REG_Id",
                mod.IES_REG_Id,
                "IES_IAM_Id",
                mod.IES_IAM_Id,
                "IES_MailSizeLimitMb",
                mod.IES_MailSizeLimitMb,
                "IES_Name",
                mod.IES_Name,
                "IES_Encoding",
                mod.IES_Encoding,
                "IES_FileName",
                mod.IES_FileName,
                "IES_UserId",
                mod.IES_UserId,
                "IES_Password",
                mod.IES_Password,
                "IES_ServiceAccount",
                mod.IES_ServiceAccount,
                "IES_CustomerCode",
                mod.IES_CustomerCode,
                "IES_OfficeCode",
                mod.IES_OfficeCode,
                "IES_ArchiveFolder",
                mod.IES_ArchiveFolder,
                "IES_StartText",
                mod.IES_StartText,
                "IES_EndText",
                mod.IES_EndText,
                "IES_SshPrivateKey",
                mod.IES_SshPrivateKey,
                "IES_SshPrivateKeyPassword",
                mod.IES_SshPrivateKeyPassword,
                "IES_FtpUserName",
                mod.IES_FtpUserName,
                "IES_FtpPassword",
                mod.IES_FtpPassword,
                "IES_FtpURL",
                mod.IES_FtpURL,
                "IES_FtpUploadFolder",
                mod.IES_FtpUploadFolder,
                "IES_FtpUploadTargetFolder",
                mod.IES_FtpUploadTargetFolder,
                "IES_FtpUseActiveFtp",
                mod.IES_FtpUseActiveFtp,
                "IES_FtpUseSecureFtp",
                mod.IES_FtpUseSecureFtp,
                "IES_ItellaElectronicArchiving",
                mod.IES_ItellaElectronicArchiving,
                "IES_ItellaLetterClass",
                mod.IES_ItellaLetterClass,
                "IES_FinvoiceVersion",
                mod.IES_FinvoiceVersion,
                "IES_FinvoiceSoapSenderId",
                mod.IES_FinvoiceSoapSenderId,
                "IES_EdifactUNBSender",
                mod.IES_EdifactUNBSender,
                "IES_EdifactUNBReceiver",
                mod.IES_EdifactUNBReceiver,
                "IES_EdifactUNBControlReference",
                mod.IES_EdifactUNBControlReference,
                "IES_ItellaElectronicCopyDelivery",
                mod.IES_ItellaElectronicCopyDelivery,
                "IES_ItellaElectronicOnlyDelivery",
                mod.IES_ItellaElectronicOnlyDelivery,
                "IES_ItellaDuplex",
                mod.IES_ItellaDuplex,
                "IES_ItellaTest",
                mod.IES_ItellaTest,
                "IES_FinvoiceUseTagedInvoiceRows",
                mod.IES_FinvoiceUseTagedInvoiceRows,
                "IES_FinvoiceUseSpecificationRows",
                mod.IES_FinvoiceUseSpecificationRows,
                "IES_FinvoiceUseSenderId",
                mod.IES_FinvoiceUseSenderId,
                "IES_FinvoiceUseReceiverId",
                mod.IES_FinvoiceUseReceiverId,
                "IES_FinvoiceUseWeightUnit",
                mod.IES_FinvoiceUseWeightUnit,
                "IES_FinvoiceUseVolumeUnit",
                mod.IES_FinvoiceUseVolumeUnit,
                "IES_FinvoiceUsePackagesUnit",
                mod.IES_FinvoiceUsePackagesUnit,
                "IES_FinvoiceUseTimeUnit",
                mod.IES_FinvoiceUseTimeUnit,
                "IES_FinvoiceUseBBAN",
                mod.IES_FinvoiceUseBBAN,
                "IES_FinvoiceNoSoapMessage",
                mod.IES_FinvoiceNoSoapMessage,
                "IES_FinvoiceKuhneNagel",
                mod.IES_FinvoiceKuhneNagel,
                "IES_TaxIncluded",
                mod.IES_TaxIncluded,
                "IES_OneFilePerInvoice",
                mod.IES_OneFilePerInvoice,
                "IES_UseCustomerNumber",
                mod.IES_UseCustomerNumber,
                "IES_AttachPdf",
                mod.IES_AttachPdf,
                "IES_EmailUseOutlook",
                mod.IES_EmailUseOutlook,
                "IES_EmailUseOfficeAddressAsSender",
                mod.IES_EmailUseOfficeAddressAsSender,
                "IES_REG_None",
                mod.IES_REG_None,
                "IES_NotUsedForReminders",
                mod.IES_NotUsedForReminders,
                "IES_NotUsedForSummaries",
                mod.IES_NotUsedForSummaries,
                "IES_EmailAddressAllInvoices",
                mod.IES_EmailAddressAllInvoices,
                "IES_ForceManualCorrectionInvoice",
                mod.IES_ForceManualCorrectionInvoice,
                "IES_UseSameEmailAddressForAllInvoices",
                mod.IES_UseSameEmailAddressForAllInvoices,
                "IES_XmlBaseIncludePdf",
                mod.IES_XmlBaseIncludePdf,
                "IES_UseAsManualExcelExport",
                mod.IES_UseAsManualExcelExport,
                "IES_ReducePdfFileSize",
                mod.IES_ReducePdfFileSize,
                "IES_TransformTemplate",
                mod.IES_TransformTemplate,
                "IES_ApiClientId",
                mod.IES_ApiClientId,
                "IES_ApiClientKey",
                mod.IES_ApiClientKey
            });
        }
        [MethodAccess(AOB_AccessObject.InvoiceExportSetting, ACL_AccessLevel.ReadWrite)]
        public int SaveCodes(InvoiceExportCodeModel mod)
        {
            // The scalar passes through Util.CheckForNullInteger instead of a direct cast, and the
            // resulting id is returned to the caller rather than written into mod. The array holds
            // 13 pairs, so its size is 26.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ies_save_codes", new object[26]
            {
                "OFF_Id",
                mod.OFF_Id,
                "ICO_Id",
                mod.ICO_Id,
                "ICO_IES_Id",
                mod.ICO_IES_Id,
                "ICO_TAX_Id",
                mod.ICO_TAX_Id,
                "ICO_REG_Id",
                mod.ICO_REG_Id,
                "ICO_EU1_Id",
                mod.ICO_EU1_Id,
                "ICO_EU2_Id",
                mod.ICO_EU2_Id,
                "ICO_EU3_Id",
                mod.ICO_EU3_Id,
                "ICO_EU4_Id",
                mod.ICO_EU4_Id,
                "ICO_EU5_Id",
                mod.ICO_EU5_Id,
                "ICO_CCP_Id",
                mod.ICO_CCP_Id,
                "ICO_IPC_Id",
                mod.ICO_IPC_Id,
                "ICO_Code",
                mod.ICO_Code
            }));
        }
        
        [MethodAccess(AOB_AccessObject.InvoiceExportSetting, ACL_AccessLevel.Full)]
        public bool CheckDelete(int OFF_Id, int IES_Id)
        {
            // The procedure's scalar is converted with Util.CheckForNullInteger and compared with
            // 0, so this returns true only when that value is 0 and any other value reports that
            // the setting may not be deleted. Delete performs no such check itself.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ies_check_delete", new object[4]
            {
                "OFF_Id",
                OFF_Id,
                "IES_Id",
                IES_Id
            })) == 0;
        }
        
        [MethodAccess(AOB_AccessObject.InvoiceExportSetting, ACL_AccessLevel.Full)]
        public bool Delete(int OFF_Id, int IES_Id)
        {
            // The boolean comes straight from ExecuteNonQuery; CheckDelete is not consulted here.
            return _databaseAccess.ExecuteNonQuery("k2_ies_delete", new object[4]
            {
                "OFF_Id",
                OFF_Id,
                "IES_Id",
                IES_Id
            });
        }
        
        [MethodAccess(AOB_AccessObject.InvoiceExportSetting, ACL_AccessLevel.Read)]
        public bool SetActive(int OFF_Id, int IES_Id, bool IES_Active)
        {
            // The desired state is passed as IES_Active together with the record key, and the
            // result is ExecuteNonQuery's boolean.
            return _databaseAccess.ExecuteNonQuery("k2_ies_set_active", new object[6]
            {
                "OFF_Id",
                OFF_Id,
                "IES_Id",
                IES_Id,
                "IES_Active",
                IES_Active
            });
        }
        
        /// <summary>
        /// Same query as Search, returned as a raw DataSet with access object NoAccess rather than
        /// InvoiceExportSetting.
        /// </summary>
        [MethodAccess(AOB_AccessObject.NoAccess, ACL_AccessLevel.Read)]
        public DataSet GetAll(int OFF_Id, bool ActiveOnly)
        {
            // The rows come back unconverted, so callers read the columns of the first table
            // themselves.
            return _databaseAccess.ExecuteDataSet("k2_ies_get_all", new object[4]
            {
                "OFF_Id",
                OFF_Id,
                "ActiveOnly",
                ActiveOnly
            });
        }

        [MethodAccess(AOB_AccessObject.NoAccess, ACL_AccessLevel.Read)]
        public DataSet GetAllSingle(int OFF_Id, int IES_Id)
        {
            // Uses k2_ies_get_all_single, a different procedure from the one behind GetSingle and
            // GetSingleDs, and returns its DataSet unchanged.
            return _databaseAccess.ExecuteDataSet("k2_ies_get_all_single", new object[4]
            {
                "OFF_Id",
                OFF_Id,
                "IES_Id",
                IES_Id
            });
        }
        
        [MethodAccess(AOB_AccessObject.NoAccess, ACL_AccessLevel.Read)]
        public DataSet GetAllReports(int OFF_Id)
        {
            // Only OFF_Id is sent; no export id narrows this query.
            return _databaseAccess.ExecuteDataSet("k2_ies_get_all_reports", new object[2]
            {
                "OFF_Id",
                OFF_Id
            });
        }

        [MethodAccess(AOB_AccessObject.InvoiceExportSetting, ACL_AccessLevel.Read)]
        public DataSet GetAllTypes(int OFF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_ies_get_all_types", new object[2]
            {
                "OFF_Id",
                OFF_Id
            });
        }
        
        [MethodAccess(AOB_AccessObject.NoAccess, ACL_AccessLevel.Read)]
        public DataSet GetAllRegions(int OFF_Id)
        {
            // The parameter array is empty, so OFF_Id is not sent and the result does not depend
            // on it.
            return _databaseAccess.ExecuteDataSet("k2_ies_get_all_regions", new object[0]);
        }

        [MethodAccess(AOB_AccessObject.InvoiceExportSetting, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.InvoiceExport, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Read)]
        public List<InvoiceExportCodeModel> GetAllCodes(int OFF_Id, int IES_Id)
        {
            // Declared readable under three access objects: export settings, exports and invoices.
            List<InvoiceExportCodeModel> list = new List<InvoiceExportCodeModel>();
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ies_get_all_codes", new object[4]
            {
                "OFF_Id",
                OFF_Id,
                "IES_Id",
                IES_Id
            });
            // Reads only the first table and fills one code model per row through Load, in row
            // order; an empty table yields an empty list.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                InvoiceExportCodeModel Code = new InvoiceExportCodeModel();
                Code.Load(row);
                list.Add(Code);
            }
            return list;
        }

        [MethodAccess(AOB_AccessObject.InvoiceExportSetting, ACL_AccessLevel.ReadWrite)]
        public bool ChangeOrder(int OFF_Id, int IES_Id, bool Up)
        {
            // Returns false for any input without a database call.
            return false;
        }
        [MethodAccess(AOB_AccessObject.InvoiceExportSetting, ACL_AccessLevel.ReadWrite)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // Like ChangeOrder, returns false for any input without touching the database.
            return false;
        }
    }
}
