/*
 * Routes three price operations either to a server-side RuralDistrictPrice object, when the
 * inherited LocalCall flag is set, or through RestCall with a parameter object to a route under
 * /EconomyPriceListsRuralDistrictPrice/. It keeps no ParentId, so parameter objects carry only
 * each method's own arguments and calls share no state declared here.
 */
using Cyritia.Main.Server;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    
    public class RuralDistrictPrice : CallerBase, IRuralDistrictPrice
    {
        #region Server Reference

        /// <summary>
        /// Re-cast on each access. It throws InvalidCastException unless UntypedServerReference
        /// holds the server-side RuralDistrictPrice that the override below creates.
        /// </summary>
        private Cyritia.Main.Server.Economy.PriceLists.RuralDistrictPrice ServerReference { get { return (Cyritia.Main.Server.Economy.PriceLists.RuralDistrictPrice)UntypedServerReference; } }

        public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new Cyritia.Main.Server.Economy.PriceLists.RuralDistrictPrice(ConnectionSettings, CyritiaLogger);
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
                var param = new RuralDistrictPriceCheckIfPriceCollectionIsUnconnectedParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                };
                return RestCall<bool>("/EconomyPriceListsRuralDistrictPrice/CheckIfPriceCollectionIsUnconnected/", param);
            }
        }

        /// <summary>
        /// Takes the same two arguments as CheckIfPriceCollectionIsUnconnected but returns the
        /// DataSet from whichever branch runs.
        /// </summary>
        public System.Data.DataSet GetPrices(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetPrices(OFF_Id, PCC_Id);
            }
            else
            {
                var param = new RuralDistrictPriceGetPricesParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                };
                return RestCall<System.Data.DataSet>("/EconomyPriceListsRuralDistrictPrice/GetPrices/", param);
            }
        }
        /// <summary>
        /// PRP_PriceFactor is typed object, so null or a value of any type passes through
        /// untouched. Which types are accepted is left to the server method, or, on the remote
        /// branch, to how RestCall sends the parameter object.
        /// </summary>
        public int Save(int OFF_Id, int PCC_Id, int RDI_Id, object PRP_PriceFactor)
        {
            if (LocalCall)
            {
                return ServerReference.Save(OFF_Id, PCC_Id, RDI_Id, PRP_PriceFactor);
            }
            else
            {
                var param = new RuralDistrictPriceSaveParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,RDI_Id = RDI_Id
                  ,PRP_PriceFactor = PRP_PriceFactor
                };
                return RestCall<int>("/EconomyPriceListsRuralDistrictPrice/Save/", param);
            }
        }
   }
}
