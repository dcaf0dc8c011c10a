/*
 * Reads and writes terminal printing places, each tied to an OFF_Id and a TPP_HUB_Id, through
 * stored procedures. Every public method carries a MethodAccess attribute on the same access
 * object, at Read, Update or Delete level. Reads return data sets whose first table's rows are
 * loaded into models. Writes return the procedure's success flag, or store the id that the
 * database returns. GetNew builds an unsaved model, GetSingle returns such a model for id zero,
 * and Save writes it back and keeps the returned id in the model.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Registers
{
    /// <summary>
    /// Register-side counterpart of Model.TerminalPrintingPlace. It holds no state besides the
    /// injected database access, so each call stands alone.
    /// </summary>
    public class TerminalPrintingPlace : IEditorDataAccess, ITerminalPrintingPlace, IDatabaseAccesssProperty
    {
        /// <summary>
        /// The single IDatabaseAccess used by every query here; it is set once in the constructor
        /// and never replaced.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        /// <summary>
        /// Exposes the same injected instance for IDatabaseAccesssProperty.
        /// </summary>
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public TerminalPrintingPlace(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Builds a model without touching the database; TPP_Id stays at its default, the value
        /// GetSingle treats as a new record.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject._208_Skrivarlista, Tables.ACL_AccessLevel.Read)]
        public Model.TerminalPrintingPlace GetNew(int OFF_Id, int HUB_Id)
        {
            Model.TerminalPrintingPlace tpp = new Model.TerminalPrintingPlace
            {
                OFF_Id = OFF_Id,
                TPP_HUB_Id = HUB_Id
            };
            return tpp;
        }


        [MethodAccess(Tables.AOB_AccessObject._208_Skrivarlista, Tables.ACL_AccessLevel.Update)]
        public bool SetActive(int OFF_Id, int TPP_Id, bool TPP_Active)
        {
            // Returns whatever ExecuteNonQuery reports; the flag is written by TPP_Id within
            // OFF_Id.
            return _databaseAccess.ExecuteNonQuery("k2_tpp_set_active",
                                                    "OFF_Id", OFF_Id,
                                                    "TPP_Id", TPP_Id,
                                                    "TPP_Active", TPP_Active);
        }

        [MethodAccess(Tables.AOB_AccessObject._208_Skrivarlista, Tables.ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int TPP_Id)
        {
            // Deletion is allowed only when the scalar, after CheckForNullInteger, equals 0; a
            // result of 3, for example, gives false.
            return _databaseAccess.ExecuteScalar("k2_tpp_check_delete",
                                                  "OFF_Id", OFF_Id,
                                                  "TPP_Id", TPP_Id).CheckForNullInteger() == 0;
        }


        [MethodAccess(Tables.AOB_AccessObject._208_Skrivarlista, Tables.ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int TPP_Id)
        {
            // Does not call CheckDelete itself, so any check has to happen before this call.
            return _databaseAccess.ExecuteNonQuery("k2_tpp_delete",
                                                    "OFF_Id", OFF_Id,
                                                    "TPP_Id", TPP_Id);
        }


        [MethodAccess(Tables.AOB_AccessObject._208_Skrivarlista, Tables.ACL_AccessLevel.Update)]
        public bool ChangeOrder(int OFF_Id, int TPP_Id, bool Up)
        {
            return false;
        }


        [MethodAccess(Tables.AOB_AccessObject._208_Skrivarlista, Tables.ACL_AccessLevel.Update)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }


        [MethodAccess(Tables.AOB_AccessObject._208_Skrivarlista, Tables.ACL_AccessLevel.Read)]
        public List<Model.TerminalPrintingPlace> Search(int OFF_Id, int HUB_Id, bool activeOnly)
        {
            // Parameters are passed as alternating name and value arguments; activeOnly is
            // forwarded to the procedure unchanged.
            var ds = _databaseAccess.ExecuteDataSet("k2_tpp_get_all",
                                              "OFF_Id", OFF_Id,
                                              "HUB_Id", HUB_Id,
                                              "activeOnly", activeOnly);
            return FillModelList(ds);
        }

        private static List<Model.TerminalPrintingPlace> FillModelList(DataSet ds)
        {
            var list = new List<Model.TerminalPrintingPlace>();
            // Only the first table is read; an empty table yields an empty list, and row order is
            // kept.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Model.TerminalPrintingPlace mod = new Model.TerminalPrintingPlace();
                // Uses LoadAsSearchResult rather than Load, the loader GetSingle uses for full
                // records.
                mod.LoadAsSearchResult(dr);
                list.Add(mod);
            }
            return list;
        }

        [MethodAccess(Tables.AOB_AccessObject._208_Skrivarlista, Tables.ACL_AccessLevel.Read)]
        public Model.TerminalPrintingPlace GetSingle(int OFF_Id, int TPP_Id, int HUB_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_tpp_get_single", "OFF_Id", OFF_Id, "TPP_Id", TPP_Id);
            Model.TerminalPrintingPlace mod = new Model.TerminalPrintingPlace();
            // For TPP_Id 0 the query result is ignored and a GetNew model carrying HUB_Id is
            // returned; otherwise the first row is loaded, and an empty table throws on Rows[0].
            if (TPP_Id == 0)
                return GetNew(OFF_Id, HUB_Id);
            else
                mod.Load(ds.Tables[0].Rows[0]);
            return mod;
        }

        [MethodAccess(Tables.AOB_AccessObject._208_Skrivarlista, Tables.ACL_AccessLevel.Update)]
        [ReferenceIdValue]
        public void Save(Model.TerminalPrintingPlace mod)
        {
            // The scalar is cast straight to int and written back into TPP_Id. The three report
            // ids go through NullIfZeroOrEmpty, while printer fields are passed as they are.
            mod.TPP_Id = (int)_databaseAccess.ExecuteScalar("k2_tpp_save",
                                                            "OFF_Id", mod.OFF_Id,
                                                            "TPP_Id", mod.TPP_Id,
                                                            "TPP_HUB_Id", mod.TPP_HUB_Id,
                                                            "TPP_Name", mod.TPP_Name,
                                                            "TPP_LabelPrinter", mod.TPP_LabelPrinter,
                                                            "TPP_FreightBillPrinter", mod.TPP_FreightBillPrinter,
                                                            "TPP_SortLabelPrinter", mod.TPP_SortLabelPrinter,
                                                            "TPP_AssignmentListPrinter", mod.TPP_AssignmentListPrinter,
                                                            "TPP_REP_Id_FreightBill", _databaseAccess.NullIfZeroOrEmpty(mod.TPP_REP_Id_FreightBill),
                                                            "TPP_REP_Id_PackageLabel", _databaseAccess.NullIfZeroOrEmpty(mod.TPP_REP_Id_PackageLabel),
                                                            "TPP_REP_Id_SortLabel", _databaseAccess.NullIfZeroOrEmpty(mod.TPP_REP_Id_SortLabel));
        }
    }
}
