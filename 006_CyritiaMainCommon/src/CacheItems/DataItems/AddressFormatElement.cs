/*
 * Describes one element of an address layout: its element type, an optional validation type, its
 * grid placement (row, column, position, width, order, absolute flag) and the ASE_ flags for
 * visibility, mandatory entry, major stop and inclusion in lookup search results. Elements are
 * grouped under a parent made of the address format and ADS_Id, which the parent-key GetAll
 * overload decodes to fetch them. Keys are built from that pair plus AFE_Id, and CompareTo orders
 * elements by AFE_Order.
 */
using System;
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class AddressFormatElement : DataItem, IComparable<AddressFormatElement>
    {        
        /// <summary>
        /// The format and ADS_Id together form the parent key that groups elements.
        /// </summary>
        private ADF_AddressFormat _ADF_Id;        
        private int _ADS_Id;
        /// <summary>
        /// Nullable because Load reads this column through Util.CheckForNullableInteger, so a
        /// DBNull there leaves the element without a validation type.
        /// </summary>
        private VAT_ValidationType? _AFE_VAT_Id;
        private AET_AddressElementType _AFE_AET_Id;
        private int _AFE_Row;
        private int _AFE_Column;
        private int _AFE_Order;
        private int _AFE_Position;
        private int _AFE_Width;
        private bool _AFE_Absolute;
        private bool _ASE_Visible;
        private bool _ASE_Mandatory;
        private bool _ASE_MajorStop;
        private bool _ASE_IncludeInAddressLookupSearchResult;

        public new int AFE_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("AFE_Id"); } } }

        public VAT_ValidationType? AFE_VAT_Id { get { return _AFE_VAT_Id;} private set { if (_AFE_VAT_Id != value) { _AFE_VAT_Id = value; OnPropertyChanged("AFE_VAT_Id"); } } }
        
        public AET_AddressElementType AFE_AET_Id { get { return _AFE_AET_Id;} private set { if (_AFE_AET_Id != value) { _AFE_AET_Id = value; OnPropertyChanged("AFE_AET_Id"); } } }
        
        public ADF_AddressFormat ADF_Id { get { return _ADF_Id; } private set { if (_ADF_Id != value) { _ADF_Id = value; OnPropertyChanged("ADF_Id"); } } }

        public int ADS_Id { get { return _ADS_Id; } private set { if (_ADS_Id != value) { _ADS_Id = value; OnPropertyChanged("ADS_Id"); } } }

        public int AFE_Row { get { return _AFE_Row; } private set { if (_AFE_Row != value) { _AFE_Row = value; OnPropertyChanged("AFE_Row"); } } }
        
        public int AFE_Column { get { return _AFE_Column; } private set { if (_AFE_Column != value) { _AFE_Column = value; OnPropertyChanged("AFE_Column"); } } }
        
        public int AFE_Order { get { return _AFE_Order; } private set { if (_AFE_Order != value) { _AFE_Order = value; OnPropertyChanged("AFE_Order"); } } }
        
        public int AFE_Position { get { return _AFE_Position; } private set { if (_AFE_Position != value) { _AFE_Position = value; OnPropertyChanged("AFE_Position"); } } }
        
        public int AFE_Width { get { return _AFE_Width; } private set { if (_AFE_Width != value) { _AFE_Width = value; OnPropertyChanged("AFE_Width"); } } }
        
        public bool AFE_Absolute { get { return _AFE_Absolute; } private set { if (_AFE_Absolute != value) { _AFE_Absolute = value; OnPropertyChanged("AFE_Absolute"); } } }

        public bool ASE_Visible { get { return _ASE_Visible; } private set { if (_ASE_Visible != value) { _ASE_Visible = value; OnPropertyChanged("ASE_Visible"); } } }
        
        public bool ASE_Mandatory { get { return _ASE_Mandatory; } private set { if (_ASE_Mandatory != value) { _ASE_Mandatory = value; OnPropertyChanged("ASE_Mandatory"); } } }
        
        public bool ASE_MajorStop { get { return _ASE_MajorStop; } private set { if (_ASE_MajorStop != value) { _ASE_MajorStop = value; OnPropertyChanged("ASE_MajorStop"); } } }
        
        public bool ASE_IncludeInAddressLookupSearchResult { get { return _ASE_IncludeInAddressLookupSearchResult; } private set { if (_ASE_IncludeInAddressLookupSearchResult != value) { _ASE_IncludeInAddressLookupSearchResult = value; OnPropertyChanged("ASE_IncludeInAddressLookupSearchResult"); } } }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return null;
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return null;
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            // Both ids start at 0 and are passed by ref for Util.GetIdFromKey to fill from the
            // parent key; the first is then cast back to the format enum for the source call.
            int ADF_Id = 0;
            int ADS_Id = 0;
            Util.GetIdFromKey(parentKey, ref ADF_Id, ref ADS_Id);
            return cacheDataSource.GetAddressFormatElements(OFF_Id, (ADF_AddressFormat)ADF_Id, ADS_Id);
        }

        /// <summary>
        /// Built from the loaded ADF_Id and ADS_Id through the static GetParentKey, so callers can
        /// compute the same key without an element instance.
        /// </summary>
        public override string ParentKey => GetParentKey(ADF_Id, ADS_Id);

        public override string Key => GetKey(ADF_Id, ADS_Id, AFE_Id);

        public static string GetParentKey(ADF_AddressFormat ADF_Id, int ADS_Id)
        {
            return Util.GetKeyFromId((int)ADF_Id, ADS_Id);
        }

        /// <summary>
        /// Dash-joined numeric parts, e.g. format 2, ADS 7 and element 15 give "2-7-15"; the enum
        /// is cast to int so its number, not its member name, appears.
        /// </summary>
        public static string GetKey(ADF_AddressFormat ADF_Id, int ADS_Id, int AFE_Id)
        {
            return $"{(int)ADF_Id}-{ADS_Id}-{AFE_Id}";
        }

        public override void Load(DataRow dr)
        {
            // OFF_Id is read first; the enum, int and bool columns are cast directly and throw
            // InvalidCastException on DBNull, only AFE_VAT_Id accepting a null value.
            OFF_Id = (int)dr["OFF_Id"];
            AFE_Id = (int)dr["AFE_Id"];
            AFE_VAT_Id = (VAT_ValidationType?)Util.CheckForNullableInteger(dr["AFE_VAT_Id"]);
            AFE_AET_Id = (AET_AddressElementType)(int)dr["AFE_AET_Id"];
            ADF_Id = (ADF_AddressFormat)(int)dr["ADF_Id"];
            ADS_Id = (int)dr["ADS_Id"];
            AFE_Id = (int)dr["AFE_Id"];
            AFE_Row = (int)dr["AFE_Row"];
            AFE_Column = (int)dr["AFE_Column"];
            AFE_Order = (int)dr["AFE_Order"];
            AFE_Position = (int)dr["AFE_Position"];
            AFE_Width = (int)dr["AFE_Width"];
            AFE_Absolute = (bool)dr["AFE_Absolute"];
            ASE_Visible = (bool)dr["ASE_Visible"];
            ASE_Mandatory = (bool)dr["ASE_Mandatory"];
            ASE_MajorStop = (bool)dr["ASE_MajorStop"];
            ASE_IncludeInAddressLookupSearchResult = (bool)dr["ASE_IncludeInAddressLookupSearchResult"];
        }

        /// <summary>
        /// Subtracts the orders: orders 3 and 5 give -2, so the element with order 3 sorts first;
        /// equal orders give 0, and List.Sort keeps no defined order between such elements.
        /// </summary>
        public int CompareTo(AddressFormatElement other)
        {
            return _AFE_Order - other._AFE_Order;
        }
    }
}
