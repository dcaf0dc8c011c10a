/*
 * Serves discount rows scoped by a price list (PLI_Id) through k2_pdi_* routines on
 * DatabaseAccess, with OFF_Id as the first parameter of each call. Reads, saves, renames, reorders
 * and deletes reach the database. CopyRoot, ChangeOrderAlpha, SetActive and SetDefault return
 * false without a database call. Save returns the scalar from k2_pdi_save converted to int, and
 * ParentId is fixed at 0. The instance keeps no other state.
 */
using System.Data;
using System.Data.SqlClient;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists
{
	public class PriceDiscountForAll(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), Model.IChildK2ServerComponent, IPriceDiscount
	{
		#region Member-variables

        /// <summary>
        /// Reads as 0 whatever is assigned, because the setter discards its value.
        /// </summary>
        public int ParentId
        {
            get { return 0; }
            set { }
        }

        #endregion

        #region Member-methods


		/// <summary>
		/// Scoped by OFF_Id and PLI_Id. The DataSet from k2_pdi_get_all_for_all is returned as
		/// produced.
		/// </summary>
		public DataSet GetAll(int OFF_Id, int PLI_Id)
		{
			return ExecuteDataSet("k2_pdi_get_all_for_all",
                "OFF_Id", OFF_Id, "PLI_Id", PLI_Id);
		}

        public bool CopyRoot(int OFF_Id, int PLI_Id_From, int PLI_Id_To)
        {
            return false;
        }

        /// <summary>
        /// Renames one discount row by PDI_Id and returns the bool from ExecuteNonQuery.
        /// </summary>
        public bool SetName(int OFF_Id, int PDI_Id, string PDI_Name)
        {
            return ExecuteNonQuery("k2_pdi_set_name", "OFF_Id", OFF_Id, "PDI_Id", PDI_Id, "PDI_Name", PDI_Name);
        }


        /// <summary>
        /// Looks up by PDI_Id through k2_pdi_get_all_single, a separate routine from GetSingle's
        /// k2_pdi_get_single.
        /// </summary>
        public DataSet GetAllSingle(int OFF_Id, int PDI_Id)
		{
			return ExecuteDataSet("k2_pdi_get_all_single", "OFF_Id", OFF_Id, "PDI_Id", PDI_Id);
		}

		public DataSet GetSingle(int OFF_Id, int PDI_Id)
		{
			return ExecuteDataSet("k2_pdi_get_single", "OFF_Id", OFF_Id, "PDI_Id", PDI_Id);
		}

        /// <summary>
        /// PDI_Id, PLI_Id and PPT_Id are sent as given. Every other int id, from CUS_Id through
        /// TAR_Id, passes through NullIfZeroOrEmpty first. The nullable decimals for weight and
        /// distance ranges, factors, fixed amounts and price adjustment are forwarded unchanged, as
        /// is PDI_Name.
        /// </summary>
        public int Save(int OFF_Id, 
						int PDI_Id,
						int PLI_Id,
                        int PPT_Id,
                        int CUS_Id,
                        int CUC_Id,
						int DCT_Id,
                        int PST_Id,
						int PVT_Id,
						int PAT_Id,
						int PET_Id,
						int PZO_Id_From,
						int PZO_Id_To,
                        int CUS_Id_From,
                        int CUS_Id_To,
                        int PCO_Id,
                        int PCC_Id,
                        int STY_Id,
                        int TAR_Id,
                        decimal? PDI_MinimumWeight,
						decimal? PDI_MaximumWeight,
						decimal? PDI_MinimumDistance,
						decimal? PDI_MaximumDistance,
                        string PDI_Name,
						decimal? PDI_PFactorPrice,
						decimal? PDI_PFactorKickBack,
						decimal? PDI_PFactorDriverExtra,
						decimal? PDI_FixedPrice,
                        decimal? PDI_FixedKickBack,
						decimal? PDI_FixedDriverExtra,
						decimal? PDI_AdjustPrice)
		{
			// Each name string is paired with the value after it. Adding a parameter therefore
			// means adding both the name and its value at the same position. The scalar result
			// goes through Util.CheckForNullInteger and becomes Save's return value.
			return (Cyritia.Main.Utility.Util.CheckForNullInteger(ExecuteScalar("k2_pdi_save",
                "OFF_Id", OFF_Id, 
                "PDI_Id", PDI_Id, 
                "PLI_Id", PLI_Id,
                "PPT_Id", PPT_Id,
                "CUS_Id", NullIfZeroOrEmpty(CUS_Id),
                "CUC_Id", NullIfZeroOrEmpty(CUC_Id),
                "DCT_Id", NullIfZeroOrEmpty(DCT_Id),
                "PST_Id", NullIfZeroOrEmpty(PST_Id),
                "PVT_Id", NullIfZeroOrEmpty(PVT_Id),
                "PAT_Id", NullIfZeroOrEmpty(PAT_Id),
                "PET_Id", NullIfZeroOrEmpty(PET_Id),
                "PZO_Id_From", NullIfZeroOrEmpty(PZO_Id_From),
                "PZO_Id_To", NullIfZeroOrEmpty(PZO_Id_To),
                "CUS_Id_From", NullIfZeroOrEmpty(CUS_Id_From),
                "CUS_Id_To", NullIfZeroOrEmpty(CUS_Id_To),
                "PCO_Id", NullIfZeroOrEmpty(PCO_Id),
                "PCC_Id", NullIfZeroOrEmpty(PCC_Id),
                "STY_Id", NullIfZeroOrEmpty(STY_Id),
                "TAR_Id", NullIfZeroOrEmpty(TAR_Id),
                "PDI_MinimumWeight", PDI_MinimumWeight,
                "PDI_MaximumWeight", PDI_MaximumWeight,
                "PDI_MinimumDistance", PDI_MinimumDistance,
                "PDI_MaximumDistance", PDI_MaximumDistance,
                "PDI_Name", PDI_Name, 
                "PDI_PFactorPrice", PDI_PFactorPrice,
                "PDI_PFactorKickBack", PDI_PFactorKickBack,
                "PDI_PFactorDriverExtra", PDI_PFactorDriverExtra,
                "PDI_FixedPrice", PDI_FixedPrice,
                "PDI_FixedKickBack", PDI_FixedKickBack,
                "PDI_FixedDriverExtra", PDI_FixedDriverExtra,
                "PDI_AdjustPrice", PDI_AdjustPrice)));
		}
        
        /// <summary>
        /// PriceCountableUnit.CheckDelete compares an integer with 0, but this method reads the
        /// scalar from k2_pdi_check_delete as a bool via Util.CheckForNullBool. It returns true
        /// only when that bool is false.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PDI_Id)
		{
			return (Cyritia.Main.Utility.Util.CheckForNullBool(ExecuteScalar("k2_pdi_check_delete", "OFF_Id", OFF_Id, "PDI_Id", PDI_Id)) == false);
		}


		public bool Delete(int OFF_Id, int PDI_Id)
		{
			return ExecuteNonQuery("k2_pdi_delete", "OFF_Id", OFF_Id, "PDI_Id", PDI_Id);
		}

		public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
		{
			// Not available
			return false;
		}

		/// <summary>
		/// Forwards the Up flag with PDI_Id to k2_pdi_change_order and returns the bool from
		/// ExecuteNonQuery unchanged.
		/// </summary>
		public bool ChangeOrder(int OFF_Id, int PDI_Id, bool Up)
		{
            return ExecuteNonQuery("k2_pdi_change_order", "OFF_Id", OFF_Id, "PDI_Id", PDI_Id, "Up", Up);
		}

        public bool SetActive(int OFF_Id, int PDI_Id, bool PDI_Active)
		{
			// Not available
			return false;
		}

        public bool SetDefault(int OFF_Id, int PDI_Id)
        {
            // Not available
            return false;
        }

   
        /// <summary>
        /// Scoped by price list like GetAll, but reads k2_pdi_get_selectable instead.
        /// </summary>
        public DataSet GetSelectable(int OFF_Id, int PLI_Id)
        {
            return ExecuteDataSet("k2_pdi_get_selectable", "OFF_Id", OFF_Id, "PLI_Id", PLI_Id);
        }


        /// <summary>
        /// Scoped by PCO_Id rather than by a price list.
        /// </summary>
        public DataSet GetSelectableCollectionCalculations(int OFF_Id, int PCO_Id)
        {
            return ExecuteDataSet("k2_pdi_get_selectable_collection_calculations", "OFF_Id", OFF_Id, "PCO_Id", PCO_Id);
        }

        #endregion
    }   
}
