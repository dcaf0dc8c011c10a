/*
 * Defines a cached item that wraps a model of type M. It exposes common read-only fields for
 * bindings, raises property changes in both a regular and a weak form, and has members to fetch,
 * load and compare items. Each item can order itself against another item and can also compare two
 * items as a comparer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Cyritia.Main.Utility;
using Cyritia.Main.Common.CacheItems.Implementation;
using WeakEvent;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2
{
    public interface ICacheItem<M> : IComparable<ICacheItem<M>>, IComparer<ICacheItem<M>>
        where M : Cyritia.Main.Model.Cache.ICacheItemModelBase
    {
        #region Basic properties, common for all CacheItems. ICacheItem for use with XAML binding
        bool Active { get; }
        string Code { get; }
        string CodeAndName { get; }
        bool Default { get; }
        string Header { get; }
        int Id { get; }
        DateTime? LastUpdateTime { get; }
        M Model { get; set; }
        string Name { get; }
        string NumberAndName { get; }
        int OFF_Id { get; }
        int Order { get; }
        int ParentId { get; }
        string ParentName { get; set; }  // Not all SelectableItemTypes has a parent type
        Cyritia.Main.Common.CacheItems.Implementation.SelectableItem.Types Type { get; set; }
        #endregion

        #region INotifyPropertyChanged

        event PropertyChangedEventHandler PropertyChanged;
        event EventHandler<PropertyChangedEventArgs> WeakPropertyChanged;

        #endregion

        /// <summary>
        /// This object overload sits alongside the generic CompareTo inherited from IComparable, so
        /// implementations need both.
        /// </summary>
        int CompareTo(object obj);
        /// <summary>
        /// Takes the data source cache, an office id and lists of parent ids and ids, and returns a
        /// list of result containers.
        /// </summary>
        List<Cyritia.Main.Model.Cache.ResultContainer> GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids);
        string? GetTerminologyIfExists(string value);

        void Load(M model);
        void PostLoadActions();
    }
}
