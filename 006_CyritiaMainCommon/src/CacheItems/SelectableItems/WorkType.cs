/*
 * A selectable work type read from a DataRow: id, order, name, description, an InWork flag and the
 * default and active flags. Each WOT_ property is a named view over a base SelectableItem member
 * (Id, Order, Name, Default, Active) or over its own field, and raises PropertyChanged with its
 * WOT_ name only when the value changes. Both fetch methods call GetWorkTypes on the cache source
 * for the office, so a single item and the full list come from the same source call.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{

    public class WorkType : SelectableItem
    {
        private string _WOT_Descr;
        private bool _WOT_InWork;

        public int WOT_Id
        {
            get{ return Id;}
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged("WOT_Id");
                }
            }
        }

        public new int WOT_Order
        {
            get{ return Order;}
            private set
            {
                if (Order != value)
                {
                    Order = value;
                    OnPropertyChanged("WOT_Order");
                }
            }
        }

        public new string WOT_Name
        {
            get{ return Name;}
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged("WOT_Name");
                }
            }
        }

        /// <summary>
        /// Kept in its own field, as is WOT_InWork, while the other WOT_ properties write through
        /// to base members.
        /// </summary>
        public string WOT_Descr
        {
            get{ return _WOT_Descr;}
            private set
            {
                if (_WOT_Descr != value)
                {
                    _WOT_Descr = value;
                    OnPropertyChanged("WOT_Descr");
                }
            }
        }

        public bool WOT_InWork
        {
            get{ return _WOT_InWork;}
            private set
            {
                if (_WOT_InWork != value)
                {
                    _WOT_InWork = value;
                    OnPropertyChanged("WOT_InWork");
                }
            }
        }

        public new bool WOT_Default
        {
            get{ return Default;}
            private set
            {
                if (Default != value)
                {
                    Default = value;
                    OnPropertyChanged("WOT_Default");
                }
            }
        }
        public new bool WOT_Active
        {
            get{ return Active;}
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged("WOT_Active");
                }
            }
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
           // Passes 0 where GetSingle passes the requested id; the rest of the call is the same.
           return cacheDataSource.GetWorkTypes(OFF_Id,0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
           return cacheDataSource.GetWorkTypes(OFF_Id,id);
        }

        public override void Load(DataRow dr)
        {
            // Name and description are cast directly to string, so a DBNull in either throws
            // InvalidCastException; since the setters compare before assigning, reloading an
            // unchanged row raises no PropertyChanged.
            OFF_Id = (int)dr["OFF_Id"];
            WOT_Id = (int)dr["WOT_Id"];
            WOT_Order = (int)dr["WOT_Order"];
            WOT_Name = (string)dr["WOT_Name"];
            WOT_Descr = (string)dr["WOT_Descr"];
            WOT_InWork = (bool)dr["WOT_InWork"];
            WOT_Default = (bool)dr["WOT_Default"];
            WOT_Active = (bool)dr["WOT_Active"];
        }
    }
}
