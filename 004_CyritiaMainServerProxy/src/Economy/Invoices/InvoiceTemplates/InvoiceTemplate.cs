/*
 * Carries out operations on invoice templates: naming, activation, default choice, ordering,
 * copying, deletion checks, deletion, saving and several DataSet lookups. Each method runs locally
 * or remotely according to LocalCall. The class also carries a ParentId. Its setter pushes the
 * value into the server object only in local mode, and every remote call copies it into
 * ParentId_Transport. Setting ParentId therefore has to come before any call whose result depends
 * on it. DataSets and bool results are passed back unchanged.
 */
using Cyritia.Main.Server;
using System.Data;
using Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices.InvoiceTemplates;
using System.Net.Http;
using NodaTime;
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceTemplates;
using NodaTime.Serialization.JsonNet;
using Newtonsoft.Json;
using Cyritia.Main.Utility;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Economy.Invoices.InvoiceTemplates
{
    /// <summary>
    /// Server proxy class for Invoice templates
    /// </summary>
    public class InvoiceTemplate : CallerBase, IChildK2ServerComponent, IInvoiceTemplate
    {
        /// <summary>
        /// The explicit cast yields null for a null base reference and throws InvalidCastException
        /// for any other type, so it has to agree with CreateServerReferenceInstance below.
        /// </summary>
        private Server.Economy.Invoices.InvoiceTemplates.InvoiceTemplate ServerReference
        {
            get { return (Server.Economy.Invoices.InvoiceTemplates.InvoiceTemplate)this.UntypedServerReference; }
        }

        /// <summary>
        /// The server object is built with the same ConnectionSettings and CyritiaLogger as this
        /// proxy. Only the LocalCall branches and the ParentId setter use it.
        /// </summary>
        public override Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.Economy.Invoices.InvoiceTemplates.InvoiceTemplate(ConnectionSettings, CyritiaLogger);
        }

        /// <summary>
        /// Every remote call reads this value. It holds 0 until ParentId is first assigned.
        /// </summary>
        private int _parentId;
        public int ParentId
        {
            get =>  _parentId;
            // Local calls pass no ParentId argument, so in local mode the server object gets its
            // own copy at the moment of assignment. A value set while LocalCall is false stays
            // only in this field and is not copied to the server object.
            set
            {
                _parentId = value;
                if (LocalCall) ServerReference.ParentId = value;
            }
        }

		/// <summary>
		/// SetName
		/// </summary>
		public bool SetName(int OFF_Id, int ITE_Id, string ITE_Name)
		{
			if(LocalCall)
			{
				return this.ServerReference.SetName(OFF_Id, ITE_Id, ITE_Name);
			}
			// On the remote path, ParentId travels as ParentId_Transport next to the method's own
			// arguments. A local call gets the same value through the server object's ParentId
			// property.
			return RestCall<bool>("/EconomyInvoicesInvoiceTemplatesInvoiceTemplate/SetName/",new InvoiceTemplateSetNameParameter { OFF_Id = OFF_Id, ITE_Id = ITE_Id, ITE_Name = ITE_Name, ParentId_Transport = ParentId}, null);
		}

		/// <summary>
		/// CopySingle
		/// </summary>
		public bool CopySingle(int OFF_Id, int IPT_Id, int ITS_Id_From, int ITS_Id_To)
		{
			if(LocalCall)
			{
				// The arguments are forwarded in the order OFF_Id, IPT_Id, ITS_Id_From, ITS_Id_To.
				// All four are int, so swapping the from and to ids compiles without warning.
				return this.ServerReference.CopySingle(OFF_Id, IPT_Id, ITS_Id_From, ITS_Id_To);
			}
			return RestCall<bool>("/EconomyInvoicesInvoiceTemplatesInvoiceTemplate/CopySingle/",new InvoiceTemplateCopySingleParameter { OFF_Id = OFF_Id, IPT_Id = IPT_Id, ITS_Id_From = ITS_Id_From, ITS_Id_To = ITS_Id_To, ParentId_Transport = ParentId}, null);
		}

		/// <summary>
		/// GetAll
		/// </summary>
		public DataSet GetAll(int OFF_Id, int ITS_Id)
		{
			// Filters by ITS_Id. GetAllSingle below filters by IPT_Id instead, and
			// GetSingleBySchemeAndPeriodType takes both.
			if(LocalCall)
			{
				return this.ServerReference.GetAll(OFF_Id, ITS_Id);
			}
			return RestCall<DataSet>("/EconomyInvoicesInvoiceTemplatesInvoiceTemplate/GetAll/",new InvoiceTemplateGetAllParameter { OFF_Id = OFF_Id, ITS_Id = ITS_Id, ParentId_Transport = ParentId}, null);
		}

		/// <summary>
		/// GetAllSingle
		/// </summary>
		public DataSet GetAllSingle(int OFF_Id, int IPT_Id)
		{
			if(LocalCall)
			{
				return this.ServerReference.GetAllSingle(OFF_Id, IPT_Id);
			}
			return RestCall<DataSet>("/EconomyInvoicesInvoiceTemplatesInvoiceTemplate/GetAllSingle/",new InvoiceTemplateGetAllSingleParameter { OFF_Id = OFF_Id, IPT_Id = IPT_Id, ParentId_Transport = ParentId}, null);
		}

		/// <summary>
		/// SetActive
		/// </summary>
		public bool SetActive(int OFF_Id, int ITE_Id, bool ITE_Active)
		{
			if(LocalCall)
			{
				return this.ServerReference.SetActive(OFF_Id, ITE_Id, ITE_Active);
			}
			return RestCall<bool>("/EconomyInvoicesInvoiceTemplatesInvoiceTemplate/SetActive/",new InvoiceTemplateSetActiveParameter { OFF_Id = OFF_Id, ITE_Id = ITE_Id, ITE_Active = ITE_Active, ParentId_Transport = ParentId}, null);
		}

		/// <summary>
		/// SetDefault
		/// </summary>
		public bool SetDefault(int OFF_Id, int ITE_Id)
		{
			if(LocalCall)
			{
				return this.ServerReference.SetDefault(OFF_Id, ITE_Id);
			}
			return RestCall<bool>("/EconomyInvoicesInvoiceTemplatesInvoiceTemplate/SetDefault/",new InvoiceTemplateSetDefaultParameter { OFF_Id = OFF_Id, ITE_Id = ITE_Id, ParentId_Transport = ParentId}, null);
		}

		/// <summary>
		/// GetSingleBySchemeAndPeriodType
		/// </summary>
		public DataSet GetSingleBySchemeAndPeriodType(int OFF_Id, int ITS_Id, int IPT_Id)
		{
			if(LocalCall)
			{
				return this.ServerReference.GetSingleBySchemeAndPeriodType(OFF_Id, ITS_Id, IPT_Id);
			}
			return RestCall<DataSet>("/EconomyInvoicesInvoiceTemplatesInvoiceTemplate/GetSingleBySchemeAndPeriodType/",new InvoiceTemplateGetSingleBySchemeAndPeriodTypeParameter { OFF_Id = OFF_Id, ITS_Id = ITS_Id, IPT_Id = IPT_Id, ParentId_Transport = ParentId}, null);
		}

		/// <summary>
		/// ChangeOrderAlpha
		/// </summary>
		public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
		{
			if(LocalCall)
			{
				// This method takes ItemId rather than ITE_Id. The parameter object field keeps
				// the name ItemId, so the two have to stay in step.
				return this.ServerReference.ChangeOrderAlpha(OFF_Id, ItemId);
			}
			return RestCall<bool>("/EconomyInvoicesInvoiceTemplatesInvoiceTemplate/ChangeOrderAlpha/",new InvoiceTemplateChangeOrderAlphaParameter { OFF_Id = OFF_Id, ItemId = ItemId, ParentId_Transport = ParentId}, null);
		}

		/// <summary>
		/// ChangeOrder
		/// </summary>
		public bool ChangeOrder(int OFF_Id, int ITE_Id, bool up)
		{
			if(LocalCall)
			{
				// The up flag is forwarded as given. Any movement or bounds handling happens on
				// the server side.
				return this.ServerReference.ChangeOrder(OFF_Id, ITE_Id, up);
			}
			return RestCall<bool>("/EconomyInvoicesInvoiceTemplatesInvoiceTemplate/ChangeOrder/",new InvoiceTemplateChangeOrderParameter { OFF_Id = OFF_Id, ITE_Id = ITE_Id, up = up, ParentId_Transport = ParentId}, null);
		}

		/// <summary>
		/// CheckDelete
		/// </summary>
		public bool CheckDelete(int OFF_Id, int ITE_Id)
		{
			if(LocalCall)
			{
				// CheckDelete and Delete are independent calls. Delete does not run the check
				// itself, so a caller that wants the check must call CheckDelete first.
				return this.ServerReference.CheckDelete(OFF_Id, ITE_Id);
			}
			return RestCall<bool>("/EconomyInvoicesInvoiceTemplatesInvoiceTemplate/CheckDelete/",new InvoiceTemplateCheckDeleteParameter { OFF_Id = OFF_Id, ITE_Id = ITE_Id, ParentId_Transport = ParentId}, null);
		}

		/// <summary>
		/// Delete
		/// </summary>
		public bool Delete(int OFF_Id, int ITE_Id)
		{
			if(LocalCall)
			{
				return this.ServerReference.Delete(OFF_Id, ITE_Id);
			}
			return RestCall<bool>("/EconomyInvoicesInvoiceTemplatesInvoiceTemplate/Delete/",new InvoiceTemplateDeleteParameter { OFF_Id = OFF_Id, ITE_Id = ITE_Id, ParentId_Transport = ParentId}, null);
		}

		/// <summary>
		/// GetReminderTemplatesBySchemeAndPeriodType
		/// </summary>
		public DataSet GetReminderTemplatesBySchemeAndPeriodType(int OFF_Id, int ITS_Id, int IPT_Id)
		{
			if(LocalCall)
			{
				return this.ServerReference.GetReminderTemplatesBySchemeAndPeriodType(OFF_Id, ITS_Id, IPT_Id);
			}
			return RestCall<DataSet>("/EconomyInvoicesInvoiceTemplatesInvoiceTemplate/GetReminderTemplatesBySchemeAndPeriodType/",new InvoiceTemplateGetReminderTemplatesBySchemeAndPeriodTypeParameter { OFF_Id = OFF_Id, ITS_Id = ITS_Id, IPT_Id = IPT_Id, ParentId_Transport = ParentId}, null);
		}

		/// <summary>
		/// GetAllReports
		/// </summary>
		public DataSet GetAllReports(int OFF_Id)
		{
			if(LocalCall)
			{
				return this.ServerReference.GetAllReports(OFF_Id);
			}
			return RestCall<DataSet>("/EconomyInvoicesInvoiceTemplatesInvoiceTemplate/GetAllReports/",new InvoiceTemplateGetAllReportsParameter { OFF_Id = OFF_Id, ParentId_Transport = ParentId}, null);
		}

		/// <summary>
		/// Save
		/// </summary>
		public bool Save(int OFF_Id, int ITE_ITS_Id, int ITE_IPT_Id, int ITE_IRT_Id, int ITE_REP_Id, int ITE_REP_Id_Specification, int ITE_IAM_Id, bool ITE_PrintFreightBills)
		{
			if(LocalCall)
			{
				// Eight positional arguments are forwarded, most of them int ids. An argument swap
				// compiles silently, and no ITE_Id is sent.
				return this.ServerReference.Save(OFF_Id, ITE_ITS_Id, ITE_IPT_Id, ITE_IRT_Id, ITE_REP_Id, ITE_REP_Id_Specification, ITE_IAM_Id, ITE_PrintFreightBills);
			}
			// Each argument maps field by field onto InvoiceTemplateSaveParameter, plus
			// ParentId_Transport.
			return RestCall<bool>("/EconomyInvoicesInvoiceTemplatesInvoiceTemplate/Save/",new InvoiceTemplateSaveParameter { OFF_Id = OFF_Id, ITE_ITS_Id = ITE_ITS_Id, ITE_IPT_Id = ITE_IPT_Id, ITE_IRT_Id = ITE_IRT_Id, ITE_REP_Id = ITE_REP_Id, ITE_REP_Id_Specification = ITE_REP_Id_Specification, ITE_IAM_Id = ITE_IAM_Id, ITE_PrintFreightBills = ITE_PrintFreightBills, ParentId_Transport = ParentId}, null);
		}
    }
}
