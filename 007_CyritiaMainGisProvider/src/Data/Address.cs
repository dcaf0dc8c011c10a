/*
 * Holds one postal address with an optional position, normalising text as it is assigned and
 * comparing addresses by value over their main text fields and country id. Most setters trim the
 * value and the zip code setter strips spaces, so lookups and comparisons see the same text; null
 * passes through unchanged. The nested comparer pairs Equals with a hash over the same fields so
 * addresses can key dictionaries and sets. Latitude and Longitude forward to a Coordinate that is
 * created when first set.
 */
using System;
using System.Collections.Generic;

namespace Cyritia.Main.GisProvider.Data
{



    public class Address
    {
        /// <summary>
        /// Lets Address act as a key in hashed collections; Equals calls the instance method on x,
        /// so x must be non-null.
        /// </summary>
        public class EqualityComparer : IEqualityComparer<Address>
        {
            public bool Equals(Address x, Address y)
            {
                return x.Equals(y);
            }

            /// <summary>
            /// Combines the non-empty text fields with a 17/23 multiply-add and skips null or empty
            /// parts; for an address with only City set, the result is 17 * 23 +
            /// City.GetHashCode().
            /// </summary>
            public int GetHashCode(Address adr)
            {
                int hash = 17;

                if (!string.IsNullOrEmpty(adr.Street))
                    hash = hash * 23 + adr.Street.GetHashCode();
                if (!string.IsNullOrEmpty(adr.StreetNo))
                    hash = hash * 23 + adr.StreetNo.GetHashCode();
                if (!string.IsNullOrEmpty(adr.ZipCode))
                    hash = hash * 23 + adr.ZipCode.GetHashCode();
                if (!string.IsNullOrEmpty(adr.City))
                    hash = hash * 23 + adr.City.GetHashCode();
                if (!string.IsNullOrEmpty(adr.State))
                    hash = hash * 23 + adr.State.GetHashCode();
                if (!string.IsNullOrEmpty(adr.Country))
                    hash = hash * 23 + adr.Country.GetHashCode();
                if (!string.IsNullOrEmpty(adr.Country))
                    hash = hash * 23 + adr.COU_Id.GetHashCode();
                return hash;
            }
        }

        public int Id { get; set; }

        private string _street = "";
        public string Street
        {
            get => _street;
            // Trims surrounding whitespace; a null value stays null because the ?? falls back to
            // the original value.
            set => _street = value?.Trim() ?? value;
        }

        private string _streetNo = "";
        public string StreetNo
        {
            get => _streetNo;
            set => _streetNo = value?.Trim() ?? value;
        }

        private string _zipCode = "";
        public string ZipCode
        {
            get => _zipCode;
            // Removes every space rather than trimming, so "123 45" is stored as "12345".
            set => _zipCode = value?.Replace(" ", "") ?? value;
        }

        private string _city = "";
        public string City
        {
            get => _city;
            set => _city = value?.Trim() ?? value;
        }

        private string _city2 = "";
        public string City2
        {
            get => _city2;
            set => _city2 = value?.Trim() ?? value;
        }

        private string _state = "";
        public string State
        {
            get => _state;
            set => _state = value?.Trim() ?? value;
        }

        public int COU_Id { get; set; }

        private string _countryCode = "";
        public string CountryCode
        {
            get => _countryCode;
            set => _countryCode = value?.Trim() ?? value;
        }

        private string _country = "";
        public string Country
        {
            get => _country;
            set => _country = value?.Trim() ?? value;
        }


        private string _formattedAddress = "";
        public string FormattedAddress
        {
            get
            {
                // When nothing or an empty string was assigned, the text is rebuilt from ToString
                // on each read.
                if (string.IsNullOrEmpty(_formattedAddress))
                {
                    return this.ToString();
                }
                else
                {
                    return _formattedAddress;
                }
            }
            set => _formattedAddress = value;
        }
        public bool ZipCodeCityFallback { get; set; }

        /// <summary>
        /// Setting either coordinate first creates a Coordinate if none exists; reading returns
        /// null while Coordinate is null.
        /// </summary>
        public decimal? Latitude { get => this.Coordinate?.Latitude; set { if (this.Coordinate == null) this.Coordinate = new Coordinate(); this.Coordinate.Latitude = value; } }
        public decimal? Longitude { get => this.Coordinate?.Longitude; set { if (this.Coordinate == null) this.Coordinate = new Coordinate(); this.Coordinate.Longitude = value; } }

        public Coordinate Coordinate { get; set; }

        /// <summary>
        /// Compares Street, StreetNo, ZipCode, City, State, Country and COU_Id with ordinal string
        /// equality; Id, City2, CountryCode, the formatted text and the position are ignored.
        /// Because the setters normalise, " Main " and "Main" compare equal.
        /// </summary>
        public bool Equals(Address address)
        {
            if (Street == address.Street && StreetNo == address.StreetNo && ZipCode == address.ZipCode &&
                City == address.City && State == address.State && Country == address.Country
                && COU_Id == address.COU_Id)
                return true;
            return false;
        }


        public override String ToString()
        {

            // Empty parts still leave their separators: Street "Main", StreetNo "5", ZipCode
            // "12345", City "Town", empty State and Country "Land" give "Main 5, 12345, Town, ,
            // Land".
            return this.Street + " " + this.StreetNo + ", " + this.ZipCode + ", " + this.City + ", " + this.State + ", " + this.Country;
        }

        /// <summary>
        /// Returns false only for a null dictionary, and true otherwise, whether or not any key
        /// matched.
        /// </summary>
        public bool ApplyRoutingParamaters(Dictionary<string, string> paramaters)
        {
            string value;

            if (paramaters == null)
                return false;

            // Copies into a case-insensitive dictionary so keys such as "cou_name" also match; the
            // caller's dictionary is left unchanged.
            paramaters = new Dictionary<string, string>(paramaters, StringComparer.OrdinalIgnoreCase);


            if (paramaters.TryGetValue("COU_Name", out value))
                Country = value;

            return true;
        }

        public Address Clone()
        {
            // MemberwiseClone is shallow, so the copy shares the same Coordinate object; changing
            // the latitude through one address changes both.
            return (Address) this.MemberwiseClone();
        }
    }
}
