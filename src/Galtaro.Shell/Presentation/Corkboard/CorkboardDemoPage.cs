/*
 * Builds a two-row page entirely in code: a header with a title, two tab buttons and a tour
 * button, and under it a host that swaps between one shared CorkboardControl and a customer page
 * built from MockCorkboardApi.DemoCustomers. While the page is loaded, it points the static
 * CorkboardDemo callbacks and the CorkboardPinService hooks back at itself, so notices appear as a
 * bottom toast and open requests switch the view. A transparent canvas layer spans both rows and
 * holds a popup that a TeachingTourHost drives through a fixed six-step tour. The tour plays once
 * after the first load and again whenever the tour button is pressed. Only ShowBoard and
 * ShowCustomer change the host's content, and both restyle the tabs.
 */
using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.TeachingTips;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Corkboard;
using Galtaro.Shell.Services.TeachingTips;

namespace Galtaro.Shell.Presentation.Corkboard;

/// <summary>
/// The interactive Corkboard walkthrough.
///
/// Hosted by the real Galtaro shell, so headers, menus, teaching-tip popups and
/// animations are the production ones. The data on the pin board comes from
/// <see cref="MockCorkboardApi"/>, and nothing is saved. Click around: open
/// things, pin them, take the tour again.
///
/// Every control id is prefixed <c>CorkDemo</c> so the tour can find them.
/// </summary>
public sealed partial class CorkboardDemoPage : UserControl
{
	/// <summary>
	/// The single slot in row 1 whose Content switches between the board and a customer page.
	/// Stretch alignment makes either one fill the row.
	/// </summary>
	private readonly ContentControl _host = new()
	{
		HorizontalContentAlignment = HorizontalAlignment.Stretch,
		VerticalContentAlignment = VerticalAlignment.Stretch
	};

	/// <summary>
	/// Created once and reused, so going back to the board shows the same control instance rather
	/// than a new one.
	/// </summary>
	private readonly CorkboardControl _board = new();
	private readonly Button _boardTab;
	private readonly Button _customerTab;
	/// <summary>
	/// Kept apart from the tab so the pin service's MenuItemLocator can return this icon as its
	/// anchor.
	/// </summary>
	private readonly FrameworkElement _boardIcon;
	private readonly TextBlock _subtitle;
	private readonly Border _toast;

	private readonly TextBlock _toastText = new()
	{
		TextWrapping = TextWrapping.WrapWholeWords,
		Foreground = new SolidColorBrush(Microsoft.UI.Colors.White)
	};

	/// <summary>
	/// Fires once per message, because the Tick handler stops the timer before hiding the toast.
	/// </summary>
	private readonly DispatcherTimer _toastTimer = new() { Interval = TimeSpan.FromSeconds(4) };

	/// <summary>
	/// Used both to tag the tour button and, through IsInside, in the tour host's IsPressExempt
	/// check.
	/// </summary>
	private const string TourButtonId = "CorkDemoTourButton";

	/// <summary>
	/// The tour fields stay null until AddTourLayer fills them in. _tourHost stays null until the
	/// first StartTour.
	/// </summary>
	private Canvas _tourLayer;
	private global::Microsoft.UI.Xaml.Controls.Primitives.Popup _tourPopup;
	private FlyoutPresenter _tourCard;
	private TeachingTourHost _tourHost;
	/// <summary>
	/// Makes sure the automatic tour runs once per page instance, even if Loaded fires again after
	/// the page is reattached.
	/// </summary>
	private bool _tourPlayed;

	public CorkboardDemoPage()
	{
		AutomationProperties.SetAutomationId(this, "CorkboardDemoPage");

		// The page is built around the demo customer keyed 501, and the customer tab always opens
		// that customer.
		var customer = MockCorkboardApi.DemoCustomers[501];

		var root = new Grid
		{
			Background = (Brush)Application.Current.Resources["ApplicationPageBackgroundThemeBrush"]
		};

		// Row 0 sizes to the header. Row 1 takes the rest and holds the host and the toast.
		root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
		root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

		// Header: title + view switcher.
		var header = new Grid
		{
			Padding = new Thickness(12, 8, 12, 8),
			ColumnSpacing = 12,
			BorderThickness = new Thickness(0, 0, 0, 1),
			BorderBrush = (Brush)Application.Current.Resources["CardStrokeColorDefaultBrush"]
		};

		// Title in column 0, a star spacer in column 1, and the tab buttons pushed to the right in
		// column 2.
		header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
		header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
		header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

		var titleStack = new StackPanel { VerticalAlignment = VerticalAlignment.Center };

		titleStack.Children.Add(new TextBlock
		{
			Text = "Galtaro CRM Corkboard",
			FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
			FontSize = 16
		});

		_subtitle = new TextBlock
		{
			Text = "Demo with made-up sample data. Nothing is saved: reload to start over.",
			FontSize = 12,
			Opacity = 0.7,
			TextWrapping = TextWrapping.WrapWholeWords
		};

		titleStack.Children.Add(_subtitle);
		header.Children.Add(titleStack);

		var tabs = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6, VerticalAlignment = VerticalAlignment.Center };

