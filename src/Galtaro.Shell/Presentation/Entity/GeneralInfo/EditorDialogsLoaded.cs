#nullable enable
using System;
using Microsoft.UI.Xaml;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

// The Loaded handlers that the two editor dialogs' constructors subscribe.
public sealed partial class AddressEditorDialog
{
	private void OnLoaded(object sender, RoutedEventArgs e)
	{
		Editor.Changed -= OnEditorChanged;
		Editor.Changed += OnEditorChanged;
		IsPrimaryButtonEnabled = Editor.IsDirty;
	}
}

public sealed partial class GroupEditorDialog
{
	private void OnLoaded(object sender, RoutedEventArgs e)
	{
		// The selection the dialog opens with is the baseline; Save enables only once it changes.
		_baseline = CurrentSignature();
		RecomputeDirty();
	}
}
