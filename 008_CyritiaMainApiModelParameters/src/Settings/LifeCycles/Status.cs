/*
 * Request-parameter holders for statuses, one class per request, each a set of public
 * auto-properties with no logic. Most carry OFF_Id with an STS_Id. The save class wraps a whole
 * Status model in mod.
 */
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Settings.LifeCycle;

namespace Cyritia.Main.Api.Model.Parameters.Settings.LifeCycles
{    
    public class StatusGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
    public class StatusChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
    public class StatusChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int STS_Id { get; set; }
        /// <summary>
        /// Spelled up, not Up as in the group and entry-setting classes. Any code that reads or
        /// sets it by name must use this spelling.
        /// </summary>
        public bool up { get; set; }
    }
    public class StatusCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int STS_Id { get; set; }
    }
    public class StatusDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int STS_Id { get; set; }
    }
    public class StatusSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int STS_Id { get; set; }
        /// <summary>
        /// The desired active state travels in the request. Omitting it yields false.
        /// </summary>
        public bool STS_Active { get; set; }
    }
    public class StatusSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int STS_Id { get; set; }
    }
    public class StatusSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }
    public class StatusGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int STS_Id { get; set; }
    }
    public class StatusSaveParameter
    {
        /// <summary>
        /// Written out in full, which pins the type to Cyritia.Main.Model.Settings.LifeCycle
        /// whatever other Status types are in scope.
        /// </summary>
        public Cyritia.Main.Model.Settings.LifeCycle.Status mod { get; set; }
    }
}
