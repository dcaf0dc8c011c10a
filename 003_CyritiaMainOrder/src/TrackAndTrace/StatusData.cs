/*
 * Holds one track-and-trace event and turns it into display values: Status builds localized text
 * from Type, and for Type.Status it delegates to CheckStatusMode, which reads the pickup/delivery
 * flags and hub ids. PodImage and the Has* flags decide which proof-of-delivery content exists.
 * All text comes from Terminology lookups, so results depend on that provider's loaded values.
 * AttachmentData reads through FileStorageFile, so PodImage and HasPodImage only see attachment
 * bytes once that file object has been assigned.
 */
using Cyritia.Main.Common;
using static Cyritia.Main.Common.TerminologyProvider;
using Cyritia.Main.Common.Signature;
using Cyritia.Main.Model;
using System;

namespace Cyritia.Main.Order.TrackAndTrace
{
    public class StatusData
    {
        /// <summary>
        /// A non-empty POD_Signature always wins over attachment bytes; both branches produce a
        /// bordered vector SignatureData, and null means there is nothing to draw.
        /// </summary>
        public SignatureData PodImage
        {
            get
            {
                if (!string.IsNullOrEmpty(POD_Signature))
                {
                    return new SignatureData
                    {
                        SignatureString = POD_Signature,
                        SignatureType = SignatureType.Vector,
                        DrawBorder = true
                    };
                }
                else if (PDA_DEA_Id != 0 && AttachmentData?.Length > 0)
                {
                    return new SignatureData
                    {
                        AttachmentData = AttachmentData,
                        SignatureType = SignatureType.Vector,
                        DrawBorder = true
                    };
                }
                return null;
            }
        }

        public bool CreateStatus { get; set; }
        public bool TrashedStatus { get; set; }
        public bool DSI_Pickup { get; set; }
        public bool DSI_Delivery { get; set; }
        public int ADR_HUB_Id_From { get; set; }
        public int ADR_HUB_Id_To { get; set; }
        public string STS_Name { get; set; }
        public int SHI_Order { get; set; }
        /// <summary>
        /// Selects the branch in Status and gates every Has* flag; an unset value is 0, which
        /// matches no member and falls to the default text.
        /// </summary>
        public Types Type { get; set; }
        public FilterStatuses Filter { get; set; }
        public string HUB_Name { get; set; }
        public string PSC_Comment { get; set; }
        public string Resource_Code { get; set; }
        public string ExternalUrl { get; set; }
        public enum FilterStatuses
        {
            Delivered = 1,
            Pickup = 2
        }
        public enum Types
        {
            Scan = 1,
            Status = 2,
            Pod = 3,
            PackagePod = 4,
            Attachment = 5,
            NeverScanned = 6
        }

        public DateTime Time { get; set; }
        /// <summary>
        /// Formatted with the current culture's short time pattern, so the output varies by thread
        /// culture.
        /// </summary>
        public string ShortTime
        {
            get
            {
                return Time.ToShortTimeString();
            }
        }

        public int PSY_Id { get; set; }
        public string POT_Name { get; set; }
        public string POD_Name { get; set; }
        public string POD_Descr { get; set; }
        public string POD_Comment { get; set; }
        public string POD_Signature { get; set; }
        public int POD_Id { get; set; }

        public int PDA_DEA_Id { get; set; }
        public int PAC_Id { get; set; }
        public string PAC_PackageId { get; set; }
        public int PAC_Count { get; set; }
        public decimal Longitude { get; set; }
        public decimal Latitude { get; set; }
        public int OFF_Id { get; set; }
        public string DEA_Guid { get; set; }

        public int DEA_FSF_Id { get; set; }

        public FileStorageData FileStorageFile { get; set; }

        /// <summary>
        /// Null whenever FileStorageFile is null.
        /// </summary>
        public byte[] AttachmentData
        {
            get
            {
                return FileStorageFile?.Data;
            }
        }
        public Attachment Attachment { get; set; }

