/*
 * Saves an order's expenses, direct expenses, price items, added services and correction crediting
 * units, and adds or removes sub-order consolidations, each through one stored procedure. The
 * private Inner* methods take a model object and an optional SqlTransaction, write the id the
 * procedure returns back onto that object, and then mostly reset its save state. The public
 * methods take loose values, run the same procedures outside any transaction, and return the
 * returned id through Util.CheckForNullInteger. The one shared state is _databaseAccess, which
 * every method uses to call the database.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Microsoft.Data.SqlClient;
using Cyritia.Main.Utility;
using NodaTime;

namespace Cyritia.Main.Server.Orders;

public partial class OrderDataStructure : IOrderDataStructure, IDatabaseAccesssProperty {
	/// <summary>
	/// Saves one PriceExpense inside the caller's transaction, when one is given, so it commits or
	/// rolls back together with the rest of the order save.
	/// </summary>
	void InnerSavePriceExpense(PriceExpense priceExpense, SqlTransaction? transaction) {
		// The procedure's scalar result is unboxed straight to int, so a null result throws
		// NullReferenceException and a DBNull result throws InvalidCastException. Either one
		// leaves the object unchanged. Only the user id goes through NullIfZeroOrEmpty, and every
		// other value reaches the procedure exactly as held.
		priceExpense.PEX_Id = (int)_databaseAccess.ExecuteScalar(new ExecuteSettings {
				Transaction = transaction
			}, "k2_ods_save_expense",
			"OFF_Id", priceExpense.OFF_Id,
			"PEX_Id", priceExpense.PEX_Id,
			"PEX_PET_Id", priceExpense.PEX_PET_Id,
			"PEX_DEL_Id", priceExpense.PEX_DEL_Id,
			"PEX_USR_Id", _databaseAccess.NullIfZeroOrEmpty(priceExpense.PEX_USR_Id),
			"PEX_CUR_Id", priceExpense.PEX_CUR_Id,
			"PEX_DIS_Id", priceExpense.PEX_DIS_Id,
			"PEX_Descr", priceExpense.PEX_Descr,
			"PEX_Expense", priceExpense.PEX_Expense,
			"PEX_ExpenseTax", priceExpense.PEX_ExpenseTax,
			"PEX_ChargeCustomer", priceExpense.PEX_ChargeCustomer);
		// This runs only after the call succeeds, so a failed save leaves the object still flagged
		// for saving and a retry sends it again with the same PEX_Id.
		priceExpense.SaveAction = ModelBase.SaveActions.Nothing;
	}

	/// <summary>
	/// Every public method in this file carries this attribute for the Order object at ReadWrite;
	/// the code that enforces it lives elsewhere.
	/// </summary>
	[MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.ReadWrite)]
	public int SaveExpense(int OFF_Id, int PEX_Id, int PEX_PET_Id, int PEX_DEL_Id, int PEX_USR_Id, int PEX_CUR_Id, int PEX_DIS_Id,
		string PEX_Descr, decimal PEX_Expense, decimal PEX_ExpenseTax, bool PEX_ChargeCustomer) {
		// Uses the same procedure as InnerSavePriceExpense, but passes no ExecuteSettings, so no
		// caller transaction is attached. PEX_USR_Id is sent as given here, with no
		// NullIfZeroOrEmpty step.
		return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ods_save_expense",
			"OFF_Id", OFF_Id,
			"PEX_Id", PEX_Id,
			"PEX_PET_Id", PEX_PET_Id,
			"PEX_DEL_Id", PEX_DEL_Id,
			"PEX_USR_Id", PEX_USR_Id,
			"PEX_CUR_Id", PEX_CUR_Id,
			"PEX_DIS_Id", PEX_DIS_Id,
			"PEX_Descr", PEX_Descr,
			"PEX_Expense", PEX_Expense,
			"PEX_ExpenseTax", PEX_ExpenseTax,
			"PEX_ChargeCustomer", PEX_ChargeCustomer
		));
	}

	/// <summary>
	/// Saves a DirectExpense the same way as InnerSavePriceExpense, on the caller's transaction,
	/// writing the returned id back into DEX_Id.
	/// </summary>
	void InnerSaveDirectExpense(DirectExpense directExpense, SqlTransaction? transaction) {
		// Unlike a price expense, a direct expense sends no type id, tax or charge flag, only one
		// amount. The result is cast straight to int, so a null or DBNull result throws before
		// DEX_Id changes.
		directExpense.DEX_Id = (int)_databaseAccess.ExecuteScalar(new ExecuteSettings {
				Transaction = transaction
			}, "k2_ods_save_direct_expense",
			"OFF_Id", directExpense.OFF_Id,
			"DEX_Id", directExpense.DEX_Id,
			"DEX_DEL_Id", directExpense.DEX_DEL_Id,
			"DEX_USR_Id", _databaseAccess.NullIfZeroOrEmpty(directExpense.DEX_USR_Id),
			"DEX_CUR_Id", directExpense.DEX_CUR_Id,
			"DEX_DIS_Id", directExpense.DEX_DIS_Id,
			"DEX_Descr", directExpense.DEX_Descr,
			"DEX_Amount", directExpense.DEX_Amount);
		// Cleared only on success, so an object whose save threw is still marked for saving.
		directExpense.SaveAction = ModelBase.SaveActions.Nothing;
	}

	/// <summary>
	/// Loose-value version of InnerSaveDirectExpense with no transaction; the user id is passed as
	/// given instead of through NullIfZeroOrEmpty.
	/// </summary>
	[MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.ReadWrite)]
	public int SaveDirectExpense(int OFF_Id, int DEX_Id, int DEX_DEL_Id, int DEX_USR_Id, int DEX_CUR_Id, int DEX_DIS_Id,
		string DEX_Descr, decimal DEX_Amount) {
		return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ods_save_direct_expense",
			"OFF_Id", OFF_Id,
			"DEX_Id", DEX_Id,
			"DEX_DEL_Id", DEX_DEL_Id,
			"DEX_USR_Id", DEX_USR_Id,
			"DEX_CUR_Id", DEX_CUR_Id,
			"DEX_DIS_Id", DEX_DIS_Id,
			"DEX_Descr", DEX_Descr,
			"DEX_Amount", DEX_Amount
		));
	}

	/// <summary>
	/// EDT_Id is not part of PriceItem, so the caller supplies it separately for each save.
	/// </summary>
	void InnerSavePriceItem(PriceItem priceItem, int EDT_Id, SqlTransaction? transaction) {
		// Most id columns go through NullIfZeroOrEmpty. PIT_PCC_Id, PIT_PIY_Id, PIT_USR_Id and
		// PIT_DIS_Id do not, so they reach the procedure exactly as held, zero included. Strings
		// go through Util.CheckForNullString, while decimals, the date and the flags are sent
		// unchanged. ForceNewState is sent as ForceStateNew.
		priceItem.PIT_Id = (int)_databaseAccess.ExecuteScalar(new ExecuteSettings {
				Transaction = transaction
			}, "k2_ods_save_price_item",
			"OFF_Id", priceItem.OFF_Id,
			"PIT_Id", priceItem.PIT_Id,
			"PIT_PIT_Id", _databaseAccess.NullIfZeroOrEmpty(priceItem.PIT_PIT_Id),
			"PIT_PIT_Id_Combination", _databaseAccess.NullIfZeroOrEmpty(priceItem.PIT_PIT_Id_Combination),
			"PIT_DEL_Id", _databaseAccess.NullIfZeroOrEmpty(priceItem.PIT_DEL_Id),
			"PIT_SHI_Id", _databaseAccess.NullIfZeroOrEmpty(priceItem.PIT_SHI_Id),
			"PIT_PCC_Id", priceItem.PIT_PCC_Id,
			"PIT_PCC_Id_MainItem", _databaseAccess.NullIfZeroOrEmpty(priceItem.PIT_PCC_Id_MainItem),
			"PIT_PIY_Id", priceItem.PIT_PIY_Id,
			"PIT_PRG_Id", _databaseAccess.NullIfZeroOrEmpty(priceItem.PIT_PRG_Id),
			"PIT_TAX_Id", _databaseAccess.NullIfZeroOrEmpty(priceItem.PIT_TAX_Id),
			"PIT_RPC_Id", _databaseAccess.NullIfZeroOrEmpty(priceItem.PIT_RPC_Id),
			"PIT_ACR_Id", _databaseAccess.NullIfZeroOrEmpty(priceItem.PIT_ACR_Id),
			"PIT_USR_Id", priceItem.PIT_USR_Id,
			"PIT_RPS_Id", _databaseAccess.NullIfZeroOrEmpty(priceItem.PIT_RPS_Id),
			"PIT_MAS_Id", _databaseAccess.NullIfZeroOrEmpty(priceItem.PIT_MAS_Id),
			"PIT_PCU_Id_Unit1", _databaseAccess.NullIfZeroOrEmpty(priceItem.PIT_PCU_Id_Unit1),
			"PIT_PCU_Id_Unit2", _databaseAccess.NullIfZeroOrEmpty(priceItem.PIT_PCU_Id_Unit2),
			"PIT_RCU_Id", _databaseAccess.NullIfZeroOrEmpty(priceItem.PIT_RCU_Id),
			"PIT_DIS_Id", priceItem.PIT_DIS_Id,
			"PIT_DEO_Id", _databaseAccess.NullIfZeroOrEmpty(priceItem.PIT_DEO_Id),
			"PIT_DCO_Id", _databaseAccess.NullIfZeroOrEmpty(priceItem.PIT_DCO_Id),
			"PIT_TCG_Id", _databaseAccess.NullIfZeroOrEmpty(priceItem.PIT_TCG_Id),
			"PIT_CUR_Id", _databaseAccess.NullIfZeroOrEmpty(priceItem.PIT_CUR_Id),
			"PIT_PRO_Id", _databaseAccess.NullIfZeroOrEmpty(priceItem.PIT_PRO_Id),
			"PIT_Descr", Util.CheckForNullString(priceItem.PIT_Descr),
			"PIT_ExtraId1", Util.CheckForNullString(priceItem.PIT_ExtraId1),
			"PIT_ExtraId2", Util.CheckForNullString(priceItem.PIT_ExtraId2),
			"PIT_ExtraId3", Util.CheckForNullString(priceItem.PIT_ExtraId3),
			"PIT_ExtraId4", Util.CheckForNullString(priceItem.PIT_ExtraId4),
			"PIT_ExtraId5", Util.CheckForNullString(priceItem.PIT_ExtraId5),
			"PIT_ExtraId6", Util.CheckForNullString(priceItem.PIT_ExtraId6),
			"PIT_ExtraId7", Util.CheckForNullString(priceItem.PIT_ExtraId7),
			"PIT_ExtraId8", Util.CheckForNullString(priceItem.PIT_ExtraId8),
			"PIT_ContractorInvoiceNo", Util.CheckForNullString(priceItem.PIT_ContractorInvoiceNo),
			"PIT_ExternalId", Util.CheckForNullString(priceItem.PIT_ExternalId),
			"PIT_ExternalGuid", Util.CheckForNullString(priceItem.PIT_ExternalGuid),
			"PIT_Quantity", priceItem.PIT_Quantity,
			"PIT_Unit1Quantity", priceItem.PIT_Unit1Quantity,
			"PIT_Unit2Quantity", priceItem.PIT_Unit2Quantity,
			"PIT_UnitPrice", priceItem.PIT_UnitPrice,
			"PIT_UnitPriceResource", priceItem.PIT_UnitPriceResource,
			"PIT_FixedPrice", priceItem.PIT_FixedPrice,
			"PIT_FixedPriceResource", priceItem.PIT_FixedPriceResource,
			"PIT_DiscountFactor", priceItem.PIT_DiscountFactor,
			"PIT_DiscountAmount", priceItem.PIT_DiscountAmount,
			"PIT_KickBackFactor", priceItem.PIT_KickBackFactor,
			"PIT_KickBackAmount", priceItem.PIT_KickBackAmount,
			"PIT_ContractorExpectedCost", priceItem.PIT_ContractorExpectedCost,
			"PIT_ContractorInvoiceDate", priceItem.PIT_ContractorInvoiceDate,
			"PIT_NoFuelExtra", priceItem.PIT_NoFuelExtra,
			"PIT_NoFuelExtraResource", priceItem.PIT_NoFuelExtraResource,
			"PIT_NoCurrencyExtra", priceItem.PIT_NoCurrencyExtra,
			"PIT_ConstructionService", priceItem.PIT_ConstructionService,
			"PIT_NotResourceConstructionService", priceItem.PIT_NotResourceConstructionService,
			"PIT_Invoice", priceItem.PIT_Invoice,
			"PIT_Credit", priceItem.PIT_Credit,
			"PIT_ManualEditUnitPrice", priceItem.PIT_ManualEditUnitPrice,
			"PIT_ManualEditUnitPriceResource", priceItem.PIT_ManualEditUnitPriceResource,
			"PIT_ManualEditFixedPrice", priceItem.PIT_ManualEditFixedPrice,
			"PIT_ManualEditFixedPriceResource", priceItem.PIT_ManualEditFixedPriceResource,
			"PIT_ManualEditQuantity", priceItem.PIT_ManualEditQuantity,
			"PIT_ManualEditUnit1Quantity", priceItem.PIT_ManualEditUnit1Quantity,
			"PIT_ManualEditUnit2Quantity", priceItem.PIT_ManualEditUnit2Quantity,
			"PIT_ManualEditDiscountFactor", priceItem.PIT_ManualEditDiscountFactor,
			"PIT_ManualEditDiscountAmount", priceItem.PIT_ManualEditDiscountAmount,
			"PIT_ManualEditKickBackFactor", priceItem.PIT_ManualEditKickBackFactor,
			"PIT_ManualEditKickBackAmount", priceItem.PIT_ManualEditKickBackAmount,
			"PIT_ManualEditContractorExpectedCost", priceItem.PIT_ManualEditContractorExpectedCost,
			"PIT_ManualEditCurrency", priceItem.PIT_ManualEditCurrency,
			"PIT_ManualEdit", priceItem.PIT_ManualEdit,
			"PIT_ContractorInvoiceDone", priceItem.PIT_ContractorInvoiceDone,
			"PIT_Automatic", priceItem.PIT_Automatic,
			"EDT_Id", EDT_Id,
			"ForceStateNew", priceItem.ForceNewState
		);

		// Resetting the flag after a successful call means ForceStateNew goes out as true at most
		// once per setting. A later save of the same object sends false unless the caller sets the
		// flag again.
		priceItem.ForceNewState = false;
		// Only reached when ExecuteScalar returned an int, so a failed save keeps both
		// ForceNewState and SaveAction as they were.
		priceItem.SaveAction = ModelBase.SaveActions.Nothing;
	}

	/// <summary>
	/// The parameter list does not follow the order of the name/value pairs below, for example
	/// PIT_ManualEditUnit2Quantity. Each value is matched by the name sent beside it, not by its
	/// position.
	/// </summary>
	[MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.ReadWrite)]
	public int SavePriceItem(int OFF_Id, int PIT_Id, int PIT_PIT_Id, int PIT_PIT_Id_Combination, int PIT_DEL_Id,
		int PIT_SHI_Id, int PIT_PCC_Id, int PIT_PCC_Id_MainItem, int PIT_PIY_Id, int PIT_PRG_Id, int PIT_TAX_Id,
		int PIT_RPC_Id, int PIT_ACR_Id, int PIT_USR_Id, int PIT_RPS_Id, int PIT_MAS_Id, int PIT_PCU_Id_Unit1,
		int PIT_PCU_Id_Unit2, int PIT_RCU_Id, int PIT_DIS_Id, int PIT_DEO_Id, int PIT_DCO_Id, int PIT_TCG_Id,
		int PIT_CUR_Id, int PIT_PRO_Id, string PIT_Descr, string PIT_ExtraId1, string PIT_ExtraId2,
		string PIT_ExtraId3, string PIT_ExtraId4, string PIT_ExtraId5, string PIT_ExtraId6, string PIT_ExtraId7,
		string PIT_ExtraId8, string PIT_ContractorInvoiceNo, string PIT_ExternalId, string PIT_ExternalGuid,
		decimal? PIT_Quantity, decimal? PIT_Unit1Quantity, decimal? PIT_Unit2Quantity, decimal? PIT_UnitPrice,
		decimal? PIT_UnitPriceResource, decimal? PIT_FixedPrice, decimal? PIT_FixedPriceResource,
		decimal? PIT_DiscountFactor, decimal? PIT_DiscountAmount, decimal? PIT_KickBackFactor,
		decimal? PIT_KickBackAmount, decimal? PIT_ContractorExpectedCost, LocalDate? PIT_ContractorInvoiceDate,
		bool PIT_NoFuelExtra, bool PIT_NoFuelExtraResource, bool PIT_NoCurrencyExtra, bool PIT_ConstructionService,
		bool PIT_NotResourceConstructionService, bool PIT_Invoice, bool PIT_Credit, bool PIT_ManualEditUnitPrice,
		bool PIT_ManualEditUnitPriceResource, bool PIT_ManualEditFixedPrice, bool PIT_ManualEditFixedPriceResource,
		bool PIT_ManualEditQuantity, bool PIT_ManualEditUnit1Quantity, bool PIT_ManualEditDiscountFactor,
		bool PIT_ManualEditDiscountAmount, bool PIT_ManualEditKickBackFactor, bool PIT_ManualEditKickBackAmount,
		bool PIT_ManualEditUnit2Quantity, bool PIT_ManualEditContractorExpectedCost, bool PIT_ManualEditCurrency,
		bool PIT_ManualEdit, bool PIT_ContractorInvoiceDone, bool PIT_Automatic, int EDT_Id) {
		// Always sends ForceStateNew as false, so this entry point cannot request the forced state
		// that InnerSavePriceItem can.
		return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ods_save_price_item",
			"OFF_Id", OFF_Id,
			"PIT_Id", PIT_Id,
			"PIT_PIT_Id", _databaseAccess.NullIfZeroOrEmpty(PIT_PIT_Id),
			"PIT_PIT_Id_Combination", _databaseAccess.NullIfZeroOrEmpty(PIT_PIT_Id_Combination),
			"PIT_DEL_Id", _databaseAccess.NullIfZeroOrEmpty(PIT_DEL_Id),
			"PIT_SHI_Id", _databaseAccess.NullIfZeroOrEmpty(PIT_SHI_Id),
			"PIT_PCC_Id", PIT_PCC_Id,
			"PIT_PCC_Id_MainItem", _databaseAccess.NullIfZeroOrEmpty(PIT_PCC_Id_MainItem),
			"PIT_PIY_Id", PIT_PIY_Id,
			"PIT_PRG_Id", _databaseAccess.NullIfZeroOrEmpty(PIT_PRG_Id),
			"PIT_TAX_Id", _databaseAccess.NullIfZeroOrEmpty(PIT_TAX_Id),
			"PIT_RPC_Id", _databaseAccess.NullIfZeroOrEmpty(PIT_RPC_Id),
			"PIT_ACR_Id", _databaseAccess.NullIfZeroOrEmpty(PIT_ACR_Id),
			"PIT_USR_Id", PIT_USR_Id,
			"PIT_RPS_Id", _databaseAccess.NullIfZeroOrEmpty(PIT_RPS_Id),
			"PIT_MAS_Id", _databaseAccess.NullIfZeroOrEmpty(PIT_MAS_Id),
			"PIT_PCU_Id_Unit1", _databaseAccess.NullIfZeroOrEmpty(PIT_PCU_Id_Unit1),
			"PIT_PCU_Id_Unit2", _databaseAccess.NullIfZeroOrEmpty(PIT_PCU_Id_Unit2),
			// Recalculate only a problem for transport price items (not services)
			"PIT_RCU_Id", PIT_DEL_Id > 0
				? _databaseAccess.NullIfZeroOrEmpty(PIT_RCU_Id)
				: null,
			"PIT_DIS_Id", PIT_DIS_Id,
			"PIT_DEO_Id", _databaseAccess.NullIfZeroOrEmpty(PIT_DEO_Id),
			"PIT_DCO_Id", _databaseAccess.NullIfZeroOrEmpty(PIT_DCO_Id),
			"PIT_TCG_Id", _databaseAccess.NullIfZeroOrEmpty(PIT_TCG_Id),
			"PIT_CUR_Id", _databaseAccess.NullIfZeroOrEmpty(PIT_CUR_Id),
			"PIT_PRO_Id", _databaseAccess.NullIfZeroOrEmpty(PIT_PRO_Id),
			"PIT_Descr", Util.CheckForNullString(PIT_Descr),
			"PIT_ExtraId1", Util.CheckForNullString(PIT_ExtraId1),
			"PIT_ExtraId2", Util.CheckForNullString(PIT_ExtraId2),
			"PIT_ExtraId3", Util.CheckForNullString(PIT_ExtraId3),
			"PIT_ExtraId4", Util.CheckForNullString(PIT_ExtraId4),
			"PIT_ExtraId5", Util.CheckForNullString(PIT_ExtraId5),
			"PIT_ExtraId6", Util.CheckForNullString(PIT_ExtraId6),
			"PIT_ExtraId7", Util.CheckForNullString(PIT_ExtraId7),
			"PIT_ExtraId8", Util.CheckForNullString(PIT_ExtraId8),
			"PIT_ContractorInvoiceNo", Util.CheckForNullString(PIT_ContractorInvoiceNo),
			"PIT_ExternalId", Util.CheckForNullString(PIT_ExternalId),
			"PIT_ExternalGuid", Util.CheckForNullString(PIT_ExternalGuid),
			"PIT_Quantity", PIT_Quantity,
			"PIT_Unit1Quantity", PIT_Unit1Quantity,
			"PIT_Unit2Quantity", PIT_Unit2Quantity,
			"PIT_UnitPrice", PIT_UnitPrice,
			"PIT_UnitPriceResource", PIT_UnitPriceResource,
			"PIT_FixedPrice", PIT_FixedPrice,
			"PIT_FixedPriceResource", PIT_FixedPriceResource,
			"PIT_DiscountFactor", PIT_DiscountFactor,
			"PIT_DiscountAmount", PIT_DiscountAmount,
			"PIT_KickBackFactor", PIT_KickBackFactor,
			"PIT_KickBackAmount", PIT_KickBackAmount,
			"PIT_ContractorExpectedCost", PIT_ContractorExpectedCost,
			"PIT_ContractorInvoiceDate", PIT_ContractorInvoiceDate,
			"PIT_NoFuelExtra", PIT_NoFuelExtra,
			"PIT_NoFuelExtraResource", PIT_NoFuelExtraResource,
			"PIT_NoCurrencyExtra", PIT_NoCurrencyExtra,
			"PIT_ConstructionService", PIT_ConstructionService,
			"PIT_NotResourceConstructionService", PIT_NotResourceConstructionService,
			"PIT_Invoice", PIT_Invoice,
			"PIT_Credit", PIT_Credit,
			"PIT_ManualEditUnitPrice", PIT_ManualEditUnitPrice,
			"PIT_ManualEditUnitPriceResource", PIT_ManualEditUnitPriceResource,
			"PIT_ManualEditFixedPrice", PIT_ManualEditFixedPrice,
			"PIT_ManualEditFixedPriceResource", PIT_ManualEditFixedPriceResource,
			"PIT_ManualEditQuantity", PIT_ManualEditQuantity,
			"PIT_ManualEditUnit1Quantity", PIT_ManualEditUnit1Quantity,
			"PIT_ManualEditUnit2Quantity", PIT_ManualEditUnit2Quantity,
			"PIT_ManualEditDiscountFactor", PIT_ManualEditDiscountFactor,
			"PIT_ManualEditDiscountAmount", PIT_ManualEditDiscountAmount,
			"PIT_ManualEditKickBackFactor", PIT_ManualEditKickBackFactor,
			"PIT_ManualEditKickBackAmount", PIT_ManualEditKickBackAmount,
			"PIT_ManualEditContractorExpectedCost", PIT_ManualEditContractorExpectedCost,
			"PIT_ManualEditCurrency", PIT_ManualEditCurrency,
			"PIT_ManualEdit", PIT_ManualEdit,
			"PIT_ContractorInvoiceDone", PIT_ContractorInvoiceDone,
			"PIT_Automatic", PIT_Automatic,
			"EDT_Id", EDT_Id,
			"ForceStateNew", false
		));
	}

	/// <summary>
	/// Changes only the RPC and RPS ids of an existing price item, through a separate procedure,
	/// and returns its scalar result through Util.CheckForNullInteger.
	/// </summary>
	[MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.ReadWrite)]
	public int UpdatePriceItem(int OFF_Id, int PIT_Id, int PIT_RPC_Id, int PIT_RPS_Id) {
		// Both ids go through NullIfZeroOrEmpty, so a caller passing zero sends whatever that
		// helper returns for zero rather than a literal 0.
		return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ods_update_price_item",
			"OFF_Id", OFF_Id,
			"PIT_Id", PIT_Id,
			"PIT_RPC_Id", _databaseAccess.NullIfZeroOrEmpty(PIT_RPC_Id),
			"PIT_RPS_Id", _databaseAccess.NullIfZeroOrEmpty(PIT_RPS_Id)));
	}

	/// <summary>
	/// Updates the sub-order, SHI id, user and description of an existing added service, and
	/// returns the bool from ExecuteNonQuery. No id is read back.
	/// </summary>
	[MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.ReadWrite)]
	public bool UpdateAddService(int OFF_Id, int PAS_Id, int PAS_DEL_Id, int PAS_SHI_Id, int PAS_USR_Id,
		string PAS_Descr) {
		// Only PAS_USR_Id is wrapped; PAS_DEL_Id and PAS_SHI_Id are sent as given, zero included.
		return _databaseAccess.ExecuteNonQuery("k2_ods_update_add_service",
			"OFF_Id", OFF_Id,
			"PAS_Id", PAS_Id,
			"PAS_DEL_Id", PAS_DEL_Id,
			"PAS_SHI_Id", PAS_SHI_Id,
			"PAS_USR_Id", _databaseAccess.NullIfZeroOrEmpty(PAS_USR_Id),
			"PAS_Descr", PAS_Descr);
	}

	/// <summary>
	/// The transaction here is non-nullable, unlike the expense and price item saves, so callers
	/// must already have one open.
	/// </summary>
	void InnerSavePriceAddService(PriceAddService priceAddService, SqlTransaction transaction) {
		// Besides the model values, two diagnostic values are sent on every save. One is
		// Environment.TickCount, the milliseconds since system start as a wrapping int. The other
		// is the text of a stack trace captured at this point, sent under the name
		// "PAS_StackTrace=Text" as written. Building a StackTrace walks the call stack on every
		// save.
		priceAddService.PAS_Id = (int)_databaseAccess.ExecuteScalar(new ExecuteSettings {
				Transaction = transaction
			}, "k2_ods_save_add_service",
			"OFF_Id", priceAddService.OFF_Id,
			"PAS_Id", priceAddService.PAS_Id,
			"PAS_PAS_Id_Combination", _databaseAccess.NullIfZeroOrEmpty(priceAddService.PAS_PAS_Id_Combination),
			"PAS_DEL_Id", priceAddService.PAS_DEL_Id,
			"PAS_SHI_Id", priceAddService.PAS_SHI_Id,
			"PAS_PAT_Id", priceAddService.PAS_PAT_Id,
			"PAS_USR_Id", _databaseAccess.NullIfZeroOrEmpty(priceAddService.PAS_USR_Id),
			"PAS_DIS_Id", priceAddService.PAS_DIS_Id,
			"PAS_Descr", priceAddService.PAS_Descr,
			"PAS_NoFuelExtra", priceAddService.PAS_NoFuelExtra,
			"PAS_NoCurrencyExtra", priceAddService.PAS_NoCurrencyExtra,
			"PAS_ExemptFromDiscount", priceAddService.PAS_ExemptFromDiscount,
			"PAS_Quantity", priceAddService.PAS_Quantity,
			"PAS_PFactorOffTime", priceAddService.PAS_PFactorOffTime,
			"PAS_ManualPrice", priceAddService.PAS_ManualPrice,
			"PAS_ManualPriceResource", priceAddService.PAS_ManualPriceResource,
			"PAS_ClientTickCountDebug", Environment.TickCount,
			"PAS_StackTrace=Text", new System.Diagnostics.StackTrace().ToString());
		// As with the other savers, this is cleared only after the procedure returned an id.
		priceAddService.SaveAction = ModelBase.SaveActions.Nothing;
	}

	/// <summary>
	/// Loose-value counterpart of InnerSavePriceAddService. Here PAS_PAS_Id_Combination is sent as
	/// given, not through NullIfZeroOrEmpty, and the three flags are nullable bools, so null can
	/// reach the procedure.
	/// </summary>
	[MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.ReadWrite)]
	public int SaveAddService(int OFF_Id, int PAS_Id, int PAS_PAS_Id_Combination, int PAS_DEL_Id, int PAS_SHI_Id,
		int PAS_PAT_Id, int PAS_USR_Id, int PAS_DIS_Id, string PAS_Descr, decimal PAS_Quantity,
		decimal PAS_PFactorOffTime, decimal? PAS_ManualPrice, decimal? PAS_ManualPriceResource, bool? PAS_NoFuelExtra,
		bool? PAS_NoCurrencyExtra, bool? PAS_ExemptFromDiscount) {
		// Captured before the database call, so the recorded trace begins in this method and
		// includes the caller's frames.
		System.Diagnostics.StackTrace st = new();

		// Sends the same tick count and stack-trace diagnostics as the inner save, with no
		// transaction attached.
		return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ods_save_add_service",
			"OFF_Id", OFF_Id,
			"PAS_Id", PAS_Id,
			"PAS_PAS_Id_Combination", PAS_PAS_Id_Combination,
			"PAS_DEL_Id", PAS_DEL_Id,
			"PAS_SHI_Id", PAS_SHI_Id,
			"PAS_PAT_Id", PAS_PAT_Id,
			"PAS_USR_Id", _databaseAccess.NullIfZeroOrEmpty(PAS_USR_Id),
			"PAS_DIS_Id", PAS_DIS_Id,
			"PAS_Descr", PAS_Descr,
			"PAS_NoFuelExtra", PAS_NoFuelExtra,
			"PAS_NoCurrencyExtra", PAS_NoCurrencyExtra,
			"PAS_ExemptFromDiscount", PAS_ExemptFromDiscount,
			"PAS_Quantity", PAS_Quantity,
			"PAS_PFactorOffTime", PAS_PFactorOffTime,
			"PAS_ManualPrice", PAS_ManualPrice,
			"PAS_ManualPriceResource", PAS_ManualPriceResource,
			"PAS_ClientTickCountDebug", Environment.TickCount,
			"PAS_StackTrace=Text", st.ToString()
		));
	}

	/// <summary>
	/// Saves a CorrectionCreditingUnit on the caller's required transaction and writes the returned
	/// id into CCU_Id.
	/// </summary>
	void InnerSaveCorrectionCreditingUnit(CorrectionCreditingUnit correctionCreditingUnit, SqlTransaction transaction) {
		// All ids, including CCU_RCU_Id_Original, are sent as held, with no NullIfZeroOrEmpty
		// step. Only the id is written back; SaveAction is not touched here, so the caller sees
		// the object's save state unchanged after this call.
		correctionCreditingUnit.CCU_Id = (int)_databaseAccess.ExecuteScalar(new ExecuteSettings {
				Transaction = transaction
			}, "k2_ods_save_correction_crediting_unit",
			"OFF_Id", correctionCreditingUnit.OFF_Id,
			"CCU_Id", correctionCreditingUnit.CCU_Id,
			"CCU_DCO_Id", correctionCreditingUnit.CCU_DCO_Id,
			"CCU_RCU_Id", correctionCreditingUnit.CCU_RCU_Id,
			"CCU_RCU_Id_Original", correctionCreditingUnit.CCU_RCU_Id_Original,
			"CCU_ManualPrice", correctionCreditingUnit.CCU_ManualPrice);
	}

	/// <summary>
	/// DEL_ValidOrder and DEL_ReadyForInvoicing are nullable bools and also go through
	/// NullIfZeroOrEmpty. The two NotTo flags are plain bools and are always sent as true or false.
	/// </summary>
	[MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.ReadWrite)]
	public int AddSubOrderConsolidation(int OFF_Id, int DEL_Id, int DEL_DEL_Id_Combination, int DEL_TRA_Id,
		int DEL_OCT_Id, int DEL_DIS_Id, bool? DEL_ValidOrder, bool? DEL_ReadyForInvoicing, bool DEL_NotToBeInvoiced,
		bool DEL_NotToBeCredited) {
		// DEL_Id and DEL_DEL_Id_Combination are sent as given. The TRA, OCT and DIS ids are
		// wrapped, so zero for those is sent as whatever that helper returns.
		return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ods_add_suborder_consolidation",
			"OFF_Id", OFF_Id,
			"DEL_Id", DEL_Id,
			"DEL_DEL_Id_Combination", DEL_DEL_Id_Combination,
			"DEL_TRA_Id", _databaseAccess.NullIfZeroOrEmpty(DEL_TRA_Id),
			"DEL_OCT_Id", _databaseAccess.NullIfZeroOrEmpty(DEL_OCT_Id),
			"DEL_DIS_Id", _databaseAccess.NullIfZeroOrEmpty(DEL_DIS_Id),
			"DEL_ValidOrder", _databaseAccess.NullIfZeroOrEmpty(DEL_ValidOrder),
			"DEL_ReadyForInvoicing", _databaseAccess.NullIfZeroOrEmpty(DEL_ReadyForInvoicing),
			"DEL_NotToBeInvoiced", DEL_NotToBeInvoiced,
			"DEL_NotToBeCredited", DEL_NotToBeCredited
		));
	}

	/// <summary>
	/// Takes only the order and sub-order ids and returns the procedure's scalar through
	/// Util.CheckForNullInteger.
	/// </summary>
	[MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.ReadWrite)]
	public int RemoveSubOrderConsolidation(int OFF_Id, int DEL_Id) {
		// The procedure named here is k2_ods_remove_suborder_combination, which does not pair by
		// name with k2_ods_add_suborder_consolidation used above.
		return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ods_remove_suborder_combination",
			"OFF_Id", OFF_Id,
			"DEL_Id", DEL_Id));
	}
}
