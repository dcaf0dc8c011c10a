/*
 * Holds the full configuration of a pod type: optional references to other pod types and records,
 * flags for the statuses it sets, the inputs it makes mandatory, where it is offered and how it
 * counts toward time failures, plus name, description and e-mail alert text. LoadAsSearchResult
 * reads the list fields, and Load calls it, reads every remaining column and empties
 * OrderAgreementPodTypeModels. A caller then adds agreement rows and spawn type rows one at a time
 * through the two Add methods, which build the child models from their own DataRows. POT_Default
 * and POT_Active are views over the inherited IsDefault and IsActive.
 */
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class PodType : ModelBase
    {
		public int POT_Id { get; set; }
		public int POT_POT_Id_Main { get; set; }
		public int POT_POT_Id_IntermediateShipment { get; set; }
        public int POT_PST_Id_Spawn { get; set; }
		public int POT_DAT_Id { get; set; }
		public int POT_DAE_Id { get; set; }
		public int POT_DAR_Id { get; set; }
		public int POT_STS_Id_Custom { get; set; }
        public int POT_MinimumPictureCount { get; set; }
        public bool POT_Complete { get; set; }
		public bool POT_SetsPickup { get; set; }
		public bool POT_SetsPickupOnlyWithAllPackages { get; set; }
		public bool POT_SetsDelivery { get; set; }
		public bool POT_SetsDeliveryOnlyWithAllPackages { get; set; }
		public bool POT_SetsMissed { get; set; }
        public bool POT_SetsCustomStatus { get; set; }
        public bool POT_NameMandatory { get; set; }
		public bool POT_SignatureMandatory { get; set; }
		public bool POT_RemarkMandatory { get; set; }
        public bool POT_CommentMandatory { get; set; }
        public bool POT_PictureMandatory { get; set; }
		public bool POT_TimeMandatory { get; set; }
		public bool POT_DeviationMandatory { get; set; }
		public bool POT_PriceItemMandatory { get; set; }
		public bool POT_ScanComment { get; set; }
		public bool POT_AvailableInMobileDevice { get; set; }
		public bool POT_MobileMenuOption { get; set; }
		public bool POT_AvailableInWebsite { get; set; }
		public bool POT_PartialPackageType { get; set; }
		public bool POT_CreateOnAllPartialPackages { get; set; }
		public bool POT_SkipInSpawnDepthCount { get; set; }
		public bool POT_ShowSubPodTypes { get; set; }
		public bool POT_RequireSubPodTypes { get; set; }
		public bool POT_UseMainPodTypeSettings { get; set; }
        /// <summary>
        /// JsonIgnoreCondition.Never makes System.Text.Json always write and read this property,
        /// even when serializer options skip default values, so a false value is still sent.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool POT_AllowBeforePickup { get; set; }
        /// <summary>
        /// Same rule for the after-pickup flag, which also defaults to true in the constructor.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool POT_AllowAfterPickup { get; set; }
		public bool POT_AcceptableTimeFailure { get; set; }
		public bool POT_IsTimeFailure { get; set; }
        public bool POT_DoNotSendNotification { get; set; }
        public string POT_Name { get; set; }
		public string POT_Descr { get; set; }
		public string POT_EmailAlert { get; set; }
        public int POT_Order { get; set; }
        public bool POT_Default { get { return IsDefault; } set { IsDefault = value; } }
        public bool POT_Active { get { return IsActive; } set { IsActive = value; } }

        /// <summary>
        /// Both child lists are created in the constructor and filled only through the Add methods
        /// below.
        /// </summary>
        public List<PodTypeSpawnType> SpawnTypes { get; set; }

        public List<OrderAgreementPodType> OrderAgreementPodTypeModels { get; set; }

        public PodType()
        {
            POT_Name = "";
            POT_Descr = "";
            POT_EmailAlert = "";
            POT_Active = true;
            // Both pickup permissions start true, so a new instance, or one deserialized without
            // these values, allows the pod type before and after pickup.
            POT_AllowBeforePickup = true;
            POT_AllowAfterPickup = true;
            SpawnTypes = new List<PodTypeSpawnType>();
            OrderAgreementPodTypeModels = new List<OrderAgreementPodType>();
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            POT_Id = (int)dr["POT_Id"];
            // The main pod type reference goes through Util.CheckForNullInteger, while the other
            // list columns are unboxed directly.
            POT_POT_Id_Main = Util.CheckForNullInteger(dr["POT_POT_Id_Main"]);
            POT_Name = dr["POT_Name"].ToString();
            POT_Order = (int)dr["POT_Order"];
            // Unlike the other setting models, the default flag here is unboxed as bool rather
            // than converted, so an integer column would throw.
            POT_Default = (bool)dr["POT_Default"];
            POT_Active = (bool)dr["POT_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            // Every reference column is routed through the Util null helper, whereas each flag
            // below is unboxed and must be a non-null bool.
            POT_POT_Id_IntermediateShipment = Util.CheckForNullInteger(dr["POT_POT_Id_IntermediateShipment"]);
            POT_PST_Id_Spawn = Util.CheckForNullInteger(dr["POT_PST_Id_Spawn"]);
            POT_DAT_Id = Util.CheckForNullInteger(dr["POT_DAT_Id"]);
            POT_DAE_Id = Util.CheckForNullInteger(dr["POT_DAE_Id"]);
            POT_DAR_Id = Util.CheckForNullInteger(dr["POT_DAR_Id"]);
            POT_STS_Id_Custom = Util.CheckForNullInteger(dr["POT_STS_Id_Custom"]);
            POT_MinimumPictureCount = (int)dr["POT_MinimumPictureCount"];
            POT_Complete = (bool)dr["POT_Complete"];
            POT_SetsPickup = (bool)dr["POT_SetsPickup"];
            POT_SetsPickupOnlyWithAllPackages = (bool)dr["POT_SetsPickupOnlyWithAllPackages"];
            POT_SetsDelivery = (bool)dr["POT_SetsDelivery"];
            POT_SetsDeliveryOnlyWithAllPackages = (bool)dr["POT_SetsDeliveryOnlyWithAllPackages"];
            POT_SetsMissed = (bool)dr["POT_SetsMissed"];
            POT_SetsCustomStatus = (bool)dr["POT_SetsCustomStatus"];
            POT_NameMandatory = (bool)dr["POT_NameMandatory"];
            POT_SignatureMandatory = (bool)dr["POT_SignatureMandatory"];
            POT_RemarkMandatory = (bool)dr["POT_RemarkMandatory"];
            POT_CommentMandatory = (bool)dr["POT_CommentMandatory"];
            POT_PictureMandatory = (bool)dr["POT_PictureMandatory"];
            POT_TimeMandatory = (bool)dr["POT_TimeMandatory"];
            POT_DeviationMandatory = (bool)dr["POT_DeviationMandatory"];
            POT_PriceItemMandatory = (bool)dr["POT_PriceItemMandatory"];
            POT_ScanComment = (bool)dr["POT_ScanComment"];
            POT_AvailableInMobileDevice = (bool)dr["POT_AvailableInMobileDevice"];
            POT_MobileMenuOption = (bool)dr["POT_MobileMenuOption"];
            POT_AvailableInWebsite = (bool)dr["POT_AvailableInWebsite"];
            POT_PartialPackageType = (bool)dr["POT_PartialPackageType"];
            POT_CreateOnAllPartialPackages = (bool)dr["POT_CreateOnAllPartialPackages"];
            POT_SkipInSpawnDepthCount = (bool)dr["POT_SkipInSpawnDepthCount"];
            POT_ShowSubPodTypes = (bool)dr["POT_ShowSubPodTypes"];
            POT_RequireSubPodTypes = (bool)dr["POT_RequireSubPodTypes"];
            POT_UseMainPodTypeSettings = (bool)dr["POT_UseMainPodTypeSettings"];
            POT_AllowBeforePickup = (bool)dr["POT_AllowBeforePickup"];
            POT_AllowAfterPickup = (bool)dr["POT_AllowAfterPickup"];
            POT_AcceptableTimeFailure = (bool)dr["POT_AcceptableTimeFailure"];
            POT_IsTimeFailure = (bool)dr["POT_IsTimeFailure"];
            POT_DoNotSendNotification = (bool)dr["POT_DoNotSendNotification"];
            // Description and e-mail alert use ToString, so DBNull becomes an empty string.
            POT_Descr = dr["POT_Descr"].ToString();
            POT_EmailAlert = dr["POT_EmailAlert"].ToString();
            // Clearing the agreement list makes a reloaded instance drop its old links, so
            // agreement rows must be added only after Load or they are lost. SpawnTypes is not
            // cleared here, so rows added to it survive a reload.
            OrderAgreementPodTypeModels.Clear();
        }

        /// <summary>
        /// Builds one OrderAgreementPodType from the row through its own Load and appends it;
        /// duplicates are not checked, so the same row added twice appears twice.
        /// </summary>
        public void AddOrderAgreementPodType(DataRow dr)
        {
            OrderAgreementPodType orderAgreementPodType = new OrderAgreementPodType();
            orderAgreementPodType.Load(dr);
            OrderAgreementPodTypeModels.Add(orderAgreementPodType);
        }

        /// <summary>
        /// Appends a spawn type built by the PodTypeSpawnType row constructor; as with the
        /// agreement list, nothing prevents duplicates.
        /// </summary>
        public void AddPodTypeSpawnType(DataRow dr)
        {
            SpawnTypes.Add(new PodTypeSpawnType(dr));
        }
    }
}
