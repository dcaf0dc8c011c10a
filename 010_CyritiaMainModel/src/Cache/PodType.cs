/*
 * Maps one pod type row into a cache item carrying its links to other records, a minimum picture
 * count, a long set of boolean behaviour flags, descriptive text and a change timestamp. The
 * DataRow constructor calls Load, which only forwards to LoadAsSearchResult, so all properties are
 * populated in a single pass in column order. Every listed column must exist in the row, or the
 * DataRow indexer throws ArgumentException.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class PodType : CacheItemModelBase

    {
        /// <summary>
        /// Link ids kept as plain int; the loader fills them through Util.CheckForNullInteger
        /// rather than by a direct cast like the other columns.
        /// </summary>
        public int POT_POT_Id_IntermediateShipment { get; set; }
        public int POT_DAT_Id { get; set; }
        public int POT_DAE_Id { get; set; }
        public int POT_DAR_Id { get; set; }
        public int POT_STS_Id_Custom { get; set; }
        public int POT_MinimumPictureCount { get; set; }
        /// <summary>
        /// Behaviour flags, each copied one-to-one from the same-named column by a direct bool
        /// cast; none has a fallback, so a DBNull in any of them throws InvalidCastException during
        /// load.
        /// </summary>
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
        public bool POT_ShowSubPodTypes { get; set; }
        public bool POT_RequireSubPodTypes { get; set; }
        public bool POT_UseMainPodTypeSettings { get; set; }
        public bool POT_AllowBeforePickup { get; set; }
        public bool POT_AllowAfterPickup { get; set; }
        public bool POT_AcceptableTimeFailure { get; set; }
        public bool POT_IsTimeFailure { get; set; }
        public bool POT_DoNotSendNotification { get; set; }
        /// <summary>
        /// Text fields cast straight from string columns; because casting DBNull to string fails,
        /// rows must carry empty strings rather than nulls here.
        /// </summary>
        public string POT_Descr { get; set; }
        public string POT_EmailAlert { get; set; }
        /// <summary>
        /// Timestamp of the row's last change as stored, read by a direct DateTime cast.
        /// </summary>
        public DateTime POT_Changed { get; set; }

        public PodType() { }

        public PodType(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["POT_Id"];
            // The base ParentId of a pod type comes from POT_POT_Id_Main rather than from a
            // separate parent field.
            ParentId = Util.CheckForNullInteger(dr["POT_POT_Id_Main"]);
            POT_POT_Id_IntermediateShipment = Util.CheckForNullInteger(dr["POT_POT_Id_IntermediateShipment"]);
            POT_DAT_Id = Util.CheckForNullInteger(dr["POT_DAT_Id"]);
            POT_DAE_Id = Util.CheckForNullInteger(dr["POT_DAE_Id"]);
            POT_DAR_Id = Util.CheckForNullInteger(dr["POT_DAR_Id"]);
            POT_STS_Id_Custom = Util.CheckForNullInteger(dr["POT_STS_Id_Custom"]);
            // From here on every column is unboxed directly; only the six id columns above go
            // through the Util helper.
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
            POT_ShowSubPodTypes = (bool)dr["POT_ShowSubPodTypes"];
            POT_RequireSubPodTypes = (bool)dr["POT_RequireSubPodTypes"];
            POT_UseMainPodTypeSettings = (bool)dr["POT_UseMainPodTypeSettings"];
            POT_AllowBeforePickup = (bool)dr["POT_AllowBeforePickup"];
            POT_AllowAfterPickup = (bool)dr["POT_AllowAfterPickup"];
            POT_AcceptableTimeFailure = (bool)dr["POT_AcceptableTimeFailure"];
            POT_IsTimeFailure = (bool)dr["POT_IsTimeFailure"];
            POT_DoNotSendNotification = (bool)dr["POT_DoNotSendNotification"];
            // Name, Order, IsDefault and IsActive are base-class members, filled here from the
            // POT_ columns of the same name.
            Name = (string)dr["POT_Name"];
            POT_Descr = (string)dr["POT_Descr"];
            POT_EmailAlert = (string)dr["POT_EmailAlert"];
            Order = (int)dr["POT_Order"];
            IsDefault = (bool)dr["POT_Default"];
            IsActive = (bool)dr["POT_Active"];
            // POT_Changed is read last; since the loader assigns properties one by one, a cast
            // failure on any column leaves the earlier properties already set on the object.
            POT_Changed = (DateTime)dr["POT_Changed"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

    }
}
