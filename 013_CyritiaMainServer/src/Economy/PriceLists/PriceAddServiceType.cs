/*
 * Stored-procedure wrapper for additional service price types, which are grouped by SEL_Id, and
 * for the service types (PST_Id) each of them is allowed with. Each method makes one stateless
 * call into DatabaseAccess with OFF_Id as the first name/value pair. Reads return DataSets and
 * writes return the helper's bool, while scalar results go through Util conversion helpers. Copy
 * works on a single PAT_Id, CopyRoot works from one SEL_Id to another, and ordering is done either
 * one step at a time or by dragging onto a target.
 */
namespace Cyritia.Main.Server.Economy.PriceLists
{
	using Cyritia.Main.Model;
	using Cyritia.Main.Utility;
	using System.Data;

    public class PriceAddServiceType(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), Model.IChildK2ServerComponent
    {
        #region IChildK2ServerComponent Members

        /// <summary>
        /// Assignments are ignored and reads always return 0.
        /// </summary>
        public int ParentId
        {
            set { }
            get { return 0; }
        }

        #endregion

        public bool SetName(int OFF_Id, int PAT_Id, string PAT_Name)
        {
            return ExecuteNonQuery("k2_pat_set_name", "OFF_Id", OFF_Id, "PAT_Id", PAT_Id, "PAT_Name", PAT_Name);
        }

        /// <summary>
        /// Uses the same k2_pat_get_single procedure as GetSingle, so both return the same data.
        /// </summary>
        public DataSet GetAllSingle(int OFF_Id, int PAT_Id)
        {
            return ExecuteDataSet("k2_pat_get_single", "OFF_Id", OFF_Id, "PAT_Id", PAT_Id);
        }

        /// <summary>
        /// Returns only the description text: the scalar is passed through Util.CheckForNullString
        /// so callers receive a string.
        /// </summary>
        public string GetAddServiceTypeDescription(int OFF_Id, int PAT_Id)
        {
            return Util.CheckForNullString(ExecuteScalar("k2_pat_get_description", "OFF_Id", OFF_Id,
                "PAT_Id", PAT_Id));
        }

        public DataSet GetAllServiceTypes(int OFF_Id, int SEL_Id)
        {
            return ExecuteDataSet("k2_pat_get_all_service_types", "OFF_Id", OFF_Id, "SEL_Id", SEL_Id);
        }

        /// <summary>
        /// One call covers a single PAT_Id and PST_Id pair, and Allow is sent as given for both
        /// true and false.
        /// </summary>
        public bool SetAllowedServiceType(int OFF_Id, int PAT_Id, int PST_Id, bool Allow)
        {
            return ExecuteNonQuery("k2_pat_set_allowed_service_type", "OFF_Id", OFF_Id, "PAT_Id", PAT_Id,
                "PST_Id", PST_Id, "Allow", Allow);
        }

        public DataSet GetAllowedServiceTypes(int OFF_Id, int PAT_Id)
        {
            return ExecuteDataSet("k2_pat_get_allowed_service_types", "OFF_Id", OFF_Id, "PAT_Id", PAT_Id);
        }

        /// <summary>
        /// Reads through k2_pat_get_all_old, filtered by SEL_Id.
        /// </summary>
        public DataSet GetAll(int OFF_Id, int SEL_Id)
        {
            return ExecuteDataSet("k2_pat_get_all_old", "OFF_Id", OFF_Id, "SEL_Id", SEL_Id);
        }

        public DataSet GetSingle(int OFF_Id, int PAT_Id)
        {
            return ExecuteDataSet("k2_pat_get_single", "OFF_Id", OFF_Id, "PAT_Id", PAT_Id);
        }

        /// <summary>
        /// Sends every field, including the three visibility flags, in one call and returns the
        /// procedure's scalar converted by Util.CheckForNullInteger; PAT_SEL_Id is the SEL_Id that
        /// GetAll filters on.
        /// </summary>
        public int Save(int OFF_Id, int PAT_Id, int PAT_SEL_Id, string PAT_Name, string PAT_Descr,
            bool PAT_DisplayInMenu, bool PAT_AvailInternet, bool PAT_AvailableInMobileDevice)
        {
            return Util.CheckForNullInteger(ExecuteScalar("k2_pat_save", "OFF_Id", OFF_Id, "PAT_Id", PAT_Id,
                "PAT_SEL_Id", PAT_SEL_Id, "PAT_Name", PAT_Name, "PAT_Descr", PAT_Descr, "PAT_DisplayInMenu", PAT_DisplayInMenu,
                "PAT_AvailInternet", PAT_AvailInternet, "PAT_AvailableInMobileDevice", PAT_AvailableInMobileDevice));
        }

        /// <summary>
        /// Reads UseCount from k2_pat_check_delete through Util.CheckForNullBool and inverts it, so
        /// true means the type may be deleted.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int PAT_Id)
        {
            return !Util.CheckForNullBool(ExecuteNonQueryParameterResult("k2_pat_check_delete",
                "UseCount", "OFF_Id", OFF_Id, "PAT_Id", PAT_Id));
        }

        public bool Delete(int OFF_Id, int PAT_Id)
        {
            return ExecuteNonQuery("k2_pat_delete", "OFF_Id", OFF_Id, "PAT_Id", PAT_Id);
        }

        /// <summary>
        /// Alphabetical reordering is not done for this type: always false, with no database call.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
        {
            return false;
        }

        public bool ChangeOrder(int OFF_Id, int PAT_Id, bool Up)
        {
            return ExecuteNonQuery("k2_pat_change_order", "OFF_Id", OFF_Id, "PAT_Id", PAT_Id, "Up", Up);
        }

        public bool SetActive(int OFF_Id, int PAT_Id, bool PAT_Active)
        {
            return ExecuteNonQuery("k2_pat_set_active", "OFF_Id", OFF_Id, "PAT_Id", PAT_Id,
                "PAT_Active", PAT_Active);
        }

        public bool SetDefault(int OFF_Id, int PAT_Id)
        {
            return ExecuteNonQuery("k2_pat_set_default", "OFF_Id", OFF_Id, "PAT_Id", PAT_Id);
        }

        /// <summary>
        /// Returns the procedure's scalar converted to an int, whereas CopyRoot reports only the
        /// ExecuteNonQuery result.
        /// </summary>
        public int Copy(int OFF_Id, int PAT_Id, int SEL_Id_To)
        {
            return Util.CheckForNullInteger(ExecuteScalar("k2_pat_copy", "OFF_Id", OFF_Id,
                "PAT_Id", PAT_Id, "SEL_Id_To", SEL_Id_To));
        }

        public bool CopyRoot(int OFF_Id, int SEL_Id_From, int SEL_Id_To)
        {
            return ExecuteNonQuery("k2_pat_copy_root", "OFF_Id", OFF_Id, "SEL_Id_From", SEL_Id_From,
                "SEL_Id_To", SEL_Id_To);
        }

        /// <summary>
        /// Places PAT_Id_Move relative to PAT_Id_Target in one call, as an alternative to the
        /// single-step ChangeOrder.
        /// </summary>
        public bool ChangeOrderDrag(int OFF_Id, int PAT_Id_Move, int PAT_Id_Target)
        {
            return ExecuteNonQuery("k2_pat_change_order_drag", "OFF_Id", OFF_Id, "PAT_Id_Move", PAT_Id_Move, 
            "PAT_Id_Target", PAT_Id_Target);
        }
    }
}
