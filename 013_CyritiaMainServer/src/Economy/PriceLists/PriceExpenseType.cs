/*
 * Manages price expense types through k2_pet_* routines, each call taking OFF_Id first. Rows are
 * read, saved, renamed, activated, marked default, reordered, copied and deleted. CopyRoot sends a
 * source and a target SEL_Id. CopySingle sends one PET_Id with a target SEL_Id and returns the
 * converted scalar. CheckDelete reads a named result value rather than a scalar. Only
 * ChangeOrderAlpha answers without a database call.
 */
using System.Data;
using System.Data.SqlClient;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists
{
	public class PriceExpenseType(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), Model.IChildK2ServerComponent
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

		public bool SetName(int OFF_Id, int PET_Id, string PET_Name)
		{
			return ExecuteNonQuery("k2_pet_set_name", "OFF_Id", OFF_Id, "PET_Id", PET_Id, "PET_Name", PET_Name);
		}

		/// <summary>
		/// Returns only the bool from ExecuteNonQuery. Unlike CopySingle, no id comes back.
		/// </summary>
		public bool CopyRoot(int OFF_Id, int SEL_Id_From, int SEL_Id_To)
		{
			return ExecuteNonQuery("k2_pet_copy_root", "OFF_Id", OFF_Id, "SEL_Id_From", SEL_Id_From, "SEL_Id_To", SEL_Id_To);
		}

        /// <summary>
        /// The scalar from k2_pet_copy is converted by Util.CheckForNullInteger and returned. The
        /// destination is given by SEL_Id_To.
        /// </summary>
        public int CopySingle(int OFF_Id, int PET_Id, int SEL_Id_To)
        {
            return Cyritia.Main.Utility.Util.CheckForNullInteger(ExecuteScalar("k2_pet_copy", "OFF_Id", OFF_Id, "PET_Id", PET_Id, "SEL_Id_To", SEL_Id_To));
        }

        /// <summary>
        /// Reads k2_pet_get_all_old by SEL_Id, whereas GetAllSingle and GetSingle take a single
        /// PET_Id.
        /// </summary>
        public DataSet GetAll(int OFF_Id, int SEL_Id)
		{
			return ExecuteDataSet("k2_pet_get_all_old", "OFF_Id", OFF_Id, "SEL_Id", SEL_Id);
		}


		public DataSet GetAllSingle(int OFF_Id, int PET_Id)
		{
			return ExecuteDataSet("k2_pet_get_all_single", "OFF_Id", OFF_Id, "PET_Id", PET_Id);
		}

		public bool SetActive(int OFF_Id, int PET_Id, bool PET_Active)
		{
			return ExecuteNonQuery("k2_pet_set_active", "OFF_Id", OFF_Id, "PET_Id", PET_Id, "PET_Active", PET_Active);
		}

        public bool SetDefault(int OFF_Id, int PET_Id)
        {
            return ExecuteNonQuery("k2_pet_set_default", "OFF_Id", OFF_Id, "PET_Id", PET_Id);
        }

		public DataSet GetSingle(int OFF_Id, int PET_Id)
		{
			return ExecuteDataSet("k2_pet_get_single", "OFF_Id", OFF_Id, "PET_Id", PET_Id);
		}

		public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
		{
			// Not available
			return false;
		}

		/// <summary>
		/// Forwards the up flag with PET_Id and returns the bool from ExecuteNonQuery unchanged.
		/// </summary>
		public bool ChangeOrder(int OFF_Id, int PET_Id, bool up)
		{
			return ExecuteNonQuery("k2_pet_change_order", "OFF_Id", OFF_Id, "PET_Id", PET_Id, "up", up);
		}

		/// <summary>
		/// Uses ExecuteNonQueryParameterResult and reads the value named UseCount. That value goes
		/// through Util.CheckForNullBool, and the method returns true only when the result is
		/// false.
		/// </summary>
		public bool CheckDelete(int OFF_Id, int PET_Id)
		{
            return (Cyritia.Main.Utility.Util.CheckForNullBool(ExecuteNonQueryParameterResult("k2_pet_check_delete", "UseCount", "OFF_Id", OFF_Id, "PET_Id", PET_Id)) == false);
		}


		/// <summary>
		/// Does not call CheckDelete itself, so any check has to happen before this call.
		/// </summary>
		public bool Delete(int OFF_Id, int PET_Id)
		{
			return ExecuteNonQuery("k2_pet_delete", "OFF_Id", OFF_Id, "PET_Id", PET_Id);
		}

		/// <summary>
		/// Scoped by OFF_Id only.
		/// </summary>
		public DataSet GetDependent(int OFF_Id)
		{
			return ExecuteDataSet("k2_pet_get_dependent", "OFF_Id", OFF_Id);
		}

        /// <summary>
        /// All ids are sent as given, with no NullIfZeroOrEmpty step. The converted scalar from
        /// k2_pet_save is returned.
        /// </summary>
        public int Save(int OFF_Id,
                 int PET_Id,
                 int PET_SEL_Id,
                 int PET_TAX_Id,
                 int PET_CUR_Id,
                 string PET_Name,
                 string PET_Descr
             )
        {

            return (Cyritia.Main.Utility.Util.CheckForNullInteger(ExecuteScalar("k2_pet_save",
                "OFF_Id", OFF_Id, 
                "PET_Id", PET_Id,
                "PET_SEL_Id", PET_SEL_Id,
                "PET_TAX_Id", PET_TAX_Id,
                "PET_CUR_Id", PET_CUR_Id,
                "PET_Name", PET_Name, 
                "PET_Descr", PET_Descr)));
        }

        /// <summary>
        /// Sends both the moved id and the target id in one call, whereas ChangeOrder takes a
        /// single id and an up flag.
        /// </summary>
        public bool ChangeOrderDrag(int OFF_Id, int PET_Id_Move, int PET_Id_Target)
        {
            return ExecuteNonQuery("k2_pet_change_order_drag", "OFF_Id", OFF_Id, "PET_Id_Move", PET_Id_Move, "PET_Id_Target", PET_Id_Target);
        }

        #endregion
    }   
}
