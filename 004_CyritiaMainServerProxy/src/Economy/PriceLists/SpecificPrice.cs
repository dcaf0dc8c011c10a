/*
 * Routes specific-price operations either to a server-side SpecificPrice object, when the
 * inherited LocalCall flag is set, or through RestCall with a parameter object to a route under
 * /EconomyPriceListsSpecificPrice/. No ParentId is kept, so parameter objects carry only each
 * method's own arguments.
 */
using Cyritia.Main.Server;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    
    public class SpecificPrice : CallerBase, ISpecificPrice
    {
        #region Server Reference

        /// <summary>
        /// Re-cast on each access. It throws InvalidCastException unless UntypedServerReference
        /// holds the server-side SpecificPrice that the override below creates.
        /// </summary>
        private Cyritia.Main.Server.Economy.PriceLists.SpecificPrice ServerReference { get { return (Cyritia.Main.Server.Economy.PriceLists.SpecificPrice)UntypedServerReference; } }

        public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new Cyritia.Main.Server.Economy.PriceLists.SpecificPrice(ConnectionSettings, CyritiaLogger);
        }

        #endregion

        public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
            {
                return ServerReference.CheckIfPriceCollectionIsUnconnected(OFF_Id, PCC_Id);
            }
            else
            {
                var param = new SpecificPriceCheckIfPriceCollectionIsUnconnectedParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                };
                return RestCall<bool>("/EconomyPriceListsSpecificPrice/CheckIfPriceCollectionIsUnconnected/", param);
            }
        }

        /// <summary>
        /// Returns the DataSet from whichever branch runs, keyed only by OFF_Id and PCC_Id.
        /// </summary>
        public System.Data.DataSet GetPrices(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetPrices(OFF_Id, PCC_Id);
            }
            else
            {
                var param = new SpecificPriceGetPricesParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                };
                return RestCall<System.Data.DataSet>("/EconomyPriceListsSpecificPrice/GetPrices/", param);
            }
        }
        /// <summary>
        /// PSP_Price is typed object, so null or a value of any type reaches the server method or
        /// the parameter object unchanged. HUB_Id sits where RDI_Id sits in
        /// RuralDistrictPrice.Save.
        /// </summary>
        public int Save(int OFF_Id, int PCC_Id, int HUB_Id, object PSP_Price)
        {
            if (LocalCall)
            {
                return ServerReference.Save(OFF_Id, PCC_Id, HUB_Id, PSP_Price);
            }
            else
            {
                var param = new SpecificPriceSaveParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,HUB_Id = HUB_Id
                  ,PSP_Price = PSP_Price
                };
                return RestCall<int>("/EconomyPriceListsSpecificPrice/Save/", param);
            }
        }
   }
}
