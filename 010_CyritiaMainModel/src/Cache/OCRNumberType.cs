/*
 * Copies OFF_Id, OCR_Id and OCR_Name from a data row into inherited fields. All three are direct
 * casts, so a DBNull in any of them throws.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache;

public class OCRNumberType : CacheItemModelBase
{
    public OCRNumberType()
    {
    }
    public OCRNumberType(DataRow dr)
    {
        Load(dr);
    }
    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["OCR_Id"];
        this.Name = (string)dr["OCR_Name"];
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
