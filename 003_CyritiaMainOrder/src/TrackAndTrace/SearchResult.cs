/*
 * Builds the tracking view of one delivery. SearchResult turns the wrapped Delivery's references,
 * measurements and addresses into display text, and Load builds a filtered status timeline from
 * the delivery's shipments, freight bill scans, package scans and PODs. Load must be called after
 * construction. CreateStatusData fills OrderStatuses, the order-level timeline, and
 * PackageStatuses, one list per package. FilterStatusData then sorts, merges and deduplicates both
 * lists, sets Latest_Status, and lets GetStatusPackageCount count the packages whose own latest
 * status matches the order's. StatusComparer supplies the minute-plus-Status equality used by the
 * final Distinct.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.TrackAndTrace;

/// <summary>
/// Denne klassen brukes for å samle data for en ordre med alle statuser og for til slutt å deduplisere data og filtrere INN de 
/// viktigste datapunktene for å representere veien og historikken til en ordre som den brukerne skal se på Tracking&Tracing siden, status-feltet
/// eksisterte ikke tidligere, så det er først nå vi har samlet ALL data om en ordre i et slags pre-aggregasjons objekt vi klarer å produsere statusene basert på
/// dataene i dette objektet.
/// </summary>
public class SearchResult
{
    /// <summary>
    /// The identity getters read straight through to the wrapped Delivery, so they need the
    /// constructor to have received a non-null delivery or they throw.
    /// </summary>
    public int OFF_Id {
        get { return Delivery.OFF_Id; }
    }

    public int DEL_Id { 
        get { return Delivery.DEL_Id; }
    }

    public int CUS_Id {
        get { return Delivery.DEL_CUS_Id; }
    }

    public string DEL_FreightBill {
        get
        {
            // Returns the HTML non-breaking space entity instead of a null or empty bill number;
            // the two reference properties below follow the same rule.
            if (!string.IsNullOrEmpty(Delivery.DEL_FreightBill))
                return Delivery.DEL_FreightBill;
            return "&nbsp;";
        }
    }

    public string DEL_SenderReference {
        get
        {
            if (!string.IsNullOrEmpty(Delivery.DEL_SenderReference))
                return Delivery.DEL_SenderReference;
            return "&nbsp;";
        }
    }

    public string DEL_ReceiverReference {
        get
        {
            if (!string.IsNullOrEmpty(Delivery.DEL_ReceiverReference))
                return Delivery.DEL_ReceiverReference;
            return "&nbsp;";
        }
    }
    
    public string DEL_CalculatedPackages
    {
        get
        {
            // The package count uses the default number format, while weight and volume below use
            // the f2 format.
            return Util.CheckForNullDecimal(Delivery.DEL_CalculatedPackages).ToString();
        }
    }

    public string DEL_CalculatedWeight
    {
        get
        {
            // The f2 format always gives two decimals with the current culture's separator, so a
            // value of 12.5 is shown as 12.50 or 12,50.
            return Util.CheckForNullDecimal(Delivery.DEL_CalculatedWeight).ToString("f2");
        }
    }

    public string DEL_CalculatedVolume
    {
        get
        {
            return Util.CheckForNullDecimal(Delivery.DEL_CalculatedVolume).ToString("f2");
        }
    }

    public string From_Name
    {
        get
        {
            // These getters need Delivery.StartAddress to be set, since they do no null checks.
            return Delivery.StartAddress.ADR_AddrLine1;
        }
    }

    public string From_Street
    {
        get
        {
            // Street and number are joined with a space, so a missing number leaves a trailing
            // space.
            return Delivery.StartAddress.ADR_Street + " " + Delivery.StartAddress.ADR_StreetNo;
        }
    }

    public string CompanyStart
    {
        get
        {
            return Delivery.StartAddress.ADR_Company;
        }
    }

    public string From_ZipAndCity
    {
        get
        {
            return Delivery.StartAddress.ADR_ZipCode + " " + Delivery.StartAddress.ADR_City;
        }
    }

    public string EarliestPickup {
        get
        {
            // When EarliestPickupTime is present, the full date and time is shown. Otherwise only
            // the short date is shown, or an empty string when EarliestPickupDateTime has no
            // value.
            if (Delivery.EarliestPickupTime != null)
            {
                return Delivery.EarliestPickupDateTime.ToString();
            }
            return Delivery.EarliestPickupDateTime?.ToShortDateString() ?? "";
        }
    }

    /// <summary>
    /// The destination getters mirror the start address ones and likewise need EndAddress to be
    /// set.
    /// </summary>
    public string To_Name {
        get
        {
            return Delivery.EndAddress.ADR_AddrLine1;
        }
    }

    public string To_Street
    {
        get
        {
            return Delivery.EndAddress.ADR_Street + " " + Delivery.EndAddress.ADR_StreetNo;
        }
    }

    public string CompanyEnd {
        get
        {
            return Delivery.EndAddress.ADR_Company;
        }
    }

    public string To_ZipAndCity {
        get
        {
            return Delivery.EndAddress.ADR_ZipCode + " " + Delivery.EndAddress.ADR_City;
        }
    }


    public string EarliestDelivery {
        get {
            // Same rule as EarliestPickup: the full date and time only when EarliestDeliveryTime
            // is present.
            if (Delivery.EarliestDeliveryTime != null)
            {
                return Delivery.EarliestDeliveryDateTime.ToString();
            }
            return Delivery.EarliestDeliveryDateTime?.ToShortDateString() ?? "";
        }
    }

    /// <summary>
    /// Dato ordren ble opprettet
    /// </summary>
    public string OrderDate {
        get
        {
            // Date only, in the current culture's short date format.
            return Delivery.DEL_OrderDate.ToShortDateString();
        }
    }

    /// <summary>
    /// Antall pakker med den siste statusen (utledet)
    /// </summary>
    public int PAC_StatusCount {
        // Only GetStatusPackageCount changes this value, and it only increments it, so it holds a
        // count only after Load.
        get; set;
    }

    /// <summary>
    /// PackageId som dette resultatet gjelder.
    /// </summary>
    public int? PAC_Id { 
        // Nothing in this class assigns this property or PAC_PackageId below.
        get; set;
    }

    /// <summary>
    /// Denne verdien fylles inn etter at alle datapunktene som er "mest essensielle" for statushistorikken til ordren er valgt ut.
    /// Formatet er som følger:
    /// Dato–Beskrivelse
    /// 01.08.2025 08:07 – I transport til kundens transportør
    /// </summary>
    public string Latest_Status {
        // Built from the newest surviving order status with DateTime's culture-dependent default
        // ToString, joined to the Status by a spaced hyphen.
        get; set;
    }

    public string PAC_PackageId {
        get; set;
    }
    
    /// <summary>
    /// Collects status objects from shipments, freight bill scans, package scans and PODs
    /// </summary>
    private void CreateStatusData()
    {
        //Create default first status
        OrderStatuses.Add(new StatusData()
        {
            Type = StatusData.Types.Status,
            CreateStatus = true,
            Time = Delivery.DEL_CreateDate
        });
        //If delivery have at least one shipment, add statuses based on the shipment status
        Subcontractor subContractorDetail = null;
        // These resource variables are shared by all the loops below and reassigned before each
        // status is built. A Subcontractor resource supplies its SCO_Code and external URL; any
        // other resource only supplies its Code, and a missing resource gives an empty code.
        string resource_code = "";
        foreach (Cyritia.Main.Order.Data.Shipment shipment in Delivery.Shipments)
        {
            subContractorDetail = shipment.Resource as Subcontractor;
            resource_code = shipment.Resource?.Code ?? "";
            // For a trashed shipment, only the first delivery log with a trashed status is added.
            // Each trashed shipment repeats this search over the same logs.
            if (shipment.Status != null && shipment.Status.STS_Trashed)
            {
                foreach (Cyritia.Main.Order.Data.DeliveryLog data in Delivery.DeliveryLogs)
                {
                    if (data.StatusDelivery != null && data.StatusDelivery.STS_Trashed)
                    {
                        OrderStatuses.Add(new StatusData()
                        {
                            Type = StatusData.Types.Status,
                            TrashedStatus = true,
                            STS_Name = data.StatusDelivery.STS_Name,
                            Time = data.DLO_LogTime
                        });
                        break;
                    }
                }
            }
            //Create status based on pickup, even if no packages have been scanned
            if (shipment.SHI_LogPickupTime != null)
            {
                // A pickup entry is made from the shipment's logged time alone. It carries
                // SHI_Order and both hub ids, so FilterStatusData can compare legs and
                // GetStatusPackageCount can match packages by hub.
                OrderStatuses.Add(new StatusData()
                {
                    Type = StatusData.Types.Status,
                    Filter = StatusData.FilterStatuses.Pickup,
                    DSI_Pickup = true,
                    STS_Name = shipment.STS_Name,
                    SHI_Order = shipment.SHI_Order,
                    ADR_HUB_Id_From = shipment.AddressFrom.ADR_HUB_Id,
                    ADR_HUB_Id_To = shipment.AddressTo.ADR_HUB_Id,
                    Time = shipment.SHI_LogPickupTime.Value,
                    Resource_Code = subContractorDetail?.SCO_Code ?? resource_code,
                    ExternalUrl = subContractorDetail?.SCO_ExternalUrl ?? ""
                });
            }
            //Create status based on delivery, even if no packages have been scanned
            if (shipment.SHI_LogDeliveryTime != null)
            {
                // Delivered entries also carry the destination hub name, which the sorting pass in
                // FilterStatusData matches against scan hub names.
                OrderStatuses.Add(new StatusData()
                {
                    Type = StatusData.Types.Status,
                    Filter = StatusData.FilterStatuses.Delivered,
                    DSI_Delivery = true,
                    STS_Name = shipment.STS_Name,
                    SHI_Order = shipment.SHI_Order,
                    ADR_HUB_Id_From = shipment.AddressFrom.ADR_HUB_Id,
                    ADR_HUB_Id_To = shipment.AddressTo.ADR_HUB_Id,
                    HUB_Name = shipment.AddressTo.HUB_Name,
                    Time = shipment.SHI_LogDeliveryTime.Value,
                    Resource_Code = subContractorDetail?.SCO_Code ?? resource_code,
                    ExternalUrl = subContractorDetail?.SCO_ExternalUrl ?? ""
                });
            }
        }

        //Create statuses based on FreightBillScans
        foreach(Cyritia.Main.Order.Data.FreightBillScan freightBillScan in Delivery.FreightBillScans)
        {
            // Undone freight bill scans and those flagged as POD are skipped; POD entries are
            // built from Delivery.PODs further down.
            if (freightBillScan.FBS_UndoScanTime == null && freightBillScan.FBS_Pod == false )
            {
                subContractorDetail = freightBillScan.Resource as Subcontractor;
                resource_code = freightBillScan.Resource?.Code ?? "";
                // For scans, SHI_Order is the position of the scanned hub on the delivery's route
                // (see GetHubOrder), or 0 when the hub is not on it. This lets scans be ordered
                // together with shipment statuses.
                OrderStatuses.Add(new StatusData()
                {
                    Type = StatusData.Types.Scan,
                    SHI_Order = GetHubOrder(freightBillScan.HUB_Id),
                    HUB_Name = freightBillScan.HUB_Name,
                    PSY_Id = (int)freightBillScan.FBS_PSY_Id,
                    Time = freightBillScan.FBS_ScanTime,
                    Resource_Code = subContractorDetail?.SCO_Code ?? resource_code,
                    ExternalUrl = subContractorDetail?.SCO_ExternalUrl ?? "",
                    Longitude = freightBillScan.FBS_Longitude,
                    Latitude = freightBillScan.FBS_Latitude
                });
            }
        }
        //Create statuses based on Packages
        foreach (Cyritia.Main.Order.Data.Package package in Delivery.Packages)
        {
            // Every package gets an entry even when it has no valid scans, so FilterStatusData can
            // mark it as never scanned.
            PackageStatusData PackageStatusData = new PackageStatusData()
            {
                PAC_PackageId = package.PAC_PackageId
            };
            foreach (Cyritia.Main.Order.Data.PackageScan packageScan in package.PackageScans)
            {
                if (packageScan.PSC_UndoScanTime == null)
                {
                    subContractorDetail = packageScan.Resource as Subcontractor;
                    resource_code = packageScan.Resource?.Code ?? "";
                    // Each valid scan is recorded twice. The order timeline copy carries the hub
                    // order and package id; the package's own copy feeds Latest_Package_Status.
                    OrderStatuses.Add(new StatusData()
                    {
                        Type = StatusData.Types.Scan,
                        SHI_Order = GetHubOrder(packageScan.HUB_Id),
                        PAC_Id = packageScan.PSC_PAC_Id,
                        HUB_Name = packageScan.HUB_Name,
                        PSY_Id = (int)packageScan.PSC_PSY_Id,
                        PSC_Comment = packageScan.PSC_Comment,
                        Time = packageScan.PSC_ScanTime,
                        Resource_Code = subContractorDetail?.SCO_Code ?? resource_code,
                        ExternalUrl = subContractorDetail?.SCO_ExternalUrl ?? "",
                        Latitude = packageScan.PSC_Latitude,
                        Longitude = packageScan.PSC_Longitude
                    });

                    PackageStatusData.Statuses.Add(new StatusData()
                    {
                        Type = StatusData.Types.Scan,
                        HUB_Name = packageScan.HUB_Name,
                        PSY_Id = (int)packageScan.PSC_PSY_Id,
                        PSC_Comment = packageScan.PSC_Comment,
                        Time = packageScan.PSC_ScanTime,
                        Resource_Code = subContractorDetail?.SCO_Code ?? resource_code,
                        ExternalUrl = subContractorDetail?.SCO_ExternalUrl ?? "",
                        Latitude = packageScan.PSC_Latitude,
                        Longitude = packageScan.PSC_Longitude
                    });
                }
            }
            PackageStatuses.Add(PackageStatusData);
        }

        //Create statuses based on PODs, including statuses based on attachments
        foreach (Cyritia.Main.Order.Data.POD pod in Delivery.PODs)
        {
            ICacheItemInterface resourcePOD = null;
            // The POD's resource is taken from the scan of its first PackagePOD when one exists;
            // otherwise the resource code stays empty.
            if (pod.PackagePODs.Count > 0 && pod.PackagePODs[0].PackageScan != null && pod.PackagePODs[0].PackageScan.Resource != null)
            {
                resourcePOD = pod.PackagePODs[0].PackageScan.Resource;
            }
            Subcontractor subContractorDetailPOD = resourcePOD as Subcontractor;

            string resource_codePOD = resourcePOD?.Code ?? "";
            StatusData data = new StatusData()
            {
                Type = StatusData.Types.Pod,
                POD_Id = pod.POD_Id,
                POT_Name = pod.POT_Name,
                PDA_DEA_Id = pod.FirstProofOfDeliveryAttachment?.PDA_DEA_Id ?? 0,
                Time = pod.POD_DateTime,
                POD_Name = pod.POD_Name,
                POD_Descr = pod.POD_Descr,
                POD_Comment = pod.POD_Comment,
                POD_Signature = pod.POD_Signature,
                Longitude = pod.POD_Longitude,
                Latitude = pod.POD_Latitude,
                Resource_Code = subContractorDetailPOD?.SCO_Code ?? resource_codePOD,
                ExternalUrl = subContractorDetailPOD?.SCO_ExternalUrl ?? ""
            };
            // Attachment details are copied only when the POD has a positive attachment id and the
            // delivery holds an attachment with that DEA_Id.
            if (data.PDA_DEA_Id > 0)
            {
                Cyritia.Main.Order.Data.Attachment attachment = Delivery.Attachments.FirstOrDefault(a => a.DEA_Id == data.PDA_DEA_Id);
                if (attachment != null)
                {
                    data.DEA_FSF_Id = attachment.DEA_FSF_Id;
                    data.FileStorageFile = attachment.FileStorageFile;
                    data.DEA_Guid = attachment.DEA_Guid;
                    data.OFF_Id = attachment.OFF_Id;
                }
            }
            foreach (Cyritia.Main.Order.Data.PackagePOD ppd in pod.PackagePODs)
            {
                ICacheItemInterface resourcePPD = null;
                if (ppd.PackageScan != null && ppd.PackageScan.Resource != null)
                {
                    resourcePPD = ppd.PackageScan.Resource;
                }
                Subcontractor subContractorDetailPPD = resourcePPD as Subcontractor;
                string resource_codePPD = resourcePPD?.Code ?? "";

                // Package-level POD entries use the package scan time when there is a scan and
                // fall back to the POD time, but they always use the POD's coordinates.
                StatusData packageStatus = new StatusData()
                {
                    Type = StatusData.Types.PackagePod,
                    POT_Name = pod.POT_Name,
                    POD_Name = ppd.POD.POD_Name,
                    PDA_DEA_Id = ppd.POD.FirstProofOfDeliveryAttachment?.PDA_DEA_Id ?? 0,
                    POD_Signature = ppd.POD.POD_Signature,
                    POD_Descr = ppd.POD.POD_Descr,
                    POD_Comment = ppd.POD.POD_Comment,
                    Time = (ppd.PackageScan != null) ? ppd.PackageScan.PSC_ScanTime : pod.POD_DateTime,
                    Latitude = pod.POD_Latitude,
                    Longitude = pod.POD_Longitude,
                    Resource_Code = subContractorDetailPPD?.SCO_Code ?? resource_codePPD,
                    ExternalUrl = subContractorDetailPPD?.SCO_ExternalUrl ?? ""
                };

                // Matching is by PAC_PackageId, so a POD for a package missing from
                // PackageStatuses gets a new PackageStatusData entry of its own.
                PackageStatusData foundStatusData = PackageStatuses.FirstOrDefault(p => p.PAC_PackageId == ppd.Package.PAC_PackageId);
                if (foundStatusData != null)
                {
                    foundStatusData.Statuses.Add(packageStatus);
                }
                else
                {
                    PackageStatusData tmpStatusData = new PackageStatusData()
                    {
                        PAC_PackageId = ppd.Package.PAC_PackageId
                    };
                    tmpStatusData.Statuses.Add(packageStatus);
                    PackageStatuses.Add(tmpStatusData);
                }
            }
            // The order-level POD entry is added once per POD, after all of its package entries.
            OrderStatuses.Add(data);
        }
    }

    /// <summary>
    /// Get HUB_Order by iterating through the Addresses and returning the value based on the hub id, also known as shi_order
    /// </summary>
    /// <param name="HUB_Id">The HUBID of the address</param>
    /// <returns>The order, or 0 if no address has the hub</returns>
    private int GetHubOrder(int HUB_Id)
    {
        // Walks only the active addresses, in ascending ADR_Order, so the first match is the
        // lowest order for that hub. For example, with hub 10 at orders 1 and 3 and hub 20 at
        // order 2, hub 10 gives 1, hub 20 gives 2, and an unknown hub falls through to 0.
        foreach (Cyritia.Main.Order.Data.Address address in Delivery.Addresses.ActiveItems.OrderBy(s => s.ADR_Order))
        {
            if (address.ADR_HUB_Id == HUB_Id)
                return address.ADR_Order;
        }
        return 0;
    }

    /// <summary>
    /// Denne metoden filtrerer ut statuser med mest verdi, og dedupliserer statuser som er enkeltvis filtrert
    /// </summary>
    private void FilterStatusData()
    {
        // Each package list is sorted newest first, so Statuses[0] ends up as the package's latest
        // status.
        foreach (PackageStatusData packageStatusData in PackageStatuses)
        {
            packageStatusData.Statuses.Sort((a, b) => DateTime.Compare(b.Time, a.Time));
            // Walks from the oldest entry upward and drops an entry when its newer neighbour has
            // the same Status less than 60 minutes later. Since each entry is compared with its
            // current neighbour, scans at 08:00, 08:30 and 09:10 collapse to the 09:10 entry even
            // though they span 70 minutes.
            for (int index2 = packageStatusData.Statuses.Count - 1; index2 >= 1; index2--)
            {
                if (packageStatusData.Statuses[index2].Status == packageStatusData.Statuses[index2 - 1].Status)
                {
                    if (packageStatusData.Statuses[index2 - 1].Time.Subtract(packageStatusData.Statuses[index2].Time).TotalMinutes < 60)
                    {
                        packageStatusData.Statuses.RemoveAt(index2);
                    }
                }
            }
            
            if (packageStatusData.Statuses.Count > 0)
            {
                packageStatusData.Latest_Package_Status = packageStatusData.Statuses[0];
            }
            else
            {
                // A package with no scans or PODs gets a NeverScanned placeholder, so
                // GetStatusPackageCount can read Latest_Package_Status without a null check.
                packageStatusData.Latest_Package_Status = new StatusData()
                {
                    Type = StatusData.Types.NeverScanned
                };
            }
        }
        
        // From here on, OrderStatuses runs oldest first and each pass compares neighbours.
        // List.Sort is not stable, so entries with identical times may end up in either order.
        OrderStatuses.Sort((a, b) => DateTime.Compare(a.Time, b.Time));

        //Working backwards after time, remove hub status and statuses within 5 seconds
        for (int index2 = OrderStatuses.Count - 1; index2 >= 1; index2--)
        {
            // A delivered entry is dropped when the entry just before it is a POD and either less
            // than 5 minutes separate them or that POD also has the Delivered filter.
            if (OrderStatuses[index2].Filter == StatusData.FilterStatuses.Delivered)
            {
                if (OrderStatuses[index2 - 1].Type == StatusData.Types.Pod && (
                        OrderStatuses[index2].Time.Subtract(OrderStatuses[index2 - 1].Time).TotalMinutes < 5 ||
                        OrderStatuses[index2 - 1].Filter == StatusData.FilterStatuses.Delivered))
                {
                    OrderStatuses.RemoveAt(index2);
                    continue;
                }
                if (OrderStatuses[index2].Type == StatusData.Types.Status)
                {
                    // Drops a delivered shipment status when any earlier entry, from index 1 up,
                    // is a shipment status with a higher positive SHI_Order. Earlier entries are
                    // never later in time, so the 5-second test always holds. For example, leg 2
                    // picked up at 10:00 removes leg 1's delivery logged at 10:00:02.
                    for (int i = index2; i >= 1; i--)
                    {
                        if (OrderStatuses[i].SHI_Order > 0 && OrderStatuses[i].SHI_Order > OrderStatuses[index2].SHI_Order && OrderStatuses[i].Type == StatusData.Types.Status && OrderStatuses[i].Time.AddSeconds(-5) < OrderStatuses[index2].Time)
                        {
                            OrderStatuses.RemoveAt(index2);
                            break;
                        }
                    }
                }
            }
            else if (OrderStatuses[index2].Filter == StatusData.FilterStatuses.Pickup)
            {
                // A pickup less than 1 minute after a scan with PSY_Id 6 or 9 is dropped, leaving
                // the scan.
                if (OrderStatuses[index2 - 1].Type == StatusData.Types.Scan && (OrderStatuses[index2 - 1].PSY_Id == 6 || OrderStatuses[index2 - 1].PSY_Id == 9 ))
                {
                    if (OrderStatuses[index2].Time.Subtract(OrderStatuses[index2 - 1].Time).TotalMinutes < 1)
                    {
                        OrderStatuses.RemoveAt(index2);
                    }
                }
                // Among pickups less than 5 seconds apart, the one with the higher SHI_Order is
                // kept; the previous neighbour is checked here and the next one below. For
                // example, leg 1 at 10:00:00 and leg 2 at 10:00:03 leave only leg 2.
                if (OrderStatuses[index2-1].Filter == StatusData.FilterStatuses.Pickup)
                {
                    if (OrderStatuses[index2].Time.Subtract(OrderStatuses[index2-1].Time).TotalSeconds < 5 && OrderStatuses[index2-1].SHI_Order > OrderStatuses[index2].SHI_Order)
                    {
                        OrderStatuses.RemoveAt(index2);
                    }
                }
                // A difference above -5 seconds means the next pickup lies less than 5 seconds
                // after this one.
                if (OrderStatuses.Count > index2 + 1 && OrderStatuses[index2+1].Filter == StatusData.FilterStatuses.Pickup)
                {
                    if (OrderStatuses[index2].Time.Subtract(OrderStatuses[index2 + 1].Time).TotalSeconds > -5 && OrderStatuses[index2+1].SHI_Order > OrderStatuses[index2].SHI_Order)
                    {
                        OrderStatuses.RemoveAt(index2);
                    }
                }
            }
        }

        //Filter out sent packages in sorting
        for (int index1 = 0; index1 < OrderStatuses.Count - 1;index1++)
        {
            // For each entry with PSY_Id 5, removes every delivered status with a non-zero
            // destination hub id that falls on the same short date and has the same hub name. Hub
            // names are compared case-insensitively after CheckForNullString.
            if (OrderStatuses[index1].PSY_Id == 5)
            {
                StatusData sortedScan = OrderStatuses[index1];
                OrderStatuses.RemoveAll(o => o.Time.ToShortDateString() == sortedScan.Time.ToShortDateString() &&
                    Util.CheckForNullString(o.HUB_Name).Equals(Util.CheckForNullString(sortedScan.HUB_Name),StringComparison.CurrentCultureIgnoreCase) &&
                    o.ADR_HUB_Id_To != 0 && o.Filter == StatusData.FilterStatuses.Delivered);
            }
        }

        //Working backwards after time, dedup statuses within 60 minutes
        for (int index2 = OrderStatuses.Count - 1; index2 >= 1; index2--)
        {
            // Unlike the per-package pass, this keeps the earliest entry of a run. A non-POD entry
            // is dropped when the entry before it has the same Status less than 60 minutes
            // earlier, so entries at 08:00, 08:45 and 09:30 reduce to 08:00.
            if (OrderStatuses[index2].Type != StatusData.Types.Pod &&
                OrderStatuses[index2].Status == OrderStatuses[index2 - 1].Status)
            {
                if (OrderStatuses[index2].Time.Subtract(OrderStatuses[index2 - 1].Time).TotalMinutes < 60)
                {
                    OrderStatuses.RemoveAt(index2);
                }
            }
        }

        //Combines package scans and pods that occurred on the same time, and picks latitude and longitude from package scans
        for (int index2 = 0; index2 < OrderStatuses.Count - 1; index2++)
        {
            // A scan with a PSY_Id other than 6 that sits directly before a POD is folded into the
            // POD, whatever the time gap. Only positive coordinates are copied, and only into a
            // POD whose own value is 0; then the scan is removed.
            if (OrderStatuses[index2 + 1].Type == StatusData.Types.Pod &&
                OrderStatuses[index2].Type == StatusData.Types.Scan && OrderStatuses[index2].PSY_Id != 6)
            {
                if (OrderStatuses[index2].Latitude > 0 && OrderStatuses[index2+1].Latitude == 0)
                {
                    OrderStatuses[index2 + 1].Latitude = OrderStatuses[index2].Latitude;
                }
                if (OrderStatuses[index2].Longitude > 0 && OrderStatuses[index2+1].Longitude == 0)
                {
                    OrderStatuses[index2 + 1].Longitude = OrderStatuses[index2].Longitude;
                }
                OrderStatuses.RemoveAt(index2);
            }
        }
        
        //Combines pod and following scan, this is the specific behavior that arises when PQ's have attachments, and the attachments track a different Subcontractor
        for (int index2 = 0; index2 < OrderStatuses.Count - 1; index2++)
        {
            // The POD absorbs each following scan or delivered entry in turn. The index2-- makes
            // the loop test the same POD against its new neighbour, so a POD followed by two scans
            // ends as one entry holding the last non-empty resource code.
            if (OrderStatuses[index2].Type == StatusData.Types.Pod &&
                (OrderStatuses[index2 + 1].Type == StatusData.Types.Scan || OrderStatuses[index2 + 1].Filter == StatusData.FilterStatuses.Delivered))
            {
                if (OrderStatuses[index2 + 1].Latitude > 0 && OrderStatuses[index2].Latitude == 0)
                {
                    OrderStatuses[index2].Latitude = OrderStatuses[index2+1].Latitude;
                }
                if (OrderStatuses[index2 + 1].Longitude > 0 && OrderStatuses[index2].Longitude == 0)
                {
                    OrderStatuses[index2].Longitude = OrderStatuses[index2+1].Longitude;
                }

                if (!string.IsNullOrEmpty(OrderStatuses[index2 + 1].Resource_Code))
                {
                    OrderStatuses[index2].Resource_Code = OrderStatuses[index2 + 1].Resource_Code;
                }
                OrderStatuses.RemoveAt(index2+1);
                index2--;
            }
        }

        //Combines a delivered status and a following pod
        for (int index2 = 0; index2 < OrderStatuses.Count - 1; index2++)
        {
            // Here the delivered status is removed and the POD after it keeps the merged data,
            // taking the delivered entry's resource code when it has one. The decrement makes the
            // loop look at the same position again.
            if (OrderStatuses[index2].Type == StatusData.Types.Status && OrderStatuses[index2].Filter == StatusData.FilterStatuses.Delivered &&
                OrderStatuses[index2 + 1].Type == StatusData.Types.Pod)
            {
                if (OrderStatuses[index2].Latitude > 0 && OrderStatuses[index2+1].Latitude == 0)
                {
                    OrderStatuses[index2 + 1].Latitude = OrderStatuses[index2].Latitude;
                }
                if (OrderStatuses[index2].Longitude > 0 && OrderStatuses[index2+1].Longitude == 0)
                {
                    OrderStatuses[index2 + 1].Longitude = OrderStatuses[index2].Longitude;
                }
                if (!string.IsNullOrEmpty(OrderStatuses[index2].Resource_Code))
                {
                    OrderStatuses[index2 + 1].Resource_Code = OrderStatuses[index2].Resource_Code;
                }

                OrderStatuses.RemoveAt(index2);
                index2--;
            }
        }

        // Distinct keeps the first entry of each minute-and-Status pair (see StatusComparer).
        // OrderBy, which is stable, then sorts by time and breaks ties by SHI_Order. The result
        // replaces the list instance.
        if (OrderStatuses.Count > 0)
        {
            //Sorting: Distinct, First Order by time, then order by order
            OrderStatuses = OrderStatuses.Distinct(new StatusComparer()).OrderBy(s => s.Time).ThenBy(s => s.SHI_Order).ToList();
        }

        // The newest entry wins, and on a tie the first in list order. This needs at least one
        // surviving entry: on an empty list, latestStatus is null and the next line throws.
        StatusData latestStatus = OrderStatuses.FirstOrDefault(d => d.Time == OrderStatuses.Max(t => t.Time));
        Latest_Status = string.Format(@"{0} - {1}", latestStatus.Time, latestStatus.Status);
        // Package counting runs against this same newest entry, after every package's
        // Latest_Package_Status has been set above.
        GetStatusPackageCount(latestStatus);
    }

    /// <summary>
    /// Denne metoden bruker metadataene satt i laget over for å finne et estimat for antall pakker med en
    /// gitt status som sist status
    /// </summary>
    /// <param name="latestStatus"></param>
    private void GetStatusPackageCount(StatusData latestStatus)
    {
        //Easy: if last hub status == last package status: count
        
        foreach (PackageStatusData packageStatusData in PackageStatuses)
        {
            // A package counts when its latest status has the same Status as the order's latest
            // entry. The checks below only run for packages that fail this match.
            if (latestStatus.Status == packageStatusData.Latest_Package_Status.Status)
            {
                PAC_StatusCount++;
                continue;
            }

            // For a latest delivery or POD, a package whose last entry is a package POD or has
            // PSY_Id 5 or 8 counts when hub presence agrees. Because && binds before ||, this
            // reads as: the package has a hub name and the order entry has a destination hub id,
            // or neither has one. Such packages skip the pickup test either way.
            if (latestStatus.DSI_Delivery || latestStatus.Type == StatusData.Types.Pod)
            {
                if (packageStatusData.Latest_Package_Status.PSY_Id == 5 || packageStatusData.Latest_Package_Status.PSY_Id == 8 || packageStatusData.Latest_Package_Status.Type == StatusData.Types.PackagePod)
                {
                    if (!string.IsNullOrEmpty(packageStatusData.Latest_Package_Status.HUB_Name) &&
                        latestStatus.ADR_HUB_Id_To != 0 ||
                        string.IsNullOrEmpty(packageStatusData.Latest_Package_Status.HUB_Name) &&
                        latestStatus.ADR_HUB_Id_To == 0)
                    {
                        PAC_StatusCount++;
                        continue;
                    }
                    continue;
                }
            }

            // Pickups use the same hub-agreement rule with PSY_Id 6 or 9 and the origin hub id.
            // For example, a package last scanned with PSY_Id 9 at a named hub, against a pickup
            // with a non-zero ADR_HUB_Id_From, adds 1.
            if (latestStatus.DSI_Pickup)
            {
                if (packageStatusData.Latest_Package_Status.PSY_Id == 6 || packageStatusData.Latest_Package_Status.PSY_Id == 9)
                {
                    if (!string.IsNullOrEmpty(packageStatusData.Latest_Package_Status.HUB_Name) &&
                        latestStatus.ADR_HUB_Id_From != 0 ||
                        string.IsNullOrEmpty(packageStatusData.Latest_Package_Status.HUB_Name) &&
                        latestStatus.ADR_HUB_Id_From == 0)
                    {
                        PAC_StatusCount++;
                        continue;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The constructor only stores the delivery and creates empty lists; statuses exist only after
    /// Load. Nothing clears the lists or PAC_StatusCount, so a second Load appends the same
    /// statuses again and counts again.
    /// </summary>
    public SearchResult(Cyritia.Main.Order.Data.Delivery Delivery)
    {
        this.OrderStatuses = new List<StatusData>();
        this.PackageStatuses = new List<PackageStatusData>();
        this.Delivery = Delivery;
    }

    public enum Types
    {
        /// <summary>
        /// These explicit values 1 to 3 match the numbering in the Type property's summary; nothing
        /// in this class reads or sets Type.
        /// </summary>
        OrderNumber = 1,
        FreightBill = 2,
        PackageId = 3
    }

    /// <summary>
    /// Type for resultatet, verdiene kalles:
    /// 1 - sporing på order nummer
    /// 2 - freight bill
    /// 3 - Package ID for en pakke var blant ordrene
    /// </summary>
    public SearchResult.Types Type {
        get; set;
    }

    /// <summary>
    /// Holds the raw entries from CreateStatusData until FilterStatusData replaces it with a new,
    /// filtered list, so a reference taken before Load never sees the filtered result.
    /// </summary>
    public List<StatusData> OrderStatuses { get; set; }

    /// <summary>
    /// One entry per package, plus entries created for PODs on package ids not in
    /// Delivery.Packages; after Load each list is ordered newest first.
    /// </summary>
    public List<PackageStatusData> PackageStatuses { get; set; }

    /// <summary>
    /// Set only by the constructor; every display property and both build steps read from it.
    /// </summary>
    private Cyritia.Main.Order.Data.Delivery Delivery { get; set; }

    public void Load()
    {
        // Order matters: FilterStatusData sorts, merges and reads Latest_Package_Status from the
        // lists that CreateStatusData fills.
        this.CreateStatusData();
        this.FilterStatusData();
    }
}

/// <summary>
/// Treats two statuses as equal when their times match to the minute, with seconds ignored, and
/// their Status values are equal. So 10:15:05 and 10:15:50 merge, while 10:15:59 and 10:16:00 stay
/// apart.
/// </summary>
internal class StatusComparer : IEqualityComparer<StatusData>
{
    // Statuses are equal if their time to the minute and their status are equal.
    public bool Equals(StatusData x, StatusData y)
    {

        //Check whether the compared objects reference the same data.
        if (ReferenceEquals(x, y)) return true;

        //Check whether any of the compared objects is null.
        if (x is null || y is null)
            return false;

        //Check whether the statuses' properties are equal.
        return x.Time.ToString("yyyyMMddHH:mm") == y.Time.ToString("yyyyMMddHH:mm") && 
               x.Status == y.Status;
    }
    
    /// <summary>
    /// Hashes the same minute-resolution string used by Equals and XORs it with the Status hash, so
    /// items that Equals treats as equal share a hash; a null item hashes to 0.
    /// </summary>
    public int GetHashCode(StatusData sd)
    {
        //Check whether the object is null
        if (sd is null) return 0;

        //Get hash code for the time to the minute.
        int hashStatus = sd.Time.ToString("yyyyMMddHH:mm").GetHashCode();

        //Get hash code for the status.
        int hashStatusCode = sd.Status.GetHashCode();

        //Calculate the hash code for the status data.
        return hashStatus ^ hashStatusCode;
    }
}
