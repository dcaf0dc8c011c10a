using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Model class for the various states of cache record accounting project.
   /// </summary>
   public class AccountingProject : CacheItemModelBase
   {
      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public AccountingProject()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      public AccountingProject(DataRow dr)
      {
         // Unlike Account, the office id is read from the row, so the row must contain an OFF_Id
         // column.
         Load(dr);
      }

      /// <summary>
      /// Load the data from the table row
      /// </summary>
      public void LoadAsSearchResult(DataRow dr)
      {
         OFF_Id = (int)dr["OFF_Id"];

         Id = (int)dr["APR_Id"];
         Name = (string)dr["APR_Name"];
         // IsActive is overwritten from the row, replacing the true set by the base constructor.
         IsActive = (bool)dr["APR_Active"];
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
