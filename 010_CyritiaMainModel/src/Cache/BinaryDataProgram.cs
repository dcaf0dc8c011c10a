using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Cache record for a binary data program; no office id is read for it.
   /// </summary>
   public class BinaryDataProgram : CacheItemModelBase
   {
      public string BDP_Folder { get; set; }
      public string BDP_ServiceName { get; set; }
      public string BDP_ApplicationName { get; set; }

      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public BinaryDataProgram()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      public BinaryDataProgram(DataRow dr)
      {
         Load(dr);
      }

      /// <summary>
      /// Load the data from the table row
       /// </summary>
      public void LoadAsSearchResult(DataRow dr)
      {
         // All columns are cast directly, so none may be DBNull; IsActive stays true from the base
         // constructor.
         Id = (int)dr["BDP_Id"];
         Name = (string)dr["BDP_Name"];
         BDP_Folder = (string)dr["BDP_Folder"];
         BDP_ServiceName = (string)dr["BDP_ServiceName"];
         BDP_ApplicationName = (string)dr["BDP_ApplicationName"];
         // Order decides placement: positive values sort before the alphabetical rest.
         Order = (int)dr["BDP_Order"];
      }

      /// <summary>
      /// Load the data from the table
      /// </summary>
      public void Load(DataRow dr)
      {
         LoadAsSearchResult(dr);
      }
   }
}
