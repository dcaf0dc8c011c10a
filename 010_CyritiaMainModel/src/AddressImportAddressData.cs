/*
 * Holds one imported address range with its place names, coordinates, interval kind and per-number
 * entries, and defines how such ranges sort. CompareTo walks CountryCode, State, Municipality,
 * City, ZipCode, Street and then StreetNoFrom, moving to the next key only while all earlier ones
 * are equal. The string properties start as empty strings, so a fresh instance compares without
 * null checks.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using NodaTime;
using Cyritia.Main.Utility;
using Newtonsoft.Json;
using NodaTime.Serialization.JsonNet;
using NodaTime.Serialization.SystemTextJson;
using Cyritia.Main.Model.Settings.AddressImport;

namespace Cyritia.Main.Model
{
    public class AddressImportAddressData : IComparable<AddressImportAddressData>, IComparable
    {
        #region Variables

        public int ACO_Id { get; set; }
        public int? StreetNoFrom { get; set; }
        public int? StreetNoTo { get; set; }
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
        public AddressData.IntervalType Interval { get; set; }
        /// <summary>
        /// Not created by the constructor, so it stays null until assigned.
        /// </summary>
        public List<AddressImportAddressNumberData> AddressNumbers { get; set; }

        #endregion
        #region Misc

        /// <summary>
        /// This instance sorts before any object that is not an AddressImportAddressData, null
        /// included.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is AddressImportAddressData)
                return CompareTo((AddressImportAddressData)obj);
            else
                return -1;

        }

        public int CompareTo(AddressImportAddressData other)
        {
            // String.CompareTo uses the current culture's rules. A null property on this instance
            // throws NullReferenceException, while a null on the other side sorts before any
            // string.
            int compareValue = this.CountryCode.CompareTo(other.CountryCode);
            if (compareValue == 0)
            {
                compareValue = this.State.CompareTo(other.State);
                if (compareValue == 0)
                {
                    compareValue = this.Municipality.CompareTo(other.Municipality);
                    if (compareValue == 0)
                    {
                        compareValue = this.City.CompareTo(other.City);
                        if (compareValue == 0)
                        {
                            compareValue = this.ZipCode.CompareTo(other.ZipCode);
                            if (compareValue == 0)
                            {
                                compareValue = this.Street.CompareTo(other.Street);
                                if (compareValue == 0)
                                    compareValue = this.StreetNoFrom.GetValueOrDefault().CompareTo(other.StreetNoFrom.GetValueOrDefault());
                            }
                        }
                    }
                }
            }
            return compareValue;
        }

        public override string ToString()
        {
            // A null number prints as nothing: zip "100", street "A", from 4 and no end give "100
            // A 4-".
            return this.ZipCode + " " + this.Street + " " + this.StreetNoFrom.ToString() + "-" + this.StreetNoTo.ToString();
        }

        // my geographic metadata
        public string CountryCode
        {
            get; set;
        } = "";

        public string Country
        {
            get; set;
        } = "";

        public string ZipCode
        {
            get; set;
        } = "";

        public string City
        {
            get; set;
        } = "";

        public string Street
        {
            get; set;
        } = "";

        public string LetterFrom
        {
            get; set;
        } = "";

        public string LetterTo
        {
            get; set;
        } = "";

        public string Municipality
        {
            get; set;
        } = "";

        public string State
        {
            get; set;
        } = "";

        #endregion

        public AddressImportAddressData()
        {
        }



    }
}
