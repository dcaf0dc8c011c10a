using System.Data;
using NodaTime;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// A cached price service time rule: where it applies (from and to country, price zone and zip
    /// code) and the pickup and delivery times it sets. Each row is loaded into the price service
    /// time model, and the columns read and write through it, so the price service time helper can
    /// compare rules. The service type and the time group lists hold it under their own parent.
    /// </summary>
    public abstract class PriceServiceTime : DataItem, IPriceServiceTimeCompareFields
    {
        protected readonly Model.PriceServiceTime _model = new();

        public int PSM_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("PSM_Id"); } } }
        public LocalTime? PSM_CutOffTime { get => _model.PSM_CutOffTime; set => _model.PSM_CutOffTime = value; }
        public LocalTime? PSM_DeliveryEarliestFixedTime { get => _model.PSM_DeliveryEarliestFixedTime; set => _model.PSM_DeliveryEarliestFixedTime = value; }
        public LocalTime? PSM_DeliveryLatestFixedTime { get => _model.PSM_DeliveryLatestFixedTime; set => _model.PSM_DeliveryLatestFixedTime = value; }
        public LocalTime? PSM_PickupEarliestFixedTime { get => _model.PSM_PickupEarliestFixedTime; set => _model.PSM_PickupEarliestFixedTime = value; }
        public LocalTime? PSM_PickupLatestFixedTime { get => _model.PSM_PickupLatestFixedTime; set => _model.PSM_PickupLatestFixedTime = value; }
        public bool PSM_DeliveryEarliestMandatory { get => _model.PSM_DeliveryEarliestMandatory; set => _model.PSM_DeliveryEarliestMandatory = value; }
        public bool PSM_DeliveryLatestMandatory { get => _model.PSM_DeliveryLatestMandatory; set => _model.PSM_DeliveryLatestMandatory = value; }
        public bool PSM_IsSaturdayWorkingDay { get => _model.PSM_IsSaturdayWorkingDay; set => _model.PSM_IsSaturdayWorkingDay = value; }
        public bool PSM_IsSundayWorkingDay { get => _model.PSM_IsSundayWorkingDay; set => _model.PSM_IsSundayWorkingDay = value; }
        public bool PSM_PickupEarliestMandatory { get => _model.PSM_PickupEarliestMandatory; set => _model.PSM_PickupEarliestMandatory = value; }
        public bool PSM_PickupLatestMandatory { get => _model.PSM_PickupLatestMandatory; set => _model.PSM_PickupLatestMandatory = value; }
        public decimal? PSM_DeliveryEarliestDrivingTimeFactor { get => _model.PSM_DeliveryEarliestDrivingTimeFactor; set => _model.PSM_DeliveryEarliestDrivingTimeFactor = value; }
        public decimal? PSM_DeliveryLatestDrivingTimeFactor { get => _model.PSM_DeliveryLatestDrivingTimeFactor; set => _model.PSM_DeliveryLatestDrivingTimeFactor = value; }
        public int PSM_COU_Id_From { get => _model.PSM_COU_Id_From; set => _model.PSM_COU_Id_From = value; }
        public int PSM_COU_Id_To { get => _model.PSM_COU_Id_To; set => _model.PSM_COU_Id_To = value; }
        public int PSM_PST_Id { get => _model.PSM_PST_Id; set => _model.PSM_PST_Id = value; }
        public int PSM_STG_Id { get => _model.PSM_STG_Id; set => _model.PSM_STG_Id = value; }
        public int PSM_PZO_Id_From { get => _model.PSM_PZO_Id_From; set => _model.PSM_PZO_Id_From = value; }
        public int PSM_PZO_Id_To { get => _model.PSM_PZO_Id_To; set => _model.PSM_PZO_Id_To = value; }
        public int? PSM_DeliveryEarliestMinutes { get => _model.PSM_DeliveryEarliestMinutes; set => _model.PSM_DeliveryEarliestMinutes = value; }
        public int? PSM_DeliveryLatestMinutes { get => _model.PSM_DeliveryLatestMinutes; set => _model.PSM_DeliveryLatestMinutes = value; }
        public int? PSM_PickupEarliestMinutes { get => _model.PSM_PickupEarliestMinutes; set => _model.PSM_PickupEarliestMinutes = value; }
        public int? PSM_PickupLatestMinutes { get => _model.PSM_PickupLatestMinutes; set => _model.PSM_PickupLatestMinutes = value; }
        public string PSM_LikeFrom { get => _model.PSM_LikeFrom; set => _model.PSM_LikeFrom = value; }
        public string PSM_LikeTo { get => _model.PSM_LikeTo; set => _model.PSM_LikeTo = value; }
        public string PSM_Remark { get => _model.PSM_Remark; set => _model.PSM_Remark = value; }
        public string PSM_StartFrom { get => _model.PSM_StartFrom; set => _model.PSM_StartFrom = value; }
        public string PSM_StartTo { get => _model.PSM_StartTo; set => _model.PSM_StartTo = value; }
        public string PSM_StopFrom { get => _model.PSM_StopFrom; set => _model.PSM_StopFrom = value; }
        public string PSM_StopTo { get => _model.PSM_StopTo; set => _model.PSM_StopTo = value; }

        /// <summary>
        /// The column the list holds this rule under.
        /// </summary>
        protected abstract int ParentColumn { get; }

        public override void Load(DataRow dr)
        {
            _model.Load(dr);
            OFF_Id = _model.OFF_Id;
            PSM_Id = _model.PSM_Id;
            ParentId = ParentColumn;
        }

        /// <summary>
        /// Whether a zip code passes a rule's zip filter. A like value matches zip codes that begin
        /// with it ('*' and '%' at its end are ignored); start and stop bound an inclusive range,
        /// compared as text. A rule without any filter passes every zip code.
        /// </summary>
        public static bool Match(string zipCode, string like, string start, string stop)
        {
            zipCode ??= string.Empty;
            if (!string.IsNullOrEmpty(like))
            {
                return zipCode.StartsWith(like.TrimEnd('*', '%'), StringComparison.OrdinalIgnoreCase);
            }
            return (string.IsNullOrEmpty(start) || string.Compare(zipCode, start, StringComparison.OrdinalIgnoreCase) >= 0)
                && (string.IsNullOrEmpty(stop) || string.Compare(zipCode, stop, StringComparison.OrdinalIgnoreCase) <= 0);
        }
    }
}
