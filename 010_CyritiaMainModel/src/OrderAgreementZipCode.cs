/*
 * Fills an agreement's EDI and K2 zip-code pair from a data row, keeping empty strings when the
 * row carries no OAZ_Id.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model
{
	public class OrderAgreementZipCode : ModelBase
	{
		public int	   OAZ_OAG_Id	  { get; set; }
		public string  OAZ_ZipCodeEDI { get; set; }
		public string  OAZ_ZipCodeK2  { get; set; }

		public OrderAgreementZipCode()
		{
		   OAZ_ZipCodeEDI = "";
		   OAZ_ZipCodeK2 = "";
		}

		public void Load(DataRow dr)
		{
			OFF_Id = (int)dr["OFF_Id"];
			// A DBNull OAZ_Id means there is no zip-code row, so both codes keep their current
			// values.
			if (dr["OAZ_Id"] != DBNull.Value)
			{
				OAZ_ZipCodeEDI = Util.CheckForNullString(dr["OAZ_ZipCodeEDI"]);
				OAZ_ZipCodeK2 = Util.CheckForNullString(dr["OAZ_ZipCodeK2"]);
			}
		}
	}			 
}
