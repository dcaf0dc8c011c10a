/*
 * Declares the operations on export definitions: creating a blank one, searching, loading, saving,
 * activating, deleting and reordering them, and looking up the reports, types, regions and codes
 * tied to them. Apart from the two save members, each member takes OFF_Id first, and IES_Id picks
 * out one definition. Some reads return model objects and others return an untyped DataSet, so
 * callers must know the table layout of each DataSet.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices.Exports
{
    public interface IInvoiceExport
    {
        Model.InvoiceExport GetNew(int OFF_Id);
        List<Model.InvoiceExport> Search(int OFF_Id, bool ActiveOnly);
        Model.InvoiceExport GetSingle(int OFF_Id, int IES_Id);
        DataSet GetSingleDs(int OFF_Id, int IES_Id);
        void Save(Model.InvoiceExport mod);
        /// <summary>
        /// Codes are saved through their own member, which returns an int, while Save for the
        /// definition returns nothing.
        /// </summary>
        int SaveCodes(InvoiceExportCode mod);
        /// <summary>
        /// CheckDelete and Delete are separate members, so the interface does not force a check
        /// before a delete; the caller has to make that call first.
        /// </summary>
        bool CheckDelete(int OFF_Id, int IES_Id);
        bool Delete(int OFF_Id, int IES_Id);
        bool SetActive(int OFF_Id, int IES_Id, bool IES_Active);
        DataSet GetAll(int OFF_Id, bool ActiveOnly);
        DataSet GetAllSingle(int OFF_Id, int IES_Id);
        DataSet GetAllReports(int OFF_Id);
        DataSet GetAllTypes(int OFF_Id);
        DataSet GetAllRegions(int OFF_Id);
        List<InvoiceExportCode> GetAllCodes(int OFF_Id, int IES_Id);
        bool ChangeOrder(int OFF_Id, int IES_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
    }
}
