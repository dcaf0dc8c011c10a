/*
 * The two password shapes share OFF_Id, CUS_Id and CRE_Id and differ only in carrying NewPassword
 * or OldPassword as a plain string.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Customer;

public class LoginChangePasswordParameter
{
    public int OFF_Id { get; set; }
    public int CUS_Id { get; set; }
    public int CRE_Id { get; set; }
    public string NewPassword { get; set; }
}

public class LoginMatchOldPasswordParameter
{
    public int OFF_Id { get; set; }
    public int CUS_Id { get; set; }
    public int CRE_Id { get; set; }
    public string OldPassword { get; set; }
}
