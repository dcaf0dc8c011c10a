/*
 * Holds one ExternalDataFormat row: ids, a name, nullable file-name indexes, file-name and
 * text-parsing strings, and four flags. GetAll and GetSingle call GetExternalDataFormats with id 0
 * or the requested id. Load maps each column of a returned DataRow onto private-setter properties,
 * and each of these raises a change notification only when its value differs. Id, Name and Active
 * live in the base class and are reached through the EDF_Id, EDF_Name and EDF_Active aliases.
 * After loading, SetTransformTemplate is the only public member shown that changes a value.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class ExternalDataFormat : SelectableItem
    {
        #region Data properties

        /// <summary>
        /// Setters on the aliases raise notifications under the alias name only, such as EDF_Id,
        /// and not under the base property name.
        /// </summary>
        public int EDF_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(EDF_Id)); } } }

        /// <summary>
        /// These backing fields hold values the base class does not keep. Each setter compares with
        /// its field first, so reloading an unchanged row raises no notifications.
        /// </summary>
        private int _EDF_EFT_Id;
        public int EDF_EFT_Id { get => _EDF_EFT_Id; private set { if (_EDF_EFT_Id != value) { _EDF_EFT_Id = value; OnPropertyChanged(nameof(EDF_EFT_Id)); } } }

        private int _EDF_EFF_Id_Selector;
        public int EDF_EFF_Id_Selector { get => _EDF_EFF_Id_Selector; private set { if (_EDF_EFF_Id_Selector != value) { _EDF_EFF_Id_Selector = value; OnPropertyChanged(nameof(EDF_EFF_Id_Selector)); } } }

        public string EDF_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(EDF_Name)); } } }

        /// <summary>
        /// The type is nullable, so a row can carry no index here. Readers must handle null rather
        /// than assume a position.
        /// </summary>
        private int? _EDF_FileNameIndexFreightBillNumber;
        public int? EDF_FileNameIndexFreightBillNumber { get => _EDF_FileNameIndexFreightBillNumber; private set { if (_EDF_FileNameIndexFreightBillNumber != value) { _EDF_FileNameIndexFreightBillNumber = value; OnPropertyChanged(nameof(EDF_FileNameIndexFreightBillNumber)); } } }

        private int? _EDF_FileNameIndexInternalOrderId;
        public int? EDF_FileNameIndexInternalOrderId { get => _EDF_FileNameIndexInternalOrderId; private set { if (_EDF_FileNameIndexInternalOrderId != value) { _EDF_FileNameIndexInternalOrderId = value; OnPropertyChanged(nameof(EDF_FileNameIndexInternalOrderId)); } } }

        private int? _EDF_FileNameIndexExternalOrderId;
        public int? EDF_FileNameIndexExternalOrderId { get => _EDF_FileNameIndexExternalOrderId; private set { if (_EDF_FileNameIndexExternalOrderId != value) { _EDF_FileNameIndexExternalOrderId = value; OnPropertyChanged(nameof(EDF_FileNameIndexExternalOrderId)); } } }

        private string _EDF_ClassName;
        public string EDF_ClassName { get => _EDF_ClassName; private set { if (_EDF_ClassName != value) { _EDF_ClassName = value; OnPropertyChanged(nameof(EDF_ClassName)); } } }

        private string _EDF_FileNameStart;
        public string EDF_FileNameStart { get => _EDF_FileNameStart; private set { if (_EDF_FileNameStart != value) { _EDF_FileNameStart = value; OnPropertyChanged(nameof(EDF_FileNameStart)); } } }

        private string _EDF_FilePrefix;
        public string EDF_FilePrefix { get => _EDF_FilePrefix; private set { if (_EDF_FilePrefix != value) { _EDF_FilePrefix = value; OnPropertyChanged(nameof(EDF_FilePrefix)); } } }

        private string _EDF_UserId;
        public string EDF_UserId { get => _EDF_UserId; private set { if (_EDF_UserId != value) { _EDF_UserId = value; OnPropertyChanged(nameof(EDF_UserId)); } } }

        private string _EDF_TransformTemplate;
        public string EDF_TransformTemplate { get => _EDF_TransformTemplate; private set { if (_EDF_TransformTemplate != value) { _EDF_TransformTemplate = value; OnPropertyChanged(nameof(EDF_TransformTemplate)); } } }

        private string _EDF_RowSeparator;
        public string EDF_RowSeparator { get => _EDF_RowSeparator; private set { if (_EDF_RowSeparator != value) { _EDF_RowSeparator = value; OnPropertyChanged(nameof(EDF_RowSeparator)); } } }

        private string _EDF_FieldSeparator;
        public string EDF_FieldSeparator { get => _EDF_FieldSeparator; private set { if (_EDF_FieldSeparator != value) { _EDF_FieldSeparator = value; OnPropertyChanged(nameof(EDF_FieldSeparator)); } } }

        private string _EDF_TextQualifier;
        public string EDF_TextQualifier { get => _EDF_TextQualifier; private set { if (_EDF_TextQualifier != value) { _EDF_TextQualifier = value; OnPropertyChanged(nameof(EDF_TextQualifier)); } } }

        private string _EDF_DataTerminator;
        public string EDF_DataTerminator { get => _EDF_DataTerminator; private set { if (_EDF_DataTerminator != value) { _EDF_DataTerminator = value; OnPropertyChanged(nameof(EDF_DataTerminator)); } } }

        private string _EDF_SelectorPattern;
        public string EDF_SelectorPattern { get => _EDF_SelectorPattern; private set { if (_EDF_SelectorPattern != value) { _EDF_SelectorPattern = value; OnPropertyChanged(nameof(EDF_SelectorPattern)); } } }

        private string _EDF_FileNameSeparator;
        public string EDF_FileNameSeparator { get => _EDF_FileNameSeparator; private set { if (_EDF_FileNameSeparator != value) { _EDF_FileNameSeparator = value; OnPropertyChanged(nameof(EDF_FileNameSeparator)); } } }

        private bool _EDF_FixedLengthFields;
        public bool EDF_FixedLengthFields { get => _EDF_FixedLengthFields; private set { if (_EDF_FixedLengthFields != value) { _EDF_FixedLengthFields = value; OnPropertyChanged(nameof(EDF_FixedLengthFields)); } } }

        private bool _EDF_SkipFirstRow;
        public bool EDF_SkipFirstRow { get => _EDF_SkipFirstRow; private set { if (_EDF_SkipFirstRow != value) { _EDF_SkipFirstRow = value; OnPropertyChanged(nameof(EDF_SkipFirstRow)); } } }

        private bool _EDF_Multiline;
        public bool EDF_Multiline { get => _EDF_Multiline; private set { if (_EDF_Multiline != value) { _EDF_Multiline = value; OnPropertyChanged(nameof(EDF_Multiline)); } } }

        /// <summary>
        /// Writes the base Active rather than a field of its own, so anything reading Active sees
        /// the same value.
        /// </summary>
        public bool EDF_Active { get => Active; private set { if (Active != value) { Active = value; OnPropertyChanged(nameof(EDF_Active)); } } }

        #endregion // Data properties

        #region ICache methods

        /// <summary>
        /// Passing 0 instead of an id is the only difference from GetSingle. Both return the data
        /// source's DataSet as they receive it.
        /// </summary>
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetExternalDataFormats(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetExternalDataFormats(OFF_Id, id);
        }

        public override void Load(DataRow dr)
        {
            // OFF_Id and EDF_Id are unboxed with plain casts, so a DBNull in either throws
            // InvalidCastException. In that case the item keeps whatever earlier lines already
            // assigned.
            OFF_Id = (int)dr["OFF_Id"];
            EDF_Id = (int)dr["EDF_Id"];
            // The two foreign ids are handed to Util.CheckForNullInteger rather than cast. The
            // results land in non-nullable int properties.
            EDF_EFT_Id = Util.CheckForNullInteger(dr["EDF_EFT_Id"]);
            EDF_EFF_Id_Selector = Util.CheckForNullInteger(dr["EDF_EFF_Id_Selector"]);
            // The three file-name indexes go through CheckForNullableInteger and feed int?
            // properties, so unlike EDF_EFT_Id they can hold null.
            EDF_FileNameIndexFreightBillNumber = Util.CheckForNullableInteger(dr["EDF_FileNameIndexFreightBillNumber"]);
            EDF_FileNameIndexInternalOrderId = Util.CheckForNullableInteger(dr["EDF_FileNameIndexInternalOrderId"]);
            EDF_FileNameIndexExternalOrderId = Util.CheckForNullableInteger(dr["EDF_FileNameIndexExternalOrderId"]);
            // These five strings are cast directly, so each of their columns must be non-null. A
            // DBNull throws InvalidCastException, unlike the template and separator columns below.
            EDF_Name = (string)dr["EDF_Name"];
            EDF_ClassName = (string)dr["EDF_ClassName"];
            EDF_FileNameStart = (string)dr["EDF_FileNameStart"];
            EDF_FilePrefix = (string)dr["EDF_FilePrefix"];
            EDF_UserId = (string)dr["EDF_UserId"];
            // The template, separator, qualifier, terminator, pattern and file-name separator
            // columns are read through Util.CheckForNullString instead of a cast.
            EDF_TransformTemplate = Util.CheckForNullString(dr["EDF_TransformTemplate"]);
            EDF_RowSeparator = Util.CheckForNullString(dr["EDF_RowSeparator"]);
            EDF_FieldSeparator = Util.CheckForNullString(dr["EDF_FieldSeparator"]);
            EDF_TextQualifier = Util.CheckForNullString(dr["EDF_TextQualifier"]);
            EDF_DataTerminator = Util.CheckForNullString(dr["EDF_DataTerminator"]);
            EDF_SelectorPattern = Util.CheckForNullString(dr["EDF_SelectorPattern"]);
            EDF_FileNameSeparator = Util.CheckForNullString(dr["EDF_FileNameSeparator"]);
            // All four flag columns are cast to bool, so a DBNull in any of them throws
            // InvalidCastException.
            EDF_FixedLengthFields = (bool)dr["EDF_FixedLengthFields"];
            EDF_SkipFirstRow = (bool)dr["EDF_SkipFirstRow"];
            EDF_Multiline = (bool)dr["EDF_Multiline"];
            EDF_Active = (bool)dr["EDF_Active"];
        }

        #endregion // ICache methods

        #region Public methods

        /// <summary>
        /// Replaces the template after Load. It raises the EDF_TransformTemplate notification only
        /// if the new text differs, and a null argument is stored as is.
        /// </summary>
        public void SetTransformTemplate(string transformTemplate)
        {
            EDF_TransformTemplate = transformTemplate;
        }

        #endregion //Public methods
    }
}
