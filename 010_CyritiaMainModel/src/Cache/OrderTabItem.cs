/*
 * Defines four small cache-item classes, each filled from a DataRow in the same way: the DataRow
 * constructor calls Load, and Load calls LoadAsSearchResult, which copies the columns with that
 * class's prefix into its properties. Identity, name, order, parent and the active flag go into
 * members inherited from CacheItemModelBase. Plain casts need the column to be present and
 * non-null, and Util helpers are used where a column may be null.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    /// <summary>
    /// Holds one tab entry. Only Id, Name, a shortcut key and a width are loaded.
    /// </summary>
    public class OrderTabItem : CacheItemModelBase
    {
        #region Properties
        public string ORT_ShortcutKey { get; set; }

        public int ORT_Width { get; set; }
        #endregion Properties

        #region Constructors

        public OrderTabItem() { }

        public OrderTabItem(DataRow dr)
        {
            Load(dr);
        }
        #endregion Constructors

        #region Methods

        public void LoadAsSearchResult(DataRow dr)
        {
            // The class has no OFF_Id assignment, so that inherited member keeps whatever value it
            // already has.
            Id = (int)dr["ORT_Id"];
            Name = (string)dr["ORT_Name"];
            // A string cast, so a null shortcut key in the row throws instead of loading as null.
            ORT_ShortcutKey = (string)dr["ORT_ShortcutKey"];
            ORT_Width = (int)dr["ORT_Width"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
        #endregion Methods
    }



    /// <summary>
    /// Describes one column control. Besides its own PGC_ fields, it fills the inherited Order and
    /// IsActive from PGC_Order and PGC_Active.
    /// </summary>
    public class PackageColumnControl : CacheItemModelBase
    {
        public int PGC_GCC_Id { get; set; }
        public int PGC_GAL_Id { get; set; }
        public string PGC_ControlName { get; set; }
        public string PGC_Format { get; set; }
        public string PGC_Terminology { get; set; }
        public bool PGC_ReadOnly { get; set; }
        public int PGC_Width { get; set; }
        public bool PGC_Visible { get; set; }
        public int PGC_MaxLength { get; set; }

        #region Constructors

        public PackageColumnControl() { }

        public PackageColumnControl(DataRow dr)
        {
            Load(dr);
        }

        #endregion Constructors

        #region Methods

        public void LoadAsSearchResult(DataRow dr)
        {
            Id = (int)dr["PGC_Id"];
            PGC_GCC_Id = (int)dr["PGC_GCC_Id"];
            PGC_GAL_Id = (int)dr["PGC_GAL_Id"];
            Name = (string)dr["PGC_Name"];
            PGC_ControlName = (string)dr["PGC_ControlName"];
            PGC_Format = (string)dr["PGC_Format"];
            PGC_Terminology = (string)dr["PGC_Terminology"];
            PGC_ReadOnly = (bool)dr["PGC_ReadOnly"];
            Order = (int)dr["PGC_Order"];
            PGC_Width = (int)dr["PGC_Width"];
            IsActive = (bool)dr["PGC_Active"];
            PGC_Visible = (bool)dr["PGC_Visible"];
            PGC_MaxLength = (int)dr["PGC_MaxLength"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
        #endregion Methods

    }

    public class PackageColumnControlSetting: CacheItemModelBase
    {
        public int PGO_PGC_Id { get; set; }
        public int PGO_Width { get; set; }
        /// <summary>
        /// Has no storage of its own. Reads and writes go to the inherited ParentId, so setting
        /// either one changes both.
        /// </summary>
        public int PGO_PGS_Id
        {
            get => ParentId;
            set => ParentId = value;
        }

        #region Constructors
        public PackageColumnControlSetting() { }

        public PackageColumnControlSetting(DataRow dr)
        {
            Load(dr);
        }

        #endregion Constructors

        #region Methods

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["PGO_Id"];
            PGO_PGC_Id = (int)dr["PGO_PGC_Id"];
            // Assigns ParentId directly, which also sets PGO_PGS_Id through the alias.
            ParentId = (int)dr["PGO_PGS_Id"];
            PGO_Width = (int)dr["PGO_Width"];
            Order = (int)dr["PGO_Order"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
        #endregion Methods
    }

    /// <summary>
    /// Holds a counter-style record. First and Last are nullable, while Current, Prefix and Suffix
    /// must be present in the row.
    /// </summary>
    public class PackageIdCalculation : CacheItemModelBase
    {
        #region Properties
        public int PCA_CDC_Id { get; set; }
        /// <summary>
        /// Nullable ints, filled through CheckForNullableInteger, so a row may leave either one
        /// unset.
        /// </summary>
        public int? PCA_First { get; set; }
        public int? PCA_Last { get; set; }
        public int PCA_Current { get; set; }
        public string PCA_Prefix { get; set; }
        public string PCA_Suffix { get; set; }
        #endregion Properties

        #region Constructors
        public PackageIdCalculation() { }

        public PackageIdCalculation(DataRow dr)
        {
            Load(dr);
        }
        #endregion Constructors

        #region Methods

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["PCA_Id"];
            PCA_CDC_Id = Util.CheckForNullInteger(dr["PCA_CDC_Id"]);
            PCA_First = Util.CheckForNullableInteger(dr["PCA_First"]);
            PCA_Last = Util.CheckForNullableInteger(dr["PCA_Last"]);
            // A plain (int) cast, unlike First and Last, so this column must be a non-null Int32.
            PCA_Current = (int)dr["PCA_Current"];
            Name = (string)dr["PCA_Name"];
            PCA_Prefix = (string)dr["PCA_Prefix"];
            PCA_Suffix = (string)dr["PCA_Suffix"];
            IsActive = (bool)dr["PCA_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
        #endregion Methods

    }
}
