/*
 * Proxies discount rules of the for-all kind, so that each operation runs in-process or over REST
 * depending on LocalCall. It also carries a ParentId. The setter stores it locally and, on the
 * local path, copies it onto the server object. Each remote call instead sends the stored value as
 * ParentId_Transport inside its parameter object. Callers therefore set ParentId before the other
 * calls, because a value set later only affects calls made after it. Every other public method
 * picks a branch, forwards its arguments unchanged and returns the server's DataSet, int or bool
 * as is.
 */
using System.Data;
using Newtonsoft.Json;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    using Interfaces.Economy.PriceLists;
    using Main.Model;
    using Main.Server.Economy.PriceLists;
    using ApiParams = Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;

    using Server = Cyritia.Main.Server.Economy.PriceLists;

    public class PriceDiscountForAll : CallerBase, IChildK2ServerComponent, IPriceDiscount, IPriceDiscountForAll
    {
        /// <summary>
        /// Backing store for ParentId and the value every remote call sends; on the local path the
        /// server object learns the parent id only through the setter.
        /// </summary>
        private int _parentId;

        /// <summary>
        /// Casts the untyped base reference to the for-all server class; an object of another type
        /// throws InvalidCastException, and null stays null.
        /// </summary>
        private Server.PriceDiscountForAll ServerReference
        {
            get
            {
                return (Server.PriceDiscountForAll)UntypedServerReference;
            }
        }

        /// <summary>
        /// Builds the in-process server object from the inherited connection settings and logger;
        /// the LocalCall branches use it through ServerReference.
        /// </summary>
        public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.PriceDiscountForAll(ConnectionSettings, CyritiaLogger);
        }

        /// <summary>
        /// Keeps both paths in step. The local server object holds its own copy of the parent id,
        /// set here, while the remote path reads _parentId on every request. Example: setting 12
        /// while LocalCall is true makes both _parentId and ServerReference.ParentId 12, and a
        /// later remote GetAll sends ParentId_Transport = 12.
        /// </summary>
        public int ParentId
        {
            get
            {
                return _parentId;
            }
            set
            {
                _parentId = value;
                // Only the local path pushes the value to the server object; with LocalCall false
                // the setter only updates the field.
                if (LocalCall)
                {
                    ServerReference.ParentId = value;
                }
            }
        }

        /// <summary>
        /// PLI_Id picks the price list for the query, while the parent id travels separately as
        /// ParentId_Transport on the remote path.
        /// </summary>
        public DataSet GetAll(int OFF_Id, int PLI_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAll(OFF_Id, PLI_Id);
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsPriceDiscountForAll/GetAll/", new ApiParams.PriceDiscountForAllGetAllParameter { OFF_Id = OFF_Id, PLI_Id = PLI_Id, ParentId_Transport = ParentId });
            }
        }
        /// <summary>
        /// Both the source and target price list ids are passed through; the proxy does not compare
        /// them, so equal ids reach the server unchanged.
        /// </summary>
        public bool CopyRoot(int OFF_Id, int PLI_Id_From, int PLI_Id_To)
        {
            if (LocalCall)
            {
                return ServerReference.CopyRoot(OFF_Id, PLI_Id_From, PLI_Id_To);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceDiscountForAll/CopyRoot/", new ApiParams.PriceDiscountForAllCopyRootParameter { OFF_Id = OFF_Id, PLI_Id_From = PLI_Id_From, PLI_Id_To = PLI_Id_To, ParentId_Transport = ParentId });
            }
        }
        public bool SetName(int OFF_Id, int PDI_Id, string PDI_Name)
        {
            if (LocalCall)
            {
                return ServerReference.SetName(OFF_Id, PDI_Id, PDI_Name);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceDiscountForAll/SetName/", new ApiParams.PriceDiscountForAllSetNameParameter { OFF_Id = OFF_Id, PDI_Id = PDI_Id, PDI_Name = PDI_Name, ParentId_Transport = ParentId });
            }
        }

        public DataSet GetAllSingle(int OFF_Id, int PDI_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAllSingle(OFF_Id, PDI_Id);
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsPriceDiscountForAll/GetAllSingle/", new ApiParams.PriceDiscountForAllGetAllSingleParameter { OFF_Id = OFF_Id, PDI_Id = PDI_Id, ParentId_Transport = ParentId });
            }
        }
        public DataSet GetSingle(int OFF_Id, int PDI_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetSingle(OFF_Id, PDI_Id);
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsPriceDiscountForAll/GetSingle/", new ApiParams.PriceDiscountForAllGetSingleParameter { OFF_Id = OFF_Id, PDI_Id = PDI_Id, ParentId_Transport = ParentId });
            }
        }
        /// <summary>
        /// Save forwards all 31 arguments by position on the local path and by name on the remote
        /// path. Adding or reordering a parameter therefore means changing this signature, the
        /// server call and the parameter object together. On the local path, swapping two
        /// neighbouring arguments of the same type still compiles. The nullable weight, distance,
        /// factor, fixed and adjust values are assigned as is, so null is never replaced by zero
        /// here.
        /// </summary>
        public int Save(int OFF_Id, int PDI_Id, int PLI_Id, int PPT_Id, int CUS_Id, int CUC_Id, int DCT_Id, int PST_Id, int PVT_Id, int PAT_Id, int PET_Id, int PZO_Id_From, int PZO_Id_To, int CUS_Id_From, int CUS_Id_To, int PCO_Id, int PCC_Id, int STY_Id, int TAR_Id, decimal? PDI_MinimumWeight, decimal? PDI_MaximumWeight, decimal? PDI_MinimumDistance, decimal? PDI_MaximumDistance, string PDI_Name, decimal? PDI_PFactorPrice, decimal? PDI_PFactorKickBack, decimal? PDI_PFactorDriverExtra, decimal? PDI_FixedPrice, decimal? PDI_FixedKickBack, decimal? PDI_FixedDriverExtra, decimal? PDI_AdjustPrice)
        {
            if (LocalCall)
            {
                return ServerReference.Save(OFF_Id, PDI_Id, PLI_Id, PPT_Id, CUS_Id, CUC_Id, DCT_Id, PST_Id, PVT_Id, PAT_Id, PET_Id, PZO_Id_From, PZO_Id_To, CUS_Id_From, CUS_Id_To, PCO_Id, PCC_Id, STY_Id, TAR_Id, PDI_MinimumWeight, PDI_MaximumWeight, PDI_MinimumDistance, PDI_MaximumDistance, PDI_Name, PDI_PFactorPrice, PDI_PFactorKickBack, PDI_PFactorDriverExtra, PDI_FixedPrice, PDI_FixedKickBack, PDI_FixedDriverExtra, PDI_AdjustPrice);
            }
            else
            {
                return RestCall<int>("/EconomyPriceListsPriceDiscountForAll/Save/", new ApiParams.PriceDiscountForAllSaveParameter { OFF_Id = OFF_Id, PDI_Id = PDI_Id, PLI_Id = PLI_Id, PPT_Id = PPT_Id, CUS_Id = CUS_Id, CUC_Id = CUC_Id, DCT_Id = DCT_Id, PST_Id = PST_Id, PVT_Id = PVT_Id, PAT_Id = PAT_Id, PET_Id = PET_Id, PZO_Id_From = PZO_Id_From, PZO_Id_To = PZO_Id_To, CUS_Id_From = CUS_Id_From, CUS_Id_To = CUS_Id_To, PCO_Id = PCO_Id, PCC_Id = PCC_Id, STY_Id = STY_Id, TAR_Id = TAR_Id, PDI_MinimumWeight = PDI_MinimumWeight, PDI_MaximumWeight = PDI_MaximumWeight, PDI_MinimumDistance = PDI_MinimumDistance, PDI_MaximumDistance = PDI_MaximumDistance, PDI_Name = PDI_Name, PDI_PFactorPrice = PDI_PFactorPrice, PDI_PFactorKickBack = PDI_PFactorKickBack, PDI_PFactorDriverExtra = PDI_PFactorDriverExtra, PDI_FixedPrice = PDI_FixedPrice, PDI_FixedKickBack = PDI_FixedKickBack, PDI_FixedDriverExtra = PDI_FixedDriverExtra, PDI_AdjustPrice = PDI_AdjustPrice, ParentId_Transport = ParentId });
            }
        }
        /// <summary>
        /// CheckDelete is its own call; Delete below does not invoke it, so the caller decides
        /// whether to check before deleting.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PDI_Id)
        {
            if (LocalCall)
            {
                return ServerReference.CheckDelete(OFF_Id, PDI_Id);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceDiscountForAll/CheckDelete/", new ApiParams.PriceDiscountForAllCheckDeleteParameter { OFF_Id = OFF_Id, PDI_Id = PDI_Id, ParentId_Transport = ParentId });
            }
        }
        public bool Delete(int OFF_Id, int PDI_Id)
        {
            if (LocalCall)
            {
                return ServerReference.Delete(OFF_Id, PDI_Id);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceDiscountForAll/Delete/", new ApiParams.PriceDiscountForAllDeleteParameter { OFF_Id = OFF_Id, PDI_Id = PDI_Id, ParentId_Transport = ParentId });
            }
        }
        /// <summary>
        /// ItemId has the same generic name and position as in the ChangeOrderAlpha methods of the
        /// search proxies in this namespace, and is forwarded unchanged with the stored parent id.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
        {
            if (LocalCall)
            {
                return ServerReference.ChangeOrderAlpha(OFF_Id, ItemId);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceDiscountForAll/ChangeOrderAlpha/", new ApiParams.PriceDiscountForAllChangeOrderAlphaParameter { OFF_Id = OFF_Id, ItemId = ItemId, ParentId_Transport = ParentId });
            }
        }

        /// <summary>
        /// Up is forwarded unchanged; which direction true means is settled by the server class,
        /// not by this proxy.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int PDI_Id, bool Up)
        {
            if (LocalCall)
            {
                return ServerReference.ChangeOrder(OFF_Id, PDI_Id, Up);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceDiscountForAll/ChangeOrder/", new ApiParams.PriceDiscountForAllChangeOrderParameter { OFF_Id = OFF_Id, PDI_Id = PDI_Id, Up = Up, ParentId_Transport = ParentId });
            }
        }
        public bool SetActive(int OFF_Id, int PDI_Id, bool PDI_Active)
        {
            if (LocalCall)
            {
                return ServerReference.SetActive(OFF_Id, PDI_Id, PDI_Active);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceDiscountForAll/SetActive/", new ApiParams.PriceDiscountForAllSetActiveParameter { OFF_Id = OFF_Id, PDI_Id = PDI_Id, PDI_Active = PDI_Active, ParentId_Transport = ParentId });
            }
        }
        /// <summary>
        /// Unlike SetActive, SetDefault takes no flag; the proxy only names the PDI_Id and leaves
        /// the effect on other entries to the server.
        /// </summary>
        public bool SetDefault(int OFF_Id, int PDI_Id)
        {
            if (LocalCall)
            {
                return ServerReference.SetDefault(OFF_Id, PDI_Id);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsPriceDiscountForAll/SetDefault/", new ApiParams.PriceDiscountForAllSetDefaultParameter { OFF_Id = OFF_Id, PDI_Id = PDI_Id, ParentId_Transport = ParentId });
            }
        }
        /// <summary>
        /// GetSelectable is scoped by price list, while GetSelectableCollectionCalculations below
        /// is scoped by PCO_Id; both still carry the stored parent id on the remote path.
        /// </summary>
        public DataSet GetSelectable(int OFF_Id, int PLI_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetSelectable(OFF_Id, PLI_Id);
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsPriceDiscountForAll/GetSelectable/", new ApiParams.PriceDiscountForAllGetSelectableParameter { OFF_Id = OFF_Id, PLI_Id = PLI_Id, ParentId_Transport = ParentId });
            }
        }
        public DataSet GetSelectableCollectionCalculations(int OFF_Id, int PCO_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetSelectableCollectionCalculations(OFF_Id, PCO_Id);
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsPriceDiscountForAll/GetSelectableCollectionCalculations/", new ApiParams.PriceDiscountForAllGetSelectableCollectionCalculationsParameter { OFF_Id = OFF_Id, PCO_Id = PCO_Id, ParentId_Transport = ParentId });
            }
        }
    }
}
