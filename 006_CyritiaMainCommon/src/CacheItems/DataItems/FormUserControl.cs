/*
 * Holds one cached form-control row, copying its columns into change-notifying properties, and
 * sorts controls by display order. Load reads every column from a DataRow through the private
 * setters. Each setter raises OnPropertyChanged only when the new value differs from the stored
 * one. The identifier and parent identifier live in the base DataItem's Id and ParentId rather
 * than in fields of this class, so Key and the fetch methods build on them. The two GetAll
 * overloads fetch rows from an ICache, with or without a parent id; GetSingle fetches nothing.
 */
using System;



using System.Data;



using Cyritia.Main.Common.CacheItems.Implementation;

using Cyritia.Main.Server.Interfaces;

using Cyritia.Main.Utility;



namespace Cyritia.Main.Common.CacheItems.DataItems

{
    /// <summary>
    /// Implementing IComparable lets a List of these be sorted with Sort(), which orders the
    /// controls by FOC_Order through CompareTo.
    /// </summary>
    public class FormUserControl : DataItem, IComparable<FormUserControl>

    {

        private int? _FUC_Id;

        /// <summary>
        /// Has no backing field of its own: it reads and writes the base Id, so a change here is
        /// also a change to Id and to Key.
        /// </summary>
        public int FOC_Id

        {

            get { return Id; }

            private set

            {

                // The equality check means reloading the same row raises no OnPropertyChanged
                // events; only columns whose values really changed notify listeners.
                if (Id != value)

                {
                    Id = value;



                    OnPropertyChanged(nameof(FOC_Id));
                }
            }
        }



        /// <summary>
        /// Nullable, so a row without this value keeps null here rather than a number.
        /// </summary>
        public int? FUC_Id

        {

            get { return _FUC_Id; }

            private set

            {

                if (this._FUC_Id != value)

                {

                    this._FUC_Id = value;



                    OnPropertyChanged(nameof(FUC_Id));
                }
            }
        }



        /// <summary>
        /// Stored in the base ParentId, which makes this the parent side of Key and of the
        /// parentKey filter in GetAll.
        /// </summary>
        public int FOS_Id

        {

            get { return ParentId; }

            private set

            {

                if (ParentId != value)

                {

                    ParentId = value;



                    OnPropertyChanged(nameof(FOS_Id));
                }
            }
        }



        private int? _FOC_FOV_Id;

        public int? FOC_FOV_Id

        {

            get { return _FOC_FOV_Id; }

            private set

            {

                if (this._FOC_FOV_Id != value)

                {

                    this._FOC_FOV_Id = value;



                    OnPropertyChanged(nameof(FOC_FOV_Id));
                }
            }
        }



        private string _FOC_Name;

        public string FOC_Name

        {

            get { return _FOC_Name; }

            private set

            {

                if (this._FOC_Name != value)

                {

                    this._FOC_Name = value;



                    OnPropertyChanged(nameof(FOC_Name));
                }
            }
        }



        private string _FOC_ControlName;

        public string FOC_ControlName

        {

            get { return _FOC_ControlName; }

            private set

            {

                if (this._FOC_ControlName != value)

                {

                    this._FOC_ControlName = value;



                    OnPropertyChanged(nameof(FOC_ControlName));
                }
            }
        }



        private int _FOC_Order;

        public int FOC_Order

        {

            get { return this._FOC_Order; }

            private set

            {

                if (this._FOC_Order != value)

                {

                    this._FOC_Order = value;



                    OnPropertyChanged(nameof(FOC_Order));
                }
            }
        }



        private bool _FOC_Mandatory;

        public bool FOC_Mandatory

        {

            get { return _FOC_Mandatory; }

            private set

            {

                if (this._FOC_Mandatory != value)

                {

                    this._FOC_Mandatory = value;



                    OnPropertyChanged(nameof(FOC_Mandatory));
                }
            }
        }



        private bool _FOC_MajorStop;

        public bool FOC_MajorStop

        {

            get { return _FOC_MajorStop; }

            private set

            {

                if (this._FOC_MajorStop != value)

                {

                    this._FOC_MajorStop = value;



                    OnPropertyChanged(nameof(FOC_MajorStop));
                }
            }
        }



        private bool _FOC_CasingUpper;

        public bool FOC_CasingUpper

        {

            get { return _FOC_CasingUpper; }

            private set

            {

                if (this._FOC_CasingUpper != value)

                {

                    this._FOC_CasingUpper = value;



                    OnPropertyChanged(nameof(FOC_CasingUpper));
                }
            }
        }



        private bool _FOC_Visible;

        public bool FOC_Visible

        {

            get { return _FOC_Visible; }

            private set

            {

                if (this._FOC_Visible != value)

                {

                    this._FOC_Visible = value;



                    OnPropertyChanged(nameof(FOC_Visible));
                }
            }
        }



        private bool _FOC_Active;

        public bool FOC_Active

        {

            get { return _FOC_Active; }

            private set

            {

                if (this._FOC_Active != value)

                {

                    this._FOC_Active = value;



                    OnPropertyChanged(nameof(FOC_Active));
                }
            }
        }



        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)

        {

            // Passes 0 where the other overload passes a parent id.
            return cacheDataSource.GetFormUserControls(OFF_Id, 0);
        }



        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)

        {

            // The parent's key string is turned into a number by Util.GetIdFromKey before it goes
            // to the data source.
            int parentId = Util.GetIdFromKey(parentKey);

            return cacheDataSource.GetFormUserControls(OFF_Id, parentId);
        }



        /// <summary>
        /// Always returns null, so any caller asking for a single control by id must handle a null
        /// DataSet.
        /// </summary>
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)

        {

            //not in use

            return null;
        }



        public override string Key

        {

            // Joins the parent and control ids with a dash; for example, FOS_Id 7 and FOC_Id 12
            // give "7-12".
            get { return FOS_Id + "-" + FOC_Id; }
        }



        public override void Load(DataRow dr)

        {

            // OFF_Id is assigned here but declared in the base class. Each plain cast throws
            // InvalidCastException if its column holds DBNull, so only FUC_Id and FOC_FOV_Id may
            // be empty, because they go through the nullable helper.
            OFF_Id = (int)dr["OFF_Id"];

            FOC_Id = (int)dr["FOC_Id"];

            FUC_Id = Util.CheckForNullableInteger(dr["FUC_Id"]);



            // The parent id comes from the FUC_FOS_Id column, not from a column named FOS_Id.
            FOS_Id = (int)dr["FUC_FOS_Id"];

            FOC_FOV_Id = Util.CheckForNullableInteger(dr["FOC_FOV_Id"]);

            FOC_Name = (string)dr["FOC_Name"];

            FOC_ControlName = (string)dr["FOC_ControlName"];

            FOC_Order = (int)dr["FOC_Order"];

            FOC_Mandatory = (bool)dr["FOC_Mandatory"];

            FOC_MajorStop = (bool)dr["FOC_MajorStop"];

            FOC_CasingUpper = (bool)dr["FOC_CasingUpper"];

            FOC_Visible = (bool)dr["FOC_Visible"];

            FOC_Active = (bool)dr["FOC_Active"];
        }


        public int CompareTo(FormUserControl other)

        {

            // A negative result puts this control first: order 3 compared with order 5 gives -2,
            // so 3 sorts before 5, and equal orders give 0.
            return (this.FOC_Order - other.FOC_Order);
        }
    }
}
