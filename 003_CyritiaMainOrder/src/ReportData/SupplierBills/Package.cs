/*
 * Presents one package of a delivery on a supplier bill as a bill item, exposing the package
 * model's ids, texts, quantities and dimensions as read-only properties. Its ItemId is the package
 * id, and OFF_Id is the only property that writes back into the model. Product is resolved from
 * the shared cache by office and product id on each read.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.ReportData.SupplierBills;
using Cyritia.Main.Order.ReportData.SupplierBills.Lists;

namespace Cyritia.Main.Order.ReportData.SupplierBills {

    public class Package : BillItem {

        protected readonly Common.ICache _cache;
        protected readonly DeliveryPackage _model;

        /// <summary>
        /// Delivery is a plain settable property and stays null until assigned from outside.
        /// </summary>
        public override Delivery Delivery { get; set; }

        public int PAC_Id => _model.PAC_Id;
        public override int OFF_Id { get => _model.OFF_Id; protected set => _model.OFF_Id = value; }
        internal override int ItemId => PAC_Id;
        public int PAC_DEL_Id => _model.PAC_DEL_Id;
        public int PAC_PAC_Id_Combination => _model.PAC_PAC_Id_Combination;
        public int PAC_PRO_Id => _model.PAC_PRO_Id;
        public int DEL_DEL_Id_Combination => _model.DEL_DEL_Id_Combination;
        public string PAC_Text => _model.PAC_Text;
        public string PAC_PackageType => _model.PAC_PackageType;
        public string PAC_GoodsType => _model.PAC_GoodsType;
        public string PAC_PackageId => _model.PAC_PackageId;
        public decimal PAC_Quantity => _model.PAC_Quantity;
        public decimal PAC_Weight => _model.PAC_Weight;
        public decimal PAC_Volume => _model.PAC_Volume;
        public decimal PAC_Loadmeter => _model.PAC_Loadmeter;
        public decimal PAC_Width => _model.PAC_Width;
        public decimal PAC_Height => _model.PAC_Height;
        public decimal PAC_Depth => _model.PAC_Depth;
        public decimal PAC_ExtraDimension1 => _model.PAC_ExtraDimension1;
        public decimal PAC_ExtraDimension2 => _model.PAC_ExtraDimension2;
        public decimal PAC_ExtraDimension3 => _model.PAC_ExtraDimension3;
        public decimal PAC_ExtraDimension4 => _model.PAC_ExtraDimension4;
        public decimal PAC_ExtraDimension5 => _model.PAC_ExtraDimension5;
        
        /// <summary>
        /// Looks up the product afresh on every read using OFF_Id and PAC_PRO_Id, so the result
        /// reflects whatever the cache holds at that moment.
        /// </summary>
        public Common.CacheItems.SelectableItems.Product Product => _cache.Products.GetSingle(OFF_Id, PAC_PRO_Id);

        public Package(Common.ICache cache, DeliveryPackage model) {
            _cache = cache;
            _model = model;
            OFF_Id = model.OFF_Id;
        }
    }
}
