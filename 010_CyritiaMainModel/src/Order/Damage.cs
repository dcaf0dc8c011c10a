using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Order
{
    /// <summary>
    /// Goods damage report. It owns lists of attachment and package links, which are created empty
    /// and are not filled by Load.
    /// </summary>
    public class Damage : OrderModelBase
    {
        public override int Id { get { return DAM_Id; } set { DAM_Id = value; } }

        #region basic entity properties
        public int DAM_Id { get; set; }

        public int DAM_DEL_Id { get; set; }
        public int DAM_SHI_Id { get; set; }
        public int DAM_DAT_Id { get; set; }
        public int DAM_DAE_Id { get; set; }
        public int DAM_DAR_Id { get; set; }
        public int DAM_USR_Id { get; set; }
        /// <summary>
        /// Read through CheckForNullInteger, so the unmodified case shows as that helper's null
        /// value rather than null.
        /// </summary>
        public int DAM_USR_Id_Modified { get; set; } // modified by, User that last modified the damage. null if it has not been modified

        public int DAM_OFF_Id_Resource { get; set; } // Office Id of the resource that reported the damage
        public int DAM_EMP_Id { get; set; }
        public int DAM_VHC_Id { get; set; }
        public int DAM_SCO_Id { get; set; }
        public int DAM_HUB_Id { get; set; } // Hub that the "resource has left" the damaged goods at

        // Values from MVC Created fields:
        public int DAM_OFF_Id_Resource_Created { get; set; } // Office Id of the resource, that created it in the MVC client
        public int DAM_EMP_Id_Created { get; set; } // Employee Id of the resource, that created it in the MVC client
        public int DAM_VHC_Id_Created { get; set; } // Vehicle Id of the resource, that created it in the MVC client

        public DateTime DAM_CreateDate { get; set; }
        public DateTime? DAM_ModifiedDate { get; set; } // modified date, null if it has not been modified

        public string DAM_Comment { get; set; }
        public string DAM_Measure { get; set; } // Measures taken/needed
        public string DAM_EvaluationEffect { get; set; } // Evaluation of the consequence

        public decimal DAM_Value { get; set; } // Maximum Economic Value
        public decimal DAM_PayedAmount { get; set; } // Amount, already payed by customer
        public bool DAM_Completed { get; set; } // Is the damage handling done? Having this flag set, the resource doesnt have to / cant handle the damage.

        /// <summary>
        /// Non-nullable, unlike Address coordinates; a DBNull column becomes CheckForNullDecimal's
        /// null value, so a missing position cannot be told apart from that value.
        /// </summary>
        public decimal DAM_Latitude { get; set; }
        public decimal DAM_Longitude { get; set; }

        #endregion basic entity properties

        #region reference entities

        public List<DamageAttachment> DamageAttachments { get; set; }
        public List<DamagePackage> DamagePackages { get; set; }

        #endregion reference entities

        #region constructors
        /// <summary>
        /// Strings start as "" and both lists as empty, so callers can add to them without null
        /// checks.
        /// </summary>
        public Damage()
        {
            DAM_Comment = "";
            DAM_Measure = "";
            DAM_EvaluationEffect = "";
            DamageAttachments = new List<DamageAttachment>();
            DamagePackages = new List<DamagePackage>();
        }
        #endregion constructors

        /// <summary>
        /// Only the type, creating user, resource office, created-by office, create date, text
        /// fields, value, paid amount and completed flag are cast directly; all other links may be
        /// DBNull.
        /// </summary>
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DAM_Id = (int)dr["DAM_Id"];
            DAM_DEL_Id = Util.CheckForNullInteger(dr["DAM_DEL_Id"]);
            DAM_SHI_Id = Util.CheckForNullInteger(dr["DAM_SHI_Id"]);
            DAM_DAT_Id = (int)dr["DAM_DAT_Id"];
            DAM_DAE_Id = Util.CheckForNullInteger(dr["DAM_DAE_Id"]);
            DAM_DAR_Id = Util.CheckForNullInteger(dr["DAM_DAR_Id"]);
            DAM_USR_Id = (int)dr["DAM_USR_Id"];
            DAM_USR_Id_Modified = Util.CheckForNullInteger(dr["DAM_USR_Id_Modified"]);
            DAM_OFF_Id_Resource = (int)dr["DAM_OFF_Id_Resource"];
            DAM_EMP_Id = Util.CheckForNullInteger(dr["DAM_EMP_Id"]);
            DAM_VHC_Id = Util.CheckForNullInteger(dr["DAM_VHC_Id"]);
            DAM_SCO_Id = Util.CheckForNullInteger(dr["DAM_SCO_Id"]);
            DAM_HUB_Id = Util.CheckForNullInteger(dr["DAM_HUB_Id"]);
            DAM_OFF_Id_Resource_Created = (int)dr["DAM_OFF_Id_Resource_Created"];
            DAM_EMP_Id_Created = Util.CheckForNullInteger(dr["DAM_EMP_Id_Created"]);
            DAM_VHC_Id_Created = Util.CheckForNullInteger(dr["DAM_VHC_Id_Created"]);
            DAM_CreateDate = (DateTime)dr["DAM_CreateDate"];
            // The only nullable date; null means never modified.
            DAM_ModifiedDate = Util.CheckForNullableDate(dr["DAM_ModifiedDate"]);
            DAM_Comment = (string)dr["DAM_Comment"];
            DAM_Measure = (string)dr["DAM_Measure"];
            DAM_EvaluationEffect = (string)dr["DAM_EvaluationEffect"];
            DAM_Value = (decimal)dr["DAM_Value"];
            DAM_PayedAmount = (decimal)dr["DAM_PayedAmount"];
            DAM_Completed = (bool)dr["DAM_Completed"];
            DAM_Latitude = Util.CheckForNullDecimal(dr["DAM_Latitude"]);
            DAM_Longitude = Util.CheckForNullDecimal(dr["DAM_Longitude"]);

            // SaveAction is not reset here, unlike Address.Load.
            this.SetOriginalValues<Damage>(null);
        }
    }
}
