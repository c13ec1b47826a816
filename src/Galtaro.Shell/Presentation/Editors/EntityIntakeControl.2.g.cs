#pragma warning disable CS0105 // Ignore duplicate usings (from WUX and WinUI Usings.cs)
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Numerics;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Uno;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.UI;
using Uno.Extensions.Reactive.UI.Converters;
using Uno.Foundation.Logging;
using Uno.UI;
using Uno.UI.Xaml;
using Uno.UI.Xaml.Core;
using Uno.UI.Xaml.Input;
using Uno.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Uno.Toolkit.UI;
using Uno.UI.Extensions;
using Uno.UI.Toolkit;
using Uno.UI.Toolkit.Extensions;
using Colors = Microsoft.UI.Colors;
using Galtaro.Data.Dto.Entities;
using Uno.Extensions;
#pragma warning restore CS0105

namespace Galtaro.Shell.Presentation.Editors
{
	public sealed partial class EntityIntakeControl : global::Microsoft.UI.Xaml.Controls.UserControl
	{
		private sealed partial class ShellPresentationEditorsEntityIntakeControl_XamlApplyHandler
		{
			internal void ApplyMediumLayout(global::Microsoft.UI.Xaml.VisualState mediumLayout)
			{
				anje.__nameScope.RegisterName("MediumLayout", mediumLayout);
				__that.MediumLayout = mediumLayout;
				global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(mediumLayout, () =>
				{
					mediumLayout.Name = "MediumLayout";
					mediumLayout.Setters.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Setter
					{
						Target = new Microsoft.UI.Xaml.TargetPropertyPath(anje._DuplicatesColumnSubject, "Width"),
						Value = "360",
					}));
					mediumLayout.Setters.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Setter
					{
						Target = new Microsoft.UI.Xaml.TargetPropertyPath(anje._DuplicatesCardSubject, "(Microsoft.UI.Xaml.Controls:Grid.Row)"),
						Value = "0",
					}));
					mediumLayout.Setters.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Setter
					{
						Target = new Microsoft.UI.Xaml.TargetPropertyPath(anje._DuplicatesCardSubject, "(Microsoft.UI.Xaml.Controls:Grid.Column)"),
						Value = "1",
					}));
					mediumLayout.Setters.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Setter
					{
						Target = new Microsoft.UI.Xaml.TargetPropertyPath(anje._DuplicatesCardSubject, "(Microsoft.UI.Xaml.Controls:Grid.ColumnSpan)"),
						Value = "1",
					}));
					mediumLayout.Setters.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Setter
					{
						Target = new Microsoft.UI.Xaml.TargetPropertyPath(anje._DuplicatesCardSubject, "Margin"),
						Value = "0",
					}));
				});
			}

			internal void ApplyWideLayout(global::Microsoft.UI.Xaml.VisualState wideLayout)
			{
				anje.__nameScope.RegisterName("WideLayout", wideLayout);
				__that.WideLayout = wideLayout;
				global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(wideLayout, () =>
				{
					wideLayout.Name = "WideLayout";
					wideLayout.Setters.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Setter
					{
						Target = new Microsoft.UI.Xaml.TargetPropertyPath(anje._DuplicatesColumnSubject, "Width"),
						Value = "360",
					}));
					wideLayout.Setters.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Setter
					{
						Target = new Microsoft.UI.Xaml.TargetPropertyPath(anje._DuplicatesCardSubject, "(Microsoft.UI.Xaml.Controls:Grid.Row)"),
						Value = "0",
					}));
					wideLayout.Setters.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Setter
					{
						Target = new Microsoft.UI.Xaml.TargetPropertyPath(anje._DuplicatesCardSubject, "(Microsoft.UI.Xaml.Controls:Grid.Column)"),
						Value = "1",
					}));
					wideLayout.Setters.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Setter
					{
						Target = new Microsoft.UI.Xaml.TargetPropertyPath(anje._DuplicatesCardSubject, "(Microsoft.UI.Xaml.Controls:Grid.ColumnSpan)"),
						Value = "1",
					}));
					wideLayout.Setters.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Setter
					{
						Target = new Microsoft.UI.Xaml.TargetPropertyPath(anje._DuplicatesCardSubject, "Margin"),
						Value = "0",
					}));
					wideLayout.Setters.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Setter
					{
						Target = new Microsoft.UI.Xaml.TargetPropertyPath(anje._FormColumnBSubject, "Width"),
						Value = "*",
					}));
					wideLayout.Setters.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Setter
					{
						Target = new Microsoft.UI.Xaml.TargetPropertyPath(anje._FormColBSubject, "(Microsoft.UI.Xaml.Controls:Grid.Row)"),
						Value = "1",
					}));
					wideLayout.Setters.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Setter
					{
						Target = new Microsoft.UI.Xaml.TargetPropertyPath(anje._FormColBSubject, "(Microsoft.UI.Xaml.Controls:Grid.Column)"),
						Value = "1",
					}));
				});
			}

			internal void ApplyLayoutStates(global::Microsoft.UI.Xaml.VisualStateGroup layoutStates)
			{
				anje.__nameScope.RegisterName("LayoutStates", layoutStates);
				__that.LayoutStates = layoutStates;
			}

			internal void ApplyRoot(global::Microsoft.UI.Xaml.Controls.UserControl root)
			{
				anje.__nameScope.RegisterName("Root", root);
				__that.Root = root;
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(root, __baseUri_EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b);
				root.CreationComplete();
			}
		}

		private async Task EnsureDefaultContactsAsync()
		{
			if (_vm is null || Contacts.Count > 0)
			{
				return;
			}

			_contactTypes = await _vm.Model.ContactTypes;
			var typeIds = _contactTypes?.Take(4).Select(t => t.Id) ?? Array.Empty<int>();
			foreach (var typeId in typeIds)
			{
				Contacts.Add(new EntityContactRow(typeId));
			}
		}

		private async Task<IReadOnlyList<int>> GetSelectedTagIdsAsync()
		{
			if (_vm is null)
			{
				return Array.Empty<int>();
			}

			var tagIds = await (IFeed<ImmutableList<int>>)_vm.Model.SelectedTagIds;
			return tagIds?.ToList() ?? new List<int>();
		}

		private interface IEntityIntakeControl_Bindings
		{
			void Initialize();
			void Update();
			void UpdateResources();
			void StopTracking();
			void NotifyXLoad(string name);
		}
	}
}