		var boardIcon = new CorkboardIcon { Width = 18, Height = 18 };
		_boardIcon = boardIcon;
		_boardTab = Tab("Corkboard", boardIcon, "CorkDemoBoardTab");

		_customerTab = Tab(customer.Name, new FontIcon
		{
			Glyph = "\uE77B",
			FontSize = 15,
			FontFamily = new FontFamily("ms-appx:///Uno.Fonts.Fluent/Fonts/uno-fluentui-assets.ttf")
		}, "CorkDemoCustomerTab");

		_boardTab.Click += (_, _) => ShowBoard();
		// Passing orderId 0 opens the customer with no highlighted order, unless one of its orders
		// actually has id 0.
		_customerTab.Click += (_, _) => ShowCustomer(customer.EntityId, 0);

		tabs.Children.Add(_boardTab);
		tabs.Children.Add(_customerTab);
		tabs.Children.Add(BuildTourButton());

		Grid.SetColumn(tabs, 2);
		header.Children.Add(tabs);

		root.Children.Add(header);

		Grid.SetRow(_host, 1);
		root.Children.Add(_host);

		// Collapsed until ShowToast runs. It sits at the bottom center of row 1, and ZIndex 500
		// keeps it above the host but below the tour layer at 1000.
		_toast = new Border
		{
			Background = new SolidColorBrush(Microsoft.UI.ColorHelper.FromArgb(0xEE, 0x1C, 0x2B, 0x33)),
			CornerRadius = new CornerRadius(8),
			Padding = new Thickness(16, 10, 16, 10),
			Margin = new Thickness(16, 0, 16, 24),
			MaxWidth = 460,
			HorizontalAlignment = HorizontalAlignment.Center,
			VerticalAlignment = VerticalAlignment.Bottom,
			Visibility = Visibility.Collapsed,
			Child = _toastText
		};

		AutomationProperties.SetAutomationId(_toast, "CorkDemoToast");

		Grid.SetRow(_toast, 1);
		Canvas.SetZIndex(_toast, 500);
		root.Children.Add(_toast);

		// Hides the toast once 4 seconds have passed since the last ShowToast call.
		_toastTimer.Tick += (_, _) =>
		{
			_toastTimer.Stop();
			_toast.Visibility = Visibility.Collapsed;
		};

		AddTourLayer(root);

		Content = root;

		// Below 620 pixels wide, the subtitle and the tab labels collapse and only the icons
		// remain. At 600 wide both labels hide, and at 700 they show again.
		SizeChanged += (_, e) =>
		{
			var narrow = e.NewSize.Width < 620;
			_subtitle.Visibility = narrow ? Visibility.Collapsed : Visibility.Visible;

			foreach (var button in new[] { _boardTab, _customerTab })
			{
				// Relies on the panel built by Tab: exactly two children, the icon first and the
				// label at index 1.
				if (button.Content is StackPanel { Children.Count: 2 } panel)
				{
					panel.Children[1].Visibility = narrow ? Visibility.Collapsed : Visibility.Visible;
				}
			}
		};

		Loaded += OnLoaded;
		Unloaded += OnUnloaded;

