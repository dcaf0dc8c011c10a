/*
 * Manages invoice template schemes per office: listing them, loading one with its templates,
 * ordering, activating, marking a default, deleting and saving. Save writes the scheme first, then
 * stamps the resulting ITS_Id onto each child template. It saves only the templates flagged for
 * saving and clears their flag afterwards. GetSingle goes the other way, reading the scheme from
 * the first result table and its templates from the second. Every other method forwards to a
 * single procedure.
 */
using Cyritia.Main.Utility;
using Microsoft.Data.SqlClient;
using Cyritia.Main.Model;
using System.Data;
using Cyritia.Main.Model.Tables;
using System.Collections.Generic;
using ModelInvoiceTemplateScheme = Cyritia.Main.Model.InvoiceTemplateScheme;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.Server.Economy.Invoices
{
    public class InvoiceTemplateScheme :IEditorDataAccess, IInvoiceTemplateScheme, IDatabaseAccesssProperty
    {

        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        public InvoiceTemplateScheme(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Builds an unsaved scheme holding only the office id, without calling the database.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceTemplateSchemes, ACL_AccessLevel.Read)]
        public ModelInvoiceTemplateScheme GetNew(int OFF_Id)
        {
            ModelInvoiceTemplateScheme result = new ModelInvoiceTemplateScheme { OFF_Id = OFF_Id };
            return result;
        }

        /// <summary>
        /// Guarded at Create level, like SetActive, SetDefault, Save and ChangeOrderAlpha; no
        /// method in this class uses Modify. It moves one scheme, with the direction given by up.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceTemplateSchemes, ACL_AccessLevel.Create)]
        public bool ChangeOrder(int OFF_Id, int ITS_Id, bool up)
        {
            return _databaseAccess.ExecuteNonQuery("k2_its_change_order",
                                     "OFF_Id", OFF_Id,
                                     "ITS_Id", ITS_Id,
                                     "up", up);
        }

        /// <summary>
        /// Deletion is allowed only when the procedure's scalar, converted by
        /// Util.CheckForNullInteger, equals 0; any other value, such as 2, gives false.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceTemplateSchemes, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int ITS_Id)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_its_check_delete",
                                     "OFF_Id", OFF_Id,
                                     "ITS_Id", ITS_Id)) == 0;

        }

        [MethodAccess(AOB_AccessObject.InvoiceTemplateSchemes, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int ITS_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_its_delete",
                                     "OFF_Id", OFF_Id,
                                     "ITS_Id", ITS_Id);
        }

        /// <summary>
        /// activeOnly is forwarded as ActiveOnly, and ExecuteModels returns the list already typed.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceTemplateSchemes, ACL_AccessLevel.Read)]
        public List<ModelInvoiceTemplateScheme> GetAll(int OFF_Id, bool activeOnly)
        {
            return _databaseAccess.ExecuteModels<ModelInvoiceTemplateScheme>("k2_its_get_all",
                                     "OFF_Id", OFF_Id,
                                     "ActiveOnly", activeOnly);
        }

        [MethodAccess(AOB_AccessObject.InvoiceTemplateSchemes, ACL_AccessLevel.Create)]
        public bool SetActive(int OFF_Id, int ITS_Id, bool ITS_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_its_set_active",
                                     "OFF_Id", OFF_Id,
                                     "ITS_Id", ITS_Id,
                                     "ITS_Active", ITS_Active);
        }

        [MethodAccess(AOB_AccessObject.InvoiceTemplateSchemes, ACL_AccessLevel.Create)]
        public bool SetDefault(int OFF_Id, int ITS_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_its_set_default",
                                     "OFF_Id", OFF_Id,
                                     "ITS_Id", ITS_Id);

        }

        /// <summary>
        /// Saves the scheme and sets ITS_Id from the procedure's scalar, which is cast straight to
        /// int and throws if the scalar is null. This assignment must come before the loop, because
        /// each template copies its ITE_ITS_Id from it.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceTemplateSchemes, ACL_AccessLevel.Create)]
        [ReferenceIdValue]
        public void Save(ModelInvoiceTemplateScheme mod)
        {
            // ITS_Id
            mod.ITS_Id = (int)_databaseAccess.ExecuteScalar("k2_its_save",
                                    "OFF_Id", mod.OFF_Id,
                                    "ITS_Id", mod.ITS_Id,
                                    "ITS_REP_Id", mod.ITS_REP_Id,
                                    "ITS_Name", mod.ITS_Name,
                                    "ITS_Descr", mod.ITS_Descr);

            // Every template receives the scheme id, but only templates whose SaveAction is Save
            // are sent to the database; the loop deletes nothing.
            foreach (Cyritia.Main.Model.InvoiceTemplate modd in mod.InvoiceTemplates)
            {
                modd.ITE_ITS_Id = mod.ITS_Id;

                if (modd.SaveAction == ModelBase.SaveActions.Save)
                {
                    SaveInvoiceTemplate(modd);
                }
            }
        }

        /// <summary>
        /// Writes one template and takes its ITE_Id from the returned scalar, using the same int
        /// cast as Save. The optional foreign ids go through NullIfZeroOrEmpty, while ITE_IPT_Id
        /// and the freight-bill flag are passed raw. Because SaveAction is reset to Nothing, a
        /// repeated Save on the same model skips this template.
        /// </summary>
        private bool SaveInvoiceTemplate(Model.InvoiceTemplate mod)
        {
            mod.ITE_Id = (int)_databaseAccess.ExecuteScalar("k2_its_save_template",
                                 "OFF_Id", mod.OFF_Id,
                                 "ITE_Id", mod.ITE_Id,
                                 "ITE_ITS_Id", mod.ITE_ITS_Id,
                                 "ITE_IPT_Id", mod.ITE_IPT_Id,
                                 "ITE_IRT_Id", _databaseAccess.NullIfZeroOrEmpty(mod.ITE_IRT_Id),
                                 "ITE_REP_Id", _databaseAccess.NullIfZeroOrEmpty(mod.ITE_REP_Id),
                                 "ITE_REP_Id_Specification", _databaseAccess.NullIfZeroOrEmpty(mod.ITE_REP_Id_Specification),
                                 "ITE_IAM_Id", _databaseAccess.NullIfZeroOrEmpty(mod.ITE_IAM_Id),
                                 "ITE_PrintFreightBills", mod.ITE_PrintFreightBills);

            mod.SaveAction = ModelBase.SaveActions.Nothing;
            return true;
        }

        /// <summary>
        /// Needs at least two result tables, because indexing Tables[1] throws otherwise. If there
        /// is no scheme row, the result still carries OFF_Id and whatever templates the second
        /// table lists.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceTemplateSchemes, ACL_AccessLevel.Read)]
        public ModelInvoiceTemplateScheme GetSingle(int OFF_Id, int ITS_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_its_get_single",
                                     "OFF_Id", OFF_Id,
                                     "ITS_Id", ITS_Id);

            ModelInvoiceTemplateScheme result = new ModelInvoiceTemplateScheme { OFF_Id = OFF_Id };
            if (ds.Tables[0].Rows.Count > 0)
            {
                result.Load(ds.Tables[0].Rows[0]);
            }

            result.InvoiceTemplates = _databaseAccess.LoadModels<Cyritia.Main.Model.InvoiceTemplate>(ds.Tables[1]);

            return result;
        }

        /// <summary>
        /// Office-wide reorder that takes only a direction flag, whereas ChangeOrder acts on a
        /// single ITS_Id.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceTemplateSchemes, ACL_AccessLevel.Create)]
        public bool ChangeOrderAlpha(int OFF_Id, bool descending)
        {
            return _databaseAccess.ExecuteNonQuery("k2_its_change_order_alpha",
                                     "OFF_Id", OFF_Id,
                                     "Descending", descending);
        }
    }
}
