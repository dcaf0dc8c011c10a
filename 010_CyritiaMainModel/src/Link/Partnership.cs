/*
 * Ties a Partner to a PartnershipStatus. It records when each of two parties completed setup, and
 * when and by whom the partnership was revoked; a null time means that step has no time recorded.
 */
namespace Cyritia.Main.Model.Link {
    using System;

    public class Partnership {
        #region Props

        public Partner Partner { get; set; }

        public PartnershipStatus Status { get; set; }

        public DateTime? SetupCompletePartyOne { get; set; }

        public DateTime? SetupCompletePartyTwo { get; set; }

        public DateTime? RevokedTime { get; set; }

        public int? USR_Id_Revoked { get; set; }

        /// <summary>
        /// Unlike the string properties in the other Link models, Partner and Remover start as
        /// null.
        /// </summary>
        public string Remover { get; set; }

        // Transient
        public bool Remove { get; set; }

        public bool AdvancedSettings { get; set; }

        #endregion

    }
}
