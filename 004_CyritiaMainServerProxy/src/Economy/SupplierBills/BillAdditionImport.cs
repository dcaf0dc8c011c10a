/*
 * Relays bill addition import operations to /EconomySupplierBillsBillAdditionImport/<method name>/
 * through the injected ICallerBase: creation, lookup, name checks, ordering, activation and
 * deletion. The class implements both IEditorDataAccess and IBillAdditionImport. Every request
 * builds a new parameter object from its arguments. No list, order or active flag is cached in
 * this class.
 */
using Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Economy.SupplierBills
{
	public class BillAdditionImport : IEditorDataAccess, IBillAdditionImport
	{
		private readonly ICallerBase _callerBase;

		public BillAdditionImport(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		/// <summary>
		/// Model.BillAdditionImport is written out in full because, inside this class, the bare
		/// name BillAdditionImport refers to the proxy class itself.
		/// </summary>
		public Model.BillAdditionImport GetSingle(Int32 OFF_Id, Int32 BAI_Id)
		{
			return _callerBase.RestCall<Model.BillAdditionImport>("/EconomySupplierBillsBillAdditionImport/GetSingle/", new BillAdditionImportGetSingleParameter() { OFF_Id = OFF_Id, BAI_Id = BAI_Id }, null);
		}
		public List<Model.BillAdditionImport> GetBillAdditionImports(Int32 OFF_Id)
		{
			return _callerBase.RestCall<List<Model.BillAdditionImport>>("/EconomySupplierBillsBillAdditionImport/GetBillAdditionImports/", new BillAdditionImportGetBillAdditionImportsParameter() { OFF_Id = OFF_Id }, null);
		}
		public Model.BillAdditionImport GetNew(Int32 OFF_Id)
		{
			return _callerBase.RestCall<Model.BillAdditionImport>("/EconomySupplierBillsBillAdditionImport/GetNew/", new BillAdditionImportGetNewParameter() { OFF_Id = OFF_Id }, null);
		}
		/// <summary>
		/// Sends the record's own BAI_Id together with BAI_Name, and returns the Boolean straight
		/// from the service.
		/// </summary>
		public Boolean NameBusy(Int32 OFF_Id, Int32 BAI_Id, String BAI_Name)
		{
			return _callerBase.RestCall<Boolean>("/EconomySupplierBillsBillAdditionImport/NameBusy/", new BillAdditionImportNameBusyParameter() { OFF_Id = OFF_Id, BAI_Id = BAI_Id, BAI_Name = BAI_Name }, null);
		}
		public void Save(Model.BillAdditionImport mod)
		{
			_callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/EconomySupplierBillsBillAdditionImport/Save/", new BillAdditionImportSaveParameter() { mod = mod }, null);
		}
		/// <summary>
		/// Takes no item id, only OFF_Id and falling, so the request applies to the office's whole
		/// list rather than a single import.
		/// </summary>
		public Boolean ChangeOrderAlpha(Int32 OFF_Id, Boolean falling)
		{
			return _callerBase.RestCall<Boolean>("/EconomySupplierBillsBillAdditionImport/ChangeOrderAlpha/", new BillAdditionImportChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling }, null);
		}
		/// <summary>
		/// From here on the id argument is named itemId instead of BAI_Id. The parameter classes
		/// use the same property name, so the two must be renamed together.
		/// </summary>
		public Boolean ChangeOrder(Int32 OFF_Id, Int32 itemId, Boolean up)
		{
			return _callerBase.RestCall<Boolean>("/EconomySupplierBillsBillAdditionImport/ChangeOrder/", new BillAdditionImportChangeOrderParameter() { OFF_Id = OFF_Id, itemId = itemId, up = up }, null);
		}
		public Boolean CheckDelete(Int32 OFF_Id, Int32 itemId)
		{
			return _callerBase.RestCall<Boolean>("/EconomySupplierBillsBillAdditionImport/CheckDelete/", new BillAdditionImportCheckDeleteParameter() { OFF_Id = OFF_Id, itemId = itemId }, null);
		}
		public Boolean Delete(Int32 OFF_Id, Int32 itemId)
		{
			return _callerBase.RestCall<Boolean>("/EconomySupplierBillsBillAdditionImport/Delete/", new BillAdditionImportDeleteParameter() { OFF_Id = OFF_Id, itemId = itemId }, null);
		}
		public Boolean SetActive(Int32 OFF_Id, Int32 itemId, Boolean active)
		{
			return _callerBase.RestCall<Boolean>("/EconomySupplierBillsBillAdditionImport/SetActive/", new BillAdditionImportSetActiveParameter() { OFF_Id = OFF_Id, itemId = itemId, active = active }, null);
		}
	}
}
