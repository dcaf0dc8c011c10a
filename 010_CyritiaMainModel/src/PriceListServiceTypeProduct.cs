/*
 * Holds one product entry under a price-list service type, with nullable flags for product use,
 * package-type use and mandatory. Load calls LoadAsSearchResult, which reads only OFF_Id, then
 * reads the rest, and finally sets SaveAction to SaveActions.Nothing.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class PriceListServiceTypeProduct : ModelBase
    {
        public int PLP_Id { get; set; }
        public int PLP_PLT_Id { get; set; }
        public int PLP_PRO_Id { get; set; }
        public bool? PLP_UseAsProduct { get; set; }
        public bool? PLP_UseAsPackageType { get; set; }
        public bool? PLP_Mandatory { get; set; }

        public PriceListServiceTypeProduct()
        {
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
        }

        /// <summary>
        /// PLP_Id, PLP_PLT_Id and PLP_PRO_Id are cast directly and must be non-null. The three
        /// flags go through Util.CheckForNullableBool and can stay null.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            PLP_Id = (int)dr["PLP_Id"];
            PLP_PLT_Id = (int)dr["PLP_PLT_Id"];
            PLP_PRO_Id = (int)dr["PLP_PRO_Id"];            
            PLP_UseAsProduct = Util.CheckForNullableBool(dr["PLP_UseAsProduct"]);
            PLP_UseAsPackageType = Util.CheckForNullableBool(dr["PLP_UseAsPackageType"]);
            PLP_Mandatory = Util.CheckForNullableBool(dr["PLP_Mandatory"]);
            // Done after every field is assigned, so a freshly loaded instance ends in the Nothing
            // save state.
            SaveAction = SaveActions.Nothing;
        }
    }
}
