/*
 * Holds one register attachment row: an id, six linked ids, file name, comment, creation date and
 * optional file bytes. The constructor stamps REA_CreateDate from Time.Now and empties the texts,
 * and Load then replaces them from a data row.
 */
namespace Cyritia.Main.Model;

using System;
using System.Data;
using Cyritia.Main.Utility;


public class RegisterAttachment : ModelBase
{
    #region Properties

    public int REA_Id { get; set; }
    public int REA_Id_CopyAttachmentData { get; set; }
    public int REA_EMP_Id { get; set; }
    public int REA_VHC_Id { get; set; }
    public int REA_SUP_Id { get; set; }
    public int REA_SCO_Id { get; set; }
    public int REA_CUS_Id { get; set; }
    public int REA_HUB_Id { get; set; }
    public String? REA_Filename { get; set; }
    public String? REA_Comment { get; set; }
    /// <summary>
    /// Load sets neither these bytes nor REA_Id_CopyAttachmentData, so after Load both keep their
    /// earlier values, which are null and 0 on a fresh object.
    /// </summary>
    public byte[]? REA_AttachmentData { get; set; }
    public DateTime? REA_CreateDate { get; set; }

    #endregion

    #region Constructor

    public RegisterAttachment()
    {
        REA_CreateDate = Time.Now;
        REA_Filename = String.Empty;
        REA_Comment = String.Empty;
    }

    #endregion

    #region Load methods

    // Summary:
    //     Loads information into an existing register attachment object from a data row.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        REA_Id = (int)dr["REA_Id"];
        // The six linked ids use CheckForNullInteger, so any of them may be DBNull in the row;
        // filename and comment are cast directly and throw on DBNull.
        REA_EMP_Id = dr["REA_EMP_Id"].CheckForNullInteger();
        REA_VHC_Id = dr["REA_VHC_Id"].CheckForNullInteger();
        REA_SUP_Id = dr["REA_SUP_Id"].CheckForNullInteger();
        REA_SCO_Id = dr["REA_SCO_Id"].CheckForNullInteger();
        REA_CUS_Id = dr["REA_CUS_Id"].CheckForNullInteger();
        REA_HUB_Id = dr["REA_HUB_Id"].CheckForNullInteger();
        REA_Filename = (String)dr["REA_Filename"];
        REA_Comment = (String)dr["REA_Comment"];
        REA_CreateDate = dr["REA_CreateDate"].CheckForNullableDate();
    }

    #endregion
}
