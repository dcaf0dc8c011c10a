/*
 * Maps each currency operation onto a named stored procedure run through the injected
 * IDatabaseAccess, passing parameters as a flat array of alternating name and value entries. Reads
 * either return the raw DataSet or turn its rows into Model.Currency objects through Load or
 * LoadAsSearchResult. GetSingle builds one currency together with its rates from two result
 * tables. Save writes the currency first and then walks its rates, so each rate is tagged with the
 * currency id that the save returned. The only state is the read-only database access object given
 * to the constructor.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;
using NodaTime;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.Json;

namespace Cyritia.Main.Server.Economy;

/// <summary>
/// Server method Currency.
///
/// This method handles database access for the Currency domain,
/// including currency management and exchange rates.
/// </summary>
public class Currency : IEditorDataAccess, ICurrency, IDatabaseAccesssProperty
{
    /// <summary>
    /// Set once by the constructor and used by every database call in this class; the
    /// DatabaseAccess property exposes the same instance.
    /// </summary>
    private readonly IDatabaseAccess _databaseAccess;

    /// <summary>Gets the database access instance.</summary>
    public IDatabaseAccess DatabaseAccess
    {
        get { return _databaseAccess; }
    }

    /// <summary>Initializes a new instance with database access.</summary>
    /// <param name="databaseAccess">The database access instance.</param>
    public Currency(IDatabaseAccess databaseAccess)
    {
        _databaseAccess=databaseAccess;
    }

    #region Methods

    /// <inheritdoc />
    [MethodAccess(AOB_AccessObject.Main_preferences_currency, ACL_AccessLevel.Read)]
    public DataSet GetAllOld(int OFF_Id, bool activeOnly)
    {
        // Returns the unshaped result of k2_cur_get_all; Search runs the same procedure with the
        // same parameters but converts the first table into models.
        return _databaseAccess.ExecuteDataSet("k2_cur_get_all", new object[] {
            "OFF_Id", OFF_Id,
            "activeOnly", activeOnly,
        });
    }

    /// <inheritdoc />
    [MethodAccess(AOB_AccessObject.Main_preferences_currency, ACL_AccessLevel.Read)]
    public DataSet GetAllSingleOld(int OFF_Id, int CUR_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_cur_get_all_single", new object[] {
            "OFF_Id", OFF_Id,
            "CUR_Id", CUR_Id,
        });
    }

    /// <inheritdoc />
    [MethodAccess(AOB_AccessObject.Main_preferences_currency, ACL_AccessLevel.Read)]
    public DataSet GetCurrencySettings(int OFF_Id, int CUR_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_cur_get_currency_settings", new object[] {
            "OFF_Id", OFF_Id,
            "CUR_Id", CUR_Id,
        });
    }

    /// <inheritdoc />
    [MethodAccess(AOB_AccessObject.Main_currency_currency, ACL_AccessLevel.Read)]
    public Model.Currency GetNew(int OFF_Id)
    {
        // No database call is made: the model only gets the OFF_Id passed in, and every other
        // field keeps the model's own defaults.
        Model.Currency mod= new Model.Currency() { OFF_Id=OFF_Id, };
        return mod;
    }

    /// <inheritdoc />
    [MethodAccess(AOB_AccessObject.Main_currency_currency, ACL_AccessLevel.Read)]
    public bool SetActive(int OFF_Id, int CUR_Id, bool CUR_Active)
    {
        return _databaseAccess.ExecuteNonQuery("k2_cur_set_active", new object[] {
            "OFF_Id", OFF_Id,
            "CUR_Id", CUR_Id,
            "CUR_Active", CUR_Active,
        });
    }

    /// <inheritdoc />
    [MethodAccess(AOB_AccessObject.Main_currency_currency, ACL_AccessLevel.Delete)]
    public bool CheckDelete(int OFF_Id, int CUR_Id)
    {
        // Deletion is reported as allowed only when the scalar from k2_cur_check_delete, after
        // Util.CheckForNullInteger, equals 0; a result of 3, for example, gives false.
        return (
            Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_cur_check_delete", new object[] {
                "OFF_Id", OFF_Id,
                "CUR_Id", CUR_Id,
            }))==0
        );
    }

    /// <inheritdoc />
    [MethodAccess(AOB_AccessObject.Main_currency_currency, ACL_AccessLevel.Delete)]
    public bool Delete(int OFF_Id, int CUR_Id)
    {
        return _databaseAccess.ExecuteNonQuery("k2_cur_delete", new object[] {
            "OFF_Id", OFF_Id,
            "CUR_Id", CUR_Id,
        });
    }

    /// <inheritdoc />
    [MethodAccess(AOB_AccessObject.Main_currency_currency, ACL_AccessLevel.Update)]
    public bool ChangeOrder(int OFF_Id, int CUR_Id, bool Up)
    {
        // Up is passed unchanged to choose the direction of the move; the reordering itself
        // happens inside the procedure.
        return _databaseAccess.ExecuteNonQuery("k2_cur_change_order", new object[] {
            "OFF_Id", OFF_Id,
            "CUR_Id", CUR_Id,
            "Up", Up,
        });
    }

    /// <inheritdoc />
    [MethodAccess(AOB_AccessObject.Main_currency_currency, ACL_AccessLevel.Update)]
    public bool ChangeOrderAlpha(int OFF_Id, bool falling)
    {
        // No currency id is sent, so the procedure works on the currencies under OFF_Id as a
        // whole; falling is sent as the Falling parameter.
        return _databaseAccess.ExecuteNonQuery("k2_cur_change_order_alpha", new object[] {
            "OFF_Id", OFF_Id,
            "Falling", falling,
        });
    }

    /// <inheritdoc />
    [MethodAccess(AOB_AccessObject.Main_currency_currency_exchange, ACL_AccessLevel.Read)]
    public decimal ApplyExchange(int OFF_Id, int CUR_Id_From, int CUR_Id_To, LocalDate CurrencyDate, decimal ValueFrom)
    {
        // The conversion happens inside the procedure, which receives both currency ids, the date
        // to use and the amount to convert.
        DataSet ds=_databaseAccess.ExecuteDataSet("k2_cur_apply_exchange_result", new object[] {
            "OFF_Id", OFF_Id,
            "CUR_Id_From", CUR_Id_From,
            "CUR_Id_To", CUR_Id_To,
            "CurrencyDate", CurrencyDate,
            "Value_From", ValueFrom,
        });

        // Only the first column of the first row is read, so an empty first table makes Rows[0]
        // throw, and a DBNull value makes the decimal cast throw.
        DataRow dr=ds.Tables[0].Rows[0];
        return (decimal)dr[0];
    }

    /// <inheritdoc />
    [MethodAccess(AOB_AccessObject.Main_currency_currency, ACL_AccessLevel.Read)]
    public List<Model.Currency> Search(int OFF_Id, bool activeOnly)
    {
        DataSet ds=_databaseAccess.ExecuteDataSet("k2_cur_get_all", new object[] {
            "OFF_Id", OFF_Id,
            "activeOnly", activeOnly,
        });
        return FillModelList(ds);
    }

    /// <summary>
    /// Used by Search: it creates one model per row of the first table, in row order, each filled
    /// through LoadAsSearchResult; no rows gives an empty list, not null.
    /// </summary>
    private static List<Model.Currency> FillModelList(DataSet ds)
    {
        List<Model.Currency> result=new List<Model.Currency>();
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            Model.Currency mod=new Model.Currency();
            mod.LoadAsSearchResult(dr);
            result.Add(mod);
        }
        return result;
    }

    /// <inheritdoc />
    [MethodAccess(AOB_AccessObject.Main_currency_currency, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.Main_currency_currency_exchange, ACL_AccessLevel.Read)]
    public Model.Currency GetSingle(int OFF_Id, int CUR_Id)
    {
        // database call
        DataSet ds=_databaseAccess.ExecuteDataSet("k2_cur_get_single", new object[] {
            "OFF_Id", OFF_Id,
            "CUR_Id", CUR_Id,
        });

        // create and fill model
        Model.Currency mod=new Model.Currency();
        // For id 0 the DataSet fetched above is not read and only OFF_Id is set, so no result row
        // has to exist; any other id requires a first row in the first table.
        if (CUR_Id==0)
        {
            mod.OFF_Id=OFF_Id;
        }
        else
        {
            // fill mod
            mod.Load(ds.Tables[0].Rows[0]);

            // rates
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                Model.CurrencyRate mod_cur=new Model.CurrencyRate();
                mod_cur.Load(dr);
                // Rates come from the second result table and are appended to _rates in row order;
                // Save later walks this same list.
                mod._rates.Add(mod_cur);
            }

        }

        return mod;
    }

    #endregion Methods

    #region Save

    [MethodAccess(AOB_AccessObject.Main_currency_currency, ACL_AccessLevel.Update)]
    [ReferenceIdValue]
    /// <inheritdoc />
    public void Save(Model.Currency mod)
    {

        // The procedure returns the currency's id, and it is written back before the rates are
        // handled so that each rate can point to it; a null scalar makes the int cast throw.
        mod.CUR_Id=(int)_databaseAccess.ExecuteScalar("k2_cur_save", new object[] {
            "OFF_Id", mod.OFF_Id,
            "CUR_Id", mod.CUR_Id,
            "CUR_Code", mod.CUR_Code,
            "CUR_Name", mod.CUR_Name,
            "CUR_ExternalCode", mod.CUR_ExternalCode,
            "CUR_NumberOfDecimalsPrice", mod.CUR_NumberOfDecimalsPrice,
            "CUR_NumberOfDecimalsTax", mod.CUR_NumberOfDecimalsTax,
            "CUR_Subunit", mod.CUR_Subunit,
            "CUR_Symbol", mod.CUR_Symbol,
            "CUR_SymbolBeforeValue", mod.CUR_SymbolBeforeValue,
            "CUR_LowestUnitPrice", mod.CUR_LowestUnitPrice,
            "CUR_LowestUnitInvoice", mod.CUR_LowestUnitInvoice,
            "CUR_LowestUnitSupplierBill", mod.CUR_LowestUnitSupplierBill,
        });

        // Save currency rates if any
        foreach (CurrencyRate mod_cur in mod._rates)
        {
            // Set before the switch, so both saved and deleted rates carry the parent id just
            // returned, including an id first assigned by this save.
            mod_cur.CRA_CUR_Id_From=mod.CUR_Id;
            switch (mod_cur.SaveAction)
            {
                case ModelBase.SaveActions.Save:
                    SaveRate(mod_cur);
                    break;

                case ModelBase.SaveActions.Delete:
                    _databaseAccess.ExecuteNonQuery("k2_cur_delete_rate", new object[] {
                        "OFF_Id", mod_cur.OFF_Id,
                        "CRA_Id", mod_cur.CRA_Id,
                    });
                    // After the delete the model keeps no link to the removed row.
                    mod_cur.CRA_Id=0;
                    break;

                // Rates with any other SaveAction are left unwritten.
                default:
                    break;
            }
        }
    }

    [MethodAccess(AOB_AccessObject.Main_currency_currency, ACL_AccessLevel.Update)]
    [ReferenceIdValue]
    /// <inheritdoc />
    public void SaveRate(Model.CurrencyRate mod)
    {

        // Save calls this for each rate marked Save after it has set CRA_CUR_Id_From; OldDate is
        // sent alongside CRA_Date, and the id the procedure returns replaces CRA_Id.
        mod.CRA_Id=(int)_databaseAccess.ExecuteScalar("k2_cur_rate_save", new object[] {
            "OFF_Id", mod.OFF_Id,
            "CRA_Id", mod.CRA_Id,
            "CRA_CUR_Id_From", mod.CRA_CUR_Id_From,
            "CRA_CUR_Id_To", mod.CRA_CUR_Id_To,
            "CRA_Rate", mod.CRA_Rate,
            "CRA_Unit", mod.CRA_Unit,
            "CRA_Date", mod.CRA_Date,
            "OldDate", mod.OldDate,
        });
    }

    #endregion Save
}
