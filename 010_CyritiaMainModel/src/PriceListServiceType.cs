/*
 * Holds one price-list and service-type pairing, with a trash price, a missed-price factor, an
 * internet flag and child product and collection lists. Load reads every column except OFF_Id
 * through the Util helpers instead of direct casts. PLT_Active reads and writes the IsActive flag
 * inherited from ModelBase.
 */
using Microsoft.Maui.Graphics;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model
{
    public class PriceListServiceType : ModelBase
    {
        public int PLT_Id { get; set; }
        public int PLT_PLI_Id { get; set; }
        public int PLT_PST_Id { get; set; }
        public int PLT_PZC_Id { get; set; }
        /// <summary>
        /// These two are non-nullable decimals filled through Util.CheckForNullDecimal, so a null
        /// column still has to come back as some decimal value. PLT_AvailableOnInternet, by
        /// contrast, is nullable and can hold null.
        /// </summary>
        public decimal PLT_TrashPrice { get; set; }
        public decimal PLT_MissedPriceFactor { get; set; }
        public bool? PLT_AvailableOnInternet { get; set; }
        public bool PLT_Active
        {
            get
            {
                return this.IsActive;
            }
            set
            {
                this.IsActive = value;
            }
        }
        /// <summary>
        /// Both lists start empty in the constructor, and Load does not fill them.
        /// </summary>
        public List<PriceListServiceTypeProduct> PriceListServiceTypeProducts { get; set; }
        public List<PriceCollection> PriceCollections { get; set; }

        public PriceListServiceType()
        {
            PriceListServiceTypeProducts = new List<PriceListServiceTypeProduct>();
            PriceCollections = new List<PriceCollection>();
        }

        /// <summary>
        /// Only OFF_Id is cast directly and must be non-null. PLT_Active goes through the wrapper,
        /// so it sets IsActive.
        /// </summary>
        public void Load(DataRow dr)
        {

            OFF_Id = (int)dr["OFF_Id"];
            PLT_Id = Util.CheckForNullInteger(dr["PLT_Id"]);
            PLT_PLI_Id = Util.CheckForNullInteger(dr["PLT_PLI_Id"]);
            PLT_PST_Id = Util.CheckForNullInteger(dr["PLT_PST_Id"]);
            PLT_PZC_Id = Util.CheckForNullInteger(dr["PLT_PZC_Id"]);
            PLT_TrashPrice = Util.CheckForNullDecimal(dr["PLT_TrashPrice"]);
            PLT_MissedPriceFactor = Util.CheckForNullDecimal(dr["PLT_MissedPriceFactor"]);
            PLT_AvailableOnInternet = Util.CheckForNullableBool(dr["PLT_AvailableOnInternet"]);
            PLT_Active = Util.CheckForNullBool(dr["PLT_Active"]);

        }
    }
}
