/*
 * Wraps named database procedures for agreements, customers, addresses, countries, sync actions,
 * external data logs and responses, pollers and transform templates. Most methods pass their
 * arguments as name/value pairs to the injected IDatabaseAccess and return the DataSet, scalar or
 * flag it yields. A few reshape the result instead. ParseDataSetToSyncActionsAndOrders turns a
 * multi-table DataSet into ShipmentSyncAction objects linked to their deliveries and responses,
 * and both GetWaitingSyncActions and GetSyncAction depend on it. The only state is the
 * IDatabaseAccess given to the constructor, so no call order among the methods is needed. Each
 * public method carries one or more MethodAccess attributes pairing an access object with an
 * access level.
 */
using System;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System.Data;
using Cyritia.Main.Model;
using System.Collections.Generic;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Server.Orders
{
	/// <summary>
	/// Implements IOrderAgreement for its data work and IDatabaseAccesssProperty so callers can
	/// reach the same database access object the procedures run through.
	/// </summary>
	public class OrderAgreement : IOrderAgreement, IDatabaseAccesssProperty
	{

		/// <summary>
		/// Set once in the constructor and never replaced, so every procedure call made by this
		/// instance goes through the same IDatabaseAccess.
		/// </summary>
		private readonly IDatabaseAccess _databaseAccess;
		/// <summary>
		/// Exposes the injected instance itself, not a copy, to satisfy IDatabaseAccesssProperty.
		/// </summary>
		public IDatabaseAccess DatabaseAccess {get{return _databaseAccess;}}

		/// <summary>
		/// Stores the argument without a null check; a null here only surfaces when a method first
		/// calls a procedure.
		/// </summary>
		public OrderAgreement(IDatabaseAccess databaseAccess)
		{
			_databaseAccess = databaseAccess;
		}


		/// <summary>
		/// Looks up one agreement by OFF_Id and OAG_Id and returns the procedure's DataSet
		/// unchanged, whatever its table layout.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Write)]
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Write)]
		public DataSet GetAgreement(int OFF_Id, int OAG_Id)
		{
			return _databaseAccess.ExecuteDataSet("k2_edt_get_agreement", "OFF_Id", OFF_Id, "OAG_Id", OAG_Id);
		}

		/// <summary>
		/// Same lookup as GetAgreement but keyed by the OAG_Code string; the code is passed as
		/// given, including null.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Write)]
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Write)]

		public DataSet GetAgreementByCode(int OFF_Id, string OAG_Code)
		{
			return _databaseAccess.ExecuteDataSet("k2_edt_get_agreement_by_code", "OFF_Id", OFF_Id, "OAG_Code", OAG_Code);
		}

		/// <summary>
		/// Finds an agreement through a price list id and returns the raw DataSet.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Write)]
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Write)]

		public DataSet GetAgreementByPriceList(int OFF_Id, int PLI_Id)
		{
			return _databaseAccess.ExecuteDataSet("k2_edt_get_agreement_by_pricelist", "OFF_Id", OFF_Id, "PLI_Id", PLI_Id);
		}

		/// <summary>
		/// Sends all three customer identifiers at once, each passed as given, and leaves it to the
		/// procedure to decide which of them to match on.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Write)]
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Write)]

		public DataSet GetCustomer(int OFF_Id, string CUS_Guid, string CUS_CustomerCode, string CUS_CustomerNumber)
		{
			return _databaseAccess.ExecuteDataSet("k2_edt_get_customer", 
			                                      "OFF_Id", OFF_Id, 
			                                      "CUS_Guid", CUS_Guid, 
			                                      "CUS_CustomerCode", CUS_CustomerCode, 
			                                      "CUS_CustomerNumber", CUS_CustomerNumber);
		}

		/// <summary>
		/// Unlike the lookups above, this method lists only Read-level attributes even though the
		/// procedure name says it may create a customer reference row. The result is returned as
		/// the raw DataSet.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		public DataSet GetOrCreateCustomerReference(
			int OFF_Id, 
			int CRE_CUS_Id, 
			string CRE_Name, 
			string CRE_Phone,
			string CRE_MobilePhone,
			string CRE_EmailAddress, 
			string CRE_Password, 
			bool CRE_InetUser)
		{
			return _databaseAccess.ExecuteDataSet("k2_edt_get_or_create_customer_reference", 
			                                      "OFF_Id", OFF_Id,
			                                      "CRE_CUS_Id", CRE_CUS_Id,
			                                      "CRE_Name", CRE_Name,
			                                      "CRE_Phone", CRE_Phone,
			                                      "CRE_MobilePhone", CRE_MobilePhone,
			                                      "CRE_EmailAddress", CRE_EmailAddress,
			                                      "CRE_Password", CRE_Password,
			                                      "CRE_InetUser", CRE_InetUser);
		}

		/// <summary>
		/// Fetches pending sync actions and returns them as model objects rather than a DataSet. It
		/// returns null when LoadModels yields null. The three trailing parameters are optional:
		/// DEL_Id_Test and EDT_Id default to null, EDT_Id_Excluded to 0.
		/// </summary>
		[MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.Read)]
		public List<ShipmentSyncAction> GetWaitingSyncActions(
			int OFF_Id, string username, string password, int EMT_Id, int DEL_Id_WebService, 
			DateTime? orderDateFrom, DateTime? orderDateTo, bool onlyUnhandled, int? exportClusterMember,
			int? DEL_Id_Test = null, int? EDT_Id = null, int EDT_Id_Excluded = 0)
		{
			// EMT_Id, DEL_Id_WebService, DEL_Id_Test and EDT_Id go through NullIfZeroOrEmpty,
			// while EDT_Id_Excluded and exportClusterMember are sent as given. Username and
			// Password are passed straight to the procedure, with no checking done here.
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_edt_get_waiting_sync_actions2",
			                                            "OFF_Id", OFF_Id,
			                                            "Username", username,
			                                            "Password", password,
			                                            "EMT_Id", _databaseAccess.NullIfZeroOrEmpty(EMT_Id),
			                                            "DEL_Id_WebService", _databaseAccess.NullIfZeroOrEmpty(DEL_Id_WebService),
			                                            "DEL_Id_Test", _databaseAccess.NullIfZeroOrEmpty(DEL_Id_Test),
			                                            "OrderDateFrom", orderDateFrom,
			                                            "OrderDateTo", orderDateTo,
			                                            "OnlyUnhandled", onlyUnhandled,
			                                            "ExportClusterMember", exportClusterMember,
			                                            "EDT_Id", _databaseAccess.NullIfZeroOrEmpty(EDT_Id),
			                                            "EDT_Id_Excluded", EDT_Id_Excluded
			);
			// The procedure's multi-table result is handed to the shared parser, so this procedure
			// must return tables in the layout that parser expects.
			return ParseDataSetToSyncActionsAndOrders(ds);
		}

		/// <summary>
		/// Builds the sync action list from table 0 and links each action to its delivery and
		/// response. Responses come from table 1 and deliveries from tables loaded by
		/// OrderDataStructure when more than two tables exist. An action with DEL_Id 42 and
		/// SYA_ERE_Id 0 gets orders[42] as Delivery and keeps its Response as it was.
		/// </summary>
		private List<ShipmentSyncAction> ParseDataSetToSyncActionsAndOrders(DataSet ds)
		{
			// LoadModels is given the whole DataSet, not a single table, unlike the response load
			// below, which gets ds.Tables[1] explicitly.
			List<ShipmentSyncAction> syncActions = _databaseAccess.LoadModels<ShipmentSyncAction>(ds);

			// A null list ends parsing before tables 1 and above are read; callers get null, not
			// an empty list.
			if (syncActions == null)
				return null;

			// create external data responses
			var responses = new Dictionary<int, ExternalDataResponse>();
			// Table 1 is optional. When Util.DataSetEmpty reports it empty, the dictionary stays
			// empty, and any action with a nonzero SYA_ERE_Id will then fail its lookup below.
			if (!Util.DataSetEmpty(ds, 1))
			{
				var externalDataResponses = _databaseAccess.LoadModels<ExternalDataResponse>(ds.Tables[1]);
				foreach (var response in externalDataResponses)
				{
					// Dictionary.Add throws ArgumentException if two response rows share an
					// ERE_Id, so the procedure must return each response once.
					responses.Add(response.ERE_Id, response);
				}
			}

			// create orders
			var orders = new Dictionary<int, Model.Order.Delivery>();
			// Deliveries are read only when a third table exists; with two or fewer tables, every
			// action must have DEL_Id 0 to pass the linking loop.
			if (ds.Tables.Count > 2)
			{
				List<Model.Order.Delivery> orders2 = OrderDataStructure.LoadDeliveries(ds);
				foreach (var delivery in orders2)
				{
					// Keyed by DEL_Id with Add, so a duplicated delivery id throws
					// ArgumentException instead of overwriting.
					orders.Add(delivery.DEL_Id, delivery);
				}
			}

			// populate sync actions with orders and responses
			foreach (var syncAction in syncActions)
			{
				// A DEL_Id of 0 means the action has no delivery, and the Delivery property is
				// left untouched.
				if (syncAction.DEL_Id != 0)
				{
					// The indexer throws KeyNotFoundException when a nonzero DEL_Id has no
					// matching delivery row, which aborts the whole parse.
					syncAction.Delivery = orders[syncAction.DEL_Id];
				}
				// Same rule for responses: 0 means no linked response; any other value must exist
				// in the responses dictionary.
				if (syncAction.SYA_ERE_Id != 0)
				{
					// Throws KeyNotFoundException if SYA_ERE_Id refers to a response not returned
					// in table 1.
					syncAction.Response = responses[syncAction.SYA_ERE_Id];
				}
			}

			return syncActions;
		}

		/// <summary>
		/// EDT_Id is nullable and goes through NullIfZeroOrEmpty, so callers may omit it; OFF_Id is
		/// always sent as given.
		/// </summary>
		[MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.Read)]
		public DataSet GetWaitingExternalCreditSyncActions(int OFF_Id, int? EDT_Id)
		{
			return _databaseAccess.ExecuteDataSet("k2_edt_get_waiting_external_credit_sync_actions",
			                                      "OFF_Id", OFF_Id,
			                                      "EDT_Id", _databaseAccess.NullIfZeroOrEmpty(EDT_Id)
			                                     );
		}

		/// <summary>
		/// Returns the raw DataSet listing files to reimport for one EDT_Id; SetFileReimported
		/// records the outcome per EDR_Id.
		/// </summary>
		[MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.Read)]

		public DataSet GetFilesToReimport(int OFF_Id, int EDT_Id)
		{
			return _databaseAccess.ExecuteDataSet("k2_edt_get_files_to_reimport",
			"OFF_Id", OFF_Id,
			"EDT_Id", EDT_Id
			);
		}

		/// <summary>
		/// Writes poller bookkeeping for one EDT_Id. The two DateTime? values are passed as given,
		/// so null reaches the procedure unchanged. The bool is whatever ExecuteNonQuery reports.
		/// </summary>
		[MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.Read)]
		public bool UpdatePoller(
			int OFF_Id, 
			int EDT_Id, 
			int EDT_PollerLatestErrorEmailCount, 
			DateTime? EDT_PollerLatestErrorEmailTime, 
			DateTime? EDT_LatestPollTime)
		{
			return _databaseAccess.ExecuteNonQuery("k2_edt_update_poller", 
				"OFF_Id", OFF_Id, 
				"EDT_Id", EDT_Id, 
				"EDT_PollerLatestErrorEmailCount", EDT_PollerLatestErrorEmailCount, 
			                                       "EDT_PollerLatestErrorEmailTime", EDT_PollerLatestErrorEmailTime,
			                                       "EDT_LatestPollTime", EDT_LatestPollTime
			                                      );
		}

		/// <summary>
		/// Reads a single scalar and runs it through Util.CheckForNullInteger to produce the int
		/// retry count for one file name.
		/// </summary>
		[MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.Read)]
		public int GetRetryCount(int OFF_Id, int EDT_Id, string FileName)
		{
			return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_edt_get_retry_count",
			"OFF_Id", OFF_Id,
			"EDT_Id", EDT_Id,
			"FileName", FileName
			));
		}

		/// <summary>
		/// Writes one external data log row from the many id, count, text and flag arguments and
		/// returns the int scalar produced by the procedure via Util.CheckForNullInteger. The value
		/// can be passed to SetLogExternalCredit as EDL_Id.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Write)]
		public int SaveExternalDataLog(
			int OFF_Id,
			int EDL_EDT_Id,
			int EDL_DEL_Id,
			int EDL_CUS_Id,
			int EDL_FSF_Id,
			int EDL_FSF_Id_StandardXml,
			int EDL_SYA_Id,
			int EDL_EDR_Id,
			int EDL_SSS_Id,
			int EDL_RetryCount,
			int EDL_OrderCount,
			int EDL_DownloadUploadTimeSec,
			int EDL_StorageTime,
			string EDL_MessageType,
			string EDL_TransportName,
			string EDL_Filename,
			string EDL_MessageId,
			string EDL_InternalOrderId,
			string EDL_InternalOrderSubId,
			string EDL_ExternalOrderId,
			string EDL_ExternalOrderSubId,
			string EDL_FreightBillNumber,
			string EDL_PackageId,
			string EDL_CustomerCode,
			string EDL_Message,
			bool EDL_Import,
			bool EDL_Errors,
			bool EDL_Warnings,
			bool EDL_ResponseSent,
			DateTime? EDL_Time
		)
		{            
			// Of all the string arguments only EDL_Filename is coalesced: a null file name is sent
			// as an empty string, while the other strings pass through as given, null included.
			return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_edt_save_external_data_log", 
			                                                              "OFF_Id", OFF_Id, 
			                                                              "EDL_EDT_Id", EDL_EDT_Id, 
			                                                              "EDL_DEL_Id", EDL_DEL_Id, 
			                                                              "EDL_CUS_Id", EDL_CUS_Id, 
			                                                              "EDL_FSF_Id", EDL_FSF_Id, 
			                                                              "EDL_FSF_Id_StandardXml", EDL_FSF_Id_StandardXml, 
			                                                              "EDL_SYA_Id", EDL_SYA_Id, 
			                                                              "EDL_EDR_Id", EDL_EDR_Id, 
			                                                              "EDL_SSS_Id", EDL_SSS_Id, 
			                                                              "EDL_RetryCount", EDL_RetryCount, 
			                                                              "EDL_OrderCount", EDL_OrderCount, 
			                                                              "EDL_DownloadUploadTimeSec", EDL_DownloadUploadTimeSec,
			                                                              "EDL_StorageTime", EDL_StorageTime,
			                                                              "EDL_MessageType", EDL_MessageType, 
			                                                              "EDL_TransportName", EDL_TransportName, 
			                                                              "EDL_Filename", EDL_Filename ?? "", 
			                                                              "EDL_MessageId", EDL_MessageId, 
			                                                              "EDL_InternalOrderId", EDL_InternalOrderId, 
			                                                              "EDL_InternalOrderSubId", EDL_InternalOrderSubId, 
			                                                              "EDL_ExternalOrderId", EDL_ExternalOrderId, 
			                                                              "EDL_ExternalOrderSubId", EDL_ExternalOrderSubId, 
			                                                              "EDL_FreightBillNumber", EDL_FreightBillNumber, 
			                                                              "EDL_PackageId", EDL_PackageId, 
			                                                              "EDL_CustomerCode", EDL_CustomerCode, 
			                                                              "EDL_Message", EDL_Message,
			                                                              "EDL_Import", EDL_Import, 
			                                                              "EDL_Errors", EDL_Errors, 
			                                                              "EDL_Warnings", EDL_Warnings, 
			                                                              "EDL_ResponseSent", EDL_ResponseSent,
			                                                              "EDL_Time", EDL_Time
			                                                             ));
		}

		/// <summary>
		/// Stores one external data response. ERE_MessageId is an int here, while
		/// SaveExternalDataLog takes its message id as a string.
		/// </summary>
		[MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.Read)]
		public bool SaveExternalDataResponse(
			int OFF_Id,
			int EDT_Id,
			int ERE_ERT_Id,
			int ERE_EMT_Id,
			int ERE_DEL_Id,
			int ERE_CUS_Id,
			int ERE_MessageId,
			string ERE_ExternalId,
			string ERE_ExternalSubId,
			string ERE_FreightBill,
			string ERE_PackageId,
			string ERE_ErrorMessage,
			string ERE_WarningMessage,
			string ERE_GuidReceiver)
		{

			// Only ERE_GuidReceiver is wrapped in NullIfZeroOrEmpty; the other string fields are
			// sent exactly as given.
			return _databaseAccess.ExecuteNonQuery("k2_edt_save_external_data_response",
			                                       "OFF_Id", OFF_Id,
			                                       "EDT_Id", EDT_Id,
			                                       "ERE_ERT_Id", ERE_ERT_Id,
			                                       "ERE_EMT_Id", ERE_EMT_Id,
			                                       "ERE_DEL_Id", ERE_DEL_Id,
			                                       "ERE_CUS_Id", ERE_CUS_Id,
			                                       "ERE_MessageId", ERE_MessageId,
			                                       "ERE_ExternalId", ERE_ExternalId,
			                                       "ERE_ExternalSubId", ERE_ExternalSubId,
			                                       "ERE_FreightBill", ERE_FreightBill,
			                                       "ERE_PackageId", ERE_PackageId,
			                                       "ERE_ErrorMessage", ERE_ErrorMessage,
			                                       "ERE_WarningMessage", ERE_WarningMessage,
			                                       "ERE_GuidReceiver", _databaseAccess.NullIfZeroOrEmpty(ERE_GuidReceiver)
			                                      );
		}

		/// <summary>
		/// Records a file error for one EDT_Id, with EDE_Id and IsHandled passed along, and returns
		/// the procedure's scalar converted by Util.CheckForNullInteger.
		/// </summary>
		[MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.Read)]
		public int SaveErrorMoveDeleteFile(int OFF_Id, int EDE_Id, int EDE_EDT_Id, string EDE_Filename, bool IsHandled)
		{
			return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_edt_save_error_move_delete_file",
			                                                              "OFF_Id", OFF_Id,
			                                                              "EDE_Id", EDE_Id,
			                                                              "EDE_EDT_Id", EDE_EDT_Id,
			                                                              "EDE_Filename", EDE_Filename,
			                                                              "IsHandled", IsHandled
			                                                             ));
		}

		/// <summary>
		/// Links a credit record (ECD_Id) to a log row (EDL_Id) and returns ExecuteNonQuery's flag.
		/// </summary>
		[MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.Read)]
		public bool SetLogExternalCredit(int OFF_Id, int ECD_Id, int EDL_Id)
		{
			return _databaseAccess.ExecuteNonQuery("k2_edt_set_log_external_credit",
			                                       "OFF_Id", OFF_Id,
			                                       "ECD_Id", ECD_Id,
			                                       "EDL_Id", EDL_Id
			                                      );
		}

		/// <summary>
		/// Marks a reimport entry by EDR_Id, with EDR_Failed telling the procedure whether the
		/// reimport failed.
		/// </summary>
		[MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.Read)]
		public bool SetFileReimported(int OFF_Id, int EDR_Id, bool EDR_Failed)
		{
			return _databaseAccess.ExecuteNonQuery("k2_edt_set_file_reimported",
			                                       "OFF_Id", OFF_Id,
			                                       "EDR_Id", EDR_Id,
			                                       "EDR_Failed", EDR_Failed
			                                      );
		}

		/// <summary>
		/// Returns the raw DataSet from the latest-poll-time procedure for one EDT_Id; UpdatePoller
		/// is the call that writes EDT_LatestPollTime.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		public DataSet GetLatestPollTime(int OFF_Id, int EDT_Id)
		{
			return _databaseAccess.ExecuteDataSet("k2_edt_get_latest_polltime", 
			                                      "OFF_Id", OFF_Id,
			                                      "EDT_Id", EDT_Id
			                                     );
		}

		/// <summary>
		/// Lists pollers for an OFF_Id with no other filter and returns the DataSet unchanged.
		/// </summary>
		[MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.Read)]
		public DataSet GetTransportPollers(int OFF_Id)
		{
			return _databaseAccess.ExecuteDataSet("k2_edt_get_pollers", 
			                                      "OFF_Id", OFF_Id
			                                     );
		}

		/// <summary>
		/// Returns customers set up for transfer under one EDT_Id as a raw DataSet.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		public DataSet GetTransferCustomers(
			int OFF_Id, 
			int EDT_Id
		)
		{
			return _databaseAccess.ExecuteDataSet("k2_edt_get_transfer_customers", 
			                                      "OFF_Id", OFF_Id,
			                                      "EDT_Id", EDT_Id
			                                     );
		}

		/// <summary>
		/// Returns the DataSet of error files recorded for one EDT_Id.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		public DataSet GetTransferErrorFilesOnMoveDelete(int OFF_Id, int EDT_Id)
		{
			return _databaseAccess.ExecuteDataSet("k2_edt_get_transfer_error_files_on_move_delete", 
			                                      "OFF_Id", OFF_Id,
			                                      "EDT_Id", EDT_Id
			                                     );
		}

		/// <summary>
		/// Fetches at most one sync action through the same parser as GetWaitingSyncActions, so its
		/// procedure must return the same table layout. The same key-lookup exceptions apply.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		public ShipmentSyncAction GetSyncAction(int OFF_Id, int SYA_Id, int SHI_Id, int EMT_Id, string SHI_ExternalId, bool NewResponseFormat)
		{
			DataSet ds = _databaseAccess.ExecuteDataSet(
				"k2_edt_get_sync_action2",
				"OFF_Id", OFF_Id,
				"SYA_Id", SYA_Id,
				"SHI_Id", SHI_Id,
				"EMT_Id", EMT_Id,
				"SHI_ExternalId", SHI_ExternalId,
				"NewResponseFormat", NewResponseFormat
			);
			// Any exception from the parser's dictionary lookups propagates to the caller; nothing
			// is caught here.
			List<ShipmentSyncAction> syncActions = ParseDataSetToSyncActionsAndOrders(ds);
			// The null-conditional makes a null list compare as false, so both a null list and an
			// empty list fall through to return null. With several rows only the first is
			// returned.
			if (syncActions?.Count >= 1)
				return syncActions[0];
			return null;
		}

		/// <summary>
		/// Turns the supplier bill procedure's first table into a list of ExternalCreditData
		/// objects, one per row, in row order.
		/// </summary>
		[MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.Read)]
		public List<Model.Order.ExternalCreditData> GetExternalCreditSupplierBillData(int OFF_Id, int SBI_Id)
		{
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_edt_get_supplier_bill_data", 
			                                            "OFF_Id", OFF_Id,
			                                            "SBI_Id", SBI_Id
			                                           );
			// When Util.DataSetNothing holds, the method returns null, not an empty list.
			if (Util.DataSetNothing(ds))
				return null;
			
			List<Model.Order.ExternalCreditData> billData = new List<Model.Order.ExternalCreditData>();
			
			// Only Tables[0] is read; each row is loaded by the model's own Load method.
			foreach (DataRow dataRow in ds.Tables[0].Rows)
			{
				Model.Order.ExternalCreditData credit = new Model.Order.ExternalCreditData();
				credit.Load(dataRow);
				billData.Add(credit);
			}

		return billData;
		}

		/// <summary>
		/// Despite the Set name, the method returns the DataSet the procedure produces, not a
		/// success flag.
		/// </summary>
		[MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.Read)]
		public DataSet SetExternalCreditSyncActionHandled(int OFF_Id, int ECY_Id)
		{
			return _databaseAccess.ExecuteDataSet("k2_edt_set_external_credit_sync_action_handled", 
			                                      "OFF_Id", OFF_Id,
			                                      "ECY_Id", ECY_Id
			                                     );
		}

		/// <summary>
		/// Returns the procedure's DataSet for the given SYA_Id; MarkAsNotSent acts on the same id.
		/// </summary>
		[MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.Read)]

		public DataSet SetSyncActionHandled(int OFF_Id, int SYA_Id)
		{
			return _databaseAccess.ExecuteDataSet("k2_edt_set_sync_action_handled", 
			                                      "OFF_Id", OFF_Id,
			                                      "SYA_Id", SYA_Id
			                                     );
		}

		/// <summary>
		/// Sends logTime as given, so a null time reaches the procedure as null.
		/// </summary>
		[MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.Read)]
		public DataSet MarkAsNotSent(int OFF_Id, int SYA_Id, DateTime? logTime)
		{
			return _databaseAccess.ExecuteDataSet("k2_edt_set_sync_action_not_sent", 
			                                      "OFF_Id", OFF_Id,
			                                      "SYA_Id", SYA_Id,
			                                      "LogTime", logTime
			                                     );
		}

		/// <summary>
		/// Writes the status id SSS_Id onto a sync action and returns ExecuteNonQuery's flag.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		public bool SetSyncStatus(int OFF_Id, int SYA_Id, int SSS_Id)
		{
			return _databaseAccess.ExecuteNonQuery("k2_edt_set_sync_status", 
			                                       "OFF_Id", OFF_Id,
			                                       "SYA_Id", SYA_Id,
			                                       "SSS_Id", SSS_Id
			                                      );
		}

		/// <summary>
		/// Looks up an address by customer code string, while GetAddressById below uses the numeric
		/// CUS_Id.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		public DataSet GetAddress(int OFF_Id, string CUS_CustomerCode)
		{
			return _databaseAccess.ExecuteDataSet("k2_edt_get_address",
			"OFF_Id", OFF_Id,
			"CUS_CustomerCode", CUS_CustomerCode
			);
		}

		/// <summary>
		/// Same result shape as GetAddress, returned as a raw DataSet.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		public DataSet GetAddressById(int OFF_Id, int CUS_Id)
		{
			return _databaseAccess.ExecuteDataSet("k2_edt_get_address_by_id",
			                                      "OFF_Id", OFF_Id,
			                                      "CUS_Id", CUS_Id
			);
		}

		/// <summary>
		/// Returns the counters DataSet for one sync action with no reshaping.
		/// </summary>
		[MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.Read)]
		public DataSet GetMessageCounters(int OFF_Id, int SYA_Id)
		{
			return _databaseAccess.ExecuteDataSet("k2_edt_get_message_counters", 
			                                      "OFF_Id", OFF_Id,
			                                      "SYA_Id", SYA_Id
			                                     );
		}

		/// <summary>
		/// Calls a k2_ods_ procedure, unlike the k2_edt_ procedures used everywhere else in this
		/// class.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		public bool SetExternalId(int OFF_Id, int SHI_Id, string SHI_ExternalId)
		{
			return _databaseAccess.ExecuteNonQuery("k2_ods_set_external_id", 
			                                       "OFF_Id", OFF_Id, 
			                                       "SHI_Id", SHI_Id, 
			                                       "SHI_ExternalId", SHI_ExternalId);
		}

		/// <summary>
		/// Returns the country id found by name as an int converted by Util.CheckForNullInteger.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Write)]
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Write)]
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		public int GetCountryByName(int OFF_Id, string COU_Name)
		{
			return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_edt_get_country", 
			                                                               "OFF_Id", OFF_Id,
			                                                               "COU_Name", COU_Name
			));
		}

		/// <summary>
		/// Same as GetCountryByName but matched on COU_Code.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Write)]
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Write)]
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		public int GetCountryByCode(int OFF_Id, string COU_Code)
		{
			return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_edt_get_country_by_code", 
			                                                              "OFF_Id", OFF_Id,
			                                                              "COU_Code", COU_Code
			));
		}

		/// <summary>
		/// Uses Util.CheckForNullString on the scalar instead of the integer conversion used for
		/// the id lookups.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		public string GetCountryNameByCode(int OFF_Id, string COU_Code)
		{
			return Util.CheckForNullString(_databaseAccess.ExecuteScalar("k2_edt_get_country_name_by_code", 
			                                                              "OFF_Id", OFF_Id,
			                                                              "COU_Code", COU_Code));
		}

		/// <summary>
		/// Returns format settings for one EDF_Id as the procedure's DataSet.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		public DataSet GetGenericTextSettings(int OFF_Id, int EDF_Id)
		{
			return _databaseAccess.ExecuteDataSet("k2_edt_get_generic_text_settings",
			                                      "OFF_Id", OFF_Id,
			                                      "EDF_Id", EDF_Id
			                                     );
		}

		/// <summary>
		/// Passes employee and vehicle ids together and returns the procedure's scalar as an int
		/// via Util.CheckForNullInteger.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		public int GetResourceActiveWorkingSession(int OFF_Id, int EMP_Id, int VHC_Id)
		{
			return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_edt_get_resource_active_Working_session",
			                                                              "OFF_Id", OFF_Id,
			                                                              "EMP_Id", EMP_Id,
			                                                              "VHC_Id", VHC_Id
			));
		}

		/// <summary>
		/// Collects the first column of every row in table 0 into a list. A null DataSet yields an
		/// empty list, never null.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		public List<int> GetOrdersByFreightBill(int OFF_Id, int EDT_Id, string DEL_FreightBill)
		{
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_edt_get_orders_by_freightbill", 
			                                            "OFF_Id", OFF_Id,
			                                            "EDT_Id", EDT_Id,
			                                            "DEL_FreightBill", DEL_FreightBill
			);

			List<int> returnValues = new List<int>();

			// Only a null DataSet is guarded; a DataSet with no tables would make ds.Tables[0]
			// throw.
			if (ds != null)
			{

				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					// The unbox cast requires column 0 to hold boxed int values; DBNull or any
					// other type throws InvalidCastException.
					returnValues.Add((int) dr[0]);
				}
			}

			return returnValues;
		}

		/// <summary>
		/// Returns the EDF_TransformTemplate column of the first row, or "" when the result is
		/// empty.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		public string GetExternalDataFormatTransformTemplate(int OFF_Id, int EDF_Id)
		{
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_edt_get_edf_transform_template", 
			                                            "OFF_Id", OFF_Id,
			                                            "EDF_Id", EDF_Id
			);
			// Util.DataSetEmpty decides the empty case before Rows[0] is read, and
			// CheckForNullString handles a null column value in the row.
			return Util.DataSetEmpty(ds) ? "" : Util.CheckForNullString(ds.Tables[0].Rows[0]["EDF_TransformTemplate"]);
		}

		/// <summary>
		/// Same pattern as the format template above, keyed by ETP_Id and reading
		/// ETP_TransformTemplate.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		public string GetExternalDataTransportTransformTemplate(int OFF_Id, int ETP_Id)
		{
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_edt_get_etp_transform_template", 
			                                            "OFF_Id", OFF_Id,
			                                            "ETP_Id", ETP_Id
			                                           );
			// Checks for an empty result before reading Rows[0] and falls back to "" otherwise.
			if (!Util.DataSetEmpty(ds))
				return Util.CheckForNullString(ds.Tables[0].Rows[0]["ETP_TransformTemplate"]);

			return "";
		}

		/// <summary>
		/// Reads ETP_PollMessage from the first row for one ETP_Id, with the same empty-result
		/// fallback.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Edt_Orderexport_customer, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Edt_orderexport, ACL_AccessLevel.Read)]
		public string GetExternalDataTransportPollMessage(int OFF_Id, int ETP_Id)
		{
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_edt_get_etp_poll_message", 
			                                            "OFF_Id", OFF_Id,
			                                            "ETP_Id", ETP_Id
			                                           );
			// Rows[0] is read only when the DataSet is not empty; otherwise the method returns an
			// empty string.
			if (!Util.DataSetEmpty(ds))
		return Util.CheckForNullString(ds.Tables[0].Rows[0]["ETP_PollMessage"]);
			
			return "";
		}
	}
}
