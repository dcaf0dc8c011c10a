/*
 * Builds ScheduleData objects for the dispatch schedule. It holds a time-line view model factory
 * and an observable collection factory as Lazy wrappers and passes both into each ScheduleData it
 * creates.
 */
using System;
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.DispatchV2.ScheduleView;

public class ScheduleDataFactory : IScheduleDataFactory
{
    private readonly Lazy<ITimeLineViewModelFactory> _timeLineViewModelFactory;
    private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;

    public ScheduleDataFactory(Lazy<ITimeLineViewModelFactory> timeLineViewModelFactory, 
        Lazy<IObservableCollectionExFactory> observableCollectionExFactory)
    {
        _timeLineViewModelFactory = timeLineViewModelFactory;
        _observableCollectionExFactory = observableCollectionExFactory;
    }
    
    public ScheduleData Create(DispatchViewModel dispatchViewModel, DispatchViewModel.DataSource dataSource)
    {
        // The Lazy values are resolved at the first Create call, and each call builds a fresh
        // ScheduleData for the given view model and data source.
        return new ScheduleData(_timeLineViewModelFactory.Value, _observableCollectionExFactory.Value, dispatchViewModel, dataSource);
    }
}
