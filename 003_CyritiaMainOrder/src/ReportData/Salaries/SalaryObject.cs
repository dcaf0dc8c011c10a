/*
 * Base for salary entries that belong to one person's salary header. OFF_Id and SPI_Id are read
 * from that header, and each subclass saves itself through the shared data access.
 */
using Cyritia.Main.Server.Interfaces.Economy.Salaries;

namespace Cyritia.Main.Order.ReportData.Salaries;

public abstract class SalaryObject
{
    readonly SalaryPersonalInformation _header;
    protected readonly ISalary _salaryDataAccess;

    public abstract bool SaveToDB();
    public virtual int OFF_Id
    {
        get { return _header.OFF_Id; }
    }
    public virtual int SPI_Id
    {
        get { return _header.SPI_Id; }
    }
    public SalaryPersonalInformation Header
    {
        get { return _header; }
    }

    /// <summary>
    /// Always throws, so subclasses must use the constructor that takes a header.
    /// </summary>
    public SalaryObject(ISalary salaryDataAccess)
    {
        _salaryDataAccess = salaryDataAccess;
        throw new Exception("No header specified");
    }

    public SalaryObject(ISalary salaryDataAccess, SalaryPersonalInformation header)
    {
        _salaryDataAccess = salaryDataAccess;
        _header = header;
    }
}
