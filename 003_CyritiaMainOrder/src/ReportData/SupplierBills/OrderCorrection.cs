/*
 * Presents one order correction row of a supplier bill as a bill item, reading ids and comments
 * from a wrapped model and money values from an attached Row. Header and Row are set from outside
 * after construction; the totals and ShipmentKey read Row without a null check, and ShipmentKey
 * also needs Header. The price properties form a grid of price type by fuel-extra option by
 * standard or customer amount, each routed through GetPrice to PriceHelper, and nothing is cached,
 * so every read recomputes.
 */
using System.Collections.Generic;
using Cyritia.Main.Order.ReportData.SupplierBills.Lists;

namespace Cyritia.Main.Order.ReportData.SupplierBills {
    public class OrderCorrection : BillItem {

        /// <summary>
        /// The model field is public; OFF_Id writes back into it, while the other id properties
        /// only read from it.
        /// </summary>
        public readonly Model.ReportData.SupplierBills.OrderCorrection _model;

        /// <summary>
        /// Header and Delivery are plain settable properties here, filled in by whoever assembles
        /// the bill; nothing in this class sets them.
        /// </summary>
        public override Header Header { get; set; }
        public override Delivery Delivery { get; set; }

        /// <summary>
        /// These ids are read-only views of the model.
        /// </summary>
        public int RCU_Id => _model.RCU_Id;
        public int SBR_Id => _model.SBR_Id;
        public int CCU_Id => _model.CCU_Id;
        /// <summary>
        /// The override routes the base class's OFF_Id to the model, so its protected setter
        /// changes the model's value.
        /// </summary>
        public override int OFF_Id { get => _model.OFF_Id; protected set => _model.OFF_Id = value; }
        /// <summary>
        /// As a bill item, this correction is identified by CCU_Id rather than by DEL_Id or SHI_Id.
        /// </summary>
        internal override int ItemId => CCU_Id;
        public int DEL_Id => _model.DEL_Id;
        public int SHI_Id => _model.SHI_Id;
        public int PAS_Id => _model.PAS_Id;

        public string DCO_Comment => _model.DCO_Comment;
        /// <summary>
        /// The category name from the model passes through TerminologyProvider on every read, so
        /// the returned text can differ from the stored value.
        /// </summary>
        public string CTY_Name => Common.TerminologyProvider.GetTerminology(_model.CTY_Name);

        /// <summary>
        /// Must be assigned before any total or ShipmentKey is read, since those getters
        /// dereference it directly, and GetPrice passes it on to PriceHelper.
        /// </summary>
        public Row Row { get; set; }

        /// <summary>
        /// Unsuffixed totals return the customer amounts from the row; the _Standard variants read
        /// the row's standard columns.
        /// </summary>
        public decimal TotalResourceValue => TotalResourceValueCustomer;
        public decimal TotalResourceValueStandard => Row.ResourceValue_Standard;
        public decimal TotalResourceValueCustomer => Row.ResourceValue_Customer;
        
        public decimal TotalPrice => TotalPriceCustomer;
        public decimal TotalPriceStandard => Row.Price_Standard;
        public decimal TotalPriceCustomer => Row.Price_Customer;

        /// <summary>
        /// A new key is built on each read, combining this correction's OFF_Id and SHI_Id with the
        /// row's office and resource ids and the value Header.GetResourceOfficeMRT returns for the
        /// row's resource office id.
        /// </summary>
        public ShipmentKey ShipmentKey => new ShipmentKey(OFF_Id, SHI_Id, Row.OFF_Id, Row.RCU_EMP_Id, Row.RCU_VHC_Id, Row.RCU_SCO_Id, Header.GetResourceOfficeMRT(Row.SBR_RCU_OFF_Id));

