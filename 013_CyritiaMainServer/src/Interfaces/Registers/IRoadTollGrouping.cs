/*
 * Declares only a batch Save that takes a nullable list of RoadTollGrouping.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface IRoadTollGrouping
    {
        void Save(List<RoadTollGrouping>? models);
    }
}
