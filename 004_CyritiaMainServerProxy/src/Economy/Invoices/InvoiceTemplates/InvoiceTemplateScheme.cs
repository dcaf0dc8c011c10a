/*
 * Puts the invoice template scheme operations behind one interface that runs in-process or over
 * REST: three ways of ordering, delete checks, deletion, listing, activation, defaults, renaming,
 * saving and report lookup. Every method branches on LocalCall. When it is true, the method calls
 * the same-named method on the concrete server InvoiceTemplateScheme; when it is false, it wraps
 * the arguments in a typed parameter object and sends that through RestCall to a route built from
 * the namespace path and the method name. As a child component the class carries ParentId: the
 * setter copies it to the server object in local mode, and each remote parameter object includes
 * it as ParentId_Transport, so it should be set before the first call.
 */
using System.Data;

using Cyritia.Main.Server;
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceTemplates;
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices.InvoiceTemplates;

namespace Cyritia.Main.ServerProxy.Economy.Invoices.InvoiceTemplates
{
    public class InvoiceTemplateScheme : CallerBase, IChildK2ServerComponent, IInvoiceTemplateScheme
    {
        /// <summary>
        /// Backing field for ParentId, 0 until set; remote calls read it afresh on each request.
        /// </summary>
        private int _parentId;

        /// <summary>
        /// Typed cast of the base class's server object, read only where LocalCall is true.
        /// </summary>
        private Cyritia.Main.Server.Economy.Invoices.InvoiceTemplates.InvoiceTemplateScheme ServerReference => (Cyritia.Main.Server.Economy.Invoices.InvoiceTemplates.InvoiceTemplateScheme)UntypedServerReference;

        /// <summary>
        /// Creates the concrete server object with this proxy's connection settings and logger,
        /// typed as DatabaseAccess for CallerBase.
        /// </summary>
        public override DatabaseAccess CreateServerReferenceInstance()
        {
            return new Cyritia.Main.Server.Economy.Invoices.InvoiceTemplates.InvoiceTemplateScheme(ConnectionSettings, CyritiaLogger);
        }

