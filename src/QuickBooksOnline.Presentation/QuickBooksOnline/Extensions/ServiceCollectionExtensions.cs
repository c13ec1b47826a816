/*
 * Registers the QuickBooks Online view models with dependency injection. The company context and
 * the connection, send and cleanup view models are singletons that hold one shared state. The main
 * view model and the status panel are transient.
 */
using Microsoft.Extensions.DependencyInjection;
using QuickBooksOnline.Presentation;
using QuickBooksOnline.Presentation.BillSend;
using QuickBooksOnline.Presentation.Cleanup;
using QuickBooksOnline.Presentation.Connection;
using QuickBooksOnline.Presentation.InvoiceSend;
using QuickBooksOnline.Presentation.PaymentSend;
using QuickBooksOnline.Presentation.StatusPanel;
using Galtaro.Data.Dto.Navigation;
using Galtaro.Shell.Extensions;
using Galtaro.Shell.Models;
using Galtaro.Shell.Services.Session;

namespace QuickBooksOnline.Extensions;

public static class ServiceCollectionExtensions
{
	public static IServiceCollection AddGaltaroQuickBooksOnlineViewModels(this IServiceCollection services)
	{
		services.AddSingleton<IQboCompanyContext, QboCompanyContext>();

		services.AddTransient<QuickBooksOnlineViewModel>();
		services.AddSingleton<ConnectionViewModel>();
		services.AddSingleton<BillSendViewModel>();
		services.AddSingleton<InvoiceSendViewModel>();
		services.AddSingleton<PaymentSendViewModel>();
		services.AddSingleton<CleanupViewModel>();
		services.AddTransient<StatusPanelViewModel>();

		services.AddSingleton<QboSessionReset>();
		// Maps ISessionScoped to the same QboSessionReset singleton, so resolving either type
		// returns one instance.
		services.AddSingleton<ISessionScoped>(sp => sp.GetRequiredService<QboSessionReset>());

		return services;
	}
}
