/*
 * Holds one cached OCR number type as an id and a name with change notification. GetData fetches
 * rows from the server cache by OFF_Id and ids, and Load copies one model into the item.
 */
using System.Collections.Generic;
using NodaTime;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Common.CacheItems.ImplementationV2;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class OCRNumberType : CacheItem<Cyritia.Main.Model.Cache.OCRNumberType>
    {
        #region Id Properties
        public int OCR_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("OCR_Id"); } } }
        #endregion

        #region General Properties
        public string OCR_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("OCR_Name"); } } }
        #endregion

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            // parentIds is not used, because these types are fetched only by OFF_Id and id list.
            return cacheDataSource.GetOCRNumberTypes(OFF_Id, ids);
        }
        /// <summary>
        /// Copies OFF_Id along with the id and name, so the item stays tied to its model's OFF_Id.
        /// </summary>
        public override void Load(Cyritia.Main.Model.Cache.OCRNumberType model)
        {
            OFF_Id = model.OFF_Id;
            OCR_Id = model.Id;
            OCR_Name = model.Name;
        }
    }
}
