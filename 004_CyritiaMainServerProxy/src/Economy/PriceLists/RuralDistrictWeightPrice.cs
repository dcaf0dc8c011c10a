/*
 * Routes weight-price operations either to a server-side RuralDistrictWeightPrice object, when the
 * inherited LocalCall flag is set, or through RestCall with a parameter object to a route under
 * /EconomyPriceListsRuralDistrictWeightPrice/. No ParentId is kept, so each call depends only on
 * its arguments and on state held by CallerBase. Save and Delete address rows by PRW_Id, while the
 * two queries go by PCC_Id or PCO_Id.
 */
using Cyritia.Main.Server;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    
    public class RuralDistrictWeightPrice : CallerBase, IRuralDistrictWeightPrice
    {
        #region Server Reference

        /// <summary>
        /// Re-cast on each access. It throws InvalidCastException unless UntypedServerReference
        /// holds the server-side RuralDistrictWeightPrice that the override below creates.
        /// </summary>
        private Cyritia.Main.Server.Economy.PriceLists.RuralDistrictWeightPrice ServerReference { get { return (Cyritia.Main.Server.Economy.PriceLists.RuralDistrictWeightPrice)UntypedServerReference; } }

        public override Cyritia.Main.Server.DatabaseAccess CreateServerReferenceInstance()
        {
            return new Cyritia.Main.Server.Economy.PriceLists.RuralDistrictWeightPrice(ConnectionSettings, CyritiaLogger);
        }

        #endregion

        /// <summary>
        /// Shares its argument list and bool result with the method of the same name in
        /// RuralDistrictPrice, but sends to this class's own route.
        /// </summary>
        public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
            {
                return ServerReference.CheckIfPriceCollectionIsUnconnected(OFF_Id, PCC_Id);
            }
            else
            {
                var param = new RuralDistrictWeightPriceCheckIfPriceCollectionIsUnconnectedParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                };
                return RestCall<bool>("/EconomyPriceListsRuralDistrictWeightPrice/CheckIfPriceCollectionIsUnconnected/", param);
            }
        }

        /// <summary>
        /// All seven arguments reach either branch unchanged. PRW_Price is decimal?, so a null
        /// price is passed on as null rather than as 0, and the int result is returned as received.
        /// </summary>
        public int Save(int OFF_Id, int PRW_Id, int PCC_Id, int RDI_Id, decimal PRW_Weight, bool PRW_Scale, decimal? PRW_Price)
        {
            if (LocalCall)
            {
                return ServerReference.Save(OFF_Id, PRW_Id, PCC_Id, RDI_Id, PRW_Weight, PRW_Scale, PRW_Price);
            }
            else
            {
                var param = new RuralDistrictWeightPriceSaveParameter
                {
                   OFF_Id = OFF_Id
                  ,PRW_Id = PRW_Id
                  ,PCC_Id = PCC_Id
                  ,RDI_Id = RDI_Id
                  ,PRW_Weight = PRW_Weight
                  ,PRW_Scale = PRW_Scale
                  ,PRW_Price = PRW_Price
                };
                return RestCall<int>("/EconomyPriceListsRuralDistrictWeightPrice/Save/", param);
            }
        }
        /// <summary>
        /// The only method here keyed by PCO_Id; the others take PCC_Id or PRW_Id next to OFF_Id.
        /// </summary>
        public System.Data.DataSet GetAllRuralDistricts(int OFF_Id, int PCO_Id)
        {
            if (LocalCall)
            {
                return ServerReference.GetAllRuralDistricts(OFF_Id, PCO_Id);
            }
            else
            {
                var param = new RuralDistrictWeightPriceGetAllRuralDistrictsParameter
                {
                   OFF_Id = OFF_Id
                  ,PCO_Id = PCO_Id
                };
                return RestCall<System.Data.DataSet>("/EconomyPriceListsRuralDistrictWeightPrice/GetAllRuralDistricts/", param);
            }
        }
        /// <summary>
        /// PRW_Scale is passed through as a third argument, with the same name and type as the flag
        /// Save accepts.
        /// </summary>
        public System.Data.DataSet GetAllPriceRows(int OFF_Id, int PCC_Id, bool PRW_Scale)
        {
            if (LocalCall)
            {
                return ServerReference.GetAllPriceRows(OFF_Id, PCC_Id, PRW_Scale);
            }
            else
            {
                var param = new RuralDistrictWeightPriceGetAllPriceRowsParameter
                {
                   OFF_Id = OFF_Id
                  ,PCC_Id = PCC_Id
                  ,PRW_Scale = PRW_Scale
                };
                return RestCall<System.Data.DataSet>("/EconomyPriceListsRuralDistrictWeightPrice/GetAllPriceRows/", param);
            }
        }
        /// <summary>
        /// Only OFF_Id and PRW_Id are sent; unlike Save, no PCC_Id or RDI_Id is needed to remove a
        /// row.
        /// </summary>
        public bool Delete(int OFF_Id, int PRW_Id)
        {
            if (LocalCall)
            {
                return ServerReference.Delete(OFF_Id, PRW_Id);
            }
            else
            {
                var param = new RuralDistrictWeightPriceDeleteParameter
                {
                   OFF_Id = OFF_Id
                  ,PRW_Id = PRW_Id
                };
                return RestCall<bool>("/EconomyPriceListsRuralDistrictWeightPrice/Delete/", param);
            }
        }
   }
}
