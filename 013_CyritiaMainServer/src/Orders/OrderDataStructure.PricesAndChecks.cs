/*
 * Wraps stored procedures for delivery pricing, customer references and projects, duplicate checks
 * on scans, external ids and freight bills, and the matching of unknown package scans. Every
 * public method carries one or more MethodAccess attributes, each pairing an access object with a
 * read or edit level. ArchiveOldAndSaveNewPrices and SaveCreditingUnitPrices each open their own
 * connection and transaction. They clear the old rows first, then save each price through
 * InnerSavePrice on that same transaction, and commit only when nothing has failed. The private
 * helpers take an SqlTransaction so their calls can join a caller's transaction, while most public
 * methods make one standalone call.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Settings;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using System;
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;
using Microsoft.Data.SqlClient;

namespace Cyritia.Main.Server.Orders
{
	public partial class OrderDataStructure : IOrderDataStructure, IDatabaseAccesssProperty
	{

		/// <summary>
		/// Public entry for the invoice validity update. It passes no transaction, so the procedure
		/// runs as a single standalone call.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Edit)]
		public bool UpdateInvoiceValidity(
			int OFF_Id,
			int DEL_Id,
			int PIT_Id)
		{
			return InnerUpdateInvoiceValidity(
				OFF_Id,
				DEL_Id,
				PIT_Id,
				null);
		}

		private bool InnerUpdateInvoiceValidity(
			int OFF_Id,
			int DEL_Id,
			int PIT_Id,
			SqlTransaction transaction)
		{
			// PIT_Id alone goes through NullIfZeroOrEmpty. OFF_Id and DEL_Id are sent unchanged,
			// zero included.
			return _databaseAccess.ExecuteNonQuery(
				new ExecuteSettings { Transaction = transaction },
				"k2_ods_update_invoice_validity",
				"OFF_Id", OFF_Id,
				"DEL_Id", DEL_Id,
				"PIT_Id", _databaseAccess.NullIfZeroOrEmpty(PIT_Id)
				);
		}

		/// <summary>
		/// Records a shipment sync result for a delivery. The transaction defaults to null, so
		/// callers that are not inside a transaction can leave it out.
		/// </summary>
		private bool UpdateShipmentSyncDel(
			int OFF_Id,
			int DEL_Id,
			bool Validated,
			bool Reply,
			int EDT_Id,
			int USR_Id,
			string MessageType,
			Guid? PartnerGuid_EdiImport,
			SqlTransaction transaction = null)
		{
			// MessageType is upper-cased with the current culture before it is sent, so "edi" and
			// "EDI" reach the procedure the same way. A null MessageType throws a
			// NullReferenceException here, before the database is called.
			return _databaseAccess.ExecuteNonQuery(
				new ExecuteSettings { Transaction = transaction },
				"k2_ods_update_shipment_sync",
				"OFF_Id", OFF_Id,
				"DEL_Id", DEL_Id,
				"Validated", Validated,
				"Reply", Reply,
				"EDT_Id", EDT_Id
				, "USR_Id", USR_Id
				, "MessageType", MessageType.ToUpper()
				, "PartnerGuid_EdiImport", PartnerGuid_EdiImport
				);
		}

		/// <summary>
		/// Links an address to a delivery through one procedure call, optionally inside the
		/// caller's transaction.
		/// </summary>
		private bool SetAddressDelivery(
			int OFF_Id,
			int ADR_Id,
			int DEL_Id,
			SqlTransaction transaction = null)
		{
			return _databaseAccess.ExecuteNonQuery(
				new ExecuteSettings { Transaction = transaction },
				"k2_ods_set_address_delivery",
				"OFF_Id", OFF_Id,
				"ADR_Id", ADR_Id,
				"DEL_Id", DEL_Id);
		}

		/// <summary>
		/// Carries three read-level MethodAccess attributes, for delivery, address and resource
		/// crediting, and returns the procedure's DataSet unchanged.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.AOB_Address, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.AOB_ResourceCrediting, ACL_AccessLevel.Read)]
		public DataSet GetResourceCreditingCandidates(
			int OFF_Id,
			int PST_Id)
		{
			return _databaseAccess.ExecuteDataSet(
				"k2_ods_get_resource_crediting_candidates",
				"OFF_Id", OFF_Id,
				"PST_Id", PST_Id
				);
		}

		/// <summary>
		/// Replaces a delivery's prices in one transaction: the current prices matching the given
		/// ids are archived, then every Price in the list is inserted. The method returns true only
		/// if the commit reports success.
		/// </summary>
		[MethodAccess(AOB_AccessObject.AOB_Resource, ACL_AccessLevel.Edit)]
		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Edit)]
		[MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Edit)]
		public bool ArchiveOldAndSaveNewPrices(
			int OFF_Id,
			int DEL_Id,
			int PAS_Id,
			int PEX_Id,
			int DEX_Id,
			int PIT_Id,
			int DCO_Id,
			List<Price> prices)
		{
			// The connection is opened before the try block, so an exception thrown by this call
			// reaches the caller directly instead of being logged and turned into false.
			var transaction = _databaseAccess.OpenNewConnectionAndBeginTransaction();
			try
			{
				// Archive previous pricing
				if (!InnerArchivePrices(
						OFF_Id,
						DEL_Id,
						PAS_Id,
						PEX_Id,
						DEX_Id,
						PIT_Id,
						DCO_Id,
						transaction))
				{
					// Returning here rolls back the transaction and closes its connection.
					_databaseAccess.RollbackTransactionAndCloseConnection(transaction);
					return false;
				}
				// Add items for selected pricing (if any)
				foreach (var price in prices)
				{
					// Each save writes the new PRI_Id back onto the Price object in the caller's
					// list. If a later price throws and the transaction is rolled back, the
					// earlier objects still hold the ids and SaveAction values set here, even
					// though their rows were never committed.
					InnerSavePrice(
						price,
						transaction);
				}
				// An empty prices list still reaches this commit. The archive step is kept, so the
				// delivery ends up with its old prices archived and no new ones.
				return _databaseAccess.CommitTransactionAndCloseConnection(transaction);
			} catch (Exception ex)
			{
				// The exception is written to the console and to the logger, then the transaction
				// is rolled back. The exception is not rethrown, so callers only ever see false.
				Console.WriteLine("Error archiving+saving prices: " + ex.ToString());
				_cyritiaLogger.LogError(ex, "");
				_databaseAccess.RollbackTransactionAndCloseConnection(transaction);
				return false;
			}
		}

		/// <summary>
		/// Inserts or saves one price row on the given transaction. It then updates the Price
		/// object in place, setting the id the procedure returned and resetting the save action.
		/// </summary>
		private void InnerSavePrice(
			Price price,
			SqlTransaction transaction
			)
		{
			// The scalar is unboxed straight to int, so a null result throws, and a DBNull result
			// throws as well. Optional references such as address, hub, shipment, crediting unit
			// and user go through NullIfZeroOrEmpty. The remaining ids, including PRI_PMO_Id,
			// PRI_PPT_Id, the three currency ids, PRI_TAX_Id and PRI_RPC_Id, are sent unchanged
			// even when they are zero.
			price.PRI_Id = (int)_databaseAccess.ExecuteScalar(
				new ExecuteSettings { Transaction = transaction },
				"k2_pr_save_new_price",
				"OFF_Id", price.OFF_Id,
				"PRI_Id", price.PRI_Id,
				"PRI_PTY_Id", price.PRI_PTY_Id,
				"PRI_PLI_Id", price.PRI_PLI_Id,
				"PRI_DEL_Id", price.PRI_DEL_Id,
				"PRI_ADR_Id", _databaseAccess.NullIfZeroOrEmpty(price.PRI_ADR_Id),
				"PRI_HUB_Id", _databaseAccess.NullIfZeroOrEmpty(price.PRI_HUB_Id),
				"PRI_SHI_Id", _databaseAccess.NullIfZeroOrEmpty(price.PRI_SHI_Id),
				"PRI_PAS_Id", _databaseAccess.NullIfZeroOrEmpty(price.PRI_PAS_Id),
				"PRI_PEX_Id", _databaseAccess.NullIfZeroOrEmpty(price.PRI_PEX_Id),
				"PRI_DEX_Id", _databaseAccess.NullIfZeroOrEmpty(price.PRI_DEX_Id),
				"PRI_PIT_Id", _databaseAccess.NullIfZeroOrEmpty(price.PRI_PIT_Id),
				"PRI_DPR_Id", _databaseAccess.NullIfZeroOrEmpty(price.PRI_DPR_Id),
				"PRI_DCO_Id", _databaseAccess.NullIfZeroOrEmpty(price.PRI_DCO_Id),
				"PRI_RPU_Id", _databaseAccess.NullIfZeroOrEmpty(price.PRI_RPU_Id),
				"PRI_RCU_Id", _databaseAccess.NullIfZeroOrEmpty(price.PRI_RCU_Id),
				"PRI_PCC_Id", _databaseAccess.NullIfZeroOrEmpty(price.PRI_PCC_Id),
				"PRI_PMO_Id", price.PRI_PMO_Id,
				"PRI_PPT_Id", price.PRI_PPT_Id,
				"PRI_USR_Id", _databaseAccess.NullIfZeroOrEmpty(price.PRI_USR_Id),
				"PRI_CUR_Id_Pricelist", price.PRI_CUR_Id_Pricelist,
				"PRI_CUR_Id_Standard", price.PRI_CUR_Id_Standard,
				"PRI_CUR_Id_Customer", price.PRI_CUR_Id_Customer,
				"PRI_TAX_Id", price.PRI_TAX_Id,
				"PRI_RPC_Id", price.PRI_RPC_Id,
				"PRI_UnitName", _databaseAccess.NullIfZeroOrEmpty(price.PRI_UnitName),
				"PRI_UnitQuantity", price.PRI_UnitQuantity,
				"PRI_PFactorOffTime", price.PRI_PFactorOffTime,
				"PRI_FuelExtraRate", price.PRI_FuelExtraRate,
				"PRI_CurrencyExtraRate", price.PRI_CurrencyExtraRate,
				"PRI_TaxRate", price.PRI_TaxRate,
				"PRI_UnitPrice_Pricelist", price.PRI_UnitPrice_Pricelist,
				"PRI_Price_Pricelist", price.PRI_Price_Pricelist,
				"PRI_Tax_Pricelist", price.PRI_Tax_Pricelist,
				"PRI_Charity_Pricelist", price.PRI_Charity_Pricelist,
				"PRI_KickBack_Pricelist", price.PRI_KickBack_Pricelist,
				"PRI_Discount_Pricelist", price.PRI_Discount_Pricelist,
				"PRI_UnitPriceResource_Pricelist", price.PRI_UnitPriceResource_Pricelist,
				"PRI_ResourceValue_Pricelist", price.PRI_ResourceValue_Pricelist,
				"PRI_UnitPrice_Standard", price.PRI_UnitPrice_Standard,
				"PRI_Price_Standard", price.PRI_Price_Standard,
				"PRI_Tax_Standard", price.PRI_Tax_Standard,
				"PRI_Charity_Standard", price.PRI_Charity_Standard,
				"PRI_KickBack_Standard", price.PRI_KickBack_Standard,
				"PRI_Discount_Standard", price.PRI_Discount_Standard,
				"PRI_UnitPriceResource_Standard", price.PRI_UnitPriceResource_Standard,
				"PRI_ResourceValue_Standard", price.PRI_ResourceValue_Standard,
				"PRI_UnitPrice_Customer", price.PRI_UnitPrice_Customer,
				"PRI_Price_Customer", price.PRI_Price_Customer,
				"PRI_Tax_Customer", price.PRI_Tax_Customer,
				"PRI_Charity_Customer", price.PRI_Charity_Customer,
				"PRI_KickBack_Customer", price.PRI_KickBack_Customer,
				"PRI_Discount_Customer", price.PRI_Discount_Customer,
				"PRI_UnitPriceResource_Customer", price.PRI_UnitPriceResource_Customer,
				"PRI_ResourceValue_Customer", price.PRI_ResourceValue_Customer,
				"PRI_CurrencyDate", price.PRI_CurrencyDate,
				"PRI_NoFuelExtra", price.PRI_NoFuelExtra,
				"PRI_NoCurrencyExtra", price.PRI_NoCurrencyExtra
				);
			// This line is reached only when the scalar call and the cast succeed, so a price
			// whose save failed keeps its previous SaveAction.
			price.SaveAction = Price.SaveActions.Nothing;
		}

		/// <summary>
		/// Changes one column of an existing price outside any transaction. The procedure's scalar
		/// is converted with CheckForNullInteger.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Edit)]
		public int UpdatePrice(
			int OFF_Id,
			int PRI_Id,
			int PRI_RPC_Id)
		{
			return _databaseAccess.ExecuteScalar(
				"k2_pr_update_price",
				"OFF_Id", OFF_Id,
				"PRI_Id", PRI_Id,
				"PRI_RPC_Id", PRI_RPC_Id
				).CheckForNullInteger();
		}

		private bool InnerArchivePrices(
			int OFF_Id,
			int DEL_Id,
			int PAS_Id,
			int PEX_Id,
			int DEX_Id,
			int PIT_Id,
			int DCO_Id,
			SqlTransaction transaction)
		{
			// Guards against a zero DEL_Id before anything is archived. When this runs inside
			// ArchiveOldAndSaveNewPrices, the ArgumentException is caught there, the transaction
			// is rolled back, and the method returns false.
			if (DEL_Id == 0)
			{
				throw new ArgumentException("0 is not a valid value for parameter DEL_Id. Delivery Id needs to be set or all prices would be archived.", "DEL_Id");
			}

			// Unlike InnerSavePrice, all ids here are sent as given, so a zero PAS_Id, PEX_Id,
			// DEX_Id, PIT_Id or DCO_Id reaches the procedure as 0.
			return _databaseAccess.ExecuteNonQuery(
				new ExecuteSettings { Transaction = transaction },
				"k2_pr_archive_prices",
				"OFF_Id", OFF_Id,
				"DEL_Id", DEL_Id,
				"PAS_Id", PAS_Id,
				"PEX_Id", PEX_Id,
				"DEX_Id", DEX_Id,
				"PIT_Id", PIT_Id,
				"DCO_Id", DCO_Id
				);
		}

		/// <summary>
		/// Same transactional shape as ArchiveOldAndSaveNewPrices, except that the old rows for the
		/// crediting unit are deleted rather than archived. RCU_Id has no zero guard before the
		/// delete.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Edit)]
		[MethodAccess(AOB_AccessObject.AOB_Resource, ACL_AccessLevel.Edit)]
		[MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Edit)]
		[MethodAccess(AOB_AccessObject.PackageScan, ACL_AccessLevel.Edit)]
		public bool SaveCreditingUnitPrices(
			int OFF_Id,
			int RCU_Id,
			List<Price> prices)
		{
			// As in the archive path, the connection is opened outside the try block, so a failure
			// to open it propagates to the caller.
			var transaction = _databaseAccess.OpenNewConnectionAndBeginTransaction();
			try
			{
				// Delete previous pricing
				if (!DeleteCreditingUnitPrices(
					OFF_Id,
					RCU_Id,
					transaction))
				{
					// As in the archive path, a false result from the delete rolls back the open
					// transaction before returning.
					_databaseAccess.RollbackTransactionAndCloseConnection(transaction);
					return false;
				}
				// Add items for selected pricing (if any)
				foreach (var price in prices)
				{
					InnerSavePrice(
						price,
						transaction);
				}
				// With an empty prices list, the delete is still committed and the crediting unit
				// is left with no prices.
				return _databaseAccess.CommitTransactionAndCloseConnection(transaction);
			}
			catch (Exception ex)
			{
				Console.WriteLine("Error saving crediting unit prices: " + ex.ToString());
				_cyritiaLogger.LogError(ex, "");
				_databaseAccess.RollbackTransactionAndCloseConnection(transaction);
				return false;
			}
		}

		/// <summary>
		/// Deletes the crediting unit's prices using the caller's transaction, so the deletion is
		/// undone if a later save in the same transaction fails.
		/// </summary>
		private bool DeleteCreditingUnitPrices(
			int OFF_Id,
			int RCU_Id,
			SqlTransaction transaction)
		{
			return _databaseAccess.ExecuteNonQuery(
				new ExecuteSettings { Transaction = transaction },
				"k2_ods_delete_crediting_unit_prices",
				"OFF_Id", OFF_Id,
				"RCU_Id", RCU_Id
				);
		}

		/// <summary>
		/// One procedure call, not wrapped in a transaction, returns the reference pricing unit as
		/// a DataSet. Any lookup-or-insert logic takes place inside the procedure.
		/// </summary>
		[MethodAccess(AOB_AccessObject.AOB_Resource, ACL_AccessLevel.Edit)]
		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Edit)]
		[MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Edit)]
		public DataSet GetOrCreateReferencePricingUnit(
			int OFF_Id,
			int RPU_RPT_Id,
			int RPU_DEL_Id,
			int RPU_PAS_Id,
			int RPU_PEX_Id,
			int RPU_PIT_Id,
			int RPU_DCO_Id)
		{
			return _databaseAccess.ExecuteDataSet(
				"k2_pr_get_or_create_reference_pricing_unit",
				"OFF_Id", OFF_Id,
				"RPU_RPT_Id", RPU_RPT_Id,
				"RPU_DEL_Id", RPU_DEL_Id,
				"RPU_PAS_Id", RPU_PAS_Id,
				"RPU_PEX_Id", RPU_PEX_Id,
				"RPU_PIT_Id", RPU_PIT_Id,
				"RPU_DCO_Id", RPU_DCO_Id);
		}

		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Edit)]
		public DataSet SaveCustomerReference(int OFF_Id, int CRE_CUS_Id, string CRE_Name)
		{
			return _databaseAccess.ExecuteDataSet(
				"k2_ods_save_customer_reference",
				"OFF_Id", OFF_Id,
				"CRE_CUS_Id", CRE_CUS_Id,
				"CRE_Name", CRE_Name
				);
		}

		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Edit)]
		public DataSet SaveCustomerProject(int OFF_Id, int CPR_CUS_Id, string CPR_Name, int CPR_COU_Id, string CPR_Company, string CPR_AddrLine1, string CPR_AddrLine2, string CPR_AddrLine3, string CPR_Street, string CPR_StreetNo, string CPR_ZipCode, string CPR_City, string CPR_State, string CPR_EntreCode, string CPR_Phone1, string CPR_FaxNo)
		{
			// CPR_Name is sent for both CPR_Name and CPR_Code, so a project saved through this
			// method has a code identical to its name.
			return _databaseAccess.ExecuteDataSet(
				"k2_ods_save_customer_project",
				"OFF_Id", OFF_Id,
				"CPR_CUS_Id", CPR_CUS_Id,
				"CPR_Name", CPR_Name,
				"CPR_Code", CPR_Name,
				"CPR_COU_Id", CPR_COU_Id,
				"CPR_Company", CPR_Company,
				"CPR_AddrLine1", CPR_AddrLine1,
				"CPR_AddrLine2", CPR_AddrLine2,
				"CPR_AddrLine3", CPR_AddrLine3,
				"CPR_Street", CPR_Street,
				"CPR_StreetNo", CPR_StreetNo,
				"CPR_ZipCode", CPR_ZipCode,
				"CPR_City", CPR_City,
				"CPR_State", CPR_State,
				"CPR_EntreCode", CPR_EntreCode,
				"CPR_Phone1", CPR_Phone1,
				"CPR_FaxNo", CPR_FaxNo
			);
		}

		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Edit)]
		public DataSet SaveCustomerProjectNumber(int OFF_Id, int CPN_CUS_Id, int CPN_CPR_Id, string CPN_Name)
		{
			// Returns the procedure's DataSet for the saved project number, keyed by customer and
			// project.
			return _databaseAccess.ExecuteDataSet(
				"k2_ods_save_customer_project_number",
				"OFF_Id", OFF_Id,
				"CPN_CUS_Id", CPN_CUS_Id,
				"CPN_CPR_Id", CPN_CPR_Id,
				"CPN_Name", CPN_Name
				);
		}

		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Read)]
		public string GetFreightBillNumber(int OFF_Id, int CUS_Id, int PST_Id, int PCA_Id)
		{
			// Reads a freight bill number for the customer, status and category ids, converting
			// the scalar with CheckForNullString.
			return _databaseAccess.ExecuteScalar(
				"k2_ods_get_freight_bill_number",
				"OFF_Id", OFF_Id,
				"CUS_Id", CUS_Id,
				"PST_Id", PST_Id,
				"PCA_Id", PCA_Id
				).CheckForNullString();
		}

		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.PackageScan, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.AOB_FreightBill, ACL_AccessLevel.Read)]
		public bool CheckShipmentAtDeliveryStatus(int OFF_Id, int SHI_Id)
		{
			// Shares its scalar-to-bool shape with the pickup check below; only the procedure name
			// differs.
			return _databaseAccess.ExecuteScalar(
				"k2_ods_check_shipment_at_delivery_status",
				"OFF_Id", OFF_Id,
				"SHI_Id", SHI_Id
				).CheckForNullBool();
		}

		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Read)]
		public bool CheckShipmentAtPickupStatus(int OFF_Id, int SHI_Id)
		{
			// The boolean comes from CheckForNullBool applied to the procedure's scalar.
			return _databaseAccess.ExecuteScalar(
				"k2_ods_check_shipment_at_pickup_status",
				"OFF_Id", OFF_Id,
				"SHI_Id", SHI_Id
				).CheckForNullBool();
		}

		[MethodAccess(AOB_AccessObject.PackageScan, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.AOB_FreightBill, ACL_AccessLevel.Read)]
		public bool CheckPackageScanExists(
			int OFF_Id,
			int PSC_PAC_Id,
			int PSC_HUB_Id,
			int PSC_PSY_Id,
			bool PSC_Undo,
			DateTime? PSC_ScanTime)
		{
			// PSC_ScanTime is nullable and is passed through as it is, alongside the undo flag, so
			// the procedure receives whichever scan time the caller has.
			return _databaseAccess.ExecuteScalar(
				"k2_ods_check_package_scan_exists",
				"OFF_Id", OFF_Id,
				"PSC_PAC_Id", PSC_PAC_Id,
				"PSC_HUB_Id", PSC_HUB_Id,
				"PSC_PSY_Id", PSC_PSY_Id,
				"PSC_Undo", PSC_Undo,
				"PSC_ScanTime", PSC_ScanTime
				).CheckForNullBool();
		}

		[MethodAccess(AOB_AccessObject.PackageScan, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.AOB_FreightBill, ACL_AccessLevel.Read)]
		public bool CheckFreightBillScanExists(
			int OFF_Id,
			int FBS_DEL_Id,
			int FBS_HUB_Id,
			int FBS_PSY_Id,
			bool FBS_Undo,
			DateTime? FBS_ScanTime)
		{
			// Mirrors CheckPackageScanExists, but is keyed by delivery instead of package.
			return _databaseAccess.ExecuteScalar(
				"k2_ods_check_freight_bill_scan_exists",
				"OFF_Id", OFF_Id,
				"FBS_DEL_Id", FBS_DEL_Id,
				"FBS_HUB_Id", FBS_HUB_Id,
				"FBS_PSY_Id", FBS_PSY_Id,
				"FBS_Undo", FBS_Undo,
				"FBS_ScanTime", FBS_ScanTime
				).CheckForNullBool();
		}

		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Read)]
		public bool CheckExternalIdExists(int OFF_Id, int EDT_Id, string DEL_ExternalId, string DEL_ExternalSubId, string CUS_Guid, int EDT_DuplicateUpdateDays)
		{
			// All values, including CUS_Guid as a string and the duplicate window in days, are
			// sent unchanged.
			return _databaseAccess.ExecuteScalar(
				"k2_ods_check_externalid_exists",
				"OFF_Id", OFF_Id,
				"EDT_Id", EDT_Id,
				"DEL_ExternalId", DEL_ExternalId,
				"DEL_ExternalSubId", DEL_ExternalSubId,
				"CUS_Guid", CUS_Guid,
				"EDT_DuplicateUpdateDays", EDT_DuplicateUpdateDays
				).CheckForNullBool();
		}

		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Read)]
		public bool CheckFreightBillExists(
				int OFF_Id,
				int CUS_Id,
				int DEL_Id,
				string DEL_FreightBill,
				int EDT_DuplicateUpdateDays,
				bool OnlyCheckOtherDEL_Ids)
		{
			// CUS_Id, DEL_Id and EDT_DuplicateUpdateDays go through NullIfZeroOrEmpty, so a caller
			// without a customer, delivery or day window passes 0 for it. DEL_FreightBill and
			// OnlyCheckOtherDEL_Ids are sent as given.
			return _databaseAccess.ExecuteScalar(
				"k2_ods_check_freightbill_exists",
				"OFF_Id", OFF_Id,
				"CUS_Id", _databaseAccess.NullIfZeroOrEmpty(CUS_Id),
				"DEL_Id", _databaseAccess.NullIfZeroOrEmpty(DEL_Id),
				"DEL_FreightBill", DEL_FreightBill,
				"EDT_DuplicateUpdateDays", _databaseAccess.NullIfZeroOrEmpty(EDT_DuplicateUpdateDays),
				"OnlyCheckOtherDEL_Ids", OnlyCheckOtherDEL_Ids
				).CheckForNullBool();
		}

		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Read)]
		public bool ConnectUnknownAttachments(int OFF_Id, int DEL_Id)
		{
			// Returns the ExecuteNonQuery result. DEL_Id goes through NullIfZeroOrEmpty, as it
			// does in the freight bill check.
			return _databaseAccess.ExecuteNonQuery(
				"k2_ods_connect_unknown_attachments",
				"OFF_Id", OFF_Id,
				"DEL_Id", _databaseAccess.NullIfZeroOrEmpty(DEL_Id)
			);
		}

		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Read)]
		public DataSet GetUnknownPackageScans(int OFF_Id, int PAC_Id)
		{
			// Lists unknown package scans for one package id.
			return _databaseAccess.ExecuteDataSet(
				"k2_ods_get_unknown_package_scans",
				"OFF_Id", OFF_Id,
				"PAC_Id", PAC_Id
				);
		}

		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Read)]
		public DataSet GetUnknownPackageWeightCorrections(int OFF_Id, int PAC_Id)
		{
			// Lists unknown weight corrections for one package id, in the same shape as
			// GetUnknownPackageScans.
			return _databaseAccess.ExecuteDataSet(
				"k2_ods_get_unknown_package_weight_corrections",
				"OFF_Id", OFF_Id,
				"PAC_Id", PAC_Id
				);
		}

		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Edit)]
		public int UpdateUnknownPackageScan(
			int OFF_Id,
			int UPS_Id,
			int PSC_Id)
		{
			// Links an unknown scan to a package scan and returns the procedure's scalar through
			// CheckForNullInteger.
			return _databaseAccess.ExecuteScalar(
				"k2_ods_update_unknown_package_scan",
				"OFF_Id", OFF_Id,
				"UPS_Id", UPS_Id,
				"PSC_Id", PSC_Id
				).CheckForNullInteger();
		}

		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Edit)]
		public int UpdateUnknownPackageWeightCorrection(
			int OFF_Id,
			int UPC_Id,
			int PAC_Id)
		{
			// Links an unknown weight correction to a package, the counterpart of
			// UpdateUnknownPackageScan.
			return _databaseAccess.ExecuteScalar(
				"k2_ods_update_unknown_package_weight_correction",
				"OFF_Id", OFF_Id,
				"UPC_Id", UPC_Id,
				"PAC_Id", PAC_Id
				).CheckForNullInteger();
		}

		[MethodAccess(AOB_AccessObject.AOB_FreightBill, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.PackageScan, ACL_AccessLevel.Read)]
		public DataSet GetPosition(
			int OFF_Id,
			int POL_Id)
		{
			// Returns the position row set for one POL_Id.
			return _databaseAccess.ExecuteDataSet(
				"k2_ods_get_position",
				"OFF_Id", OFF_Id,
				"POL_Id", POL_Id
				);
		}

		[MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Read)]
		public DataSet GetOrderPriceItems(
			int OFF_Id,
			int DEL_Id)
		{
			// Reads the price items for one delivery. This is the read-side counterpart of the
			// price-saving methods above.
			return _databaseAccess.ExecuteDataSet(
				"k2_ods_get_price_items",
				"OFF_Id", OFF_Id,
				"DEL_Id", DEL_Id
				);
		}
	}
}
