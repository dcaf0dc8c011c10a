/*
 * Holds a single OFF_Id value for one request, with no other data or logic.
 */
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings.EdiSettings
{
    public class ExternalDataTransportGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
