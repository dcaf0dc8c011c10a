/*
 * Wraps a DeliveryPod model as a bill item, exposing its fields read-only and resolving type names
 * and the complete flag through the shared cache, keyed by office. OFF_Id reads and writes go
 * straight through to the model, so the item and its model share one office id. The NodaTime date
 * and time are recomputed from POD_DateTime on every read.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.ReportData.SupplierBills;
using Cyritia.Main.Order.ReportData.SupplierBills.Lists;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.SupplierBills
{
    public class POD : BillItem
    {
        protected readonly ICache _cache;
        protected readonly DeliveryPod _model;
        public override Delivery? Delivery { get; set; }

        public int POD_Id => _model.POD_Id;
        public int POD_DEL_Id => _model.POD_DEL_Id;
        public int POD_POT_Id => _model.POD_POT_Id;
        public int POD_POT_Id_Sub => _model.POD_POT_Id_Sub;
        public DateTime POD_CreateDate => _model.POD_CreateDate;
        public DateTime POD_DateTime => _model.POD_DateTime;
        public NodaTime.LocalDate POD_Date => POD_DateTime.ToNodaLocalDate();
        public NodaTime.LocalTime? POD_Time => Util.GetPodTimeOrNull(POD_DateTime);
        public string POD_Name => _model.POD_Name;
        public string POD_Descr => _model.POD_Descr;
        public string POD_Comment => _model.POD_Comment;

        public override int OFF_Id
        {
            get => _model.OFF_Id;
            protected set => _model.OFF_Id = value;
        }

        internal override int ItemId => POD_Id;

        /// <summary>
        /// Type name, including sub type if present
        /// </summary>
        public string POT_Name
        {
            get
            {
                // With no type id, the name is empty and no cache lookup is made.
                if (POD_POT_Id == 0) return string.Empty;

                // Lookups use this item's OFF_Id, so the same type id can resolve to different
                // names in different offices.
                var name = _cache.PodTypes.GetName(OFF_Id, POD_POT_Id);
                // A sub type is appended after a slash: type 3 with sub type 7 gives the name of
                // 3, then "/", then the name of 7.
                if (POD_POT_Id_Sub != 0)
                {
                    name += "/" + _cache.PodTypes.GetName(OFF_Id, POD_POT_Id_Sub);
                }

                return name;
            }
        }

        /// <summary>
        /// Flag to indicate whether the type (or subtype)
        /// has been marked as complete
        /// </summary>
        public bool POT_Complete
        {
            get
            {
                if (POD_POT_Id == 0) return false;

                // When a sub type is set, its flag alone decides the result and the main type's
                // flag is not read.
                if (POD_POT_Id_Sub != 0)
                {
                    return _cache.PodTypes.GetSingle(OFF_Id, POD_POT_Id_Sub, true).POT_Complete;
                }

                return _cache.PodTypes.GetSingle(OFF_Id, POD_POT_Id, true).POT_Complete;
            }
        }

        public POD(ICache cache, DeliveryPod model)
        {
            _cache = cache;
            _model = model;
            // This runs after _model is assigned because the OFF_Id setter writes into _model.
            OFF_Id = model.OFF_Id;
        }
    }
}
