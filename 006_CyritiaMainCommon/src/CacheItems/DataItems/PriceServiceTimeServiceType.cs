using System.Data;
using NodaTime;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Cached price service time of one service type, loaded into the price service time model; its
    /// columns read and write through that model, so the price service time helper can compare it.
    /// </summary>
    public class PriceServiceTimeServiceType : DataItem, IPriceServiceTimeCompareFields
    {
        private readonly Model.PriceServiceTime _model = new();

        public int PSM_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("PSM_Id"); } } }
        public int PSM_PST_Id { get { return ParentId; } set { if (ParentId != value) { ParentId = value; OnPropertyChanged("PSM_PST_Id"); } } }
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

        public override void Load(DataRow dr)
        {
            _model.Load(dr);
            OFF_Id = _model.OFF_Id;
            PSM_Id = _model.PSM_Id;
            PSM_PST_Id = _model.PSM_PST_Id;
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetPriceServiceTimes(OFF_Id, 0, 0, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            return cacheDataSource.GetPriceServiceTimes(OFF_Id, Util.GetIdFromKey(parentKey), 0, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetPriceServiceTimes(OFF_Id, 0, 0, id);
        }
    }
}