        /// <summary>
        /// The constructor stores only the model; Header, Delivery and Row remain null until
        /// assigned.
        /// </summary>
        public OrderCorrection(Model.ReportData.SupplierBills.OrderCorrection model) {
            _model = model;
        }
        /// <summary>
        /// Each property below passes a price type, the WithFuelExtra option and a customer flag to
        /// GetPrice; an unsuffixed name forwards to its _Customer variant, e.g. Price_WithFuelExtra
        /// returns Price_WithFuelExtra_Customer, which calls GetPrice(Price, WithFuelExtra, true).
        /// </summary>
        public decimal Price_WithFuelExtra => Price_WithFuelExtra_Customer;
        public decimal Price_WithFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal Price_WithFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithFuelExtra, true);
        public decimal ResourceValue_WithFuelExtra => ResourceValue_WithFuelExtra_Customer;
        public decimal ResourceValue_WithFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal ResourceValue_WithFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, true);
        public decimal Diff_WithFuelExtra => Diff_WithFuelExtra_Customer;
        public decimal Diff_WithFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal Diff_WithFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithFuelExtra, true);
        public decimal InvoicedPrice_WithFuelExtra => InvoicedPrice_WithFuelExtra_Customer;
        public decimal InvoicedPrice_WithFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal InvoicedPrice_WithFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithFuelExtra, true);
        public decimal Commission_WithFuelExtra => Commission_WithFuelExtra_Customer;
        public decimal Commission_WithFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal Commission_WithFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithFuelExtra, true);
        /// <summary>
        /// The three share properties have no customer variant and always call GetPrice with
        /// customerPrice false.
        /// </summary>
        public decimal SharePriceInvoicedPrice_WithFuelExtra => GetPrice(PriceHelper.PriceTypes.SharePriceInvoicedPrice, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal SharePriceResourceValue_WithFuelExtra => GetPrice(PriceHelper.PriceTypes.SharePriceResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, false);
        public decimal ShareCommissionResourceValue_WithFuelExtra => GetPrice(PriceHelper.PriceTypes.ShareCommissionResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, false);

        /// <summary>
        /// Same pattern as above, passing WithoutFuelExtra instead.
        /// </summary>
        public decimal Price_WithoutFuelExtra => Price_WithoutFuelExtra_Customer;
        public decimal Price_WithoutFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal Price_WithoutFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);
        public decimal ResourceValue_WithoutFuelExtra => ResourceValue_WithoutFuelExtra_Customer;
        public decimal ResourceValue_WithoutFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal ResourceValue_WithoutFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);
        public decimal Diff_WithoutFuelExtra => Diff_WithoutFuelExtra_Customer;
        public decimal Diff_WithoutFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal Diff_WithoutFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);
        public decimal InvoicedPrice_WithoutFuelExtra => InvoicedPrice_WithoutFuelExtra_Customer;
        public decimal InvoicedPrice_WithoutFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal InvoicedPrice_WithoutFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);
        public decimal Commission_WithoutFuelExtra => Commission_WithoutFuelExtra_Customer;
        public decimal Commission_WithoutFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal Commission_WithoutFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);
        public decimal SharePriceInvoicedPrice_WithoutFuelExtra => GetPrice(PriceHelper.PriceTypes.SharePriceInvoicedPrice, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal SharePriceResourceValue_WithoutFuelExtra => GetPrice(PriceHelper.PriceTypes.SharePriceResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);
        public decimal ShareCommissionResourceValue_WithoutFuelExtra => GetPrice(PriceHelper.PriceTypes.ShareCommissionResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);

        /// <summary>
        /// Same pattern again, passing FuelExtraOnly.
        /// </summary>
        public decimal Price_FuelExtraOnly => Price_FuelExtraOnly_Customer;
        public decimal Price_FuelExtraOnly_Standard => GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        public decimal Price_FuelExtraOnly_Customer => GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.FuelExtraOnly, true);
        public decimal ResourceValue_FuelExtraOnly => ResourceValue_FuelExtraOnly_Customer;
        public decimal ResourceValue_FuelExtraOnly_Standard => GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        public decimal ResourceValue_FuelExtraOnly_Customer => GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, true);
        public decimal Diff_FuelExtraOnly => Diff_FuelExtraOnly_Customer;
        public decimal Diff_FuelExtraOnly_Standard => GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        public decimal Diff_FuelExtraOnly_Customer => GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.FuelExtraOnly, true);
        public decimal InvoicedPrice_FuelExtraOnly => GetPrice(PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        public decimal Commission_FuelExtraOnly => Commission_FuelExtraOnly_Customer;
        public decimal Commission_FuelExtraOnly_Standard => GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        public decimal Commission_FuelExtraOnly_Customer => GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.FuelExtraOnly, true);
        public decimal SharePriceInvoicedPrice_FuelExtraOnly => GetPrice(PriceHelper.PriceTypes.SharePriceInvoicedPrice, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        public decimal SharePriceResourceValue_FuelExtraOnly => GetPrice(PriceHelper.PriceTypes.SharePriceResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);
        public decimal ShareCommissionResourceValue_FuelExtraOnly => GetPrice(PriceHelper.PriceTypes.ShareCommissionResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);

        /// <summary>
        /// PriceHelper.GetPrice works on a list of rows, so the single Row is wrapped in a
        /// one-element list; a new list is built on every call.
        /// </summary>
        public decimal GetPrice(PriceHelper.PriceTypes priceType, PriceHelper.FuelExtraOptions fuelExtra, bool customerPrice) {
            var rows = new List<Row> { Row };
            return PriceHelper.GetPrice(rows, priceType, fuelExtra, customerPrice);
        }
    }
}
