/*
 * Forwards each price collection calculation operation either to an in-process server object or
 * over REST, and chooses between them by LocalCall on every call. On the local path the arguments
 * go unchanged to the same-named method of the server object reached through ServerReference. On
 * the remote path they are copied into a parameter object of the method's own type, together with
 * ParentId as ParentId_Transport, and handed to RestCall with a fixed route. ParentId is the
 * shared state: every remote request reads it at call time, and the server object only gets it
 * through the setter, so it should be set before the operations.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    /// <summary>
    /// Proxy for the calculations of a price collection; a local call goes to the server
    /// object, otherwise the same arguments and ParentId go out as a REST request.
    /// </summary>
    public class PriceCollectionCalculation : CallerBase, IChildK2ServerComponent, IPriceCollectionCalculation
    {
        #region Server Reference

        /// <summary>
        /// Casts UntypedServerReference to the concrete server class on every access. An object of
        /// another type makes the cast throw InvalidCastException; a null reference casts to null,
        /// so the member call that follows throws NullReferenceException.
        /// </summary>
        private Cyritia.Main.Server.Economy.PriceLists.PriceCollectionCalculation ServerReference { get { return (Cyritia.Main.Server.Economy.PriceLists.PriceCollectionCalculation)UntypedServerReference; } }

        /// <summary>
        /// Builds a new server object of the class that ServerReference casts to, passing the
        /// inherited ConnectionSettings and CyritiaLogger; the declared return type is the base
        /// DatabaseAccess.
        /// </summary>
        public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new Cyritia.Main.Server.Economy.PriceLists.PriceCollectionCalculation(ConnectionSettings, CyritiaLogger);
        }

        #endregion

        /// <summary>
        /// Kept here as well, because a remote call has no server object to hold it and sends it
        /// with every request.
        /// </summary>
        private int _parentId;

        public int ParentId
        {
            get
            {
                return _parentId;
            }
            // Stores the value first, so remote requests see it. It is then forwarded to the
            // server object only if LocalCall is true at this moment; with LocalCall false the
            // server object is left untouched.
            set
            {
                _parentId = value;
                if (LocalCall)
                {
                    ServerReference.ParentId = value;
                }
            }
        }

        /// <summary>
        /// Returns the bool from the server object or from RestCall as is. x is passed through
        /// unchanged on both paths, and on the remote path it travels in a property also named x.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, int x)
        {
            if (LocalCall)
                return ServerReference.ChangeOrderAlpha(OFF_Id, x);
            else
            {
                var param = new PriceCollectionCalculationChangeOrderAlphaParameter
                {
                   OFF_Id = OFF_Id
                  ,x = x
                  ,ParentId_Transport = ParentId
                };
                // The route is a literal, so renaming this method or the server method does not
                // change it; it pairs with the ChangeOrderAlpha parameter type built just above.
                return RestCall<bool>("/EconomyPriceListsPriceCollectionCalculation/ChangeOrderAlpha/", param);
            }
        }

        /// <summary>
        /// up is only forwarded as a flag; the proxy never reads it, so only the called side
        /// decides what it does.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int PCC_Id, bool up)
        {
            if (LocalCall)
                return ServerReference.ChangeOrder(OFF_Id, PCC_Id, up);
            else
            {
                var param = new PriceCollectionCalculationChangeOrderParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,up = up
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceCollectionCalculation/ChangeOrder/", param);
            }
        }

        /// <summary>
        /// CheckDelete and Delete take the same arguments but are separate calls. Nothing here
        /// links them, so a caller wanting the check must call CheckDelete itself before Delete.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.CheckDelete(OFF_Id, PCC_Id);
            else
            {
                var param = new PriceCollectionCalculationCheckDeleteParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceCollectionCalculation/CheckDelete/", param);
            }
        }

        public bool Delete(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.Delete(OFF_Id, PCC_Id);
            else
            {
                var param = new PriceCollectionCalculationDeleteParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceCollectionCalculation/Delete/", param);
            }
        }

        /// <summary>
        /// Unlike the single-record calls, this one is keyed by PCO_Id instead of PCC_Id; the
        /// DataSet comes either from the server object or from RestCall&lt;DataSet&gt;.
        /// </summary>
        public DataSet GetAll(int OFF_Id, int PCO_Id)
        {
            if (LocalCall)
                return ServerReference.GetAll(OFF_Id, PCO_Id);
            else
            {
                // Example: with ParentId set to 7 and LocalCall false, GetAll(1, 3) sends OFF_Id
                // 1, PCO_Id 3 and ParentId_Transport 7.
                var param = new PriceCollectionCalculationGetAllParameter
                {
                   OFF_Id = OFF_Id
                  ,PCO_Id = PCO_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceCollectionCalculation/GetAll/", param);
            }
        }

        public DataSet GetAllSingle(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllSingle(OFF_Id, PCC_Id);
            else
            {
                var param = new PriceCollectionCalculationGetAllSingleParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceCollectionCalculation/GetAllSingle/", param);
            }
        }

        public bool SetActive(int OFF_Id, int PCC_Id, bool PCC_Active)
        {
            if (LocalCall)
                return ServerReference.SetActive(OFF_Id, PCC_Id, PCC_Active);
            else
            {
                var param = new PriceCollectionCalculationSetActiveParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,PCC_Active = PCC_Active
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceCollectionCalculation/SetActive/", param);
            }
        }

        public bool SetDefault(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
                return ServerReference.SetDefault(OFF_Id, PCC_Id);
            else
            {
                var param = new PriceCollectionCalculationSetDefaultParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceCollectionCalculation/SetDefault/", param);
            }
        }

        /// <summary>
        /// PCC_Name is copied as given, null included; the proxy does no trimming or length check.
        /// </summary>
        public bool SetName(int OFF_Id, int PCC_Id, string PCC_Name)
        {
            if (LocalCall)
                return ServerReference.SetName(OFF_Id, PCC_Id, PCC_Name);
            else
            {
                var param = new PriceCollectionCalculationSetNameParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,PCC_Name = PCC_Name
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceCollectionCalculation/SetName/", param);
            }
        }

        /// <summary>
        /// Copy and Copy2 share their first two arguments but have a different target. Copy sends
        /// PCO_Id_To and Copy2 sends PLI_Id_To, each in its own parameter type and on its own
        /// route.
        /// </summary>
        public bool Copy(int OFF_Id, int PCC_Id, int PCO_Id_To)
        {
            if (LocalCall)
                return ServerReference.Copy(OFF_Id, PCC_Id, PCO_Id_To);
            else
            {
                var param = new PriceCollectionCalculationCopyParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,PCO_Id_To = PCO_Id_To
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceCollectionCalculation/Copy/", param);
            }
        }

        public bool Copy2(int OFF_Id, int PCC_Id, int PLI_Id_To)
        {
            if (LocalCall)
                return ServerReference.Copy2(OFF_Id, PCC_Id, PLI_Id_To);
            else
            {
                var param = new PriceCollectionCalculationCopy2Parameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,PLI_Id_To = PLI_Id_To
                  ,ParentId_Transport = ParentId
                };
                return RestCall<bool>("/EconomyPriceListsPriceCollectionCalculation/Copy2/", param);
            }
        }
    }
}
