/*
 * Holds a price list and the child collections that belong to it: service types,
 * additional-service prices, delivery option prices, collection calculations and discounts.
 * LoadAsSearchResult reads a light set of columns and Load calls it first and then reads the rest.
 * Neither method fills the child lists, which the constructor creates empty. PLI_Active is a view
 * of the IsActive flag from ModelBase.
 */
using NodaTime;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model
{
    public class PriceList : ModelBase
    {
        public int PLI_Id { get; set; }

        public int PLI_TAX_Id { get; set; }

        public int PLI_CUR_Id { get; set; }

        public int PLI_PLI_Id_Parent { get; set; }

        public int PLI_WCA_Id { get; set; }

        public int PLI_REG_Id { get; set; }

        public int PLI_PZC_Id { get; set; }

        public int PLI_Order { get; set; }

        public bool PLI_ResourcePriceList { get; set; }

        public bool PLI_Private { get; set; }

        public string PLI_Name { get; set; }

        public string PLI_InternetName { get; set; }

        public string PLI_Descr { get; set; }

        public LocalDate? PLI_StartDate { get; set; }

        public LocalDate? PLI_EndDate { get; set; }

        public bool PLI_AvailInternet { get; set; }

        public bool PLI_UseCheapestPriceCollection { get; set; }

        /// <summary>
        /// Has no own field. Getting or setting it reads or writes the inherited IsActive flag.
        /// </summary>
        public bool PLI_Active
        {
            get
            {
                return this.IsActive;
            }
            set
            {
                this.IsActive = value;
            }
        }

        /// <summary>
        /// These collections start empty in the constructor and are never filled by Load, so any
        /// code that needs the children must add them itself.
        /// </summary>
        public List<PriceListServiceType> PriceListServiceTypes { get; set; }

        public List<PriceAddServicePrice> PriceAddServicePrices { get; set; }

        public List<DeliveryOptionPrice> DeliveryOptionPrices { get; set; }

        public List<PriceCollectionCalculation> PriceCollectionCalculations { get; set; }

        public List<PriceDiscount> PriceDiscounts { get; set; }
        /// <summary>
        /// Not created by the constructor and not loaded here, so it is null until assigned.
        /// </summary>
        public AccountingRuleGroup AccountingRules { get; set; }       

        /// <summary>
        /// Neither load method sets PLI_Id_CopyOf or SortOrder, so both stay 0 unless assigned
        /// elsewhere.
        /// </summary>
        public int PLI_Id_CopyOf { get; set; }
        public int SortOrder { get; set; }

        public PriceList()
        {
            this.PLI_Name = string.Empty;
            this.PLI_InternetName = string.Empty;
            this.PLI_Descr = string.Empty;
            this.PLI_Active = true;
            this.PriceListServiceTypes = new List<PriceListServiceType>();
            this.PriceAddServicePrices = new List<PriceAddServicePrice>();
            this.DeliveryOptionPrices = new List<DeliveryOptionPrice>();
            this.PriceCollectionCalculations = new List<PriceCollectionCalculation>();
            this.PriceDiscounts = new List<PriceDiscount>();
            }

        /// <summary>
        /// Reads only the columns needed for a search result. PLI_REG_Id and PLI_PLI_Id_Parent go
        /// through Util.CheckForNullInteger, and the other ids and flags are cast directly and must
        /// be non-null.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PLI_Id = (int)dr["PLI_Id"];
            PLI_Name = (string)dr["PLI_Name"];
            PLI_ResourcePriceList = (bool)dr["PLI_ResourcePriceList"];            
            // Uses Convert.ToBoolean, which also accepts numeric column values (non-zero gives
            // true), unlike the (bool) casts on the other flags.
            IsDefault = Convert.ToBoolean(dr["PLI_Default"]);
            PLI_Active = (bool)dr["PLI_Active"];
            PLI_REG_Id = Util.CheckForNullInteger(dr["PLI_REG_Id"]);
            PLI_Private = (bool)dr["PLI_Private"];
            PLI_PLI_Id_Parent = Util.CheckForNullInteger(dr["PLI_PLI_Id_Parent"]);
            
        }


        /// <summary>
        /// Needs every column of LoadAsSearchResult as well as its own. The start and end dates
        /// come back as nullable NodaTime LocalDate values through Util.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            PLI_TAX_Id = (int)dr["PLI_TAX_Id"];
            PLI_CUR_Id = (int)dr["PLI_CUR_Id"];
            PLI_WCA_Id = Util.CheckForNullInteger(dr["PLI_WCA_Id"]);            
            PLI_PZC_Id = Util.CheckForNullInteger(dr["PLI_PZC_Id"]);            
            PLI_Order = (int)dr["PLI_Order"];
            PLI_InternetName = (string)dr["PLI_InternetName"];
            PLI_Descr = (string)dr["PLI_Descr"];
            PLI_StartDate = Util.CheckForNullableLocalDate(dr["PLI_StartDate"]);
            PLI_EndDate = Util.CheckForNullableLocalDate(dr["PLI_EndDate"]);
            PLI_AvailInternet = (bool)dr["PLI_AvailInternet"];
            PLI_UseCheapestPriceCollection = (bool)dr["PLI_UseCheapestPriceCollection"];
        }
       
    }
}
