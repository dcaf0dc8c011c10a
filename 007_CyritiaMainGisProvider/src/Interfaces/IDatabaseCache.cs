/*
 * A key-value cache scoped by the OFF_Id and GIP_Id properties; Put returns an int whose meaning
 * each implementation defines.
 */
using Newtonsoft.Json;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using System.Data.Common;

namespace Cyritia.Main.GisProvider.Interfaces
{
    public interface IDatabaseCache<TKey, TValue>
    {
        int OFF_Id { get; set; }
        GIP_GISProvider GIP_Id { get; set; }
        TValue Get(TKey key);
        int Put(TKey key, TValue value);
        void Clear();
    }
}
