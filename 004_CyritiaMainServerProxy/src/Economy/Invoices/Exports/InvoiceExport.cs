/*
 * Forwards every invoice export operation to the server through one shared ICallerBase. Each
 * method packs its arguments into a matching parameter object and calls RestCall with a fixed
 * route: the prefix "/EconomyInvoicesExportsInvoiceExport/" followed by the method name. The class
 * keeps no state besides that caller, so calls can be made in any order and none depends on an
 * earlier one here. Results come back as typed models, lists of models or DataSets, depending on
 * the type argument given to RestCall.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.Invoices.Exports;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.Economy.Invoices.Exports
{
	/// <summary>
	/// Inside this class the bare name InvoiceExport means this proxy type, not the model of the
	/// same name, so every model reference is written as Cyritia.Main.Model.InvoiceExport.
	/// </summary>
	public class InvoiceExport : IEditorDataAccess, IInvoiceExport
	{
		/// <summary>
		/// Set once in the constructor and reused by every call. There is no null check, so a null
		/// caller only shows up as a NullReferenceException on the first method call.
		/// </summary>
		private readonly ICallerBase _callerBase;

		public InvoiceExport(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		public Cyritia.Main.Model.InvoiceExport GetNew(int OFF_Id)
		{
			return _callerBase.RestCall<Cyritia.Main.Model.InvoiceExport>("/EconomyInvoicesExportsInvoiceExport/GetNew/",
													   new InvoiceExportGetNewParameter() { OFF_Id = OFF_Id });
		}

		public List<Cyritia.Main.Model.InvoiceExport> Search(int OFF_Id, bool ActiveOnly)
		{
			return _callerBase.RestCall<List<Cyritia.Main.Model.InvoiceExport>>("/EconomyInvoicesExportsInvoiceExport/Search/",
															 new InvoiceExportSearchParameter() { OFF_Id = OFF_Id, ActiveOnly = ActiveOnly });
		}

		public Cyritia.Main.Model.InvoiceExport GetSingle(int OFF_Id, int IES_Id)
		{
			return _callerBase.RestCall<Cyritia.Main.Model.InvoiceExport>("/EconomyInvoicesExportsInvoiceExport/GetSingle/",
																new InvoiceExportGetSingleParameter() { OFF_Id = OFF_Id, IES_Id = IES_Id });
		}

		public DataSet GetSingleDs(int OFF_Id, int IES_Id)
		{
			return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoiceExport/GetSingleDs/",
																		new InvoiceExportGetSingleDsParameter() { OFF_Id = OFF_Id, IES_Id = IES_Id });
		}

		/// <summary>
		/// The NoResult type argument lets the generic RestCall serve a call that has nothing to
		/// return. Its result is discarded, so this method gives the caller nothing back about what
		/// was saved.
		/// </summary>
		public void Save(Cyritia.Main.Model.InvoiceExport mod)
		{
			_callerBase.RestCall<NoResult>("/EconomyInvoicesExportsInvoiceExport/Save/",
																			new InvoiceExportSaveParameter() { mod = mod });
		}

		public int SaveCodes(InvoiceExportCode mod)
		{
			return _callerBase.RestCall<int>("/EconomyInvoicesExportsInvoiceExport/SaveCodes/",
											 new InvoiceExportSaveCodesParameter() { mod = mod });
		}

		/// <summary>
		/// CheckDelete and Delete are separate calls, and Delete does not call CheckDelete, so a
		/// caller that wants the check must make it first.
		/// </summary>
		public bool CheckDelete(int OFF_Id, int IES_Id)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesExportsInvoiceExport/CheckDelete/",
											  new InvoiceExportCheckDeleteParameter() { OFF_Id = OFF_Id, IES_Id = IES_Id });
		}

		public bool Delete(int OFF_Id, int IES_Id)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesExportsInvoiceExport/Delete/",
											  new InvoiceExportDeleteParameter() { OFF_Id = OFF_Id, IES_Id = IES_Id });
		}

		public bool SetActive(int OFF_Id, int IES_Id, bool IES_Active)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesExportsInvoiceExport/SetActive/",
											  new InvoiceExportSetActiveParameter() { OFF_Id = OFF_Id, IES_Id = IES_Id, IES_Active = IES_Active });
		}

		public DataSet GetAll(int OFF_Id, bool ActiveOnly)
		{
			return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoiceExport/GetAll/",
												 new InvoiceExportGetAllParameter() { OFF_Id = OFF_Id, ActiveOnly = ActiveOnly });
		}

		public DataSet GetAllSingle(int OFF_Id, int IES_Id)
		{
			return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoiceExport/GetAllSingle/",
																new InvoiceExportGetAllSingleParameter() { OFF_Id = OFF_Id, IES_Id = IES_Id });
		}

		public DataSet GetAllReports(int OFF_Id)
		{
			return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoiceExport/GetAllReports/",
			   new InvoiceExportGetAllReportsParameter() { OFF_Id = OFF_Id });
		}

		public DataSet GetAllTypes(int OFF_Id)
		{
			return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoiceExport/GetAllTypes/",
												 new InvoiceExportGetAllTypesParameter() { OFF_Id = OFF_Id });
		}

		public DataSet GetAllRegions(int OFF_Id)
		{
			return _callerBase.RestCall<DataSet>("/EconomyInvoicesExportsInvoiceExport/GetAllRegions/",
												 new InvoiceExportGetAllRegionsParameter() { OFF_Id = OFF_Id });
		}

		public List<InvoiceExportCode> GetAllCodes(int OFF_Id, int IES_Id)
		{
			return _callerBase.RestCall<List<InvoiceExportCode>>("/EconomyInvoicesExportsInvoiceExport/GetAllCodes/",
															 new InvoiceExportGetAllCodesParameter() { OFF_Id = OFF_Id, IES_Id = IES_Id });
		}

		/// <summary>
		/// Up is forwarded as given, and the bool result is whatever RestCall returns, with no
		/// check in this method.
		/// </summary>
		public bool ChangeOrder(int OFF_Id, int IES_Id, bool Up)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesExportsInvoiceExport/ChangeOrder/",
											  new InvoiceExportChangeOrderParameter() { OFF_Id = OFF_Id, IES_Id = IES_Id, Up = Up });
		}

		public bool ChangeOrderAlpha(int OFF_Id, bool falling)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesExportsInvoiceExport/ChangeOrderAlpha/",
											  new InvoiceExportChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
		}
	}
}
