/*
 * Forwards invoice template scheme operations through a shared ICallerBase. Each method wraps its
 * arguments in a parameter object for a route under "/EconomyInvoicesInvoiceTemplateScheme/" named
 * after the method. No state is kept besides the caller. Every method is a single call whose
 * result, if any, is returned as RestCall yields it.
 */
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Economy.Invoices
{
	/// <summary>
	/// Model references are fully qualified because inside this class the bare name
	/// InvoiceTemplateScheme resolves to the proxy itself.
	/// </summary>
	public class InvoiceTemplateScheme : IEditorDataAccess, IInvoiceTemplateScheme
	{
		private readonly ICallerBase _callerBase;

		public InvoiceTemplateScheme(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		public Cyritia.Main.Model.InvoiceTemplateScheme GetNew(int OFF_Id)
		{
			return _callerBase.RestCall<Cyritia.Main.Model.InvoiceTemplateScheme>("/EconomyInvoicesInvoiceTemplateScheme/GetNew/",
															   new InvoiceTemplateSchemeGetNewParameter() { OFF_Id = OFF_Id });
		}

		public bool ChangeOrder(int OFF_Id, int ITS_Id, bool up)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceTemplateScheme/ChangeOrder/",
												 new InvoiceTemplateSchemeChangeOrderParameter() { OFF_Id = OFF_Id, ITS_Id = ITS_Id, up = up });
		}

		public bool CheckDelete(int OFF_Id, int ITS_Id)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceTemplateScheme/CheckDelete/",
												 new InvoiceTemplateSchemeCheckDeleteParameter() { OFF_Id = OFF_Id, ITS_Id = ITS_Id });
		}

		/// <summary>
		/// Delete does not call CheckDelete first. Both take the same OFF_Id and ITS_Id pair.
		/// </summary>
		public bool Delete(int OFF_Id, int ITS_Id)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceTemplateScheme/Delete/",
												 new InvoiceTemplateSchemeDeleteParameter() { OFF_Id = OFF_Id, ITS_Id = ITS_Id });
		}

		/// <summary>
		/// Unlike InvoiceExport, whose list method is named Search and whose GetAll returns a
		/// DataSet, GetAll here returns a typed list.
		/// </summary>
		public List<Cyritia.Main.Model.InvoiceTemplateScheme> GetAll(int OFF_Id, bool activeOnly)
		{
			return _callerBase.RestCall<List<Cyritia.Main.Model.InvoiceTemplateScheme>>("/EconomyInvoicesInvoiceTemplateScheme/GetAll/",
																					new InvoiceTemplateSchemeGetAllParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
		}

		public bool SetActive(int OFF_Id, int ITS_Id, bool ITS_Active)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceTemplateScheme/SetActive/",
																			   new InvoiceTemplateSchemeSetActiveParameter() { OFF_Id = OFF_Id, ITS_Id = ITS_Id, ITS_Active = ITS_Active });
		}

		public bool SetDefault(int OFF_Id, int ITS_Id)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceTemplateScheme/SetDefault/",
																			   new InvoiceTemplateSchemeSetDefaultParameter() { OFF_Id = OFF_Id, ITS_Id = ITS_Id });
		}

		/// <summary>
		/// Save sends mod and discards the NoResult value, so the caller gets no object back from
		/// this method. Reading the stored record afterwards takes a separate call such as
		/// GetSingle.
		/// </summary>
		public void Save(Cyritia.Main.Model.InvoiceTemplateScheme mod)
		{
			_callerBase.RestCall<NoResult>("/EconomyInvoicesInvoiceTemplateScheme/Save/",
												 new InvoiceTemplateSchemeSaveParameter() { mod = mod });
		}

		public Cyritia.Main.Model.InvoiceTemplateScheme GetSingle(int OFF_Id, int ITS_Id)
		{
			return _callerBase.RestCall<Cyritia.Main.Model.InvoiceTemplateScheme>("/EconomyInvoicesInvoiceTemplateScheme/GetSingle/",
																			   new InvoiceTemplateSchemeGetSingleParameter() { OFF_Id = OFF_Id, ITS_Id = ITS_Id });
		}

		/// <summary>
		/// The flag is named descending here, while the matching methods in InvoiceExport and
		/// InvoiceAdminFeeGroup call it falling. The name only has to match the property on
		/// InvoiceTemplateSchemeChangeOrderAlphaParameter.
		/// </summary>
		public bool ChangeOrderAlpha(int OFF_Id, bool descending)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceTemplateScheme/ChangeOrderAlpha/",
													  new InvoiceTemplateSchemeChangeOrderAlphaParameter() { OFF_Id = OFF_Id, descending = descending });
		}
	}
}
