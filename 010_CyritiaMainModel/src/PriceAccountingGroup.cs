/*
 * Groups PriceAccountingAccount entries under a named, ordered header. Load fills only the group's
 * own columns, so the account list stays empty until a caller fills it. HasValue then checks those
 * accounts, and PostCopyActions strips the ids from a copied group and its accounts and flags them
 * for saving.
 */
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model
{
    public class PriceAccountingGroup : ModelBase
    {
        public int PAG_Id { get; set; }
        public int PAG_Order { get; set; }

        public string PAG_Name { get; set; }

        public string PAG_Descr { get; set; }

        public bool PAG_Active
        {
            get { return IsActive; }
            set { IsActive = value; }
        }

        public List<PriceAccountingAccount> PriceAccountingAccounts { get; set; }

        public PriceAccountingGroup()
        {
            this.PAG_Name = "";
            this.PAG_Descr = "";
            this.PriceAccountingAccounts = [];
        }

        public void Load(DataRow dr)
        {
            this.PAG_Id = (int)dr["PAG_Id"];
            this.PAG_Order = (int)dr["PAG_Order"];
            this.PAG_Name = (string)dr["PAG_Name"];
            this.PAG_Descr = (string)dr["PAG_Descr"];
            this.PAG_Active = (bool)dr["PAG_Active"];
        }

        public bool HasValue
        {
            get
            {
                // The result is true as soon as one account has a non-zero account id, and an
                // empty list gives false. A null list would throw here, so a caller who replaces
                // the constructor's empty list must not set null.
                foreach (PriceAccountingAccount pac in this.PriceAccountingAccounts)
                {
                    if (pac.HasValue) return true;
                }
                return false;
            }
        }

        public void PostCopyActions()
        {
            // A group whose id is already 0 is skipped entirely, and its accounts keep their ids
            // and save actions.
            if (this.PAG_Id != 0)
            {
                this.PAG_Id = 0;
                this.SaveAction = ModelBase.SaveActions.Save;
                if (this.PriceAccountingAccounts != null)
                {
                    foreach (PriceAccountingAccount pa in this.PriceAccountingAccounts)
                    {
                        // Only PAA_Id is cleared; PAA_PAG_Id keeps the id of the source group.
                        pa.PAA_Id = 0;
                        pa.SaveAction = ModelBase.SaveActions.Save;
                    }
                }
            }
        }
    }
}
