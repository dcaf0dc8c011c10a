/*
 * Carries only two int ids, both 0 when a caller leaves them unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class FreeTextMessageSetConfirmedParameter
{
    public int OFF_Id { get; set; }
    public int FTM_Id { get; set; }
}
