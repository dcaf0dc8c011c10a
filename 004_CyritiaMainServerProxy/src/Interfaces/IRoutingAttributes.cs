/*
 * Declares saving a list of RoutingAttribute models in one call, with no return value.
 */
using Cyritia.Main.Model;

using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces
{
    public interface IRoutingAttributes
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        void Save(List<RoutingAttribute> models);
    }
}
