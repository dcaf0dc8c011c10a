/*
 * Forwards invoice admin fee group operations through a shared ICallerBase. Each method wraps its
 * arguments in its own parameter object and sends them to a route under
 * "/EconomyInvoicesInvoiceAdminFeesInvoiceAdminFeeGroup/" named after the method. No state is kept
 * apart from the caller, and each method is one independent call. Unlike the Save methods of
 * InvoiceExport and InvoiceTemplateScheme, Save here returns the model that comes back from the
 * call instead of nothing.
 */
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceAdminFees;
using Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee;
using Cyritia.Main.Server.Interfaces.Economy.Invoices.InvoiceAdminFees;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Economy.Invoices.InvoiceAdminFees
{
	/// <summary>
	/// IEditorDataAccess is fully qualified because Cyritia.Main.Model is not imported here. The
	/// model type is spelled out in full everywhere because the bare name would resolve to this
	/// proxy class.
	/// </summary>
	public class InvoiceAdminFeeGroup : Cyritia.Main.Model.IEditorDataAccess, IInvoiceAdminFeeGroup
	{
		private readonly ICallerBase _callerBase;

		public InvoiceAdminFeeGroup(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		public Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee.InvoiceAdminFeeGroup GetNew(int OFF_Id)
		{
			return _callerBase.RestCall<Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee.InvoiceAdminFeeGroup>("/EconomyInvoicesInvoiceAdminFeesInvoiceAdminFeeGroup/GetNew/",
															  new InvoiceAdminFeeGroupGetNewParameter() { OFF_Id = OFF_Id });
		}

		/// <summary>
		/// activeOnly is passed on as given, and the list is returned exactly as RestCall yields
		/// it, with no filtering or sorting here.
		/// </summary>
		public List<Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee.InvoiceAdminFeeGroup> Search(int OFF_Id, bool activeOnly)
		{
			return _callerBase.RestCall<List<Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee.InvoiceAdminFeeGroup>>("/EconomyInvoicesInvoiceAdminFeesInvoiceAdminFeeGroup/Search/",
																	new InvoiceAdminFeeGroupSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
		}

		public bool ChangeOrderAlpha(int OFF_Id, bool falling)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceAdminFeesInvoiceAdminFeeGroup/ChangeOrderAlpha/",
											  new InvoiceAdminFeeGroupChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
		}

		public Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee.InvoiceAdminFeeGroup GetSingle(int OFF_Id, int IAG_Id)
		{
			return _callerBase.RestCall<Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee.InvoiceAdminFeeGroup>("/EconomyInvoicesInvoiceAdminFeesInvoiceAdminFeeGroup/GetSingle/",
													   new InvoiceAdminFeeGroupGetSingleParameter() { OFF_Id = OFF_Id, IAG_Id = IAG_Id });
		}

		/// <summary>
		/// Returns what RestCall gives back for the Save route, not mod itself, so a caller that
		/// reads values after saving should use the return value.
		/// </summary>
		public Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee.InvoiceAdminFeeGroup Save(Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee.InvoiceAdminFeeGroup mod)
		{
			return _callerBase.RestCall<Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee.InvoiceAdminFeeGroup>("/EconomyInvoicesInvoiceAdminFeesInvoiceAdminFeeGroup/Save/",
															  new InvoiceAdminFeeGroupSaveParameter() { mod = mod });
		}

		public bool ChangeOrder(int OFF_Id, int IAG_Id, bool up)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceAdminFeesInvoiceAdminFeeGroup/ChangeOrder/",
											  new InvoiceAdminFeeGroupChangeOrderParameter() { OFF_Id = OFF_Id, IAG_Id = IAG_Id, up = up });
		}

		public bool CheckDelete(int OFF_Id, int IAG_Id)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceAdminFeesInvoiceAdminFeeGroup/CheckDelete/",
											  new InvoiceAdminFeeGroupCheckDeleteParameter() { OFF_Id = OFF_Id, IAG_Id = IAG_Id });
		}

		/// <summary>
		/// Delete does not call CheckDelete first. The two are separate calls on the same OFF_Id
		/// and IAG_Id pair.
		/// </summary>
		public bool Delete(int OFF_Id, int IAG_Id)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceAdminFeesInvoiceAdminFeeGroup/Delete/",
											  new InvoiceAdminFeeGroupDeleteParameter() { OFF_Id = OFF_Id, IAG_Id = IAG_Id });
		}

		public bool SetActive(int OFF_Id, int IAG_Id, bool IAG_Active)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceAdminFeesInvoiceAdminFeeGroup/SetActive/",
											  new InvoiceAdminFeeGroupSetActiveParameter() { OFF_Id = OFF_Id, IAG_Id = IAG_Id, IAG_Active = IAG_Active });
		}

		public bool SetDefault(int OFF_Id, int IAG_Id)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceAdminFeesInvoiceAdminFeeGroup/SetDefault/",
											  new InvoiceAdminFeeGroupSetDefaultParameter() { OFF_Id = OFF_Id, IAG_Id = IAG_Id });
		}
	}
}
