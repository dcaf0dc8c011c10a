/*
 * Represents a resource suggestion with display code, name, icon and office, created through a
 * factory that hands each item the shared cache. Only OfficeCode uses the cache: it looks up the
 * office from OFF_Id on every read instead of storing it.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.AutoComplete;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model.Cache;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;

namespace Cyritia.Main.Order.Data.AutoComplete
{
  public class AutoCompleteItemResource : AutoCompleteItemBase
  {
    #region Private/Protected Fields

    protected readonly ICache _cache;

    #endregion

    #region Public Fields
    public ImagePositions ImageIndex { get; set; }
    /// <summary>
    /// Read-only alias of ImageIndex, so setting ImageIndex also changes Image.
    /// </summary>
    public ImagePositions Image { get { return ImageIndex; } }
    public int OFF_Id { get; set; }
    public int Id { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
    public int ResourceTypeOrder { get; set; }

    public string OfficeCode
    {
      get
      {
        Office o = _cache.Offices.GetSingle(OFF_Id);
        return o.Code;
      }
    }

    public int OFF_Name { get; set; }
    #endregion

    #region Constructors

    public AutoCompleteItemResource(ICache cache)
    {
      _cache = cache;
    }

    #endregion
  }
  public class AutoCompleteItemResourceFactory : IAutoCompleteItemResourceFactory
  {
    //Privates
    private readonly ICache _cache;

    //Constructs

    public AutoCompleteItemResourceFactory(ICache cache)
    {
      _cache = cache;
    }

    //Functions
    public AutoCompleteItemResource Create()
    {
      // Each item gets the factory's cache instance.
      return new AutoCompleteItemResource(_cache);
    }
  }
}
