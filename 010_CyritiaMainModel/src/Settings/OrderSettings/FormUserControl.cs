/*
 * Maps a data row describing a form control and its user settings (order, mandatory, major stop,
 * upper casing, visibility, active) onto a model object. The constructor sets defaults first; Load
 * then overwrites them from the row. Load always runs LoadAsSearchResult first, then reads the
 * remaining columns.
 */
using System.Data;
using System.Text.Json.Serialization;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Settings.OrderSettings
{
    public class FormUserControl : ModelBase
    {
        //--- FOV_
        public int FOC_FOV_Id { get; set; }

        //--- FOC_
        public int FOC_Id { get; set; }
        public string FOC_Name { get; set; }
        public string FOC_ControlName { get; set; }

        //--- FUC_
        public int FUC_Id { get; set; }
        public int FUC_Order { get; set; }
        public bool FUC_Mandatory { get; set; }
        public bool FUC_MajorStop { get; set; }
        public bool FUC_CasingUpper { get; set; }

        /// <summary>
        /// Condition Never makes System.Text.Json always write this property, even where serializer
        /// options would otherwise drop default values such as false.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool FUC_Visible { get; set; }

        /// <summary>
        /// Stores its value in base.IsActive, so this property and IsActive always read the same
        /// value.
        /// </summary>
        public bool FUC_Active { get { return base.IsActive; } set { base.IsActive = value; } }

        #region Ctors

        public FormUserControl()
        {
            FOC_Name = string.Empty;

            FUC_Mandatory = false;
            FUC_MajorStop = false;
            FUC_CasingUpper = false;
            FUC_Visible = true;
            FUC_Active = true;
            base.IsActive = true;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so defaults are in place before Load replaces
        /// them from the row.
        /// </summary>
        public FormUserControl(DataRow dr) : this()
        {
            Load(dr);
        }

        #endregion
        #region Load

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id   = (int)   dr["OFF_Id"];
            FOC_Id   = (int)   dr["FOC_Id"];
            FOC_Name = (string)dr["FOC_Name"];
        }

        /// <summary>
        /// Only FOC_FOV_Id and FUC_Id go through Util helpers. Every other column uses a direct
        /// cast, which throws InvalidCastException if the row holds DBNull there.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            FOC_FOV_Id      =          Util.CheckForNullInteger(dr["FOC_FOV_Id"]);
            FOC_ControlName = (string)dr["FOC_ControlName"];

            FUC_Id          =          Util.CheckForNullInteger(dr["FUC_Id"]);
            FUC_Order       =    (int) dr["FUC_Order"];
            FUC_Mandatory   =   (bool) dr["FUC_Mandatory"];
            FUC_MajorStop   =   (bool) dr["FUC_MajorStop"];
            FUC_CasingUpper =   (bool) dr["FUC_CasingUpper"];
            FUC_Visible     =   (bool) dr["FUC_Visible"];
            FUC_Active      =   (bool) dr["FUC_Active"];
        }

        #endregion
    }
}
