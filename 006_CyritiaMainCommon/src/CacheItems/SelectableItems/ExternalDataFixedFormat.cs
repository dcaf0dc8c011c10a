/*
 * Holds one ExternalDataFixedFormat row: its id, the EFI_EIT_Id reference, a name, a transform
 * template and an example file. GetAll passes id 0 and GetSingle passes the requested id to the
 * same data-source method. Load fills the item from one returned DataRow, including the OFF_Id
 * kept by the base class.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class ExternalDataFixedFormat : SelectableItem
    {
        #region Data properties

        public int EFI_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(EFI_Id)); } } }

        private int _EFI_EIT_Id;
        /// <summary>
        /// It has a private setter, so only Load changes it. It notifies only when the value
        /// differs.
        /// </summary>
        public int EFI_EIT_Id { get => _EFI_EIT_Id; private set { if (_EFI_EIT_Id != value) { _EFI_EIT_Id = value; OnPropertyChanged(nameof(EFI_EIT_Id)); } } }

        public string EFI_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(EFI_Name)); } } }

        private string _EFI_TransformTemplate;
        public string EFI_TransformTemplate { get => _EFI_TransformTemplate; private set { if (_EFI_TransformTemplate != value) { _EFI_TransformTemplate = value; OnPropertyChanged(nameof(EFI_TransformTemplate)); } } }

        private string _EFI_ExampleFile;
        public string EFI_ExampleFile { get => _EFI_ExampleFile; private set { if (_EFI_ExampleFile != value) { _EFI_ExampleFile = value; OnPropertyChanged(nameof(EFI_ExampleFile)); } } }

        #endregion // Data properties

        #region ICache methods

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetExternalDataFixedFormats(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetExternalDataFixedFormats(OFF_Id, id);
        }

        public override void Load(DataRow dr)
        {
            // The three integer columns are unboxed with casts, so a DBNull in OFF_Id, EFI_Id or
            // EFI_EIT_Id throws InvalidCastException. Any lines that already ran stay applied.
            OFF_Id = (int)dr["OFF_Id"];
            EFI_Id = (int)dr["EFI_Id"];
            EFI_EIT_Id = (int)dr["EFI_EIT_Id"];
            // The string columns use ToString() instead of a cast, so a DBNull here loads without
            // throwing, unlike the integer columns above.
            EFI_Name = dr["EFI_Name"].ToString();
            EFI_TransformTemplate = dr["EFI_TransformTemplate"].ToString();
            EFI_ExampleFile = dr["EFI_ExampleFile"].ToString();
        }

        #endregion // ICache methods
    }
}
