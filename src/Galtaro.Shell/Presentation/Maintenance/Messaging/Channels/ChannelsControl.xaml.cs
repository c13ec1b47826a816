/*
 * Shows SMS lines and email mailboxes in one list and opens the matching editor for the picked
 * row. OnLoaded resolves the API client once, reads the installed email providers, then fills the
 * list. Every later action returns early while no client was found. Selecting a row loads its
 * detail, and the shared user list is fetched on first need. Editor events reload or patch the
 * list. The _isApplyingRender flag lets code change the selection without the selection handler
 * reopening an editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Messaging.Email;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.Channels
{
	/// <summary>
	/// Master-detail management of messaging channels: SMS lines and email mailboxes in one list
	/// </summary>
	public sealed partial class ChannelsControl : UserControl, IClosableControl
	{
		private IGaltaroClient? _client;
		/// <summary>
		/// While true, ChannelList_SelectionChanged ignores selection changes made by code.
		/// </summary>
		private bool _isApplyingRender;
		private IReadOnlyList<UserSummaryDto> _allUsers = Array.Empty<UserSummaryDto>();
		/// <summary>
		/// Email providers reported by the server, handed to the email editor. It stays empty when
		/// the lookup fails.
		/// </summary>
		private HashSet<EmailProviderEnum> _installed = [];
		private List<ChannelRowVm> _rows = [];

		public ChannelsControl()
		{
			this.InitializeComponent();
			MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
			// Clearing the selection fires SelectionChanged with no added item, which returns
			// without touching the editor.
			MasterDetail.BackToMasterRequested += (_, _) => ChannelList.SelectedItem = null;
			SmsEditor.BusyChanged += (_, busy) => ShowBusy(busy);
			SmsEditor.Saved += OnSmsSaved;
			EmailEditor.BusyChanged += (_, busy) => ShowBusy(busy);
			// Reselects the saved mailbox without rerendering, so the open editor keeps its state
			// while the list refreshes.
			EmailEditor.Changed += async (_, dto) => await LoadChannelsAsync(dto.Id, rerenderDetail: false);
			EmailEditor.Deleted += async (_, _) =>
			{
				MasterDetail.ShowDetail(false);
				await LoadChannelsAsync();
			};
			EmailEditor.Cancelled += (_, _) =>
			{
				ChannelList.SelectedItem = null;
				MasterDetail.ShowDetail(false);
			};
			Loaded += OnLoaded;
		}

		public event EventHandler? CloseRequested;

		private async void OnLoaded(object sender, RoutedEventArgs e)
		{
			// Detached on first run so that reloading the control does not fetch everything again.
			Loaded -= OnLoaded;
			_client = Region.GetServiceProvider(this)?.GetRequiredService<Galtaro.Api.Client.Infrastructure.IGaltaroClient>();
			if (_client is null)
			{
				return;
			}

			try
			{
				var providers = await _client.GaltaroTenant.Messaging.GetEmailProvidersAsync();
				_installed = providers.ToHashSet();
			}
			catch
			{
				// A failed provider lookup leaves the email editor with no providers instead of
				// blocking the SMS list.
				_installed = [];
			}

			await LoadChannelsAsync(rerenderDetail: true);
		}

		/// <summary>
		/// Each source is read separately, so one failing still lets the other fill the list. SMS
		/// rows come first, then email rows, each sorted by name ignoring case.
		/// </summary>
		private async Task LoadChannelsAsync(int? reselectId = null, bool rerenderDetail = true)
		{
			if (_client is null)
			{
				return;
			}

			ShowBusy(true);
			try
			{
				var errors = new List<string>();

				// One row type drives the one list: both parts of the
				// merged read, SMS lines and email mailboxes alike.
				List<ChannelRowVm> rows = [];
				try
				{
					var sms = await _client.GaltaroTenant.Messaging.GetAllChannelsAsync();
					rows.AddRange(sms
						.OrderBy(c => c.Name, StringComparer.OrdinalIgnoreCase)
						.Select(ChannelRowVm.FromSms));
				}
				catch (Exception exception)
				{
					errors.Add($"SMS lines: {exception.Message}");
				}

				try
				{
					var email = await _client.GaltaroTenant.Messaging.GetEmailChannelsAsync();
					rows.AddRange(email
						.OrderBy(c => c.Name, StringComparer.OrdinalIgnoreCase)
						.Select(ChannelRowVm.FromEmail));
				}
				catch (Exception exception)
				{
					errors.Add($"Email channels: {exception.Message}");
				}

				_rows = rows;
				_isApplyingRender = true;
				try
				{
					ChannelList.ItemsSource = rows;
					// Example: Changed with Id 7 and rerenderDetail false selects row 7 while the
					// flag is set, so the handler returns early. With rerenderDetail true, the
					// flag is dropped for that one assignment and the detail reloads. If no row
					// has that Id, the selection becomes null.
					if (reselectId is { } id)
					{
						var row = rows.FirstOrDefault(r => r.Id == id);
						if (rerenderDetail)
						{
							_isApplyingRender = false;
							ChannelList.SelectedItem = row;
							_isApplyingRender = true;
						}
						else
						{
							ChannelList.SelectedItem = row;
						}
					}
				}
				finally
				{
					_isApplyingRender = false;
				}

				// The message is set either way but is only shown when there are no rows. A
				// partial failure with some rows loaded stays hidden.
				EmptyLabel.Text = errors.Count > 0
					? $"The channel list could not be loaded. {string.Join(" ", errors)}"
					: "No channels yet. Add a mailbox or the platform sender.";
				EmptyLabel.Visibility = rows.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
			}
			finally
			{
				ShowBusy(false);
			}
		}

		private async void ChannelList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (_isApplyingRender)
			{
				return;
			}

			// Deselects (blank space in the list, the deselect after Delete)
			// fire here too and must not reload the open editor.
			if (e.AddedItems.FirstOrDefault() is not ChannelRowVm picked)
			{
				return;
			}

			if (_client is null)
			{
				return;
			}

			ShowBusy(true);
			try
			{
				await EnsureUsersAsync();
				// Email rows fetch full detail from the server, while SMS rows are edited from the
				// row itself.
				if (picked.Kind == ChannelKindEnum.Email)
				{
					var detail = await _client.GaltaroTenant.Messaging.GetEmailChannelAsync(picked.Id);
					ShowEditor(email: true);
					await EmailEditor.LoadAsync(_client, detail, isNew: false, _allUsers, _installed);
				}
				else
				{
					ShowEditor(email: false);
					await SmsEditor.LoadAsync(_client, picked, _allUsers);
				}

				MasterDetail.ShowDetail(true);
			}
			catch (Exception exception)
			{
				await ShowErrorAsync("Could not load the channel", exception.Message);
			}
			finally
			{
				ShowBusy(false);
			}
		}

		private async void OnAddEmailClicked(object sender, RoutedEventArgs e)
		{
			if (_client is null)
			{
				return;
			}

			// Clears any highlighted row so the list does not point at an old channel while a new
			// mailbox is being edited.
			_isApplyingRender = true;
			try
			{
				ChannelList.SelectedItem = null;
			}
			finally
			{
				_isApplyingRender = false;
			}

			ShowBusy(true);
			try
			{
				await EnsureUsersAsync();
				ShowEditor(email: true);
				await EmailEditor.LoadAsync(_client, EmailChannelEditor.NewChannel(), isNew: true, _allUsers, _installed);
				MasterDetail.ShowDetail(true);
			}
			catch (Exception exception)
			{
				await ShowErrorAsync("Could not open a new mailbox", exception.Message);
			}
			finally
			{
				ShowBusy(false);
			}
		}

		private void OnSmsSaved(object sender, MessageTypeFlags types)
		{
			// Keep the row's badges in step without a server reload.
			if (ChannelList.SelectedItem is ChannelRowVm { Kind: ChannelKindEnum.Sms } row)
			{
				row.Types = types;
			}
		}

		private async Task EnsureUsersAsync()
		{
			// An empty list counts as not yet loaded, so it is requested again on the next call.
			if (_client is null || _allUsers.Count > 0)
			{
				return;
			}

			_allUsers = await _client.GaltaroTenant.User.ListAsync();
		}

		private void ShowEditor(bool email)
		{
			EmailEditor.Visibility = email ? Visibility.Visible : Visibility.Collapsed;
			SmsEditor.Visibility = email ? Visibility.Collapsed : Visibility.Visible;
		}

		private void ShowBusy(bool busy)
		{
			BusyRing.IsActive = busy;
			BusyRing.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
		}

		private async Task ShowErrorAsync(string title, string message)
		{
			ContentDialog dialog = new()
			{
				Title = title,
				Content = message,
				CloseButtonText = "OK",
				XamlRoot = XamlRoot,
			};
			// Applies the shared dialog style before showing the dialog. XamlRoot ties the dialog
			// to this control's window.
			ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
			await dialog.ShowAsync();
		}
	}
}
