/*
 * Reads and writes OCR number types, each owning an ordered list of content entries, through
 * stored procedures scoped by OFF_Id. GetSingle loads the header from the first result table and
 * the contents from the second. Save writes the header, takes back its id, then replaces the
 * content rows keyed on that id, so the header save has to come first. Search maps header rows
 * only, and deletion is split into a check call and a delete call.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings;

public class OCRNumberType : IEditorDataAccess, IOCRNumberType, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess;

    public OCRNumberType(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.OCRNumberTypes, ACL_AccessLevel.Read)]
    public Model.OCRNumberType GetNew(int OFF_Id)
    {
        return new Model.OCRNumberType { OFF_Id = OFF_Id };
    }

    [MethodAccess(AOB_AccessObject.OCRNumberTypes, ACL_AccessLevel.Read)]
    public List<Model.OCRNumberType> Search(int OFF_Id, bool activeOnly)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_ocr_get_all", ["OFF_Id", OFF_Id, "activeOnly", activeOnly]);
        return FillModelList(ds);
    }

    private static List<Model.OCRNumberType> FillModelList(DataSet ds)
    {
        var list = new List<Model.OCRNumberType>();
        // Each row of the first table becomes one model via Load; content entries are not filled
        // here.
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            var ocr = new Model.OCRNumberType();
            ocr.Load(row);
            list.Add(ocr);
        }

        return list;
    }

    [MethodAccess(AOB_AccessObject.OCRNumberTypes, ACL_AccessLevel.ReadEdit)]
    public bool SetActive(int OFF_Id, int OCR_Id, bool isActive)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ocr_set_active",
            ["OFF_Id", OFF_Id, "OCR_Id", OCR_Id, "Active", isActive]);
    }

    [MethodAccess(AOB_AccessObject.OCRNumberTypes, ACL_AccessLevel.Read)]
    public Model.OCRNumberType GetSingle(int OFF_Id, int OCR_Id)
    {
        var ds = _databaseAccess.ExecuteDataSet("k2_ocr_get_single", ["OFF_Id", OFF_Id, "OCR_Id", OCR_Id]);
        var mod = new Model.OCRNumberType();

        // Id 0 returns a model with only OFF_Id set; the DataSet fetched above is not used.
        if (OCR_Id == 0)
        {
            mod.OFF_Id = OFF_Id;
        }
        else
        {
            mod.Load(ds.Tables[0].Rows[0]);

            // The second table holds the content rows; each becomes an OcrNumberTypeContent
            // appended to the model's list in table order.
            foreach (DataRow drow in ds.Tables[1].Rows)
                mod.OcrNumberTypeContents.Add(new OcrNumberTypeContent(drow));
        }

        return mod;
    }

    [MethodAccess(AOB_AccessObject.OCRNumberTypes, ACL_AccessLevel.ReadEdit)]
    [ReferenceIdValue]
    public void Save(Model.OCRNumberType mod)
    {
        // The returned scalar is cast to int and stored in OCR_Id before the content calls below,
        // which key their rows on it; for a new record this is where the model gets its id.
        mod.OCR_Id = (int)_databaseAccess.ExecuteScalar("k2_ocr_save",
        [
            "OFF_Id", mod.OFF_Id,
            "OCR_Id", mod.OCR_Id,
            "OCR_Name", mod.OCR_Name,
            "OCR_Descr", mod.OCR_Descr
        ]);

        // All stored content rows for this type are removed first, so the loop below rebuilds the
        // set from the model's list.
        _databaseAccess.ExecuteDataSet("k2_ocr_delete_otc", ["OFF_Id", mod.OFF_Id, "OTC_OCR_Id", mod.OCR_Id]);

        // Entries whose SaveAction is Nothing are skipped, so after the delete only the others are
        // written back; with three entries, one marked Nothing, two rows are stored.
        foreach (var otc in mod.OcrNumberTypeContents)
            if (otc.SaveAction != ModelBase.SaveActions.Nothing)
                _databaseAccess.ExecuteDataSet("k2_ocr_save_otc",
                    ["OFF_Id", mod.OFF_Id, "OTC_OCR_Id", mod.OCR_Id, "OTC_Order", otc.OTC_Order,
                        "OTC_Type", otc.OTC_Type, "OTC_Data", otc.OTC_Data, "OTC_Length", otc.OTC_Length,
                        "OTC_ModType", otc.OTC_ModType, "OTC_FillLeft", otc.OTC_FillLeft]);
    }

    [MethodAccess(AOB_AccessObject.OCRNumberTypes, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int OCR_Id)
    {
        // Util.CheckForNullInteger converts the scalar, and deletion is allowed only when the
        // result is zero or less; a result of 2 blocks it.
        return Util.CheckForNullInteger(
                   _databaseAccess.ExecuteScalar("k2_ocr_check_delete", ["OFF_Id", OFF_Id, "OCR_Id", OCR_Id])) <= 0;
    }

    [MethodAccess(AOB_AccessObject.OCRNumberTypes, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int OCR_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_ocr_delete", ["OFF_Id", OFF_Id, "OCR_Id", OCR_Id]);
    }

    [MethodAccess(AOB_AccessObject.OCRNumberTypes, ACL_AccessLevel.ReadEdit)]
    public bool ChangeOrder(int OFF_Id, int OCR_Id, bool Up)
    {
        return false;
    }

    [MethodAccess(AOB_AccessObject.OCRNumberTypes, ACL_AccessLevel.ReadEdit)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        return false;
    }
}
