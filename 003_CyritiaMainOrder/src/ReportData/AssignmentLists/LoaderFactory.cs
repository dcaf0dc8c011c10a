/*
 * Creates Loader objects that share one IAccess data source and one assignment-list factory, which
 * is resolved lazily.
 */
using System;
using Cyritia.Main.Server.Interfaces.Dispatching.ShipmentLists;


namespace Cyritia.Main.Order.ReportData.AssignmentLists
{
    public class LoaderFactory : ILoaderFactory
    {
        /// <summary>
        /// Value is first read in Create, so the factory is built on first use and then reused for
        /// every later Loader.
        /// </summary>
        private readonly Lazy<IAssignmentListFactory> _assignmentListFactory;
        private readonly IAccess _accessDataSource;


        public LoaderFactory(Lazy<IAssignmentListFactory> assignmentListFactory, IAccess accessDataSource)
        {
            _assignmentListFactory = assignmentListFactory;
            _accessDataSource = accessDataSource;
        }


        public Loader Create() => new(_assignmentListFactory.Value, _accessDataSource);
    }
}
