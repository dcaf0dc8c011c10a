/*
 * Defines two enums used with Delivery, ExternalChangeSource and CopyMode, plus a delegate for
 * FreightBillScan change events.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using NodaTime;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Report;
using Cyritia.Main.Utility;
using Cyritia.Main.Order.AutoDispatching;
using Cyritia.Main.GisProvider;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data
{
    public enum ExternalChangeSource
    {
        /// <summary>
        /// Values are explicit, so reordering the members keeps their numbers; None is 0, which is
        /// also the value of an unset field.
        /// </summary>
        None = 0,
        CustomerWeb = 1, 
        SupplierWeb = 2,
        ExternalMessaging = 3,
        EmployeeWeb = 4,
        VehicleWeb = 5,
        SubcontractorWeb = 6,
        TerminalWeb = 7,
        Application = 8,
        EdiTransfer = 9
    }

    /// <summary>
    /// Values are implicit from 0 in declaration order, so Exact is the default and inserting a
    /// member renumbers every member after it.
    /// </summary>
    public enum CopyMode
    {
        Exact, 
        NewNoPrice, 
        NewWithPrice, 
        Consignment, 
        SimpleWithShipments,  
        New, 
        Scheduled,
        PODSpawn,
        ScanSpawn,
        CopyWebMode,
        CopyWebTemplateMode,
        ServiceAgreement,
        CarLoad
    }

    public delegate void FreightBillScanChangedEventHandler(FreightBillScan fbs);
}
