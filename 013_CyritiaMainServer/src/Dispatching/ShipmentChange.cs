using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Dispatching
{
    /// <summary>
    /// ShipmentChange
    /// </summary>
    public class ShipmentChange(IDatabaseAccess databaseAccess) : IShipmentChange, IDatabaseAccesssProperty
    {
        // Properties
        #region IDatabaseAccesssProperty
        private readonly IDatabaseAccess _databaseAccess = databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return this._databaseAccess; } }
        #endregion

        //Methods

        /// <summary>
        /// Gets a single shipment change by id
        /// </summary>
        /// <param name="OFF_Id">The official</param>
        /// <param name="SCA_Id">The shipment change</param>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Execute)]
        public Model.Dispatch.DataContainer GetSingle(int OFF_Id, int SCA_Id)
        {
            // The result is parsed into a DataContainer, the same shape returned by SetHandled,
            // SetUser and Save, so clients can treat all of them alike.
            return DispatchV2.ParseDataContainer(this._databaseAccess.ExecuteDataSet("k2_sw2_sca_get_single",
                "OFF_Id", OFF_Id,
                "SCA_Id", SCA_Id));
        }

        /// <summary>
        /// Change the handled state of a shipment change
        /// </summary>
        /// <param name="OFF_Id">The official</param>
        /// <param name="SCA_Id">The shipment change</param>
        /// <param name="PAS_Id">The default shipment stop order status</param>
        /// <param name="reject">True if the shipment change should be rejected</param>
        [MethodAccess(AOB_AccessObject.ShipmentChange, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.ChangeTransportInBatchDialog, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Execute)]
        [MethodAccess(AOB_AccessObject.ChangeTransportInBatch, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.ChangeOrderingToBuffer, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.ChangeOrderingToPickUp, ACL_AccessLevel.Edit)]
        public Model.Dispatch.DataContainer SetHandled(int OFF_Id, int SCA_Id, int PAS_Id, bool reject)
        {
            // PAS_Id goes through NullIfZeroOrEmpty, so a caller with no default stop order status
            // passes 0. The reject flag selects between accepting and rejecting the change in one
            // procedure. Six access rules are listed on this method because the batch and ordering
            // dialogs also accept or reject changes.
            return DispatchV2.ParseDataContainer(this._databaseAccess.ExecuteDataSet("k2_sw_sca_set_handled",
                "OFF_Id", OFF_Id,
                "SCA_Id", SCA_Id,
                "PAS_Id", this._databaseAccess.NullIfZeroOrEmpty(PAS_Id),
                "reject", reject));
        }

        /// <summary>
        /// Change the handled state of a shipment change
        /// </summary>
        /// <param name="OFF_Id">The official</param>
        /// <param name="SCA_Id">The shipment change</param>
        /// <param name="handled">The state</param>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Execute)]
        public bool PresetHandled(int OFF_Id, int SCA_Id, bool handled)
        {
            // Unlike SetHandled, this writes SCA_Handled directly and returns no DataContainer. It
            // takes no stop order status and no reject flag, so accept-or-reject processing stays
            // with SetHandled.
            return this._databaseAccess.ExecuteNonQuery("k2_sw_sca_preset_handled",
                "OFF_Id", OFF_Id,
                "SCA_Id", SCA_Id,
                "SCA_Handled", handled);
        }      

        /// <summary>
        /// Set the user
        /// </summary>
        /// <param name="OFF_Id">The official</param>
        /// <param name="SCA_Id">The shipment change</param>
        /// <param name="USR_Id">The user</param>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Execute)]
        public Model.Dispatch.DataContainer SetUser(int OFF_Id, int SCA_Id, int USR_Id)
        {
            // USR_Id goes through NullIfZeroOrEmpty, so passing 0 is how a caller clears the
            // assigned user.
            return DispatchV2.ParseDataContainer(this._databaseAccess.ExecuteDataSet("k2_sw_sca_set_user",
                "OFF_Id", OFF_Id,
                "SCA_Id", SCA_Id,
                "USR_Id", this._databaseAccess.NullIfZeroOrEmpty(USR_Id)));
        }

        /// <summary>
        /// Save or create a shipment change
        /// </summary>
        /// <param name="OFF_Id">The official</param>
        /// <param name="SCA_Id">The shipment change</param>
        /// <param name="SCA_SHI_Id">The shipment</param>
        /// <param name="SCA_PAT_Id">The planned arrival time</param>
        /// <param name="SCA_PIT_Id">The planned invoice time</param>
        /// <param name="SCA_PAC_Id">The planned activity</param>
        /// <param name="SCA_DAM_Id">The dispatch mode</param>
        /// <param name="SCA_DEA_Id">The dispatch article</param>
        /// <param name="SCA_DLB_Id">The dispatch load bearer</param>
        /// <param name="SCA_EMP_OFF_Id">The employee official</param>
        /// <param name="SCA_EMP_Id">The employee</param>
        /// <param name="SCA_VHC_OFF_Id">The vehicle official</param>
        /// <param name="SCA_VHC_Id">The vehicle</param>
        /// <param name="SCA_USR_Id">The user</param>
        /// <param name="SCA_CustomerAgrees">True if the customer agrees</param>
        /// <param name="SCA_AddServiceQuantity">The quantity of the additional service</param>
        /// <param name="SCA_Descr">The description</param>
        /// <param name="SCA_Handled">True if the shipment change is handled</param>
        [MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.Execute)]
        public Model.Dispatch.DataContainer Save(
            int OFF_Id, int SCA_Id, int SCA_SHI_Id,
            int SCA_PAT_Id, int SCA_PIT_Id, int SCA_PAC_Id,
            int SCA_DAM_Id, int SCA_DEA_Id, int SCA_DLB_Id,
            int SCA_EMP_OFF_Id, int SCA_EMP_Id, int SCA_VHC_OFF_Id, int SCA_VHC_Id,
            int SCA_USR_Id, bool SCA_CustomerAgrees, decimal? SCA_AddServiceQuantity, string SCA_Descr, bool SCA_Handled)
        {
            // One procedure both creates and updates a change, depending on SCA_Id. SCA_Id and
            // SCA_SHI_Id are sent unchanged, while every optional foreign id goes through
            // NullIfZeroOrEmpty, so 0 means "not set" for those. SCA_AddServiceQuantity is already
            // nullable and is passed directly. The access object is None, so this is checked only
            // at the Execute level.
            return DispatchV2.ParseDataContainer(this._databaseAccess.ExecuteDataSet("k2_sw_sca_save",
                "OFF_Id", OFF_Id,
                "SCA_Id", SCA_Id,
                "SCA_SHI_Id", SCA_SHI_Id,
                "SCA_PAT_Id", this._databaseAccess.NullIfZeroOrEmpty(SCA_PAT_Id),
                "SCA_PIT_Id", this._databaseAccess.NullIfZeroOrEmpty(SCA_PIT_Id),
                "SCA_PAC_Id", this._databaseAccess.NullIfZeroOrEmpty(SCA_PAC_Id),
                "SCA_DAM_Id", this._databaseAccess.NullIfZeroOrEmpty(SCA_DAM_Id),
                "SCA_DEA_Id", this._databaseAccess.NullIfZeroOrEmpty(SCA_DEA_Id),
                "SCA_DLB_Id", this._databaseAccess.NullIfZeroOrEmpty(SCA_DLB_Id),
                "SCA_EMP_OFF_Id", this._databaseAccess.NullIfZeroOrEmpty(SCA_EMP_OFF_Id),
                "SCA_EMP_Id", this._databaseAccess.NullIfZeroOrEmpty(SCA_EMP_Id),
                "SCA_VHC_OFF_Id", this._databaseAccess.NullIfZeroOrEmpty(SCA_VHC_OFF_Id),
                "SCA_VHC_Id", this._databaseAccess.NullIfZeroOrEmpty(SCA_VHC_Id),
                "SCA_USR_Id", this._databaseAccess.NullIfZeroOrEmpty(SCA_USR_Id),
                "SCA_CustomerAgrees", SCA_CustomerAgrees,
                "SCA_AddServiceQuantity", SCA_AddServiceQuantity,
                "SCA_Descr", SCA_Descr,
                "SCA_Handled", SCA_Handled));
        }

        /// <summary>
        /// Saves a change value
        /// </summary>
        /// <param name="OFF_Id">The official</param>
        /// <param name="SCV_Id">The change value</param>
        /// <param name="SCV_SCA_Id">The shipment change</param>
        /// <param name="SCV_SCE_Id">The shipment change element</param>
        /// <param name="SCV_ADR_Id">The address</param>
        /// <param name="SCV_PIT_Id">The planned invoice time</param>
        /// <param name="SCV_PAC_Id">The planned activity</param>
        /// <param name="SCV_DAM_Id">The dispatch mode</param>
        /// <param name="SCV_DLB_Id">The dispatch load bearer</param>
        /// <param name="SCV_Value">The change value</param>
        [MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.Execute)]
        public int SaveChangeValue(
            int OFF_Id, int SCV_Id, int SCV_SCA_Id, int SCV_SCE_Id, 
            int SCV_ADR_Id, int SCV_PIT_Id, int SCV_PAC_Id, int SCV_DAM_Id, int SCV_DLB_Id,
            object SCV_Value)
        {
            // SCV_Id goes through NullIfZeroOrEmpty, so 0 identifies a new value. SCV_SCA_Id and
            // SCV_SCE_Id are always sent as given. SCV_Value is an untyped object passed straight
            // to the procedure. The scalar the procedure returns is run through
            // Util.CheckForNullInteger before being returned as an int.
            return Util.CheckForNullInteger(this._databaseAccess.ExecuteScalar("k2_sw_scv_save",
                "OFF_Id", OFF_Id,
                "SCV_Id", this._databaseAccess.NullIfZeroOrEmpty(SCV_Id),
                "SCV_SCA_Id", SCV_SCA_Id,
                "SCV_SCE_Id", SCV_SCE_Id,
                "SCV_ADR_Id", this._databaseAccess.NullIfZeroOrEmpty(SCV_ADR_Id),
                "SCV_PIT_Id", this._databaseAccess.NullIfZeroOrEmpty(SCV_PIT_Id),
                "SCV_PAC_Id", this._databaseAccess.NullIfZeroOrEmpty(SCV_PAC_Id),
                "SCV_DAM_Id", this._databaseAccess.NullIfZeroOrEmpty(SCV_DAM_Id),
                "SCV_DLB_Id", this._databaseAccess.NullIfZeroOrEmpty(SCV_DLB_Id),
                "SCV_Value", SCV_Value));
        }
    }
}
