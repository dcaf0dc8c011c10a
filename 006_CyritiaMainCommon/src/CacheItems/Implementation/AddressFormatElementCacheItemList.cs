/*
 * Serves address format elements from a per-office cache in which each group is keyed by an
 * address format combined with an address style id. A lookup first resolves the office's group for
 * that pair. It then either picks the element of one element type or cuts the group into display
 * rows by consecutive AFE_Row values. When no style id is given, the form-type overload takes the
 * style from the office record, and invalidation clears every format's group for one style in a
 * single call.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Utility;
using static Cyritia.Main.Model.RefreshDataMessage;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.Data;
using Cyritia.Main.Common.CacheItems.DataItems;

namespace Cyritia.Main.Common.CacheItems.Implementation
{
    public class AddressFormatElementCacheItemList<T> : CacheItemList<T> where T : DataItem
    {
        /// <summary>
        /// Selects which office style field GetElement falls back to when ADS_Id is 0;
        /// InternetOrderForm has no case there, so ADS_Id stays 0 for it.
        /// </summary>
        public enum FormTypes
        {
            OrderForm         = 1,
            InternetOrderForm = 2,
            EditorForms       = 3,
        }

        public AddressFormatElement GetElement(Int32 OFF_Id, ADF_AddressFormat ADF_Id, Int32 ADS_Id, FormTypes formType, AET_AddressElementType AET_Id)
        {
            // Find address style
            if(ADS_Id == 0){
                switch(formType){
                    case FormTypes.OrderForm:
                        ADS_Id = _cache.Offices.GetSingle(OFF_Id).OFF_ADS_Id;
                        break;
                    case FormTypes.EditorForms:
                        ADS_Id = _cache.Offices.GetSingle(OFF_Id).OFF_ADS_Id_EditorForms;
                        break;
                }
            }

            return GetElement(OFF_Id, ADF_Id, ADS_Id, AET_Id);
        }

        /// <summary>
        /// Returns null when the group cannot be found; otherwise it returns the first
        /// AddressFormatElement, in group order, whose element type equals AET_Id, skipping items
        /// of other types.
        /// </summary>
        public AddressFormatElement GetElement(Int32 OFF_Id, ADF_AddressFormat ADF_Id, Int32 ADS_Id, AET_AddressElementType AET_Id)
        {
            List<T> allInADF = GetAll(OFF_Id, ADF_Id, ADS_Id);
            if(allInADF == null){
                return null;
            }

            foreach(T dataItem in allInADF){
                AddressFormatElement addressFormatElement = dataItem  as AddressFormatElement;
                if(addressFormatElement != null && addressFormatElement.AFE_AET_Id == AET_Id){
                    return addressFormatElement;
                }
            }

            return null;
        }

        /// <summary>
        /// Splits the group into rows by runs of equal AFE_Row, in group order and without sorting:
        /// rows 1, 1, 2, 1 give three rows [1,1], [2], [1]. A missing or empty group yields an
        /// empty list, not null.
        /// </summary>
        public List<AddressFormatElementRow> GetRows(Int32 OFF_Id, ADF_AddressFormat ADF_Id, Int32 ADS_Id)
        {
            List<AddressFormatElementRow> rows = new List<AddressFormatElementRow>();

            List<T> allInADF = GetAll(OFF_Id, ADF_Id, ADS_Id);
            if(allInADF == null){
                return rows;
            }

            AddressFormatElementRow row = new AddressFormatElementRow();
            // Stays null until the first element, so the first element never starts a new row.
            Int32? lastAFE_Row = null;
            foreach(T dataItem in allInADF){
                AddressFormatElement addressFormatElement = dataItem  as AddressFormatElement;
                if(addressFormatElement != null){
                    if(lastAFE_Row != null && lastAFE_Row.Value != addressFormatElement.AFE_Row){
                        if(row.Elements.Count > 0){
                            rows.Add(row);
                        }

                        row = new AddressFormatElementRow();
                    }
                    
                    row.Elements.Add(addressFormatElement);
                    lastAFE_Row = addressFormatElement.AFE_Row;
                }
            }

            // Adds the last row under construction, which the loop itself does not add.
            if(row.Elements.Count > 0){
                rows.Add(row);
            }

            return rows;
        }

        /// <summary>
        /// Returns null for office 0 or when GetOffice gives no cache; the group key comes from
        /// AddressFormatElement.GetParentKey for the format and style pair.
        /// </summary>
        public List<T> GetAll(Int32 OFF_Id, ADF_AddressFormat ADF_Id, Int32 ADS_Id)
        {
            if(OFF_Id == 0){
                return null;
            }
            CacheItemListOffice<T> office = GetOffice(OFF_Id, true);
            if(office == null){
                return null;
            }

            return office.GetAll(DataItems.AddressFormatElement.GetParentKey(ADF_Id, ADS_Id), false);
        }

        public AddressFormatElementCacheItemList(ICacheItemListOfficeFactory implementationCacheItemListOfficeFactory, ICache cache, IMessageServiceV2 messageService, DataTypes refreshDataType) : base(implementationCacheItemListOfficeFactory, cache, messageService, refreshDataType)
        {
        }

        public AddressFormatElementCacheItemList(ICacheItemListOfficeFactory implementationCacheItemListOfficeFactory, ICache cache, IMessageServiceV2 messageService, DataTypes refreshDataType, CacheLoadTypes cacheLoadTypes) : base(implementationCacheItemListOfficeFactory, cache, messageService, refreshDataType, cacheLoadTypes)
        {
        }

        /// <summary>
        /// Clears one parent group per value of ADF_AddressFormat for the given style, so every
        /// format of that style is invalidated together. Offices without a cache are left alone
        /// because ClearCacheParentId does not create one.
        /// </summary>
        public void SetDataDirtyInternallyInCache(Int32 OFF_Id, Int32 ADS_Id)
        {
            foreach(ADF_AddressFormat ADF_Id in Enum.GetValues(typeof(ADF_AddressFormat))){
                ClearCacheParentId(OFF_Id, Cyritia.Main.Utility.Util.GetKeyFromId((int)ADF_Id, ADS_Id));    
            }
        }
    }
}
