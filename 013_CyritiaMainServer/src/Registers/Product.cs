/*
 * Reads and writes product records through stored procedures keyed by OFF_Id and PRO_Id, and each
 * public operation is tagged with MethodAccess for the Product access object. SetDefault here runs
 * k2_pro_set_default and returns its result, unlike the list-returning SetDefault in the other
 * registers above. CheckDelete reads a named UseCount result instead of comparing a scalar with
 * zero. As elsewhere, GetSingle fills only OFF_Id for id 0, and Save sends every field in one call
 * and keeps the returned id.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Registers
{
    public class Product : IEditorDataAccess, IProduct, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public Product(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.Product, ACL_AccessLevel.Inspect)]
        public Model.Product GetNew(int OFF_Id)
        {
            // Builds a model without a database call; only OFF_Id is set.
            return new Model.Product { OFF_Id = OFF_Id };
        }

	    [MethodAccess(AOB_AccessObject.Product, ACL_AccessLevel.Inspect)]
        public bool SetActive(int OFF_Id, int PRO_Id, bool PRO_Active)
        {
            // Sends the flag to the procedure as PRO_Active and returns the procedure's success
            // result unchanged.
            return _databaseAccess.ExecuteNonQuery("k2_pro_set_active",
                "OFF_Id", OFF_Id,
                "PRO_Id", PRO_Id,
                "PRO_Active", PRO_Active);

        }
	    

	    /// <summary>
	    /// Sätter som standardval
	    /// </summary>
	    [MethodAccess(AOB_AccessObject.Product, ACL_AccessLevel.Inspect)]
        public bool SetDefault(int OFF_Id, int PRO_Id)
        {
            // Only the product id is sent; any other record affected by the default choice is
            // handled inside the procedure.
            return _databaseAccess.ExecuteNonQuery("k2_pro_set_default",
                "OFF_Id", OFF_Id,
                "PRO_Id", PRO_Id);
        }

	    /// <summary>
	    /// Ändra sorteringsordning på objektet.
	    /// </summary>
	    /// <param name="Up">upp eller ned</param>
	    [MethodAccess(AOB_AccessObject.Product, ACL_AccessLevel.Alter)]
        public bool ChangeOrder(int OFF_Id, int PRO_Id, bool Up)
        {
            // Up is relayed to the procedure, which moves the product; this method only returns
            // the procedure's success result.
            return _databaseAccess.ExecuteNonQuery("k2_pro_change_order",
                "OFF_Id", OFF_Id,
                "PRO_Id", PRO_Id,
                "Up", Up);
        }

	    [MethodAccess(AOB_AccessObject.Product, ACL_AccessLevel.Alter)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // Reorders every product under OFF_Id, so no PRO_Id is sent; falling travels as
            // Falling.
            return _databaseAccess.ExecuteNonQuery("k2_pro_change_order_alpha",
                "OFF_Id", OFF_Id,
                "Falling", falling);
        }


	    /// <summary>
	    /// Kontrollerar om det går att radera objektet 
		/// Returnerar false om objektet används
	    /// </summary>
        [MethodAccess(AOB_AccessObject.Product, ACL_AccessLevel.Eliminate)]
        public bool CheckDelete(int OFF_Id, int PRO_Id)
        {
            // Reads the result named UseCount, converts it with Util.CheckForNullBool and inverts
            // it, so a true value makes this return false and a false value makes it return true.
            return !Util.CheckForNullBool(_databaseAccess.ExecuteNonQueryParameterResult("k2_pro_check_delete",
            "UseCount", "OFF_Id", OFF_Id, "PRO_Id", PRO_Id));
        }


	    /// <summary>
        /// Raderar objektet
	    /// </summary>
        [MethodAccess(AOB_AccessObject.Product, ACL_AccessLevel.Eliminate)]
        public bool Delete(int OFF_Id, int PRO_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_pro_delete",
                "OFF_Id", OFF_Id,
                "PRO_Id", PRO_Id);
        }

        [MethodAccess(AOB_AccessObject.Product, ACL_AccessLevel.Inspect)]
        public List<Model.Product> Search(int OFF_Id, bool activeOnly)
        {
            // activeOnly is passed through so the procedure does the filtering.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_pro_get_all",
                "OFF_Id", OFF_Id,
                "activeOnly", activeOnly);
            return FillModelList(ds);
        }

	    /// <summary>
	    /// Maps only the first table, one model per row in row order; an empty table gives an empty
	    /// list.
	    /// </summary>
	    private static List<Model.Product> FillModelList(DataSet ds)
        {
            List<Model.Product> models = new List<Model.Product>();

            foreach (DataRow r in ds.Tables[0].Rows)
            {
                Model.Product mod = new Model.Product();
                mod.LoadAsSearchResult(r);
                models.Add(mod);
            }
            return models;
        }


	    [MethodAccess(AOB_AccessObject.Product, ACL_AccessLevel.Inspect)]
        public Model.Product GetSingle(int OFF_Id, int PRO_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_pro_get_single",
                "OFF_Id", OFF_Id,
                "PRO_Id", PRO_Id);
            Model.Product mod = new Model.Product();
            // The procedure has already run, but for id 0 only OFF_Id is copied, matching GetNew.
            if (PRO_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                // For a nonzero id the first row must exist; a missing record throws here.
                mod.Load(ds.Tables[0].Rows[0]);
            }
            return mod;
        }

	    [MethodAccess(AOB_AccessObject.Product, ACL_AccessLevel.Alter)]
        [ReferenceIdValue]
        public void Save(Model.Product mod)
        {
	        // Sends all stored fields in one call, including the five extra dimensions and the
	        // use-as flags; the int cast requires an int result, which replaces PRO_Id, so a
	        // product saved with id 0 leaves carrying the returned id.
	        mod.PRO_Id = (int) _databaseAccess.ExecuteScalar("k2_pro_save",
		        "OFF_Id", mod.OFF_Id,
		        "PRO_Id", mod.PRO_Id,
		        "PRO_SEL_Id", mod.PRO_SEL_Id,
		        "PRO_Name", mod.PRO_Name,
		        "PRO_Code", mod.PRO_Code,
		        "PRO_Descr", mod.PRO_Descr,
		        "PRO_PackageQuantity", mod.PRO_PackageQuantity,
		        "PRO_Weight", mod.PRO_Weight,
		        "PRO_Volume", mod.PRO_Volume,
		        "PRO_Area", mod.PRO_Area,
		        "PRO_LoadMeter", mod.PRO_LoadMeter,
		        "PRO_Width", mod.PRO_Width,
		        "PRO_Height", mod.PRO_Height,
		        "PRO_Depth", mod.PRO_Depth,
		        "PRO_ExtraDimension1", mod.PRO_ExtraDimension1,
		        "PRO_ExtraDimension2", mod.PRO_ExtraDimension2,
		        "PRO_ExtraDimension3", mod.PRO_ExtraDimension3,
		        "PRO_ExtraDimension4", mod.PRO_ExtraDimension4,
		        "PRO_ExtraDimension5", mod.PRO_ExtraDimension5,
		        "PRO_GoodsType", mod.PRO_GoodsType,
				"PRO_Text", mod.PRO_Text,
				"PRO_DontOverrideSavedDimensions", mod.PRO_DontOverrideSavedDimensions,
				"PRO_UseAsProduct", mod.PRO_UseAsProduct,
				"PRO_UseAsPackageType", mod.PRO_UseAsPackageType);
        }
    }
}
