/*
 * Reads and writes PodType settings for one OFF_Id through named stored procedures on an injected
 * IDatabaseAccess, and maps the returned data sets onto PodType models. Search builds a list of
 * summary models through FillModelList, while GetSingle loads one full model together with its
 * order agreement and spawn type child rows. Save first writes the PodType itself to get its id,
 * then walks SpawnTypes and saves or deletes each child under that id. The remaining methods are
 * single procedure calls that toggle activity, reorder, check, delete or export, each tagged with
 * the access object and level its MethodAccess attribute names.
 */
using System.Collections.Generic;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.Server.Settings
{
    public class ProofOfDeliveryType : IEditorDataAccess, IProofOfDeliveryType, IDatabaseAccesssProperty
    {
        #region Properties
        /// <summary>
        /// Set once by the constructor and shared by every method; the public DatabaseAccess
        /// property exposes this same instance.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        #endregion

        #region Constructor
        public ProofOfDeliveryType(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }
        #endregion

        #region Interface
        /// <summary>
        /// Builds an unsaved model in memory with only OFF_Id set; nothing is read from or written
        /// to the database.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsPodType, ACL_AccessLevel.ACL_Id_Use)]
        public PodType GetNew(int OFF_Id)
        {
            return new PodType { OFF_Id = OFF_Id };
        }

        /// <summary>
        /// Runs the procedure only for its effect: the data set it returns is not read, and the
        /// caller always gets a new empty list.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsPodType, ACL_AccessLevel.ACL_Id_Use)]
        public List<PodType> SetDefault(int OFF_Id, int POT_Id)
        {
            _databaseAccess.ExecuteDataSet("k2_pot_set_default", "OFF_Id", OFF_Id, "POT_Id", POT_Id);
            return new List<PodType>();
        }

        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsPodType, ACL_AccessLevel.ACL_Id_Use)]
        public bool SetActive(int OFF_Id, int POT_Id, bool POT_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_pot_set_active",
                "OFF_Id", OFF_Id,
                "POT_Id", POT_Id,
                "POT_Active", POT_Active);
        }

        /// <summary>
        /// Asks the check procedure for a scalar and returns true only when
        /// Util.CheckForNullInteger turns it into 0; for example, a result of 3 gives false. Like
        /// Delete, it needs the administrator access level rather than Use.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsPodType, ACL_AccessLevel.ACL_Id_AdministratorRights)]
        public bool CheckDelete(int OFF_Id, int POT_Id)
        {
            int result = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_pot_check_delete", "OFF_Id", OFF_Id, "POT_Id", POT_Id));
            return result == 0;

        }

        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsPodType, ACL_AccessLevel.ACL_Id_AdministratorRights)]
        public bool Delete(int OFF_Id, int POT_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_pot_delete", "OFF_Id", OFF_Id, "POT_Id", POT_Id);

        }

        /// <summary>
        /// Reorders one entry in the direction given by Up; the procedure does the reordering, and
        /// the success flag comes straight from ExecuteNonQuery.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsPodType, ACL_AccessLevel.Editor)]
        public bool ChangeOrder(int OFF_Id, int POT_Id, bool Up)
        {
            return _databaseAccess.ExecuteNonQuery("k2_pot_change_order",
                "OFF_Id", OFF_Id,
                "POT_Id", POT_Id,
                "Up", Up);
        }

        /// <summary>
        /// Reorders all entries of this OFF_Id in one procedure call; falling is passed through as
        /// the Falling parameter to pick the direction.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsPodType, ACL_AccessLevel.Editor)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _databaseAccess.ExecuteNonQuery("k2_pot_change_order_alpha",
                "OFF_Id", OFF_Id,
                "Falling", falling);
        }

        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsPodType, ACL_AccessLevel.ACL_Id_Use)]
        public List<PodType> Search(int OFF_Id, bool activeOnly)
        {
            System.Data.DataSet ds;

            ds = _databaseAccess.ExecuteDataSet("k2_pot_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
            return FillModelList(ds);
        }

        /// <summary>
        /// Maps only the first table of the data set, one summary model per row loaded through
        /// LoadAsSearchResult; an empty table yields an empty list, not null.
        /// </summary>
        private static List<PodType> FillModelList(System.Data.DataSet ds)
        {
            List<PodType> list = new List<PodType>();
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {
                PodType mod = new PodType();
                mod.LoadAsSearchResult(dr);
                list.Add(mod);
            }
            return list;
        }

        /// <summary>
        /// The data set is fetched first for every id; for POT_Id 0 it is then ignored, and a blank
        /// model carrying only OFF_Id is returned.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsPodType, ACL_AccessLevel.ACL_Id_Use)]
        public PodType GetSingle(int OFF_Id, int POT_Id)
        {
            System.Data.DataSet ds = _databaseAccess.ExecuteDataSet("k2_pot_get_single", "OFF_Id", OFF_Id, "POT_Id", POT_Id);
            PodType mod = new PodType();

            if (POT_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                // For a nonzero id the procedure must return three tables in this order: the
                // PodType row first, which must exist or Rows[0] throws, then the order agreement
                // rows, then the spawn type rows.
                mod.Load(ds.Tables[0].Rows[0]);

                foreach (System.Data.DataRow dr in ds.Tables[1].Rows)
                {
                    mod.AddOrderAgreementPodType(dr);
                }
                foreach (System.Data.DataRow dr in ds.Tables[2].Rows)
                {
                    mod.AddPodTypeSpawnType(dr);
                }
            }
            return mod;
        }

        /// <summary>
        /// The save procedure must return the row id as an int scalar, because the unboxing cast
        /// throws for any other type. That id overwrites POT_Id before the children are saved.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsPodType, ACL_AccessLevel.Editor)]
        [ReferenceIdValue]
        public void Save(PodType mod)
        {
            mod.POT_Id = (int)_databaseAccess.ExecuteScalar("k2_pot_save",
                "OFF_Id", mod.OFF_Id,
                "POT_Id", mod.POT_Id,

                "POT_POT_Id_Main", mod.POT_POT_Id_Main,
                "POT_POT_Id_IntermediateShipment", mod.POT_POT_Id_IntermediateShipment,
                "POT_PST_Id_Spawn", mod.POT_PST_Id_Spawn,
                "POT_DAT_Id", mod.POT_DAT_Id,
                "POT_DAE_Id", mod.POT_DAE_Id,
                "POT_DAR_Id", mod.POT_DAR_Id,
                "POT_STS_Id_Custom", mod.POT_STS_Id_Custom,

                "POT_MinimumPictureCount", mod.POT_MinimumPictureCount,
                "POT_Complete", mod.POT_Complete,
                "POT_SetsPickup", mod.POT_SetsPickup,
                "POT_SetsPickupOnlyWithAllPackages", mod.POT_SetsPickupOnlyWithAllPackages,
                "POT_SetsDelivery", mod.POT_SetsDelivery,
                "POT_SetsDeliveryOnlyWithAllPackages", mod.POT_SetsDeliveryOnlyWithAllPackages,
                "POT_SetsMissed", mod.POT_SetsMissed,
                "POT_SetsCustomStatus", mod.POT_SetsCustomStatus,
                "POT_NameMandatory", mod.POT_NameMandatory,
                "POT_SignatureMandatory", mod.POT_SignatureMandatory,
                "POT_RemarkMandatory", mod.POT_RemarkMandatory,
                "POT_CommentMandatory", mod.POT_CommentMandatory,
                "POT_PictureMandatory", mod.POT_PictureMandatory,
                "POT_TimeMandatory", mod.POT_TimeMandatory,
                "POT_DeviationMandatory", mod.POT_DeviationMandatory,
                "POT_PriceItemMandatory", mod.POT_PriceItemMandatory,
                "POT_ScanComment", mod.POT_ScanComment,

                "POT_AvailableInMobileDevice", mod.POT_AvailableInMobileDevice,
                "POT_MobileMenuOption", mod.POT_MobileMenuOption,

                "POT_AvailableInWebsite", mod.POT_AvailableInWebsite,

                "POT_PartialPackageType", mod.POT_PartialPackageType,
                "POT_CreateOnAllPartialPackages", mod.POT_CreateOnAllPartialPackages,
                "POT_SkipInSpawnDepthCount", mod.POT_SkipInSpawnDepthCount,

                "POT_ShowSubPodTypes", mod.POT_ShowSubPodTypes,
                "POT_RequireSubPodTypes", mod.POT_RequireSubPodTypes,
                "POT_UseMainPodTypeSettings", mod.POT_UseMainPodTypeSettings,

                "POT_AllowBeforePickup", mod.POT_AllowBeforePickup,
                "POT_AllowAfterPickup", mod.POT_AllowAfterPickup,

                "POT_AcceptableTimeFailure", mod.POT_AcceptableTimeFailure,
                "POT_IsTimeFailure", mod.POT_IsTimeFailure,

                "POT_DoNotSendNotification", mod.POT_DoNotSendNotification,
                "POT_Name", mod.POT_Name,
                "POT_Descr", mod.POT_Descr,
                "POT_EmailALert", mod.POT_EmailAlert
                );

            // Children are handled only after the parent save, because each one needs the parent's
            // current POT_Id as its POX_POT_Id; entries whose SaveAction is neither Save nor
            // Delete pass through the switch untouched.
            foreach (PodTypeSpawnType mod2 in mod.SpawnTypes)
            {
                mod2.POX_POT_Id = mod.POT_Id;
                switch (mod2.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        // POX_PST_Id goes through NullIfZeroOrEmpty while the other ids are passed
                        // as they are; the returned int scalar becomes the child's POX_Id.
                        mod2.POX_Id = (int)_databaseAccess.ExecuteScalar("k2_pox_save",
                            "OFF_Id", mod.OFF_Id,
                            "POX_Id", mod2.POX_Id,
                            "POX_POT_Id", mod2.POX_POT_Id,
                            "POX_POP_Id", mod2.POX_POP_Id,
                            "POX_PSX_Id", mod2.POX_PSX_Id,
                            "POX_PST_Id", _databaseAccess.NullIfZeroOrEmpty(mod2.POX_PST_Id),
                            "POX_ExtraWorkingDays", mod2.POX_ExtraWorkingDays,
                            "POX_SpawnOrderDateIsPodDate", mod2.POX_SpawnOrderDateIsPodDate,
                            "POX_SkipInSpawnDepthCount", mod2.POX_SkipInSpawnDepthCount,
                            "POX_SaturdayIsWorkingDay", mod2.POX_SaturdayIsWorkingDay,
                            "POX_SundayIsWorkingDay", mod2.POX_SundayIsWorkingDay,
                            "POX_SpawnResourceCopiedFromOrder", mod2.POX_SpawnResourceCopiedFromOrder,
                            "POX_SetStatusOnNewOrderToAssigned", mod2.POX_SetStatusOnNewOrderToAssigned
                            );
                        break;
                    case ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_pox_delete",
                            "OFF_Id", mod2.OFF_Id,
                            "POX_Id", mod2.POX_Id);
                        // Resets the id after deletion so the model no longer carries the removed
                        // row's id.
                        mod2.POX_Id = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// These five attributes name other editor access objects, and none names the PodType one;
        /// the method returns the procedure's data set without mapping it.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsCustomForm, ACL_AccessLevel.ACL_Id_Use)]
        [MethodAccess(AOB_AccessObject.AOB_Id_EditorFormSet, ACL_AccessLevel.ACL_Id_Use)]
        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsResource, ACL_AccessLevel.ACL_Id_Use)]
        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsPriceItem, ACL_AccessLevel.ACL_Id_Use)]
        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsStatus, ACL_AccessLevel.ACL_Id_Use)]

        public System.Data.DataSet GetAllForExcelExport(int OFF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_pot_get_all_for_excel_export", "OFF_Id", OFF_Id);
        }

        #endregion
    }
}
