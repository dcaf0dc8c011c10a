using Cyritia.Main.Server.Economy.PriceLists;
using Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists;
using System.Data;
using Cyritia.Main.Api.Model.Parameters.Economy.PriceLists;
using Cyritia.Main.Server;

namespace Cyritia.Main.ServerProxy.Economy.PriceLists
{
    /// <summary>
    /// Proxy for product prices; unlike the zone proxies it has no ParentId and sends no
    /// ParentId_Transport.
    /// </summary>
    public class ProductPrice : CallerBase, IProductPrice
    {
        #region Properties
        /// <summary>
        /// The cast relies on CreateServerReferenceInstance returning this server type.
        /// </summary>
        private Server.Economy.PriceLists.ProductPrice ServerReference => (Server.Economy.PriceLists.ProductPrice)this.UntypedServerReference;

        public override DatabaseAccess CreateServerReferenceInstance()
        {
            return new Server.Economy.PriceLists.ProductPrice(ConnectionSettings, CyritiaLogger);
        }
        #endregion
        #region Methods

        /// <summary>   Kontrollerar om gr att ta bort en prislista. Anvnds p borttagning av prislista. </summary>
        /// <param name="OFF_Id">   Unik nyckel p org. </param>
        /// <param name="PCC_Id">   Unik nyckel prislista. </param>
        /// <returns>   Sant om prislistan inte r kopplad till ngot. </returns>
        public bool CheckIfPriceCollectionIsUnconnected(int OFF_Id, int PCC_Id)
        {
            if (LocalCall)
            {
                return ServerReference.CheckIfPriceCollectionIsUnconnected(OFF_Id, PCC_Id);
            }
            else
            {
                // Result says whether the price list may be removed; callers are expected to check
                // it before deletion.
                return RestCall<bool>("/EconomyPriceListsProductPrice/CheckIfPriceCollectionIsUnconnected/", new ProductPriceCheckIfPriceCollectionIsUnconnectedParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id });
            }
        }

        /// <summary>   Returnerar en prisrad. </summary>
        /// <param name="OFF_Id">   Unik nyckel p org. </param>
        /// <param name="PCC_Id">   Indikator p priscollection. </param>
        /// <returns>   Prisrad. </returns>
        public DataSet GetAllPriceRows(int OFF_Id, int PCC_Id, bool Scale)
        {
            if (LocalCall)
            {
                return ServerReference.GetAllPriceRows(OFF_Id, PCC_Id, Scale);
            }
            else
            {
                // Scale is passed through so the server filters scale or normal price rows.
                return RestCall<DataSet>("/EconomyPriceListsProductPrice/GetAllPriceRows/", new ProductPriceGetAllPriceRowsParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id, Scale=Scale });
            }
        }

        /// <summary>   Hmtar alla produkter, som avser ett visst sortiment (produktsortimentskod). </summary>
        /// <param name="OFF_Id">   Unik nyckel p org. </param>
        /// <param name="PCO_Id">   Unik nyckel p produktsortiment. </param>
        /// <returns>   All data. </returns>
        public DataSet GetAllProducts( int OFF_Id, int PCO_Id )
        {
            if (LocalCall)
            {
                return ServerReference.GetAllProducts(  OFF_Id, PCO_Id );
            }
            else
            {
                return RestCall<DataSet>("/EconomyPriceListsProductPrice/GetAllProducts/", new ProductPriceGetAllProductsParameter { OFF_Id = OFF_Id, PCO_Id = PCO_Id });
            }
        }

        /// <summary>   Sparar ngot p prislistan. </summary>
        /// <param name="OFF_Id">       Unik nyckel p org. </param>
        /// <param name="PCC_Id">       Unik nyckel prislista. </param>
        /// <param name="PRO_Id">       Unik nyckel produkt. </param>
        /// <param name="PPR_Quantity"> Belopp fr kronviktans pris. </param>
        /// <param name="PPR_Scale">    Sant om skalpris annars normalpris. </param>
        /// <param name="PPR_Price">    Pris. </param>
        /// <returns>   Interger</returns>
        public int Save(int OFF_Id, int PCC_Id, int PRO_Id, int PPR_Quantity, bool PPR_Scale, decimal? PPR_Price)
        {
            if (LocalCall)
            {
                // PPR_Price is nullable and passed as is on both paths; any meaning of null is
                // decided by the server.
                return ServerReference.Save(OFF_Id, PCC_Id, PRO_Id, PPR_Quantity, PPR_Scale, PPR_Price);
            }
            else
            {
                // The parameter object mirrors the local argument list one to one, so adding an
                // argument means changing both paths.
                return RestCall<int>("/EconomyPriceListsProductPrice/Save/", new ProductPriceSaveParameter { OFF_Id = OFF_Id, PCC_Id = PCC_Id, PRO_Id = PRO_Id, PPR_Quantity = PPR_Quantity, PPR_Scale = PPR_Scale, PPR_Price = PPR_Price });
            }
        }

        /// <summary>   Tar bort ett prisrad. </summary>
        /// <param name="OFF_Id">   Unik nyckel p org. </param>
        /// <param name="PPR_Id">   Unik nyckel fr prisad. </param>
        /// <returns>   Sant om borttagning av prislistan  gick OK. </returns>
        public bool Delete( int OFF_Id,  int PPR_Id)
        {
            if (LocalCall)
            {
                // Deletes a single price row by PPR_Id, not a whole price list.
                return ServerReference.Delete(OFF_Id, PPR_Id);
            }
            else
            {
                return RestCall<bool>("/EconomyPriceListsProductPrice/Delete/", new ProductPriceDeleteParameter { OFF_Id = OFF_Id, PPR_Id = PPR_Id });
            }
        }
        #endregion
    }
}
