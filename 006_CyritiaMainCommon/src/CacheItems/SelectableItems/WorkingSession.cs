/*
 * A selectable working session read from a DataRow: its id in the base Id, an employee id and that
 * employee's office id, a vehicle id, a phone number and a comment. Every property raises
 * PropertyChanged with its WSE_ name only when the stored value changes, so reloading the same row
 * is silent. GetAll and GetSingle both call GetWorkingSessions for the office and differ only in
 * the id argument.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{

    public class WorkingSession : SelectableItem
    {
        private int _WSE_EMP_Id;
        /// <summary>
        /// Kept apart from the item's own OFF_Id, which Load fills from a separate column, so the
        /// two may hold different values.
        /// </summary>
        private int _WSE_EMP_OFF_Id;
        private int _WSE_VHC_Id;
        private string _WSE_PhoneNumber;
        private string _WSE_Comment;

        public int WSE_Id
        {
            get{ return Id;}
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged("WSE_Id");
                }
            }
        }
 
        public int WSE_EMP_Id
        {
            get{ return _WSE_EMP_Id;}
            private set
            {
                if (_WSE_EMP_Id != value)
                {
                    _WSE_EMP_Id = value;
                    OnPropertyChanged("WSE_EMP_Id");
                }
            }
        }

        public int WSE_EMP_OFF_Id
        {
            get{ return _WSE_EMP_OFF_Id;}
            private set
            {
                if (_WSE_EMP_OFF_Id != value)
                {
                    _WSE_EMP_OFF_Id = value;
                    OnPropertyChanged("WSE_EMP_OFF_Id");
                }
            }
        }

        public int WSE_VHC_Id
        {
            get{ return _WSE_VHC_Id;}
            private set
            {
                if (_WSE_VHC_Id != value)
                {
                    _WSE_VHC_Id = value;
                    OnPropertyChanged("WSE_VHC_Id");
                }
            }
        }

        public string WSE_PhoneNumber
        {
            get{ return _WSE_PhoneNumber;}
            private set
            {
                if (_WSE_PhoneNumber != value)
                {
                    _WSE_PhoneNumber = value;
                    OnPropertyChanged("WSE_PhoneNumber");
                }
            }
        }
        public string WSE_Comment
        {
            get{ return _WSE_Comment;}
            private set
            {
                if (_WSE_Comment != value)
                {
                    _WSE_Comment = value;
                    OnPropertyChanged("WSE_Comment");
                }
            }
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
           // Passes 0 as the id, where GetSingle passes the requested one.
           return cacheDataSource.GetWorkingSessions(OFF_Id,0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
           return cacheDataSource.GetWorkingSessions(OFF_Id, id);
        }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            WSE_Id = (int)dr["WSE_Id"];
            // The employee, employee office and vehicle ids go through the null-check helper,
            // while phone number and comment are cast to string and throw InvalidCastException on
            // DBNull.
            WSE_EMP_Id = Util.CheckForNullInteger(dr["WSE_EMP_Id"]);
            WSE_EMP_OFF_Id = Util.CheckForNullInteger(dr["WSE_EMP_OFF_Id"]);
            WSE_VHC_Id = Util.CheckForNullInteger(dr["WSE_VHC_Id"]);
            WSE_PhoneNumber = (string)dr["WSE_PhoneNumber"];
            WSE_Comment = (string)dr["WSE_Comment"];
        }
    }
}
