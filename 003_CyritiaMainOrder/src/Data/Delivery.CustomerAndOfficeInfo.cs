/*
 * Presents a delivery's related data as flat, read-only properties that forms and bindings can
 * use, and loads a delivery model into this object. Customer, reference customer, contact and
 * project values come from the linked objects and fall back to "" or 0 when those objects are
 * missing. Office details and the names for status, type, tax, region and user ids are looked up
 * in _cache on every read, scoped by OFF_Id. Other properties summarise shipments, products,
 * credits and supplier bills, and track the pricing state with change notifications. LoadLocal
 * stores the model, runs each field's _Action handler with load set to true, copies the price list
 * inputs, records the loaded values and finally calls SetOriginalValues.
 */
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Order.Price.PriceContainers;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// Data object for Delivery
    /// </summary>
    public partial class Delivery : OrderDataItem<Model.Order.Delivery>, IDisposable
    {
        #region Persistens

        #region Other

        /// <summary>
        ///  Matches the one in customer (read from there)
        /// </summary>
        public int CUS_TAX_Id
        {
            // Returns 0 when no Customer is attached. The customer string properties below follow
            // the same pattern with "", so a delivery without a customer shows blanks instead of
            // null.
            get { return Customer?.CUS_TAX_Id ?? 0; }
        }

        public string CUS_OrgNo
        {
            get { return Customer?.CUS_OrgNo ?? ""; }
        }

        public string CUS_CompanyVisit
        {
            get { return Customer?.CUS_CompanyVisit ?? ""; }
        }

        public string CUS_AddrLine1Visit
        {
            get { return Customer?.CUS_AddrLine1Visit ?? ""; }
        }

        public string CUS_AddrLine2Visit
        {
            get { return Customer?.CUS_AddrLine2Visit ?? ""; }
        }

        public string CUS_AddrLine3Visit
        {
            get { return Customer?.CUS_AddrLine3Visit ?? ""; }
        }

        public string CUS_InfoVisit
        {
            get { return Customer?.CUS_InfoVisit ?? ""; }
        }

        public string CUS_StreetVisit
        {
            get { return Customer?.CUS_StreetVisit ?? ""; }
        }

        public string CUS_StreetNoVisit
        {
            get { return Customer?.CUS_StreetNoVisit ?? ""; }
        }

        public string CUS_ZipCodeVisit
        {
            get { return Customer?.CUS_ZipCodeVisit ?? ""; }
        }

        public string CUS_CityVisit
        {
            get { return Customer?.CUS_CityVisit ?? ""; }
        }

        public string CUS_CompanyInv
        {
            get
            {
                return Customer?.CUS_CompanyInv ?? "";
            }
        }

        public string CUS_AddrLine1Inv
        {
            get { return Customer?.CUS_AddrLine1Inv ?? ""; }
        }

        public string CUS_AddrLine2Inv
        {
            get { return Customer?.CUS_AddrLine2Inv ?? ""; }
        }

        public string CUS_AddrLine3Inv
        {
            get { return Customer?.CUS_AddrLine3Inv ?? ""; }
        }

        public string CUS_InfoInv
        {
            get { return Customer?.CUS_InfoInv ?? ""; }
        }

        public string CUS_StreetInv
        {
            get { return Customer?.CUS_StreetInv ?? ""; }
        }

        public string CUS_StreetNoInv
        {
            get { return Customer?.CUS_StreetNoInv ?? ""; }
        }

        public string CUS_ZipCodeInv
        {
            get { return Customer?.CUS_ZipCodeInv ?? ""; }
        }

        public string CUS_CityInv
        {
            get { return Customer?.CUS_CityInv ?? ""; }
        }

        public string CUS_Info
        {
            get
            {
                // Joins the customer info and the project description, putting a dashed separator
                // line between them only when both are non-blank. For example, "Gate 4" and "Ring
                // first" give "Gate 4\n-----…\nRing first", while an empty info gives just "Ring
                // first". Whitespace-only info skips the separator but is still concatenated.
                var info = Customer?.CUS_Info ?? "";

                var b = "";
                if (!string.IsNullOrWhiteSpace(info) &&
                    !string.IsNullOrWhiteSpace(CPR_Descr))
                {
                    b = "\n-----------------------------\n";
                }

                return info + b + CPR_Descr;
            }
        }
        public string CUS_DriverInfo
        {
            get { return Customer?.CUS_DriverInfo ?? ""; }
        }

        public string CUS_EmailAddress
        {
            get { return Customer?.CUS_EmailAddress ?? ""; }
        }

        public string CUS_CustomerCode
        {
            get { return Customer?.CUS_CustomerCode ?? ""; }
        }

        public string CUS_CustomerNumber
        {
            get
            {
                return Customer?.CUS_CustomerNumber ?? "";
            }
        }

        public string CUS_Name
        {
            get { return Customer?.CUS_Name ?? ""; }
        }
        public string CUS_Phone1
        {
            get
            {
                return Customer?.CUS_Phone1 ?? "";
            }
        }

        /// <summary>
        /// The reference properties read from ReferenceCustomer, which is a separate object from
        /// Customer, and return "" when it is not set.
        /// </summary>
        public string CUS_CustomerCodeReference
        {
            get
            {
                return ReferenceCustomer?.CUS_CustomerCode ?? "";
            }
        }

        public string CUS_CustomerNumberReference
        {
            get
            {
                return ReferenceCustomer?.CUS_CustomerNumber ?? "";

            }
        }
        public string CUS_NameReference
        {
            get
            {
                return ReferenceCustomer?.CUS_Name ?? "";

            }
        }

        /// <summary>
        /// Returns 0 when there is no customer, like CUS_TAX_Id.
        /// </summary>
        public int CUS_EMP_Id
        {
            get
            {
                return Customer?.CUS_EMP_Id ?? 0;
            }
        }

        public string CRE_Name
        {
            get
            {
                // A non-empty CustomerReferenceName overrides the name from the CustomerReference
                // record. The record's name is used only when the override is null or "".
                if (!string.IsNullOrEmpty(CustomerReferenceName))
                {
                    return CustomerReferenceName;
                }

                return CustomerReference?.CRE_Name ?? "";
            }
        }
        public string CRE_Phone
        {
            get { return CustomerReference?.CRE_Phone ?? ""; }
        }
        public string CRE_EmailAddress
        {
            get { return CustomerReference?.CRE_EmailAddress ?? ""; }
        }

        public string CPR_Name
        {
            get
            {
                // Same override rule as CRE_Name: a non-empty CustomerProjectName wins over the
                // CustomerProject record.
                if (!string.IsNullOrEmpty(CustomerProjectName))
                {
                    return CustomerProjectName;
                }

                return CustomerProject?.CPR_Name ?? "";
            }
        }

        #region Offices

        public string OFF_Name
        {
            get
            {
                // Each office property fetches the office from _cache by the current OFF_Id on
                // every read and keeps nothing in this object, so a changed OFF_Id shows up at
                // once. An unknown office yields "".
                var office = _cache.Offices.GetSingle(OFF_Id);
                return office?.OFF_Name ?? ""; 
            }
        }

        public string OFF_NameInv
        {
            get
            {
                var office = _cache.Offices.GetSingle(OFF_Id);

                return office?.OFF_NameInv ?? ""; 
            }
        }

        public string OFF_AddrLine1Inv
        {
            get
            {
                var office = _cache.Offices.GetSingle(OFF_Id);

                return office?.OFF_AddrLine1Inv ?? "";
            }
        }

        public string OFF_AddrLine2Inv
        {
            get
            {
                var office = _cache.Offices.GetSingle(OFF_Id);

                return office?.OFF_AddrLine2Inv ?? "";
            }
        }

        public string OFF_AddrLine3Inv
        {
            get
            {
                var office = _cache.Offices.GetSingle(OFF_Id);

                return office?.OFF_AddrLine3Inv ?? "";
            }
        }

        public string OFF_CompanyInv
        {
            get
            {
                var office = _cache.Offices.GetSingle(OFF_Id);

                return office?.OFF_CompanyInv ?? "";
            }
        }

        public string OFF_StreetInv
        {
            get
            {
                var office = _cache.Offices.GetSingle(OFF_Id);

                return office?.OFF_StreetInv ?? "";
            }
        }

        public string OFF_StreetNoInv
        {
            get
            {
                var office = _cache.Offices.GetSingle(OFF_Id);

                return office?.OFF_StreetNoInv ?? "";
            }
        }

        public string OFF_ZipCodeInv
        {
            get
            {
                var office = _cache.Offices.GetSingle(OFF_Id);

                return office?.OFF_ZipCodeInv ?? "";
            }
        }

        public string OFF_CityInv
        {
            get
            {
                var office = _cache.Offices.GetSingle(OFF_Id);

                return office?.OFF_CityInv ?? "";
            }
        }

        public string OFF_StateInv
        {
            get
            {
                var office = _cache.Offices.GetSingle(OFF_Id);

                return office?.OFF_StateInv ?? "";
            }
        }

        public string OFF_EmailAddress
        {
            get
            {
                var office = _cache.Offices.GetSingle(OFF_Id);

                return office?.OFF_EmailAddress ?? "";
            }
        }

        public string OFF_PhoneNo
        {
            get
            {
                var office = _cache.Offices.GetSingle(OFF_Id);

                return office?.OFF_PhoneNo ?? "";
            }
        }
        #endregion Offices 


        #region Status, Types and so on

        public string DIS_Name
        {
            get
            {
                // DEL_DIS_Id is cast to int for the lookup. Like the other name properties below,
                // the name is resolved per office through the cache.
                return _cache.DeliveryInvoiceStatuses.GetName(OFF_Id, (int)DEL_DIS_Id);
            }
        }
        public bool ConsignmentsInvoicedInstead
        {
            get
            {
                // True only when the invoice status is Consignment or Mixed, the delivery is not
                // marked as not to be invoiced, and CheckAllShipmentsInvoicedInstead agrees.
                // Because of short-circuiting, the shipment check runs only after the first two
                // conditions hold.
                var DIS_Id = DEL_DIS_Id;

                if ((DIS_Id == Main.Model.Tables.DIS_DeliveryInvoiceStatus.Consignment ||
                    DIS_Id == Main.Model.Tables.DIS_DeliveryInvoiceStatus.Mixed) &&
                    DEL_NotToBeInvoiced == false &&
                    CheckAllShipmentsInvoicedInstead())
                {
                    return true;
                }
                return false;
            }
        }
        public string STS_Name
        {
            get
            {
                // When STS_Id_Notification has a value, its name is shown instead of the
                // delivery's own DEL_STS_Id.
                return
                    _cache.Statuses.GetName(
                        OFF_Id,
                        STS_Id_Notification ??
                        DEL_STS_Id);
            }
        }

        /// <summary>
        /// Optional status and log time that, when set, take the place of the stored status in
        /// STS_Name.
        /// </summary>
        public int? STS_Id_Notification { get; set; }
        public DateTime? DLO_LogTime_Notification { get; set; }

        public string PVT_Name
        {
            get
            {
                return
                    _cache.PriceVehicleTypes.GetName(
                        OFF_Id,
                        DEL_PVT_Id);
            }
        }

        public string CNT_Name
        {
            get
            {
                return
                    _cache.ConsignmentTypes.GetName(
                        OFF_Id,
                        DEL_CNT_Id);
            }
        }

        public string CCP_Name
        {
            get
            {
                // Returns "" both when no cost pool is linked and when the linked pool has a null
                // name.
                string s = "";

                if (CustomerCostPool != null)
                {
                    s = CustomerCostPool.CCP_Name ?? "";
                }

                return s;
            }
        }

        public string DCT_Name
        {
            get
            {
                // DEL_DCT_Id is cast to int before the cached name lookup.
                return
                    _cache.DeliveryCreateTypes.GetName(
                        OFF_Id,
                        (int)DEL_DCT_Id);
            }
        }

        public string TAX_Name
        {
            get
            {
                return
                    _cache.TaxRates.GetName(
                        OFF_Id,
                        DEL_TAX_Id);
            }
        }

        public string REG_Name
        {
            get
            {
                return
                    _cache.Regions.GetName(
                        OFF_Id,
                        DEL_REG_Id);
            }
        }

        public string TRA_Name
        {
            get
            {
                return
                    _cache.Trails.GetName(
                        OFF_Id,
                        DEL_TRA_Id);
            }
        }

        public string USR_Name_Created
        {
            get
            {
                // An id of 0 means no user is set, so the cache lookup is skipped. A user without
                // an Employee also gives "".
                if (DEL_USR_Id_Created == 0)
                {
                    return "";
                }

                var usr = _cache.ApplicationUsers.GetSingle(OFF_Id, DEL_USR_Id_Created, true);

                if (usr != null && usr.Employee != null)
                {
                    return usr.Employee.FirstAndLastName;
                }

                return "";
            }
        }

        public string USR_Name_Changed
        {
            get
            {
                // Same rules as USR_Name_Created, applied to the user who last changed the
                // delivery.
                if (DEL_USR_Id_Changed == 0)
                {
                    return "";
                }

                var usr = _cache.ApplicationUsers.GetSingle(OFF_Id, DEL_USR_Id_Changed, true);

                if (usr != null && usr.Employee != null)
                {
                    return usr.Employee.FirstAndLastName;
                }

                return "";
            }
        }

        public string USR_Name_Assigned
        {
            get
            {
                // Finds the user name from the assignment log. It returns "" when the service type
                // has no DeliveryLifeCycle or when no log entry matches.
                string s = "";

                if (PriceServiceType?.DeliveryLifeCycle != null)
                {
                    // Logs are scanned in collection order without stopping, so the last matching
                    // entry wins.
                    foreach (DeliveryLog dlo in DeliveryLogs)
                    {
                        // When the end address has a ShipmentTo, only logs for that shipment count
                        // and the start address is never checked. The start address's ShipmentFrom
                        // is used only when there is no ShipmentTo.
                        if (EndAddress?.ShipmentTo != null)
                        {
                            if (EndAddress.ShipmentTo.SHI_Id == dlo.DLO_SHI_Id)
                            {
                                // A log entry qualifies when its shipment status equals the
                                // lifecycle's assignment status, it records neither an order
                                // change nor a view, it has a user name, its DMS and SSS ids are
                                // 0, and its resource office id is positive.
                                if (dlo.DLO_SHI_STS_Id == PriceServiceType.DeliveryLifeCycle.STS_Id_Assignment &&
                                    !dlo.DLO_OrderChanged &&
                                    !dlo.DLO_OrderViewed &&
                                    dlo.USR_Name != "" &&
                                    dlo.DLO_DMS_Id == 0 &&
                                    dlo.DLO_SSS_Id == 0 &&
                                    dlo.DLO_OFF_Id_Resource > 0)
                                {
                                    s = dlo.USR_Name;
                                }
                            }
                        }
                        else if (StartAddress?.ShipmentFrom != null &&
                            StartAddress.ShipmentFrom.SHI_Id == dlo.DLO_SHI_Id)
                        {
                            // Same qualifying test as in the ShipmentTo branch, applied to the
                            // start shipment.
                            if (dlo.DLO_SHI_STS_Id == PriceServiceType.DeliveryLifeCycle.STS_Id_Assignment &&
                                 !dlo.DLO_OrderChanged &&
                                 !dlo.DLO_OrderViewed &&
                                 dlo.USR_Name != "" &&
                                 dlo.DLO_DMS_Id == 0 &&
                                 dlo.DLO_SSS_Id == 0 &&
                                 dlo.DLO_OFF_Id_Resource > 0)
                            {
                                s = dlo.USR_Name;
                            }
                        }
                    }
                }

                return s;
            }
        }



        /// <summary>
        /// Matches the one in service type
        /// </summary>
        public string PST_Name
        {
            get
            {
                return
                    _cache.ServiceTypes.GetName(
                        OFF_Id,
                        DEL_PST_Id);
            }
        }

        public Model.Tables.PTS_PriceTimeSummarising PST_PTS_Id
        {
            get
            {
                // With no service type id (0), None is returned without a cache lookup. Otherwise
                // the summarising mode comes from the cached service type.
                if (DEL_PST_Id == 0)
                {
                    return Main.Model.Tables.PTS_PriceTimeSummarising.None;
                }

                var st = _cache.ServiceTypes.GetSingle(OFF_Id, DEL_PST_Id, true);

                return st.PST_PTS_Id;
            }
        }
        #endregion Status, Types and so on


        public List<Shipment> GetActiveShipments()
        {
            // Builds a new list on each call, keeping the order of Shipments. Shipments flagged
            // Delete or SHI_Trashed are left out.
            var r = new List<Shipment>();

            foreach (var ss in Shipments)
            {
                if (!ss.Delete &&
                    !ss.SHI_Trashed)
                {
                    r.Add(ss);
                }
            }

            return r;
        }

        public bool UseSavedPrice
        {
            get { return _useSavedPrice; }
            set
            {
                // Both DataChanged and PriceDataChanged are raised only on a real change, so
                // setting the same value again does not mark the delivery dirty.
                if (_useSavedPrice != value)
                {
                    _useSavedPrice = value;
                    OnPropertyChanged("UseSavedPrice");

                    DataChanged = true;
                    PriceDataChanged = true;
                }
            }
        }

        public bool LockTolls
        {
            get { return _lockTolls; }
            set
            {
                if (_lockTolls != value)
                {
                    _lockTolls = value;
                }
            }
        }

        public bool UseSavedPricePriceItems
        {
            get
            {
                // True only when every active price item uses its saved price. An empty
                // ActiveItems collection also gives true.
                foreach (PriceItem item in PriceItems.ActiveItems)
                {
                    if (item.UseSavedPrice == false)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        public bool DEL_CreditConsignmentEnabled
        {
            get
            {
                // Enabled whenever a consignment type is set, that is, when DEL_CNT_Id is greater
                // than 0.
                if (DEL_CNT_Id > 0)
                {
                    return true;
                }

                return false;
            }
        }

        public PriceStates PriceState
        {
            get
            {
                return _priceState;
            }
            set
            {
                // PriceStateImage and IsCalculating are computed from PriceState, so their change
                // notifications are raised here too. Web clients get a separate notification, but
                // only for PriceState.
                if (_priceState != value)
                {
                    _priceState = value;
                    OnPropertyChanged("PriceState");
                    OnPropertyChanged("PriceStateImage");
                    OnPropertyChanged("IsCalculating");

                    if (WebMode)
                    {
                        OnPropertyChangedWeb("PriceState");
                    }
                }
            }
        }

        public bool IsCalculating
        {
            get
            {
                return PriceState == PriceStates.Calculating;
            }
        }

        public Common.ImagePositions PriceStateImage
        {
            get
            {
                // NotCalculated and any state not listed here both map to Blank.
                switch (PriceState)
                {
                    case PriceStates.UseSaved:
                        return Common.ImagePositions.Save;
                    case PriceStates.Failed:
                        return Common.ImagePositions.Inactive;
                    case PriceStates.Ok:
                        return Common.ImagePositions.PriceOK;

                    case PriceStates.Calculating:
                        return Common.ImagePositions.Refresh;

                    case PriceStates.NotCalculated:
                        return Common.ImagePositions.Blank;

                    default:
                        return Common.ImagePositions.Blank;
                }

            }
        }



        public string ScheduledTemplateInfo
        {
            get
            {
                // A copy made from a schedule template, that is, a template id with this delivery
                // not itself a template, shows the terminology label, the template id and the
                // parent name in parentheses if it is known. For example, id 42 with parent
                // "Weekly" gives "<label> 42 (Weekly)". A template shows its schedule text, and
                // anything else shows "".
                if (DEL_Id_ScheduledTemplate > 0 && !DEL_ScheduledTemplate)
                {
                    string name = "";
                    if (!string.IsNullOrEmpty(ScheduleParentTemplateName))
                    {
                        name = " (" + ScheduleParentTemplateName + ")";
                    }

                    return Common.TerminologyProvider.GetTerminology("ORD_LBL_ScheduledCopy") + " "
                        + DEL_Id_ScheduledTemplate.ToString() + name;
                }

                if (DEL_ScheduledTemplate)
                {
                    return ObjectSchedule.ToString();
                }

                return "";
            }
        }


        public bool IncludeWayPointsInResult
        {
            get
            {
                // Without Settings, way points are left out of the result.
                if (Settings == null)
                {
                    return false;
                }

                return Settings.IncludeWayPointsInResult;
            }
        }

        public string ProductSummary
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                // Active products are ordered by product id and written as "quantity name, ". For
                // example, 2 of "Box" (id 5) and 1 "Pallet" (id 3) give "1 Pallet, 2 Box".
                foreach (var product in DeliveryProducts.ActiveItems.OrderBy(p => p.DPR_PRO_Id))
                {
                    sb.Append(product.DPR_Quantity.ToString() + " " + product.PRO_Name + ", ");
                }

                // TrimEnd removes all trailing commas and spaces, which drops the last separator.
                // No active products gives "".
                return sb.ToString().TrimEnd(',', ' ');
            }
        }

        public string ImportedExternalCreditNumber
        {
            get
            {
                // Active external credit numbers are joined with ", " from oldest to newest by
                // ECD_CreateTime.
                return string.Join(", ",
                   (from rcu in ExternalCreditDatas.ActiveItems
                    orderby rcu.ECD_CreateTime ascending
                    select rcu.ECD_Number));
            }
        }



        public string ShipmentsSupplierBillNumbers
        {
            get
            {
                // The list is built into _shipmentsSupplierBillNumbers only while that field is
                // "". A non-empty result is returned as-is on later reads without rescanning,
                // while an empty result is rebuilt on every read.
                if (_shipmentsSupplierBillNumbers == "")
                {
                    foreach (var rcu in ActiveResourceCreditingUnits)
                    {
                        // Counts only units that have a shipment and a non-zero RCU_Id, with
                        // RCU_RCS_Id equal to 3 and RCU_RCT_Id equal to 1 or 3.
                        if (rcu.Shipment != null && rcu.RCU_Id != 0 &&
                            rcu.RCU_RCS_Id == 3 &&
                            (rcu.RCU_RCT_Id == 1 ||
                            rcu.RCU_RCT_Id == 3
                            ))
                        {
                            // Units that have no supplier bill information are skipped. Each found
                            // bill number is appended with ", ", so bills 101 and 205 give "101,
                            // 205".
                            var val = GetFirstSupplierbillInformation(rcu.RCU_Id);
                            if (val != null)
                            {
                                if (_shipmentsSupplierBillNumbers == "")
                                {
                                    _shipmentsSupplierBillNumbers += val.SBI_BillNo.ToString();
                                }
                                else
                                {
                                    _shipmentsSupplierBillNumbers =
                                        _shipmentsSupplierBillNumbers + ", " + val.SBI_BillNo.ToString();
                                }
                            }
                        }
                    }
                }

                return _shipmentsSupplierBillNumbers;
            }
        }

        public bool ShipmentsSupplierBillClosed
        {
            get
            {
                foreach (var rcu in ActiveResourceCreditingUnits)
                {
                    // Uses the same filter as ShipmentsSupplierBillNumbers but accepts only
                    // RCU_RCT_Id 1. It returns true at the first such unit whose bill is closed.
                    if (rcu.Shipment != null && rcu.RCU_Id != 0 &&
                        rcu.RCU_RCS_Id == 3 &&
                        rcu.RCU_RCT_Id == 1 &&
                        rcu.SBP_Closed)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public string Key
        {
            // Combines the office id and the delivery id into one key through Util.GetKeyFromId.
            get { return Util.GetKeyFromId(OFF_Id, DEL_Id); }
        }
        /// <summary>
        /// Set the model and some initdata.
        /// </summary>
        /// <param name="model">Data to update with contents from model</param>
        private bool LoadLocal(Model.Order.Delivery model)
        {
            try
            {
                // The model is assigned first because the action handlers and properties below
                // read their values from it.
                _model = model;

                // The handlers are called with load set to true. The ones shown in this file then
                // skip the side effects meant for user edits, such as copying dates, setting the
                // combination flag or changing the start address hub.
                DEL_CUS_Id_Action(true, 0);

                DEL_CUS_Id_Reference_Action(true); // måste ligga efter DEL_CUS_Id_Action!
                DEL_CRE_Id_Action(true);
                DEL_CPR_Id_Action(true);
                DEL_APR_Id_Action(true);
                DEL_PST_Id_Action(true);
                DEL_OrderDate_Action(true);
                DEL_SenderReferenceDate_Action(true);
                DEL_OCT_Id_Action(true);


                DEL_HUB_Id_CollectionFreight_Action(true);
                DEL_DEL_Id_Collection_Action(true);

                // The price list helper receives the loaded customer, region, price list, service
                // type and order date only when Settings.ApplyPriceListHelper is on.
                if (Settings.ApplyPriceListHelper)
                {
                    _priceListHelper.CUS_Id = this.DEL_CUS_Id;
                    _priceListHelper.REG_Id = this.DEL_REG_Id;
                    _priceListHelper.PLI_Id = this.DEL_PLI_Id;
                    _priceListHelper.PST_Id = this.DEL_PST_Id;

                    _priceListHelper.OrderDate = this.DEL_OrderDate;
                }

                // XXX_Id is copied into XXX_Id_Database as the value that came from the model.
                XXX_Id_Database = XXX_Id;

                // The collection freight id and the price id are kept as they were when loaded.
                LoadedDEL_DEL_Id_CollectionFreight = DEL_DEL_Id_CollectionFreight;
                SavedPCO_Id = DEL_PCO_Id;

                // Points the delivery price container back at this delivery, and sets
                // _noAutomaticAutoDispatch after loading.
                _deliveryPrice.Delivery = this;
                _noAutomaticAutoDispatch = true;

                // SetOriginalValues runs last, after every handler and copy above, so the original
                // values include their results.
                SetOriginalValues();

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and false is returned. _model has already been replaced
                // by then, so a failed load keeps the new model.
                _cyritiaLogger.LogError(ex, "");
                return false;
            }
        }


        private void DEL_SenderReferenceDate_Action(bool load)
        {
            // Runs only for edits, not on load, and only when both ApplyActions and
            // CopySenderReferenceDateToOrderDate are on. Without a sender reference date, the
            // order date stays unchanged.
            if (load == false && Settings.ApplyActions && Settings.CopySenderReferenceDateToOrderDate)
            {
                if (DEL_SenderReferenceDate.HasValue)
                {
                    DEL_OrderDate = DEL_SenderReferenceDate.Value;
                }
            }
        }

        private void DEL_OCT_Id_Action(bool load)
        {
            // On an edit of a delivery that has no combination parent (DEL_DEL_Id_Combination is
            // 0), the combination flag follows whether an order combination type is set: 0 clears
            // it and any other id sets it.
            if (load == false)
            {
                if (DEL_DEL_Id_Combination == 0)
                {
                    if (DEL_OCT_Id == 0)
                    {
                        DEL_CombinationOrder = false;
                    }
                    else
                    {
                        DEL_CombinationOrder = true; ;
                    }

                }
            }
        }

        private void DEL_HUB_Id_CollectionFreight_Action(bool load)
        {
            // On an edit, the start address gets the collection freight hub, if there is a start
            // address.
            if (load == false)
            {
                if (StartAddress != null)
                {
                    StartAddress.ADR_HUB_Id = DEL_HUB_Id_CollectionFreight;
                }
            }
        }

        private void DEL_DEL_Id_Collection_Action(bool load)
        {

            if (load == false)
            {
                // On an edit of a new delivery (DEL_Id is 0) that has a loaded CollectionFreight,
                // that delivery's sender reference date is copied over when it has one.
                if (DEL_Id == 0 && CollectionFreight != null)
                {
                    //Copy 
                    if (CollectionFreight.DEL_SenderReferenceDate.HasValue)
                    {
                        DEL_SenderReferenceDate = CollectionFreight.DEL_SenderReferenceDate.Value;
                    }                               
                }
            }


            // This part also runs on load. With a collection freight id, the start address takes
            // the hub id. Without one, the hub id is reset to 0, so a hub never stays set without
            // a collection freight.
            if (DEL_DEL_Id_CollectionFreight != 0)
            {
                if (StartAddress != null)
                {
                    StartAddress.ADR_HUB_Id = DEL_HUB_Id_CollectionFreight;
                }
            }
            else
            {
                DEL_HUB_Id_CollectionFreight = 0;
            }
        }

        #endregion

        #endregion
    }
}
