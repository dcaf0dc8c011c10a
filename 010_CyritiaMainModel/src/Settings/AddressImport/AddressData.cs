/*
 * Holds imported street data. Each StreetData keeps its house numbers in two dictionaries, one for
 * even and one for odd numbers, and each StreetNumberData carries a number, a letter and
 * coordinates. The enum nested in AddressData offers Neutral, Odd and Even values.
 */
using NodaTime;

namespace Cyritia.Main.Model.Settings.AddressImport
{
    public class AddressData
    {

        #region Constructors
        public AddressData()
        {
        }
        #endregion

        #region Helper classes
        public enum IntervalType
        {
            Neutral = 0,
            Odd = 1,
            Even = 2
        }
        #endregion

    }

    public class StreetData
    {
        #region Properties
        public string City { get; set; }
        public string Street { get; set; }
        public string ZipCode { get; set; }
        public string Municipality { get; set; }

        #endregion

        #region ToString
        public override string ToString()
        {
            // Joins city, zip code and street with hyphens: A, 100 and B give A-100-B, and a null
            // part becomes empty text.
            return City + "-" + ZipCode + "-" + Street;
        }
        #endregion
        #region Containers
        public Dictionary<string, StreetNumberData> EvenStreetNumbers { get; set; } = new Dictionary<string, StreetNumberData>();
        public Dictionary<string, StreetNumberData> OddStreetNumbers { get; set; } = new Dictionary<string, StreetNumberData>();
        #endregion
    }

    public class StreetNumberData
    {
        public int StreetNumber { get; set; }
        public string Letter { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }

        #region ToString
        public override string ToString()
        {
            // Number 12 with letter B gives 12-B; a null letter gives 12-.
            return StreetNumber.ToString() + "-" + Letter;
        }
        #endregion
    }
}
