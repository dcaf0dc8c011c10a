/*
 * Carries OFF_Id and four RES integer ids alongside RES_Id, a start and stop DateTime pair, and a
 * longitude and latitude typed as decimal.
 */
using Cyritia.Main.Model;
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class ResourcePositionScheduleSaveParameter
    {
        public int OFF_Id { get; set; }
        public int RES_Id { get; set; }
        public int RES_EMP_Id { get; set; }
        public int RES_VHC_Id { get; set; }
        public int RES_WOT_Id { get; set; }
        /// <summary>
        /// Both times are non-nullable DateTime values, so an omitted one becomes DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime RES_StartDateTime { get; set; }
        public DateTime RES_StopDateTime { get; set; }
        /// <summary>
        /// The coordinates use decimal rather than double, so their base-10 digits are kept exactly
        /// and not approximated in binary.
        /// </summary>
        public decimal RES_Longitude { get; set; }
        public decimal RES_Latitude { get; set; }
    }
}
