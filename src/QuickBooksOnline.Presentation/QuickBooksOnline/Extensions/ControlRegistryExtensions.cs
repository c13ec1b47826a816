/*
 * Registers the openable Accounting control under the processing parent key. The factory builds a
 * new AccountingControl each time it is invoked.
 */
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Navigation;
using Galtaro.Shell.Extensions;
using Galtaro.Shell.Models;
using QuickBooksOnline.Presentation.Accounting;

namespace QuickBooksOnline.Extensions;

public static class ControlRegistryExtensions
{
	public static IControlRegistry AddQuickBooksOnlineControls(this IControlRegistry registry)
	{
		registry.Register(ControlDefinition.FromSymbol(
			(ControlKeyId)"accounting",
			"Accounting",
			Symbol.SwitchApps,
			_ => new AccountingControl(),
			parentKey: (ControlKeyId)"processing",
			isOpenable: true));

		return registry;
	}
}
