/*
 * Forwards expense type operations either to an in-process server object or over REST, and chooses
 * between them by LocalCall on each call. The local path hands the arguments unchanged to the
 * server object reached through ServerReference. The remote path copies them into a parameter
 * object of the method's own type and passes it to RestCall with a fixed route, returning the same
 * type the server method returns. The class keeps no state of its own: it has no ParentId, and
 * none of its parameter objects carry ParentId_Transport, so no value of this class has to be set
 * before its calls.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    /// <summary>
    /// Proxy for expense types; a local call goes to the server object, otherwise the same
    /// arguments go out as a REST request.
    /// </summary>
    public class PriceExpenseType : CallerBase, IPriceExpenseType
    {
        #region Server Reference

        /// <summary>
        /// The server object must be of the expense type server class, or this cast throws
        /// InvalidCastException; a null reference casts to null, and the member call after it then
        /// throws NullReferenceException.
        /// </summary>
        private Cyritia.Main.Server.Economy.PriceLists.PriceExpenseType ServerReference { get { return (Cyritia.Main.Server.Economy.PriceLists.PriceExpenseType)UntypedServerReference; } }

        /// <summary>
        /// Creates the expense type server object from ConnectionSettings and CyritiaLogger; no
        /// ParentId is handed on, because this class has none.
        /// </summary>
        public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new Cyritia.Main.Server.Economy.PriceLists.PriceExpenseType(ConnectionSettings, CyritiaLogger);
        }

        #endregion

        /// <summary>
        /// PET_Name is passed as given, null included, and the bool result comes back from the
        /// server or the REST call with no change by the proxy.
        /// </summary>
        public bool SetName(int OFF_Id, int PET_Id, string PET_Name)
        {
            if (LocalCall)
                return ServerReference.SetName(OFF_Id, PET_Id, PET_Name);
            else
            {
                var param = new PriceExpenseTypeSetNameParameter
                {
                   OFF_Id = OFF_Id
                  ,PET_Id = PET_Id
                  ,PET_Name = PET_Name
                };
                return RestCall<bool>("/EconomyPriceListsPriceExpenseType/SetName/", param);
            }
        }

        /// <summary>
        /// Works on a whole SEL_Id rather than on a single PET_Id. Both the source SEL_Id_From and
        /// the target SEL_Id_To go through, and only a bool comes back, so no new ids reach the
        /// caller.
        /// </summary>
        public bool CopyRoot(int OFF_Id, int SEL_Id_From, int SEL_Id_To)
        {
            if (LocalCall)
                return ServerReference.CopyRoot(OFF_Id, SEL_Id_From, SEL_Id_To);
            else
            {
                var param = new PriceExpenseTypeCopyRootParameter
                {
                   OFF_Id = OFF_Id
                  ,SEL_Id_From = SEL_Id_From
                  ,SEL_Id_To = SEL_Id_To
                };
                return RestCall<bool>("/EconomyPriceListsPriceExpenseType/CopyRoot/", param);
            }
        }

        /// <summary>
        /// Returns an int, not a bool, and uses RestCall&lt;int&gt; on the remote path. A caller
        /// that needs the server's result for the PET_Id copied into SEL_Id_To must take it from
        /// this call, since CopyRoot returns only a bool.
        /// </summary>
        public int CopySingle(int OFF_Id, int PET_Id, int SEL_Id_To)
        {
            if (LocalCall)
                return ServerReference.CopySingle(OFF_Id, PET_Id, SEL_Id_To);
            else
            {
                var param = new PriceExpenseTypeCopySingleParameter
                {
                   OFF_Id = OFF_Id
                  ,PET_Id = PET_Id
                  ,SEL_Id_To = SEL_Id_To
                };
                return RestCall<int>("/EconomyPriceListsPriceExpenseType/CopySingle/", param);
            }
        }

        /// <summary>
        /// Lists by SEL_Id, while GetAllSingle, GetSingle and the setters are keyed by PET_Id.
        /// </summary>
        public DataSet GetAll(int OFF_Id, int SEL_Id)
        {
            if (LocalCall)
                return ServerReference.GetAll(OFF_Id, SEL_Id);
            else
            {
                var param = new PriceExpenseTypeGetAllParameter
                {
                   OFF_Id = OFF_Id
                  ,SEL_Id = SEL_Id
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceExpenseType/GetAll/", param);
            }
        }

        /// <summary>
        /// Takes the same arguments as GetSingle, yet uses its own route and parameter type, so the
        /// proxy does not treat the two calls as one.
        /// </summary>
        public DataSet GetAllSingle(int OFF_Id, int PET_Id)
        {
            if (LocalCall)
                return ServerReference.GetAllSingle(OFF_Id, PET_Id);
            else
            {
                var param = new PriceExpenseTypeGetAllSingleParameter
                {
                   OFF_Id = OFF_Id
                  ,PET_Id = PET_Id
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceExpenseType/GetAllSingle/", param);
            }
        }

        public bool SetActive(int OFF_Id, int PET_Id, bool PET_Active)
        {
            if (LocalCall)
                return ServerReference.SetActive(OFF_Id, PET_Id, PET_Active);
            else
            {
                var param = new PriceExpenseTypeSetActiveParameter
                {
                   OFF_Id = OFF_Id
                  ,PET_Id = PET_Id
                  ,PET_Active = PET_Active
                };
                return RestCall<bool>("/EconomyPriceListsPriceExpenseType/SetActive/", param);
            }
        }

        public bool SetDefault(int OFF_Id, int PET_Id)
        {
            if (LocalCall)
                return ServerReference.SetDefault(OFF_Id, PET_Id);
            else
            {
                var param = new PriceExpenseTypeSetDefaultParameter
                {
                   OFF_Id = OFF_Id
                  ,PET_Id = PET_Id
                };
                return RestCall<bool>("/EconomyPriceListsPriceExpenseType/SetDefault/", param);
            }
        }

        public DataSet GetSingle(int OFF_Id, int PET_Id)
        {
            if (LocalCall)
                return ServerReference.GetSingle(OFF_Id, PET_Id);
            else
            {
                var param = new PriceExpenseTypeGetSingleParameter
                {
                   OFF_Id = OFF_Id
                  ,PET_Id = PET_Id
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceExpenseType/GetSingle/", param);
            }
        }

        /// <summary>
        /// The id travels as ItemId, not PET_Id, on both paths; ChangeOrder and ChangeOrderDrag
        /// below use PET_Id names instead.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
        {
            if (LocalCall)
                return ServerReference.ChangeOrderAlpha(OFF_Id, ItemId);
            else
            {
                var param = new PriceExpenseTypeChangeOrderAlphaParameter
                {
                   OFF_Id = OFF_Id
                  ,ItemId = ItemId
                };
                return RestCall<bool>("/EconomyPriceListsPriceExpenseType/ChangeOrderAlpha/", param);
            }
        }

        /// <summary>
        /// up is only forwarded; the proxy never reads it.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int PET_Id, bool up)
        {
            if (LocalCall)
                return ServerReference.ChangeOrder(OFF_Id, PET_Id, up);
            else
            {
                var param = new PriceExpenseTypeChangeOrderParameter
                {
                   OFF_Id = OFF_Id
                  ,PET_Id = PET_Id
                  ,up = up
                };
                return RestCall<bool>("/EconomyPriceListsPriceExpenseType/ChangeOrder/", param);
            }
        }

        /// <summary>
        /// CheckDelete and Delete are independent calls with the same arguments; Delete does not
        /// run CheckDelete here.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PET_Id)
        {
            if (LocalCall)
                return ServerReference.CheckDelete(OFF_Id, PET_Id);
            else
            {
                var param = new PriceExpenseTypeCheckDeleteParameter
                {
                   OFF_Id = OFF_Id
                  ,PET_Id = PET_Id
                };
                return RestCall<bool>("/EconomyPriceListsPriceExpenseType/CheckDelete/", param);
            }
        }

        public bool Delete(int OFF_Id, int PET_Id)
        {
            if (LocalCall)
                return ServerReference.Delete(OFF_Id, PET_Id);
            else
            {
                var param = new PriceExpenseTypeDeleteParameter
                {
                   OFF_Id = OFF_Id
                  ,PET_Id = PET_Id
                };
                return RestCall<bool>("/EconomyPriceListsPriceExpenseType/Delete/", param);
            }
        }

        /// <summary>
        /// The only call in this class keyed by OFF_Id alone; its parameter object holds just that
        /// one property.
        /// </summary>
        public DataSet GetDependent(int OFF_Id)
        {
            if (LocalCall)
                return ServerReference.GetDependent(OFF_Id);
            else
            {
                var param = new PriceExpenseTypeGetDependentParameter
                {
                   OFF_Id = OFF_Id
                };
                return RestCall<DataSet>("/EconomyPriceListsPriceExpenseType/GetDependent/", param);
            }
        }

        /// <summary>
        /// Returns an int from the server or from RestCall&lt;int&gt;. PET_Id, PET_SEL_Id,
        /// PET_TAX_Id and PET_CUR_Id are plain ints, and the two strings go through as given, null
        /// included.
        /// </summary>
        public int Save(int OFF_Id, int PET_Id, int PET_SEL_Id, int PET_TAX_Id, int PET_CUR_Id, string PET_Name, string PET_Descr)
        {
            if (LocalCall)
                return ServerReference.Save(OFF_Id, PET_Id, PET_SEL_Id, PET_TAX_Id, PET_CUR_Id, PET_Name, PET_Descr);
            else
            {
                // Example: Save(1, 5, 2, 3, 4, name, descr) sends OFF_Id 1, PET_Id 5, PET_SEL_Id
                // 2, PET_TAX_Id 3 and PET_CUR_Id 4, plus both strings. Each value is carried under
                // its own name, so two int arguments swapped at the call site are not caught by
                // the types.
                var param = new PriceExpenseTypeSaveParameter
                {
                   OFF_Id = OFF_Id
                  ,PET_Id = PET_Id
                  ,PET_SEL_Id = PET_SEL_Id
                  ,PET_TAX_Id = PET_TAX_Id
                  ,PET_CUR_Id = PET_CUR_Id
                  ,PET_Name = PET_Name
                  ,PET_Descr = PET_Descr
                };
                return RestCall<int>("/EconomyPriceListsPriceExpenseType/Save/", param);
            }
        }

        /// <summary>
        /// PET_Id_Move and PET_Id_Target are forwarded unchanged; the proxy checks neither that
        /// they differ nor that they exist.
        /// </summary>
        public bool ChangeOrderDrag(int OFF_Id, int PET_Id_Move, int PET_Id_Target)
        {
            if (LocalCall)
                return ServerReference.ChangeOrderDrag(OFF_Id, PET_Id_Move, PET_Id_Target);
            else
            {
                var param = new PriceExpenseTypeChangeOrderDragParameter
                {
                   OFF_Id = OFF_Id
                  ,PET_Id_Move = PET_Id_Move
                  ,PET_Id_Target = PET_Id_Target
                };
                return RestCall<bool>("/EconomyPriceListsPriceExpenseType/ChangeOrderDrag/", param);
            }
        }
    }
}
