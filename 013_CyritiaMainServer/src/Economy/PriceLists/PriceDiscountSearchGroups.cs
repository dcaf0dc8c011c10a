/*
 * Lists discount groups via k2_pdi_get_all_groups, with the result scoped by OFF_Id alone. Every
 * other operation is a fixed answer with no database call: the edit and delete methods return
 * false. ParentId reads as 0 and discards assignments, and the class keeps no other state.
 */
using System.Data;
using System.Data.SqlClient;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists
{
	public class PriceDiscountSearchGroups(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), Model.IChildK2ServerComponent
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

        public DataSet GetAll(int OFF_Id, int ParentId)
        {
            return ExecuteDataSet("k2_pdi_get_all_groups", "OFF_Id", OFF_Id);
        }

        public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
        {
            // Not available
			return false;
        }

        public bool ChangeOrder(int OFF_Id, int ItemId, bool up)
        {
            // Not available
            return false;
        }

        /// <summary>
        /// Returning false reports the group as not deletable, since elsewhere in these classes
        /// true from CheckDelete means deletable.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int ItemId)
        {
            // Not available
            return false;
        }

        public bool Delete(int OFF_Id, int ItemId)
        {
            // Not available
            return false;
        }

        public DataSet GetAllSingle(int OFF_Id, int ItemId)
        {
            return null;
        }

        public bool SetActive(int OFF_Id, int ItemId, bool ItemActive)
        {
            // Not available
            return false;
        }

        public bool SetDefault(int OFF_Id, int ItemId)
        {
            // Not available
            return false;
        }

        public bool SetName(int OFF_Id, int ItemId, string ItemName)
        {
            // Not available
            return false;
        }

        #endregion
    }   
}
