/*
 * Forwards a batch save of road toll groupings to a remote service. Save wraps the whole list in
 * one parameter object and calls RestCall on the injected ICallerBase, discarding the NoResult
 * reply, and it sends even an empty list.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Server.Interfaces.Registers;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Registers
{
    public class RoadTollGrouping : IRoadTollGrouping
    {
        private readonly ICallerBase _callerBase;

        public RoadTollGrouping(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public void Save(List<Model.RoadTollGrouping> models)
        {
            _callerBase.RestCall<NoResult>(
                "/RegistersRoadTollGrouping/Save/", new RoadTollGroupingSaveParameter { models = models }, null);
        }
    }
}
