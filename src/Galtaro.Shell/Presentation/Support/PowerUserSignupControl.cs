/*
 * A user control that, once loaded, fetches the tenant's capability choices, shows one check box
 * per choice and fills in any existing power-user application. Submitting reads the ticked boxes
 * back through their Tag ids, sends them with the introduction text and reports the outcome in
 * StatusText. Submit depends on the boxes that LoadAsync has built.
 */
using System;
using System.Collections.Immutable;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Support;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Support
{
	public sealed partial class PowerUserSignupControl : UserControl
	{
		private ImmutableList<TenantCapabilityChoiceDto> _capabilities = ImmutableList<TenantCapabilityChoiceDto>.Empty;

		public PowerUserSignupControl()
		{
			InitializeComponent();
			// Loaded can fire more than once, so LoadAsync clears the list before rebuilding it to
			// avoid duplicate boxes.
			Loaded += async (_, _) => await LoadAsync();
		}

		private async Task LoadAsync()
		{
			var client = ServiceLocator.GetService<IGaltaroClient>();
			// Without a client, no boxes are built and submit is disabled.
			if (client is null)
			{
				StatusText.Text = "API client unavailable.";
				SubmitButton.IsEnabled = false;
				return;
			}

			try
			{
				_capabilities = await client.GaltaroTenant.Support.GetMyTenantCapabilitiesAsync();
				CapabilityList.Children.Clear();
				foreach (var capability in _capabilities)
				{
					// The Tag holds the capability id as an int; pre-fill and submit match only
					// boxes whose Tag is an int.
					CapabilityList.Children.Add(new CheckBox
					{
						Content = capability.Key,
						Tag = capability.CapabilityId,
					});
				}

				var application = await client.GaltaroTenant.Support.GetMyPowerUserApplicationAsync();
				// A null application leaves every box unticked and the status text unchanged.
				if (application is not null)
				{
					IntroTextBox.Text = application.IntroductionMarkdown ?? string.Empty;
					foreach (var child in CapabilityList.Children)
					{
						if (child is CheckBox box && box.Tag is int id && application.CapabilityIds.Contains(id))
						{
							box.IsChecked = true;
						}
					}

					// IsActive takes precedence: inactive with ApprovedTime set shows "Previously
					// rejected.", inactive without it shows "Pending review."
					StatusText.Text = application.IsActive
						? "Active power user."
						: application.ApprovedTime.HasValue
							? "Previously rejected."
							: "Pending review.";
				}
			}
			catch (Exception ex)
			{
				StatusText.Text = "Load failed: " + ex.Message;
			}
		}

		private async void OnSubmitClicked(object sender, RoutedEventArgs e)
		{
			var client = ServiceLocator.GetService<IGaltaroClient>();
			if (client is null)
			{
				return;
			}

			var selectedIds = ImmutableList.CreateBuilder<int>();
			foreach (var child in CapabilityList.Children)
			{
				// A null IsChecked counts as unticked.
				if (child is CheckBox box && box.IsChecked.GetValueOrDefault() && box.Tag is int id)
				{
					selectedIds.Add(id);
				}
			}

			// Submit stays disabled during the request, and the finally block turns it back on
			// after success or failure.
			SubmitButton.IsEnabled = false;
			StatusText.Text = "Submitting...";
			try
			{
				var result = await client.GaltaroTenant.Support.SignupPowerUserAsync(new PowerUserSignupDto
				{
					IntroductionMarkdown = IntroTextBox.Text ?? string.Empty,
					CapabilityIds = selectedIds.ToImmutable(),
				});
				StatusText.Text = result.IsActive ? "Active power user." : "Submitted — pending DAI review.";
			}
			catch (Exception ex)
			{
				StatusText.Text = "Submit failed: " + ex.Message;
			}
			finally
			{
				SubmitButton.IsEnabled = true;
			}
		}
	}
}
