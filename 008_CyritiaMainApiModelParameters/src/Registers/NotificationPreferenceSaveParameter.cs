/*
 * Wraps one NotificationPreference instance in mod, which stays null until it is assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class NotificationPreferenceSaveParameter
    {
        public NotificationPreference mod { get; set; }
    }
}
