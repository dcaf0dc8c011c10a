using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Cache record for a bill addition import definition, read per office from the row.
   /// </summary>
   public class BillAdditionImport : CacheItemModelBase
   {
      /// <summary>
      /// Reference to table BillAdditionType
      /// </summary>
      public int BAI_BAT_Id { get; set; }

      /// <summary>
      /// Reference to table BillAdditionImportFormat
      /// </summary>
      public int BAI_BAF_Id { get; set; }

      /// <summary>
      /// Encoding character set.
      /// </summary>
      public string BAI_Encoding { get; set; }

      /// <summary>
      /// XSL template name.
      /// </summary>
      public string BAI_TransformTemplate { get; set; }

      /// <summary>
      /// Regexp for recognizing what terminates a row in the file.
      /// </summary>
      public string BAI_RowSeparator { get; set; }

      /// <summary>
      /// Regexp for recognizing what separates the fields in the file.
      /// </summary>
      public string BAI_FieldSeparator { get; set; }

      /// <summary>
      /// Regexp for recognizing what is extra separator in a column.
      /// </summary>
      public string BAI_TextQualifier { get; set; }

      /// <summary>
      /// Regexp for recognizing the pattern of the end of the file.
      /// </summary>
      public string BAI_DataTerminator { get; set; }

      /// <summary>
      /// Regexp for recognizing the pattern of the data to be filed.
      /// </summary>
      public string BAI_SelectorPattern { get; set; }

      /// <summary>
      /// Whether or not the first rows of the file should be looked away.
      /// </summary>
      public bool BAI_SkipFirstRow { get; set; }

      /// <summary>
      /// Rows may be added that will not be loaded into the database, 
      /// but reserved for later additions to the existing invoice.
      /// </summary>
      public bool BAI_Multiline { get; set; }

      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public BillAdditionImport()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      public BillAdditionImport(DataRow dr)
      {
         Load(dr);
      }

      /// <summary>
      /// Load the data from the table row
      /// </summary>
      public void LoadAsSearchResult(DataRow dr)
      {
         OFF_Id = (int)dr["OFF_Id"];

         Id = (int)dr["BAI_Id"];
         // Type and format references may be DBNull and go through CheckForNullInteger instead of
         // a direct cast.
         BAI_BAT_Id = dr["BAI_BAT_Id"].CheckForNullInteger();
         BAI_BAF_Id = dr["BAI_BAF_Id"].CheckForNullInteger();
         Name = (string)dr["BAI_Name"];
         // BAI_Encoding is cast directly and must be non-null; the pattern columns below may be
         // DBNull.
         BAI_Encoding = (string)dr["BAI_Encoding"];
         // Template and all separator and selector patterns go through CheckForNullableString, so
         // each may be absent in the row.
         BAI_TransformTemplate = dr["BAI_TransformTemplate"].CheckForNullableString();
         BAI_RowSeparator = dr["BAI_RowSeparator"].CheckForNullableString();
         BAI_FieldSeparator = dr["BAI_FieldSeparator"].CheckForNullableString();
         BAI_TextQualifier = dr["BAI_TextQualifier"].CheckForNullableString();
         BAI_DataTerminator = dr["BAI_DataTerminator"].CheckForNullableString();
         BAI_SelectorPattern = dr["BAI_SelectorPattern"].CheckForNullableString();
         // Both flags are cast directly, so their columns must hold a value.
         BAI_SkipFirstRow = (bool)dr["BAI_SkipFirstRow"];
         BAI_Multiline = (bool)dr["BAI_Multiline"];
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
