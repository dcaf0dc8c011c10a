/*
 * Routes static-price operations either to a server-side StaticPrice object, when the inherited
 * LocalCall flag is set, or through RestCall with a parameter object to a route under
 * /EconomyPriceListsStaticPrice/. No ParentId is kept, so parameter objects carry only each
 * method's own arguments.
 */
using Cyritia.Main.Server;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    
    public class StaticPrice : CallerBase, IStaticPrice
    {
        #region Server Reference

        /// <summary>
        /// Re-cast on each access. It throws InvalidCastException unless UntypedServerReference
        /// holds the server-side StaticPrice that the override below creates.
        /// </summary>
        private Cyritia.Main.Server.Economy.PriceLists.StaticPrice ServerReference { get { return (Cyritia.Main.Server.Economy.PriceLists.StaticPrice)UntypedServerReference; } }

        public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new Cyritia.Main.Server.Economy.PriceLists.StaticPrice(ConnectionSettings, CyritiaLogger);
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
                var param = new StaticPriceCheckIfPriceCollectionIsUnconnectedParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                };
                return RestCall<bool>("/EconomyPriceListsStaticPrice/CheckIfPriceCollectionIsUnconnected/", param);
            }
        }

        /// <summary>
        /// Named GetPrice, singular, unlike GetPrices in the sibling price classes, and its route
        /// uses the same singular name.
        /// </summary>
        public System.Data.DataSet GetPrice(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetPrice(OFF_Id, PCC_Id);
            }
            else
            {
                var param = new StaticPriceGetPriceParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                };
                return RestCall<System.Data.DataSet>("/EconomyPriceListsStaticPrice/GetPrice/", param);
            }
        }
        /// <summary>
        /// PFP_Price is a required decimal, while PFP_PriceResource is decimal? and may be null.
        /// Both reach either branch unchanged, and the int result is returned as received.
        /// </summary>
        public int Save(int OFF_Id, int PCC_Id, decimal PFP_Price, decimal? PFP_PriceResource)
        {
            if (LocalCall)
            {
                return ServerReference.Save(OFF_Id, PCC_Id, PFP_Price, PFP_PriceResource);
            }
            else
            {
                var param = new StaticPriceSaveParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,PFP_Price = PFP_Price
                  ,PFP_PriceResource = PFP_PriceResource
                };
                return RestCall<int>("/EconomyPriceListsStaticPrice/Save/", param);
            }
        }
   }
}
