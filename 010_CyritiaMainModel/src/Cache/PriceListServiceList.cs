using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache
{

    /// <remarks>
    /// This class is a database entity with its related functions.
    /// 
    /// This class deals generally with instances of a single entity.
    /// </remarks>

    public class PriceListServiceList : CacheItemModelBase
    {
        #region Constructors

        public PriceListServiceList() { }

        /// <summary>
        /// Fills every mapped field straight from the row.
        /// </summary>
        public PriceListServiceList(DataRow dr)
        {
            Load(dr);
        }

        #endregion


        #region Db Mockup

        public int PLS_SEL_Id { get; set; }
        public int? PLS_PZC_Id { get; set; }

        #endregion

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int) dr["OFF_Id"];
            // Id comes from PLS_Id and ParentId from PLS_PLI_Id. These direct casts throw if the
            // value is DBNull.
            Id=  (int) dr["PLS_Id"];
            ParentId = (int) dr["PLS_PLI_Id"];
            PLS_SEL_Id = (int) dr["PLS_SEL_Id"];
            // The only column allowed to be null, so PLS_PZC_Id may be null after loading.
            PLS_PZC_Id = Util.CheckForNullableInteger(dr["PLS_PZC_Id"]);
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
      
        }
    }




}
