using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using QuickBooksOnline.Presentation;
using QuickBooksOnline.Presentation.BillSend;
using QuickBooksOnline.Presentation.Cleanup;
using QuickBooksOnline.Presentation.Connection;
using QuickBooksOnline.Presentation.InvoiceSend;
using QuickBooksOnline.Presentation.PaymentSend;
using QuickBooksOnline.Presentation.StatusPanel;


namespace QuickBooksOnline;

[GeneratedCode("BindableViewModelMappingGenerator", "1")]
public static class ReactiveViewModelMappings
{
	private const DynamicallyAccessedMemberTypes Types = DynamicallyAccessedMemberTypes.PublicConstructors | DynamicallyAccessedMemberTypes.PublicProperties;

	public static readonly IDictionary<Type, Type> ViewModelMappings;

	private static void AddMapping(Dictionary<Type, Type> dict, Type key, [DynamicallyAccessedMembers(Types)] Type value)
	{
		dict.Add(key, value);
	}

	static ReactiveViewModelMappings()
	{
		var dict = new Dictionary<Type, Type>();

		AddMapping(dict, typeof(QuickBooksOnlineModel), typeof(QuickBooksOnlineViewModel));
		AddMapping(dict, typeof(BillSendModel), typeof(BillSendViewModel));
		AddMapping(dict, typeof(CleanupModel), typeof(CleanupViewModel));
		AddMapping(dict, typeof(ConnectionModel), typeof(ConnectionViewModel));
		AddMapping(dict, typeof(InvoiceSendModel), typeof(InvoiceSendViewModel));
		AddMapping(dict, typeof(PaymentSendModel), typeof(PaymentSendViewModel));
		AddMapping(dict, typeof(StatusPanelModel), typeof(StatusPanelViewModel));

		ViewModelMappings = dict;
	}
}