        public string Status
        {
            get
            {
                switch (Type)
                {
                    case Types.Scan:
                        // Scan ids come in pairs: 6/9, 5/8 and 7/10 each pick one text; a
                        // non-empty HUB_Name selects the hub-specific form. For example, PSY_Id 5
                        // with HUB_Name "A" and a null comment gives the arrival text, " A" and a
                        // trailing space.
                        if (PSY_Id == 6 || PSY_Id == 9)
                        {
                            if (!string.IsNullOrEmpty(HUB_Name))
                            {
                                return $"{Terminology.GetValue("INETC_TT_TXT_DepartureScan")} {HUB_Name} {PSC_Comment}";
                            }
                            else
                            {
                                return Terminology.GetValue("INETC_TT_TXT_PickupScan");
                            }
                        }
                        if (PSY_Id == 5 || PSY_Id == 8)
                        {
                            if (!string.IsNullOrEmpty(HUB_Name))
                            {
                                return $"{Terminology.GetValue("INETC_TT_TXT_ArrivalScan")} {HUB_Name} {PSC_Comment}";
                            }
                            else
                            {
                                return Terminology.GetValue("INETC_TT_TXT_DeliveryScan");
                            }
                        }
                        if (PSY_Id == 7 || PSY_Id == 10)
                        {
                            if (!string.IsNullOrEmpty(HUB_Name))
                            {
                                return $"{Terminology.GetValue("INETC_TT_TXT_FloorCheckScan")} {HUB_Name}";
                            }
                            else
                            {
                                return Terminology.GetValue("INETC_TT_TXT_FloorCheckScan");
                            }
                        }
                        // Any other scan id leaves the switch and reaches the final empty-string
                        // return.
                        break;
                    case Types.Status:
                        string statusText = string.Empty;
                        // Trashed takes precedence over Create, which takes precedence over the
                        // pickup/delivery logic.
                        if (TrashedStatus)
                        {
                            statusText = STS_Name;
                        }
                        else if (CreateStatus)
                        {
                            statusText = Terminology.GetValue("STS_Order_Created");
                        }
                        else
                        {
                            statusText = CheckStatusMode();
                        }
                        return statusText;
                    case Types.Pod:
                    case Types.PackagePod:
                        return POT_Name;
                    case Types.Attachment:
                        // Reads Attachment without a null check; HasAttachment is the flag that
                        // reports whether Attachment is set.
                        return Attachment.FFT_Name;
                    case Types.NeverScanned:
                        return Terminology.GetValue("INETC_SER_THD_NeverScannedPackages");
                    default:
                        // Also reached for any numeric value outside the declared Types members.
                        return Terminology.GetValue("INETC_TT_TXT_Unknown");
                }
                return string.Empty;
            }
        }
        public bool HasSignature
        {
            get
            {
                return Type == Types.Pod && !string.IsNullOrEmpty(POD_Signature);
            }
        }
        public bool HasPodAttachment
        {
            get
            {
                // Unlike HasPodImage, this does not require the attachment bytes to be loaded.
                return Type == Types.Pod && PDA_DEA_Id > 0;
            }
        }
        public bool HasPodImage
        {
            get
            {
                return Type == Types.Pod && PDA_DEA_Id > 0 && AttachmentData != null;
            }
        }
        public bool HasPodName
        {
            get
            {
                return Type == Types.Pod && !string.IsNullOrEmpty(POD_Name);
            }
        }
        public bool HasAttachment
        {
            get
            {
                return Type == Types.Attachment && Attachment != null;
            }
        }
        /// <summary>
        /// Pickup is checked before delivery, so a row with both flags set is treated as a pickup.
        /// </summary>
        private string CheckStatusMode()
        {
            if (DSI_Pickup)
            {
                // Hub ids of 0 mean no hub on that side: From 0 gives pickup, From 3 with To 0
                // gives distribution loading, and From 3 with To 4 gives linehaul loading.
                if (ADR_HUB_Id_From == 0)
                {
                    return Terminology.GetValue("DSI_STS_Pickup");
                } else if (ADR_HUB_Id_From != 0 && ADR_HUB_Id_To == 0)
                {
                    return Terminology.GetValue("DSI_STS_Loaded_Distribution");
                }
                else
                {
                    return Terminology.GetValue("DSI_STS_Loaded_Linehaul");
                } 
            } else if (DSI_Delivery)
            {
                if (ADR_HUB_Id_To == 0)
                {
                    return Terminology.GetValue("DSI_STS_Delivered");
                } else
                {
                    // With ADR_HUB_Id_To 4 and HUB_Name "B", the result is the terminal text, a
                    // space, then "B".
                    return Terminology.GetValue("DSI_STS_Terminal") + " " + HUB_Name;
                }
            }
            // Neither flag set yields an empty string, which Status returns unchanged.
            return string.Empty;
        }
    }
}
