/*
 * Completes distance, location or routing parameters for an office through overloads of
 * CompleteParameters. It also builds default single-vehicle and multi-vehicle routing parameter
 * sets per office.
 */
using Cyritia.Main.GisProvider;

namespace Cyritia.Main.Common
{
    public interface IRoutingParameterProvider
        {
        void CompleteParameters(int OFF_Id, DistanceParameters parameter);
        void CompleteParameters(int OFF_Id, LocationParameters parameter);
        void CompleteParameters(int OFF_Id, RoutingParameters parameter);

        MultiRoutingParameters GetDefaultMultiRoutingParams(int OFF_Id);
        RoutingParameters GetDefaultRoutingParams(int OFF_Id);
    }
}
