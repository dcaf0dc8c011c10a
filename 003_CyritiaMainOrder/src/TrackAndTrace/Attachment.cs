/*
 * Holds one attachment row's office, id, create time, file type name and guid, which Load reads
 * from a DataRow. The file type name is looked up in the shared cache, and a terminology text is
 * used when the row has no type.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Order.TrackAndTrace
{
  public class Attachment
  {
    protected readonly ICache _cache;

    public int OFF_Id { get; set; }

    public int DEA_Id { get; set; }

    public DateTime? DEA_CreateTime { get; set; }

    public string FFT_Name { get; set; }

    public string DEA_Guid { get; set; }

    public Attachment(ICache cache) => _cache = cache;

    public void Load(DataRow dr)
    {
      OFF_Id = (int)dr["OFF_Id"];
      DEA_Id = (int)dr["DEA_Id"];
      // A DBNull create time reads as null.
      DEA_CreateTime = dr["DEA_CreateTime"] == DBNull.Value ? null : (DateTime?)dr["DEA_CreateTime"];
      // Any value that CheckForNullInteger maps to 0 takes the unknown-type branch.
      int integer = Util.CheckForNullInteger(dr["DEA_FFT_Id"]);
      if (integer != 0)
      {
        // OFF_Id must already be set above, because the cache lookup is keyed by both office and
        // type id.
        CacheItem<FileStorageFileType> single = (CacheItem<FileStorageFileType>)_cache.FileStorageFileTypes.GetSingle(OFF_Id, integer, true);
        FFT_Name = single.Name;
      }
      else
        FFT_Name = TerminologyProvider.Terminology.GetValue("INETC_TT_TXT_Unknown");
      DEA_Guid = dr["DEA_Guid"].ToString();
    }
  }
}
