/*
 * Forwards invoice reminder and reminder occasion operations through a shared ICallerBase. Each
 * method wraps its arguments in a parameter object and sends it to a route under
 * "/EconomyInvoicesInvoiceReminder/" named after the method. Occasions are addressed by IRO_Id and
 * reminders by IRE_Id. The class keeps no state besides the caller, so any order between creating,
 * closing and deleting comes from the callers, not from here.
 */
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.Economy.Invoices
{
	/// <summary>
	/// Unlike the editor proxies, this type does not implement IEditorDataAccess and implements
	/// only IInvoiceReminder.
	/// </summary>
	public class InvoiceReminder : IInvoiceReminder
	{
		private readonly ICallerBase _callerBase;

		public InvoiceReminder(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		public List<InvoiceReminderOccasion> GetOccasions2(int OFF_Id, bool LatestOnly)
		{
			return _callerBase.RestCall<List<InvoiceReminderOccasion>>("/EconomyInvoicesInvoiceReminder/GetOccasions2/",
																	   new InvoiceReminderGetOccasions2Parameter() { OFF_Id = OFF_Id, LatestOnly = LatestOnly });
		}

		/// <summary>
		/// Takes the same eight arguments as SearchInvoicesReminders and differs only in route,
		/// parameter type and result shape: a typed list here and a DataSet there. A new search
		/// criterion has to be added to both methods and both parameter types to keep them alike.
		/// </summary>
		public List<Cyritia.Main.Model.InvoiceReminder> SearchInvoicesReminders2(int OFF_Id, Cyritia.Main.Model.Economy.Invoices.InvoiceReminder.SearchModes SearchMode, string SearchKey, System.DateTime DateFrom, System.DateTime DateTo, bool OpenOnly, bool UnpaidOnly, int REG_Id)
		{
			return _callerBase.RestCall<List<Cyritia.Main.Model.InvoiceReminder>>("/EconomyInvoicesInvoiceReminder/SearchInvoicesReminders2/",
															   new InvoiceReminderSearchInvoicesReminders2Parameter() { OFF_Id = OFF_Id, SearchMode = SearchMode, SearchKey = SearchKey, DateFrom = DateFrom, DateTo = DateTo, OpenOnly = OpenOnly, UnpaidOnly = UnpaidOnly, REG_Id = REG_Id });
		}

		/// <summary>
		/// DateFrom and DateTo are written as System.DateTime because System is not imported in
		/// this file. They and SearchKey go into the parameter object unchanged, with no range or
		/// null check, so a DateFrom after DateTo or a null SearchKey is forwarded as is.
		/// </summary>
		public DataSet SearchInvoicesReminders(int OFF_Id, Cyritia.Main.Model.Economy.Invoices.InvoiceReminder.SearchModes SearchMode, string SearchKey, System.DateTime DateFrom, System.DateTime DateTo, bool OpenOnly, bool UnpaidOnly, int REG_Id)
		{
			return _callerBase.RestCall<DataSet>("/EconomyInvoicesInvoiceReminder/SearchInvoicesReminders/",
																	   new InvoiceReminderSearchInvoicesRemindersParameter() { OFF_Id = OFF_Id, SearchMode = SearchMode, SearchKey = SearchKey, DateFrom = DateFrom, DateTo = DateTo, OpenOnly = OpenOnly, UnpaidOnly = UnpaidOnly, REG_Id = REG_Id });
		}

		public bool DeleteInvoiceReminder(int OFF_Id, int IRE_Id)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceReminder/DeleteInvoiceReminder/",
											  new InvoiceReminderDeleteInvoiceReminderParameter() { OFF_Id = OFF_Id, IRE_Id = IRE_Id });
		}

		/// <summary>
		/// The CheckDelete methods only ask. DeleteOccasion and DeleteInvoiceReminder do not call
		/// them, so the caller decides whether to check first.
		/// </summary>
		public bool CheckDeleteOccasion(int OFF_Id, int IRO_Id)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceReminder/CheckDeleteOccasion/",
											  new InvoiceReminderCheckDeleteOccasionParameter() { OFF_Id = OFF_Id, IRO_Id = IRO_Id });
		}

		public bool CheckDeleteReminder(int OFF_Id, int IRE_Id)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceReminder/CheckDeleteReminder/",
											  new InvoiceReminderCheckDeleteReminderParameter() { OFF_Id = OFF_Id, IRE_Id = IRE_Id });
		}

		public bool CloseOccasion(int OFF_Id, int IRO_Id)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceReminder/CloseOccasion/",
											  new InvoiceReminderCloseOccasionParameter() { OFF_Id = OFF_Id, IRO_Id = IRO_Id });
		}

		public bool DeleteOccasion(int OFF_Id, int IRO_Id)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceReminder/DeleteOccasion/",
											  new InvoiceReminderDeleteOccasionParameter() { OFF_Id = OFF_Id, IRO_Id = IRO_Id });
		}

		public int CreateOccasion(int OFF_Id, int USR_Id, int REG_Id, System.DateTime IRO_CreateDate)
		{
			return _callerBase.RestCall<int>("/EconomyInvoicesInvoiceReminder/CreateOccasion/",
											 new InvoiceReminderCreateOccasionParameter() { OFF_Id = OFF_Id, USR_Id = USR_Id, REG_Id = REG_Id, IRO_CreateDate = IRO_CreateDate });
		}

		/// <summary>
		/// Days and recreateExisting travel in the same parameter object as the ids. Nothing here
		/// validates Days, so zero or a negative value reaches the call unchanged.
		/// </summary>
		public bool CreateReminder(int OFF_Id, int IRO_Id, int IRT_Id, int REG_Id, int Days, bool recreateExisting)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceReminder/CreateReminder/",
											  new InvoiceReminderCreateReminderParameter() { OFF_Id = OFF_Id, IRO_Id = IRO_Id, IRT_Id = IRT_Id, REG_Id = REG_Id, Days = Days, recreateExisting = recreateExisting });
		}

		public bool CheckExistsOpenOccasions(int OFF_Id)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesInvoiceReminder/CheckExistsOpenOccasions/",
											  new InvoiceReminderCheckExistsOpenOccasionsParameter() { OFF_Id = OFF_Id });
		}
	}
}
