/*
 * Declares one parameterless Create returning a FreeTextMessageImplementation.
 */
namespace Cyritia.Main.Order.DispatchV2.Action;

public interface IFreeTextMessageImplementationFactory
{
	FreeTextMessageImplementation Create();
}
