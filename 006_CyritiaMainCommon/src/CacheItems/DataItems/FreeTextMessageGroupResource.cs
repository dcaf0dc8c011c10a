/*
 * Holds one cached free-text message group resource row, loaded from a DataRow through private
 * setters that raise OnPropertyChanged only when a value changes. Its id and group id live in the
 * base DataItem's Id and ParentId. Rows come from one ICache method that GetAll and GetSingle both
 * call, differing only in the id they pass.
 */
using System.Data;



using Cyritia.Main.Common.CacheItems.Implementation;

using Cyritia.Main.Server.Interfaces;

using Cyritia.Main.Utility;



namespace Cyritia.Main.Common.CacheItems.DataItems

{
    public class FreeTextMessageGroupResource : DataItem

    {

        /// <summary>
        /// Reads and writes the base Id; this class has no separate field for it.
        /// </summary>
        public int FMR_Id

        {

            get { return Id; }

            private set

            {

                if (Id != value)

                {

                    Id = value;



                    OnPropertyChanged(nameof(FMR_Id));
                }
            }
        }

        /// <summary>
        /// Reads and writes the base ParentId.
        /// </summary>
        public int FMR_FMG_Id

        {

            get { return ParentId; }

            private set

            {

                if (ParentId != value)

                {

                    ParentId = value;



                    OnPropertyChanged(nameof(FMR_FMG_Id));
                }
            }
        }



        private int _FMR_OFF_Id_Resource;

        public int FMR_OFF_Id_Resource

        {

            get { return _FMR_OFF_Id_Resource; }

            private set

            {

                if (this._FMR_OFF_Id_Resource != value)

                {

                    this._FMR_OFF_Id_Resource = value;



                    OnPropertyChanged(nameof(FMR_OFF_Id_Resource));
                }
            }
        }



        /// <summary>
        /// Nullable, like FMR_EMP_Id; Load fills both through Util.CheckForNullableInteger, so
        /// either can stay null.
        /// </summary>
        private int? _FMR_VHC_Id;

        public int? FMR_VHC_Id

        {

            get { return _FMR_VHC_Id; }

            private set

            {

                if (this._FMR_VHC_Id != value)

                {

                    this._FMR_VHC_Id = value;



                    OnPropertyChanged(nameof(FMR_VHC_Id));
                }
            }
        }



        private int? _FMR_EMP_Id;

        public int? FMR_EMP_Id

        {

            get { return _FMR_EMP_Id; }

            private set

            {

                if (FMR_EMP_Id != value)

                {

                    this._FMR_EMP_Id = value;



                    OnPropertyChanged(nameof(FMR_EMP_Id));
                }
            }
        }



        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)

        {

            // Passes 0 in the position where GetSingle passes the requested id.
            return cacheDataSource.GetFreeTextMessageGroupResources(OFF_Id, 0);
        }



        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)

        {

            // Calls the same source method as GetAll, but with the requested id as the second
            // argument.
            return cacheDataSource.GetFreeTextMessageGroupResources(OFF_Id, id);
        }



        public override void Load(DataRow dr)

        {

            // The four plain casts throw InvalidCastException if their columns hold DBNull.
            OFF_Id = (int)dr["OFF_Id"];

            FMR_Id = (int)dr["FMR_Id"];

            FMR_FMG_Id = (int)dr["FMR_FMG_Id"];

            FMR_OFF_Id_Resource = (int)dr["FMR_OFF_Id_Resource"];

            FMR_VHC_Id = Util.CheckForNullableInteger(dr["FMR_VHC_Id"]);

            FMR_EMP_Id = Util.CheckForNullableInteger(dr["FMR_EMP_Id"]);
        }
    }
}
