/*
 * Puts the invoice admin fee operations (reordering, delete checks, deletion, listing, activation,
 * defaults and renaming) behind one interface that works in-process or over REST. Each method
 * tests LocalCall: when it is true, the method forwards its arguments to the concrete server
 * InvoiceAdminFee; otherwise it packs them into a typed parameter object and passes that to
 * RestCall with a route made of the namespace path and the method name. The class is a child
 * component, so ParentId should be set before use: the setter copies it onto the server object in
 * local mode, and every remote request carries it as ParentId_Transport.
 */
using System.Data;

using Cyritia.Main.Server;
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceAdminFees;
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices.InvoiceAdminFees;

namespace Cyritia.Main.ServerProxy.Economy.Invoices.InvoiceAdminFees
{
    public class InvoiceAdminFee : CallerBase, IChildK2ServerComponent, IInvoiceAdminFee
    {
        /// <summary>
        /// Backing field for ParentId, which stays 0 until it is set; remote calls read it at call
        /// time, so changing it between calls changes the parent sent with later requests.
        /// </summary>
        private int _parentId;

        /// <summary>
        /// Casts the base class's untyped server object to the concrete type; only local paths and
        /// the ParentId setter in local mode read this property.
        /// </summary>
        private Cyritia.Main.Server.Economy.Invoices.InvoiceAdminFees.InvoiceAdminFee ServerReference => (Cyritia.Main.Server.Economy.Invoices.InvoiceAdminFees.InvoiceAdminFee)UntypedServerReference;

        /// <summary>
        /// Creates the concrete server InvoiceAdminFee from this proxy's ConnectionSettings and
        /// CyritiaLogger and returns it as DatabaseAccess for the base class.
        /// </summary>
        public override DatabaseAccess CreateServerReferenceInstance()
        {
            return new Cyritia.Main.Server.Economy.Invoices.InvoiceAdminFees.InvoiceAdminFee(ConnectionSettings, CyritiaLogger);
        }

        public int ParentId
        {
            get { return _parentId; }
            // The local copy is kept in every mode because remote requests send it; only in local
            // mode is the value also pushed to the server object, which must then be reachable
            // through UntypedServerReference.
            set
            {
                _parentId = value;
                if (LocalCall)
                    ServerReference.ParentId = value;
            }
        }
        /// <summary>
        /// Neither branch catches exceptions, so a failure in the server object or in RestCall
        /// reaches the caller; the bool result is returned unchanged.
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
                    "/EconomyInvoicesInvoiceAdminFeesInvoiceAdminFee/ChangeOrderAlpha/",
                    new InvoiceAdminFeeChangeOrderAlphaParameter()
                    {
                        OFF_Id = OFF_Id,
                        ItemId = ItemId,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }

        /// <summary>
        /// The up flag is forwarded unchanged on both paths.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int IAF_Id, bool up)
        {
            if (LocalCall)
            {
                return ServerReference.ChangeOrder(OFF_Id, IAF_Id, up);
            }
            else
            {
                return RestCall<bool>(
                    "/EconomyInvoicesInvoiceAdminFeesInvoiceAdminFee/ChangeOrder/",
                    new InvoiceAdminFeeChangeOrderParameter()
                    {
                        OFF_Id = OFF_Id,
                        IAF_Id = IAF_Id,
                        up = up,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }

        /// <summary>
        /// Delete below does not call CheckDelete, so running the check before deleting is up to
        /// the caller.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int IAF_Id)
        {
            if (LocalCall)
            {
                return ServerReference.CheckDelete(OFF_Id, IAF_Id);
            }
            else
            {
                return RestCall<bool>(
                    "/EconomyInvoicesInvoiceAdminFeesInvoiceAdminFee/CheckDelete/",
                    new InvoiceAdminFeeCheckDeleteParameter()
                    {
                        OFF_Id = OFF_Id,
                        IAF_Id = IAF_Id,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }

        public bool Delete(int OFF_Id, int IAF_Id)
        {
            if (LocalCall)
            {
                return ServerReference.Delete(OFF_Id, IAF_Id);
            }
            else
            {
                return RestCall<bool>(
                    "/EconomyInvoicesInvoiceAdminFeesInvoiceAdminFee/Delete/",
                    new InvoiceAdminFeeDeleteParameter()
                    {
                        OFF_Id = OFF_Id,
                        IAF_Id = IAF_Id,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }

        /// <summary>
        /// On the remote path IAG_Id is sent alongside ParentId_Transport, while the local call
        /// passes only OFF_Id and IAG_Id.
        /// </summary>
        public DataSet GetAll(int OFF_Id, int IAG_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAll(OFF_Id, IAG_Id);
            }
            else
            {
                return RestCall<DataSet>(
                    "/EconomyInvoicesInvoiceAdminFeesInvoiceAdminFee/GetAll/",
                    new InvoiceAdminFeeGetAllParameter()
                    {
                        OFF_Id = OFF_Id,
                        IAG_Id = IAG_Id,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }

        /// <summary>
        /// Works like GetAll but is keyed by IAF_Id instead of IAG_Id.
        /// </summary>
        public DataSet GetAllSingle(int OFF_Id, int IAF_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAllSingle(OFF_Id, IAF_Id);
            }
            else
            {
                return RestCall<DataSet>(
                    "/EconomyInvoicesInvoiceAdminFeesInvoiceAdminFee/GetAllSingle/",
                    new InvoiceAdminFeeGetAllSingleParameter()
                    {
                        OFF_Id = OFF_Id,
                        IAF_Id = IAF_Id,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }

        /// <summary>
        /// IAF_Active is the new state, and the same value reaches the server on the local path and
        /// the remote path.
        /// </summary>
        public bool SetActive(int OFF_Id, int IAF_Id, bool IAF_Active)
        {
            if (LocalCall)
            {
                return ServerReference.SetActive(OFF_Id, IAF_Id, IAF_Active);
            }
            else
            {
                return RestCall<bool>(
                    "/EconomyInvoicesInvoiceAdminFeesInvoiceAdminFee/SetActive/",
                    new InvoiceAdminFeeSetActiveParameter()
                    {
                        OFF_Id = OFF_Id,
                        IAF_Id = IAF_Id,
                        IAF_Active = IAF_Active,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }

        public bool SetDefault(int OFF_Id, int IAF_Id)
        {
            if (LocalCall)
            {
                return ServerReference.SetDefault(OFF_Id, IAF_Id);
            }
            else
            {
                return RestCall<bool>(
                    "/EconomyInvoicesInvoiceAdminFeesInvoiceAdminFee/SetDefault/",
                    new InvoiceAdminFeeSetDefaultParameter()
                    {
                        OFF_Id = OFF_Id,
                        IAF_Id = IAF_Id,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }

        /// <summary>
        /// IAF_Name is passed as given, with no null or empty check made here.
        /// </summary>
        public bool SetName(int OFF_Id, int IAF_Id, string IAF_Name)
        {
            if (LocalCall)
            {
                return ServerReference.SetName(OFF_Id, IAF_Id, IAF_Name);
            }
            else
            {
                return RestCall<bool>(
                    "/EconomyInvoicesInvoiceAdminFeesInvoiceAdminFee/SetName/",
                    new InvoiceAdminFeeSetNameParameter()
                    {
                        OFF_Id = OFF_Id,
                        IAF_Id = IAF_Id,
                        IAF_Name = IAF_Name,
                        ParentId_Transport = ParentId
                    }
                );
            }
        }
    }
}