        public int ParentId
        {
            get { return _parentId; }
            // Stores the value in every mode, since remote requests send it; in local mode the
            // value is also set on the server object, which must therefore already be reachable
            // through UntypedServerReference.
            set
            {
                _parentId = value;
                if (LocalCall)
                    ServerReference.ParentId = value;
            }
        }
        /// <summary>
        /// Takes only the office id and ItemId; unlike ChangeOrder, it has no direction flag.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
        {
            if (LocalCall)
            {
                return ServerReference.ChangeOrderAlpha(OFF_Id, ItemId);
            }
            else
            {
                return RestCall<bool>(
                    "/EconomyInvoicesInvoiceTemplatesInvoiceTemplateScheme/ChangeOrderAlpha/",
                    new InvoiceTemplateSchemeChangeOrderAlphaParameter()
                    {
                        OFF_Id = OFF_Id,
                        ItemId = ItemId,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }

        /// <summary>
        /// The up flag is forwarded unchanged, and the bool result comes straight from the server
        /// object or from RestCall, with no exception handling here.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int ITS_Id, bool up)
        {
            if (LocalCall)
            {
                return ServerReference.ChangeOrder(OFF_Id, ITS_Id, up);
            }
            else
            {
                return RestCall<bool>(
                    "/EconomyInvoicesInvoiceTemplatesInvoiceTemplateScheme/ChangeOrder/",
                    new InvoiceTemplateSchemeChangeOrderParameter()
                    {
                        OFF_Id = OFF_Id,
                        ITS_Id = ITS_Id,
                        up = up,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }

        /// <summary>
        /// Takes two scheme ids and forwards them in the same order on both paths, so the argument
        /// order has to match the server method's order.
        /// </summary>
        public bool ChangeOrderDrag(int OFF_Id, int ITS_Id_Move, int ITS_Id_Target)
        {
            if (LocalCall)
            {
                return ServerReference.ChangeOrderDrag(OFF_Id, ITS_Id_Move, ITS_Id_Target);
            }
            else
            {
                return RestCall<bool>(
                    "/EconomyInvoicesInvoiceTemplatesInvoiceTemplateScheme/ChangeOrderDrag/",
                    new InvoiceTemplateSchemeChangeOrderDragParameter()
                    {
                        OFF_Id = OFF_Id,
                        ITS_Id_Move = ITS_Id_Move,
                        ITS_Id_Target = ITS_Id_Target,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }

        /// <summary>
        /// Delete does not call CheckDelete, so any check before deleting is left to the caller.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int ITS_Id)
        {
            if (LocalCall)
            {
                return ServerReference.CheckDelete(OFF_Id, ITS_Id);
            }
            else
            {
                return RestCall<bool>(
                    "/EconomyInvoicesInvoiceTemplatesInvoiceTemplateScheme/CheckDelete/",
                    new InvoiceTemplateSchemeCheckDeleteParameter()
                    {
                        OFF_Id = OFF_Id,
                        ITS_Id = ITS_Id,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }

        /// <summary>
        /// Forwards OFF_Id and ITS_Id; the bool result is whatever the server object or RestCall
        /// returns.
        /// </summary>
        public bool Delete(int OFF_Id, int ITS_Id)
        {
            if (LocalCall)
            {
                return ServerReference.Delete(OFF_Id, ITS_Id);
            }
            else
            {
                return RestCall<bool>(
                    "/EconomyInvoicesInvoiceTemplatesInvoiceTemplateScheme/Delete/",
                    new InvoiceTemplateSchemeDeleteParameter()
                    {
                        OFF_Id = OFF_Id,
                        ITS_Id = ITS_Id,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }

        /// <summary>
        /// NoUse is forwarded unchanged on both paths, and ParentId_Transport also goes with the
        /// remote request.
        /// </summary>
        public DataSet GetAll(int OFF_Id, int NoUse)
        {
            if (LocalCall)
            {
                return ServerReference.GetAll(OFF_Id, NoUse);
            }
            else
            {
                return RestCall<DataSet>(
                    "/EconomyInvoicesInvoiceTemplatesInvoiceTemplateScheme/GetAll/",
                    new InvoiceTemplateSchemeGetAllParameter()
                    {
                        OFF_Id = OFF_Id,
                        NoUse = NoUse,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }

        /// <summary>
        /// Keyed by ITS_Id rather than NoUse; the server's DataSet is returned unchanged.
        /// </summary>
        public DataSet GetAllSingle(int OFF_Id, int ITS_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAllSingle(OFF_Id, ITS_Id);
            }
            else
            {
                return RestCall<DataSet>(
                    "/EconomyInvoicesInvoiceTemplatesInvoiceTemplateScheme/GetAllSingle/",
                    new InvoiceTemplateSchemeGetAllSingleParameter()
                    {
                        OFF_Id = OFF_Id,
                        ITS_Id = ITS_Id,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }

        /// <summary>
        /// ITS_Active is forwarded unchanged to the server on both paths.
        /// </summary>
        public bool SetActive(int OFF_Id, int ITS_Id, bool ITS_Active)
        {
            if (LocalCall)
            {
                return ServerReference.SetActive(OFF_Id, ITS_Id, ITS_Active);
            }
            else
            {
                return RestCall<bool>(
                    "/EconomyInvoicesInvoiceTemplatesInvoiceTemplateScheme/SetActive/",
                    new InvoiceTemplateSchemeSetActiveParameter()
                    {
                        OFF_Id = OFF_Id,
                        ITS_Id = ITS_Id,
                        ITS_Active = ITS_Active,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }

        /// <summary>
        /// Takes only the office id and the scheme id; this method decides nothing itself and
        /// returns the server's bool.
        /// </summary>
        public bool SetDefault(int OFF_Id, int ITS_Id)
        {
            if (LocalCall)
            {
                return ServerReference.SetDefault(OFF_Id, ITS_Id);
            }
            else
            {
                return RestCall<bool>(
                    "/EconomyInvoicesInvoiceTemplatesInvoiceTemplateScheme/SetDefault/",
                    new InvoiceTemplateSchemeSetDefaultParameter()
                    {
                        OFF_Id = OFF_Id,
                        ITS_Id = ITS_Id,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }

        /// <summary>
        /// ITS_Name is passed as given, and this proxy makes no null or length check.
        /// </summary>
        public bool SetName(int OFF_Id, int ITS_Id, string ITS_Name)
        {
            if (LocalCall)
            {
                return ServerReference.SetName(OFF_Id, ITS_Id, ITS_Name);
            }
            else
            {
                return RestCall<bool>(
                    "/EconomyInvoicesInvoiceTemplatesInvoiceTemplateScheme/SetName/",
                    new InvoiceTemplateSchemeSetNameParameter()
                    {
                        OFF_Id = OFF_Id,
                        ITS_Id = ITS_Id,
                        ITS_Name = ITS_Name,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }

        /// <summary>
        /// Returns the server's int result unchanged in both modes; all five arguments keep their
        /// order on the local path and map to same-named fields on the remote parameter.
        /// </summary>
        public int Save(int OFF_Id, int ITS_Id, int ITS_REP_Id, string ITS_Name, string ITS_Descr)
        {
            if (LocalCall)
            {
                return ServerReference.Save(OFF_Id, ITS_Id, ITS_REP_Id, ITS_Name, ITS_Descr);
            }
            else
            {
                // RestCall<int> types the remote result as int, matching the local return type.
                return RestCall<int>(
                    "/EconomyInvoicesInvoiceTemplatesInvoiceTemplateScheme/Save/",
                    new InvoiceTemplateSchemeSaveParameter()
                    {
                        OFF_Id = OFF_Id,
                        ITS_Id = ITS_Id,
                        ITS_REP_Id = ITS_REP_Id,
                        ITS_Name = ITS_Name,
                        ITS_Descr = ITS_Descr,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }

        /// <summary>
        /// GetSingle and GetAllSingle take the same arguments but reach different server methods
        /// and routes, so they are not interchangeable.
        /// </summary>
        public DataSet GetSingle(int OFF_Id, int ITS_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetSingle(OFF_Id, ITS_Id);
            }
            else
            {
                return RestCall<DataSet>(
                    "/EconomyInvoicesInvoiceTemplatesInvoiceTemplateScheme/GetSingle/",
                    new InvoiceTemplateSchemeGetSingleParameter()
                    {
                        OFF_Id = OFF_Id,
                        ITS_Id = ITS_Id,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }

        /// <summary>
        /// Takes only the office id; the remote request still carries ParentId_Transport, while the
        /// local call passes only OFF_Id.
        /// </summary>
        public DataSet GetAllReports(int OFF_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAllReports(OFF_Id);
            }
            else
            {
                return RestCall<DataSet>(
                    "/EconomyInvoicesInvoiceTemplatesInvoiceTemplateScheme/GetAllReports/",
                    new InvoiceTemplateSchemeGetAllReportsParameter()
                    {
                        OFF_Id = OFF_Id,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }
    }
}