		// Called here so the host already holds the board and the board tab has the accent style
		// before the page loads.
		ShowBoard();
	}

	/// <summary>
	/// Puts an icon and a label side by side. The same text goes into the tooltip and the
	/// automation name, so the button keeps a name even when its label is collapsed.
	/// </summary>
	private static Button Tab(string text, FrameworkElement icon, string automationId)
	{
		var panel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
		icon.VerticalAlignment = VerticalAlignment.Center;
		panel.Children.Add(icon);

		panel.Children.Add(new TextBlock
		{
			Text = text,
			VerticalAlignment = VerticalAlignment.Center
		});

		var button = new Button
		{
			Content = panel,
			Padding = new Thickness(10, 5, 10, 5)
		};

		AutomationProperties.SetAutomationId(button, automationId);
		ToolTipService.SetToolTip(button, text);
		AutomationProperties.SetName(button, text);

		return button;
	}

	/// <summary>
	/// Ties the static demo hooks to this page instance. OnUnloaded clears the CorkboardDemo hooks
	/// again.
	/// </summary>
	private void OnLoaded(object sender, RoutedEventArgs e)
	{
		CorkboardDemo.Notice = ShowToast;

		// Goes through the dispatcher queue so callers on any thread can switch the view safely.
		CorkboardDemo.OpenCustomer = (entityId, orderId) =>
		{
			DispatcherQueue.TryEnqueue(() => ShowCustomer(entityId, orderId));
		};

		// When the pin service cannot be found, its hooks are left unchanged.
		var pinService = ServiceLocator.GetService<CorkboardPinService>();

		if (pinService != null)
		{
			// Anchor "Pin to board" confirmations to the same Corkboard icon the
			// tour spotlights, not to the shell toolbar menu.
			pinService.MenuItemLocator = xamlRoot => xamlRoot == XamlRoot ? _boardIcon : null;

			// The demo is all on one page: the Corkboard tab is always "open",
			// and opening a card means switching back to the board.
			pinService.CanOpenCardProbe = () => true;

			// Ignores the card argument, shows the board, and reports success right away.
			pinService.OpenCardHandler = _ =>
			{
				ShowBoard();
				return Task.FromResult(true);
			};
		}

		PlayTourOnFirstLoad();
	}

	/// <summary>
	/// Clears the static callbacks so notices and open requests stop reaching a page that is no
	/// longer loaded.
	/// </summary>
	private void OnUnloaded(object sender, RoutedEventArgs e)
	{
		CorkboardDemo.Notice = null;
		CorkboardDemo.OpenCustomer = null;
	}

	/// <summary>
	/// When called off the UI thread, it posts itself to the dispatcher and returns.
	/// </summary>
	private void ShowToast(string message)
	{
		if (!DispatcherQueue.HasThreadAccess)
		{
			DispatcherQueue.TryEnqueue(() => ShowToast(message));

			return;
		}

		// The message also becomes the toast's automation name, so assistive tools read the
		// current text.
		_toastText.Text = message;
		AutomationProperties.SetName(_toast, message);
		_toast.Visibility = Visibility.Visible;

		// Restarting the timer makes the 4 seconds count from the newest message. A second message
		// after 3 seconds replaces the text and stays up for another 4.
		_toastTimer.Stop();
		_toastTimer.Start();
	}

	/// <summary>
	/// Gives the active tab the accent style and clears the other tab's style back to the default.
	/// </summary>
	private static void Select(Button on, Button off)
	{
		on.Style = (Style)Application.Current.Resources["AccentButtonStyle"];
		off.ClearValue(StyleProperty);
	}

	private void ShowBoard()
	{
		Select(_boardTab, _customerTab);

		// Assigns only when the host is showing something else, so repeated calls leave the
		// existing board in place.
		if (!ReferenceEquals(_host.Content, _board))
		{
			_host.Content = _board;
		}
	}

	/// <summary>
	/// An unknown entity id does nothing, so the tabs and the content stay as they were. A known id
	/// rebuilds the page each time, so the highlight always follows the latest orderId.
	/// </summary>
	private void ShowCustomer(int entityId, int orderId)
	{
		if (!MockCorkboardApi.DemoCustomers.TryGetValue(entityId, out var customer))
		{
			return;
		}

		Select(_customerTab, _boardTab);
		_host.Content = BuildCustomerPage(customer, orderId);
	}

	/// <summary>
	/// Stacks the title and pin button, a hint, a details card and an orders card. The ScrollViewer
	/// turns off horizontal scrolling, so text wraps to the width instead.
	/// </summary>
	private static UIElement BuildCustomerPage(MockCorkboardApi.DemoCustomer customer, int selectedOrderId)
	{
		var page = new StackPanel
		{
			Spacing = 16,
			MaxWidth = 760,
			Padding = new Thickness(16, 20, 16, 32),
			HorizontalAlignment = HorizontalAlignment.Stretch
		};

		AutomationProperties.SetAutomationId(page, "CorkDemoCustomerPage");

		var titleRow = new Grid { ColumnSpacing = 8 };
		titleRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
		titleRow.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

		var titleStack = new StackPanel();

		titleStack.Children.Add(new TextBlock
		{
			Text = "Customer",
			FontSize = 12,
			Opacity = 0.7
		});

		titleStack.Children.Add(new TextBlock
		{
			Text = customer.Name,
			FontSize = 24,
			FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
			TextWrapping = TextWrapping.WrapWholeWords
		});

		titleRow.Children.Add(titleStack);

		// The automation id CorkDemoPinCustomer is one of the anchors in tour step 3.
		var pin = PinButton(CorkboardPinTarget.ForEntity(customer.EntityId, customer.Name), "CorkDemoPinCustomer");
		Grid.SetColumn(pin, 1);
		titleRow.Children.Add(pin);

		page.Children.Add(titleRow);

		page.Children.Add(new TextBlock
		{
			Text = "Press the tack to pin this customer, or an order below, to your Corkboard.",
			Opacity = 0.75,
			TextWrapping = TextWrapping.WrapWholeWords
		});

		var details = new StackPanel { Spacing = 6 };
		details.Children.Add(Field("Contact", customer.Contact));
		details.Children.Add(Field("Address", customer.Address));
		details.Children.Add(Field("Phone", customer.Phone));
		page.Children.Add(Panel(details));

		var ordersStack = new StackPanel { Spacing = 2 };

		ordersStack.Children.Add(new TextBlock
		{
			Text = "Orders",
			FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
			FontSize = 16,
			Margin = new Thickness(0, 0, 0, 6)
		});

		foreach (var order in customer.Orders)
		{
			// Only an order whose OrderId equals selectedOrderId is drawn as selected.
			ordersStack.Children.Add(OrderRow(order, order.OrderId == selectedOrderId));
		}

		page.Children.Add(Panel(ordersStack));

		return new ScrollViewer { Content = page, HorizontalScrollMode = ScrollMode.Disabled };
	}

	/// <summary>
	/// Hands the button its pin target and tags it with the given automation id.
	/// </summary>
	private static CorkboardPinButton PinButton(CorkboardPinTarget target, string automationId)
	{
		var button = new CorkboardPinButton { VerticalAlignment = VerticalAlignment.Center };
		AutomationProperties.SetAutomationId(button, automationId);
		button.SetTarget(target);
		return button;
	}

	/// <summary>
	/// Card frame with the theme's stroke and fill, shared by the details section and the orders
	/// section.
	/// </summary>
	private static Border Panel(UIElement child)
	{
		return new Border
		{
			Child = child,
			Padding = new Thickness(16),
			CornerRadius = new CornerRadius(8),
			BorderThickness = new Thickness(1),
			BorderBrush = (Brush)Application.Current.Resources["CardStrokeColorDefaultBrush"],
			Background = (Brush)Application.Current.Resources["CardBackgroundFillColorDefaultBrush"]
		};
	}

	/// <summary>
	/// A fixed 80-pixel label column keeps values lined up from row to row. Values can be selected,
	/// for example to copy a phone number.
	/// </summary>
	private static Grid Field(string label, string value)
	{
		var grid = new Grid { ColumnSpacing = 12 };
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

		grid.Children.Add(new TextBlock
		{
			Text = label,
			Opacity = 0.7
		});

		var valueText = new TextBlock
		{
			Text = value,
			TextWrapping = TextWrapping.WrapWholeWords,
			IsTextSelectionEnabled = true
		};

		Grid.SetColumn(valueText, 1);
		grid.Children.Add(valueText);

		return grid;
	}

	/// <summary>
	/// Each pin id ends with the order id, so order 2042 gets CorkDemoPinOrder2042, which tour step
	/// 3 anchors to.
	/// </summary>
	private static Border OrderRow(MockCorkboardApi.DemoOrder order, bool selected)
	{
		var grid = new Grid { ColumnSpacing = 10 };
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

		var text = new StackPanel();

		text.Children.Add(new TextBlock
		{
			Text = $"Order #{order.OrderId}  ·  {order.Description}",
			FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
			TextWrapping = TextWrapping.WrapWholeWords
		});

		// Invariant culture keeps English month names whatever the user's culture is.
		text.Children.Add(new TextBlock
		{
			Text = $"{order.Date.ToString("MMM d, yyyy", System.Globalization.CultureInfo.InvariantCulture)}  ·  {order.Status}",
			FontSize = 12,
			Opacity = 0.7
		});

		grid.Children.Add(text);

		// Uses N2 with invariant culture, so a total of 1234.5 shows as $1,234.50.
		var total = new TextBlock
		{
			Text = "$" + order.Total.ToString("N2", System.Globalization.CultureInfo.InvariantCulture),
			VerticalAlignment = VerticalAlignment.Center
		};

		Grid.SetColumn(total, 1);
		grid.Children.Add(total);

		var pin = PinButton(CorkboardPinTarget.ForOrder(order.OrderId), $"CorkDemoPinOrder{order.OrderId}");
		Grid.SetColumn(pin, 2);
		grid.Children.Add(pin);

		// A selected row gets a 3-pixel accent bar on its left edge and a subtle background. Other
		// rows get no bar width and a transparent background.
		return new Border
		{
			Child = grid,
			Padding = new Thickness(10, 8, 6, 8),
			CornerRadius = new CornerRadius(4),
			BorderThickness = new Thickness(selected ? 3 : 0, 0, 0, 0),
			BorderBrush = (Brush)Application.Current.Resources["AccentFillColorDefaultBrush"],
			Background = selected
				? (Brush)Application.Current.Resources["SubtleFillColorSecondaryBrush"]
				: new SolidColorBrush(Microsoft.UI.Colors.Transparent)
		};
	}

	/// <summary>
	/// The welcome tour: six stops, with buttons to open and pin things.
	/// </summary>
	private static TeachingTourDto DemoTour()
	{
		// Anchor and select values are automation ids. Step 3 lists two ids separated by a comma,
		// and steps with no anchor keep a null AnchorId.
		return new TeachingTourDto
		{
			TourKey = "corkboard-demo",
			ControlKey = "CorkboardDemo",
			Title = "The Corkboard demo",
			Version = 1,
			IsPublished = true,
			Steps =
			[
				Step(1, "Welcome to the Corkboard",
					"This is the real Galtaro CRM app, running in your browser on made-up sample data. Nothing is saved: reload the page to start over."),

				Step(2, "Open the sample customer",
					"This button opens **Lakeside Pet Resort**, a sample customer with three orders. Every customer, order and appointment in Galtaro has a pin button that puts it on your board.",
					anchor: "CorkDemoCustomerTab"),

				Step(3, "Pin it to your board",
					"Press a tack to pin the customer or one of its orders. Add a note if you like, then watch the card fly up to the Corkboard button.",
					anchor: "CorkDemoPinCustomer, CorkDemoPinOrder2042",
					select: "CorkDemoCustomerTab"),

				Step(4, "Back to your Corkboard",
					"This button brings you back to the board, where your new card is waiting.",
					anchor: "CorkDemoBoardTab",
					select: "CorkDemoBoardTab"),

				Step(5, "Add your own notes",
					"**New note** pins a plain sticky note. Templates, Auto-arrange and search sit right beside it.",
					anchor: "CorkNewNoteButton"),

				Step(6, "Play with the cards",
					"- Click a card to blow it up and keep a note log\n- Drag it anywhere, or drop it on another card to clip a pile\n- Right-click it for red string, snooze, colors and more")
			]
		};
	}

	/// <summary>
	/// Anchor and select default to null when a step leaves them out.
	/// </summary>
	private static TeachingTourStepDto Step(int order, string title, string body, string anchor = null, string select = null)
	{
		return new TeachingTourStepDto
		{
			Order = order,
			Title = title,
			Body = body,
			AnchorId = anchor,
			SelectId = select
		};
	}

	/// <summary>
	/// Pressing it restarts the tour at any time. Its id lets clicks on it pass through the tour's
	/// press check.
	/// </summary>
	private Button BuildTourButton()
	{
		var button = new Button
		{
			Content = new FontIcon
			{
				Glyph = "\uE897",
				FontSize = 15,
				FontFamily = new FontFamily("ms-appx:///Uno.Fonts.Fluent/Fonts/uno-fluentui-assets.ttf")
			},
			Padding = new Thickness(8, 5, 8, 5),
			VerticalAlignment = VerticalAlignment.Center
		};

		AutomationProperties.SetAutomationId(button, TourButtonId);
		AutomationProperties.SetName(button, "Take the tour");
		ToolTipService.SetToolTip(button, "Take the tour");
		button.Click += (_, _) => StartTour();

		return button;
	}

	/// <summary>
	/// Builds the tour card, its popup, and a canvas to hold them, then adds the canvas to root
	/// last.
	/// </summary>
	private void AddTourLayer(Grid root)
	{
		// The tour popup lives in the tree, in a layer floating above the page.
		_tourCard = new FlyoutPresenter
		{
			Width = 360,
			MaxWidth = 360,
			Padding = new Thickness(16, 14, 16, 14),
			Background = (Brush)Application.Current.Resources["SystemFillColorCautionBackgroundBrush"]
		};

		AutomationProperties.SetAutomationId(_tourCard, "TourCard");
		// Scrolling is switched off in both directions, so the card grows to fit its content and
		// does not scroll inside its 360-pixel width.
		global::Microsoft.UI.Xaml.Controls.ScrollViewer.SetHorizontalScrollMode(_tourCard, ScrollMode.Disabled);
		global::Microsoft.UI.Xaml.Controls.ScrollViewer.SetHorizontalScrollBarVisibility(_tourCard, ScrollBarVisibility.Disabled);
		global::Microsoft.UI.Xaml.Controls.ScrollViewer.SetVerticalScrollMode(_tourCard, ScrollMode.Disabled);
		global::Microsoft.UI.Xaml.Controls.ScrollViewer.SetVerticalScrollBarVisibility(_tourCard, ScrollBarVisibility.Disabled);

		_tourPopup = new global::Microsoft.UI.Xaml.Controls.Primitives.Popup
		{
			// Clicks outside the card do not close the popup.
			IsLightDismissEnabled = false,
			Child = _tourCard
		};

		// Hit testing is off, so clicks pass through the empty canvas to the page below.
		_tourLayer = new Canvas
		{
			Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
			IsHitTestVisible = false,
			Visibility = Visibility.Collapsed
		};

		AutomationProperties.SetAutomationId(_tourLayer, "TourLayer");
		_tourLayer.Children.Add(_tourPopup);

		// Spanning both rows and sitting at ZIndex 1000 lets the layer cover the header and the
		// toast as well as the content.
		Grid.SetRowSpan(_tourLayer, 2);
		Canvas.SetZIndex(_tourLayer, 1000);
		root.Children.Add(_tourLayer);
	}

	/// <summary>
	/// The flag is set before the delay, so a second Loaded during the 1.2-second wait cannot start
	/// a second automatic tour.
	/// </summary>
	private async void PlayTourOnFirstLoad()
	{
		if (_tourPlayed)
		{
			return;
		}

		_tourPlayed = true;

		// Let the board finish its first layout and fly-in before spoiling it.
		await Task.Delay(1200);

		StartTour();
	}

	/// <summary>
	/// Does nothing if the layer has not been built or the tour service is missing. The host is
	/// created on the first successful call and reused for every replay after that.
	/// </summary>
	private void StartTour()
	{
		if (_tourLayer == null || _tourPopup == null || _tourCard == null)
		{
			return;
		}

		if (_tourHost == null)
		{
			var teachingTips = ServiceLocator.GetService<TeachingTipTourService>();

			if (teachingTips == null)
			{
				return;
			}

			// Falls back to the no-op NullLogger when no typed logger is registered.
			Microsoft.Extensions.Logging.ILogger logger = ServiceLocator.GetService<Microsoft.Extensions.Logging.ILogger<CorkboardDemoPage>>()
				?? (Microsoft.Extensions.Logging.ILogger)Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance;

			_tourHost = new TeachingTourHost(_tourLayer, _tourPopup, _tourCard, this, teachingTips, logger)
			{
				IsPressExempt = source => IsInside(source, TourButtonId),
				ReplayHint = "Press ? at the top right to see this tour again any time."
			};
		}

		// Start shows controls wherever they live: make sure the board is up.
		ShowBoard();

		// Builds a new tour object on each start.
		_tourHost.Start(DemoTour(), this);
	}

	/// <summary>
	/// Walks up from the pressed element through its visual parents and returns true when the
	/// element or any ancestor has the id. So a press on the icon inside the tour button still
	/// counts.
	/// </summary>
	private static bool IsInside(DependencyObject source, string automationId)
	{
		for (var element = source; element != null; element = VisualTreeHelper.GetParent(element))
		{
			if (element is FrameworkElement framework && AutomationProperties.GetAutomationId(framework) == automationId)
			{
				return true;
			}
		}

		return false;
	}
}
