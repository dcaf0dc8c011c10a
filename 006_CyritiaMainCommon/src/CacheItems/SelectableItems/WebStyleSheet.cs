/*
 * Wraps one cached web style sheet record as a bindable item. GetData asks the cache data source
 * for the sheets of an OFF_Id, filtered by ids, and Load copies one record into the properties.
 * Setters are private and raise a change notification only when the new value differs. WSS_Id,
 * WSS_Name and WSS_Active store into inherited members; the rest store into the wrapped _model.
 */
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class WebStyleSheet : CacheItem<Model.Cache.WebStyleSheet>
{
    public int WSS_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(WSS_Id)); } } }
    public string WSS_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(WSS_Name)); } } }
    public string WSS_Data { get => _model.WSS_Data; private set { if (_model.WSS_Data != value) { _model.WSS_Data = value; OnPropertyChanged(nameof(WSS_Data)); } } }
    public string WSS_Data_New { get => _model.WSS_Data_New; private set { if (_model.WSS_Data_New != value) { _model.WSS_Data_New = value; OnPropertyChanged(nameof(WSS_Data_New)); } } }
    public bool WSS_DontIncludeOriginal { get => _model.WSS_DontIncludeOriginal; private set { if (_model.WSS_DontIncludeOriginal != value) { _model.WSS_DontIncludeOriginal = value; OnPropertyChanged(nameof(WSS_DontIncludeOriginal)); } } }
    /// <summary>
    /// Raw integer colours, stored and exposed as they are; this class converts neither of them
    /// into a Color.
    /// </summary>
    public int WSS_PrimaryColor { get => _model.WSS_PrimaryColor; private set { if (_model.WSS_PrimaryColor != value) { _model.WSS_PrimaryColor = value; OnPropertyChanged(nameof(WSS_PrimaryColor)); } } }
    public int WSS_SecondaryColor { get => _model.WSS_SecondaryColor; private set { if (_model.WSS_SecondaryColor != value) { _model.WSS_SecondaryColor = value; OnPropertyChanged(nameof(WSS_SecondaryColor)); } } }
    public bool WSS_Active { get => Active; private set { if (Active != value) { Active = value; OnPropertyChanged(nameof(WSS_Active)); } } }

    /// <summary>
    /// Ignores parentIds and hands OFF_Id and ids straight to GetWebStyleSheets.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetWebStyleSheets(OFF_Id, ids);
    }

    /// <summary>
    /// OFF_Id is set directly, without notification. The record's IsActive feeds WSS_Active, and
    /// reloading unchanged values raises no events.
    /// </summary>
    public override void Load(Model.Cache.WebStyleSheet model)
    {
        OFF_Id = model.OFF_Id;
        WSS_Id = model.Id;
        WSS_Name = model.Name;
        WSS_Data = model.WSS_Data;
        WSS_Data_New = model.WSS_Data_New;
        WSS_DontIncludeOriginal = model.WSS_DontIncludeOriginal;
        WSS_PrimaryColor = model.WSS_PrimaryColor;
        WSS_SecondaryColor = model.WSS_SecondaryColor;
        WSS_Active = model.IsActive;
    }
}
