/*
 * Request-parameter holders for delivery life cycle groups, one data-only class per request.
 * Several identify a record with OFF_Id and DLC_Id. The order change uses SWK_Id instead, and the
 * save class wraps a DeliveryLifeCycle in mod. No class validates or transforms its values.
 */
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Settings.LifeCycle;
namespace Cyritia.Main.Api.Model.Parameters.Settings.LifeCycles
{
    public class DeliveryLifeCycleGroupGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
    public class DeliveryLifeCycleGroupSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int DLC_Id { get; set; }
    }
    public class DeliveryLifeCycleGroupSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int DLC_Id { get; set; }
        /// <summary>
        /// Carries the desired state itself. False is both a chosen value and the default when
        /// omitted.
        /// </summary>
        public bool DLC_Active { get; set; }
    }
    public class DeliveryLifeCycleGroupChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        /// <summary>
        /// This class carries SWK_Id rather than the DLC_Id its siblings use. Left unset, it reads
        /// 0.
        /// </summary>
        public int SWK_Id { get; set; }
        public bool Up { get; set; }
    }
    public class DeliveryLifeCycleGroupChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
    public class DeliveryLifeCycleGroupCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int DLC_Id { get; set; }
    }
    public class DeliveryLifeCycleGroupDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int DLC_Id { get; set; }
    }
    public class DeliveryLifeCycleGroupSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }
    public class DeliveryLifeCycleGroupGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int DLC_Id { get; set; }
    }
    public class DeliveryLifeCycleGroupSaveParameter
    {
        /// <summary>
        /// DeliveryLifeCycle comes from the imported LifeCycle settings namespace. It is null when
        /// not set.
        /// </summary>
        public DeliveryLifeCycle mod { get; set; }
    }
}
