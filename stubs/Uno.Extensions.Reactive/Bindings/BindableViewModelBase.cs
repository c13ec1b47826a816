// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: the base of the generated view models.
using System.ComponentModel;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive.Dispatching;
using Uno.Extensions.Reactive.Events;
using Uno.Extensions.Reactive.Logging;

namespace Uno.Extensions.Reactive.Bindings;

/// <summary>
/// A view model over a model's feeds and states: <see cref="Property{T}"/> follows a feed and raises
/// PropertyChanged (on the UI thread of the creator, inline when there is none); writing the property writes the
/// state behind it. Disposing the view model stops following and disposes what was registered.
/// </summary>
public abstract class BindableViewModelBase : INotifyPropertyChanged, IAsyncDisposable
{
	private readonly UiDispatcher _dispatcher = UiDispatcher.ForCurrentThread();
	private readonly List<object> _disposables = new();
	private ILogger? _log;

	/// <inheritdoc />
	public event PropertyChangedEventHandler? PropertyChanged;

	/// <summary>Raises PropertyChanged for <paramref name="propertyName"/> ("" for all) on the UI thread.</summary>
	protected void RaisePropertyChanged(string propertyName)
		=> _dispatcher.Run(() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)));

	/// <summary>Relays a PropertyChanged of the model (for its members that are not feeds).</summary>
	protected void __Reactive_OnModelPropertyChanged(object? sender, PropertyChangedEventArgs args)
		=> RaisePropertyChanged(args.PropertyName ?? string.Empty);

	/// <summary>Disposes <paramref name="disposable"/> (IAsyncDisposable or IDisposable) with the view model.</summary>
	protected void RegisterDisposable(object? disposable)
	{
		if (disposable is IAsyncDisposable or IDisposable)
		{
			lock (_disposables)
			{
				_disposables.Add(disposable);
			}
		}
	}

	/// <summary>A property of the view model named <paramref name="propertyName"/> that follows <paramref name="feed"/>.</summary>
	protected BindablePropertyInfo<T> Property<T>(string propertyName, IFeed<T> feed)
	{
		var slot = new FeedSlot<T>(this, propertyName, feed);
		RegisterDisposable(feed.Subscribe(slot));
		return slot.Info;
	}

	/// <summary>The logger of the view model.</summary>
	protected ILogger __Reactive_Log() => _log ??= ReactiveLogging.For(GetType());

	/// <summary>
	/// Hot reload only (never in effect in the stand-in, see FeedConfiguration.EffectiveHotReload): moves bindable
	/// values from a replaced model to its update. Nothing to move: the stand-in never replaces models.
	/// </summary>
	protected void __Reactive_TryPatchBindableProperties(object? previousModel, object? updatedModel)
	{
	}

	/// <summary>
	/// Hot reload only: the arguments the model was built with. None recorded here.
	/// </summary>
	/// <remarks>
	/// Typed <c>dynamic</c> so that the generated overrides, which declare tuple arrays with many different element
	/// names, are all valid (covariant) overrides.
	/// </remarks>
	protected virtual dynamic? __Reactive_GetModelArguments() => null;

	/// <summary>Hot reload only: swaps in an updated model. Overridden by the generated view models.</summary>
	protected virtual void __Reactive_UpdateModel(object updatedModel)
	{
	}

	/// <inheritdoc />
	public async ValueTask DisposeAsync()
	{
		object[] disposables;
		lock (_disposables)
		{
			disposables = _disposables.ToArray();
			_disposables.Clear();
		}
		foreach (var disposable in disposables.Reverse())
		{
			switch (disposable)
			{
				case IAsyncDisposable asyncDisposable:
					await asyncDisposable.DisposeAsync();
					break;
				case IDisposable syncDisposable:
					syncDisposable.Dispose();
					break;
			}
		}
		GC.SuppressFinalize(this);
	}

	/// <summary>The last value of a feed, kept for the property; writing it writes the state behind it.</summary>
	private sealed class FeedSlot<T> : IFeedObserver<T>
	{
		private readonly BindableViewModelBase _owner;
		private readonly string _name;
		private readonly IFeed<T> _feed;
		private T _value = default!;

		public FeedSlot(BindableViewModelBase owner, string name, IFeed<T> feed)
		{
			_owner = owner;
			_name = name;
			_feed = feed;
			Info = new BindablePropertyInfo<T>(name, () => _value, Write);
		}

		public BindablePropertyInfo<T> Info { get; }

		public void OnUpdate(bool hasValue, T value, bool isLoading, Exception? error)
		{
			if (isLoading || error is not null)
			{
				return;
			}
			_owner._dispatcher.Run(() => Show(hasValue ? value : default!));
		}

		private void Write(T value)
		{
			if (!Show(value))
			{
				return;
			}
			if (_feed is IState<T> state)
			{
				Push(state, value);
			}
		}

		private async void Push(IState<T> state, T value)
		{
			try
			{
				await state.Update(_ => value, CancellationToken.None);
			}
			catch (Exception error)
			{
				_owner.__Reactive_Log().LogError(error, "Failed to write '{Property}' back to its state.", _name);
			}
		}

		private bool Show(T value)
		{
			if (EqualityComparer<T>.Default.Equals(_value, value))
			{
				return false;
			}
			_value = value;
			Info.RaiseChanged();
			_owner.RaisePropertyChanged(_name);
			return true;
		}
	}
}
