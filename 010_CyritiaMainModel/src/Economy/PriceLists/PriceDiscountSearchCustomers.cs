/*
 * Holds the customer search modes: NONE is 0 and therefore the default, and the numbers skip 5, so
 * BY_ID is 6 and BY_NO is 7.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Economy.PriceLists
{
    public class PriceDiscountSearchCustomers
    {
        public PriceDiscountSearchCustomers() { }

        #region SearchModes enum

        public enum SearchModes : int
        {
            CustomerCode    = 1,
            Name            = 2,
            Street          = 3,
            OrganisationNumber = 4,
            NONE = 0,
            BY_ID = 6,
            BY_NO = 7,
        }

        #endregion
    }
}
