/*
 * Represents an invoice attachment method as a selectable item built from DataSet rows. GetAll and
 * GetSingle query the cache source, and Load reads a row's id, name and email-name columns into
 * properties that notify listeners on change.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class InvoiceAttachmentMethod: SelectableItem
    {
        #region Properties
        public int IAM_Id
        {
            get => Id;
            private set
            {
                if (Id != value) { Id = value; OnPropertyChanged(nameof(IAM_Id)); }
            }
        }
        public string IAM_Name
        {
            get => Name;
            private set
            {
                if (Name != value) { Name = value; OnPropertyChanged(nameof(IAM_Name)); }
            }
        }

        private string _IAM_NameEmail;
        public string IAM_NameEmail
        {
            get => _IAM_NameEmail;
            private set
            {
                // The incoming text is replaced through GetTerminologyIfExists before the
                // comparison, so the stored value is the looked-up result and not necessarily the
                // raw column text.
                value = GetTerminologyIfExists(value);
                if (_IAM_NameEmail != value) { _IAM_NameEmail = value; OnPropertyChanged(nameof(IAM_NameEmail)); }
            }
        }
        #endregion Properties

        #region Methods
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // GetAll and GetSingle make the same cache call and differ only in the id argument: 0
            // here, the requested id in GetSingle.
            return cacheDataSource.GetInvoiceAttachmentMethods(OFF_Id, 0);
        }
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetInvoiceAttachmentMethods(OFF_Id, id);
        }

        public override void Load(System.Data.DataRow dr)
        {
            // These direct casts require each column to be non-null, because a DBNull value makes
            // the cast throw InvalidCastException.
            IAM_Id = (int)dr["IAM_Id"];
            IAM_Name = (string)dr["IAM_Name"];
            IAM_NameEmail = (string)dr["IAM_NameEmail"];
        }
        #endregion Methods
    }
}
