/*
 * Shows hub messages as a stack of toast cards, newest first, bound to an observable list; each
 * card's own timer removes it after eight seconds, unless the close button or more than six cards
 * remove it sooner.
 */
using System.Collections.ObjectModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Services.Hub;

namespace Galtaro.Shell.Presentation.Shared;

public sealed partial class HubToastHost : UserControl
{
    private const int MaxCards = 6;
    private const double HoldMs = 8000;
    private readonly ObservableCollection<ToastCardVm> _cards = [];

    public HubToastHost()
    {
        InitializeComponent();
        Items.ItemsSource = _cards;
    }

    public void Enqueue(HubToastMessage msg)
    {
        try
        {
            var vm = new ToastCardVm(msg);
            _cards.Insert(0, vm);
            while (_cards.Count > MaxCards) Remove(_cards[^1]);

            var timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(HoldMs) };
            timer.Tick += (_, _) => { timer.Stop(); Remove(vm); };
            vm.Timer = timer;
            timer.Start();
        }
        catch { }
    }

    private void Remove(ToastCardVm vm)
    {
        // Stopping the timer keeps a card that was closed or pushed out from ticking again later.
        vm.Timer?.Stop();
        _cards.Remove(vm);
    }

    private void OnCloseCard(object sender, RoutedEventArgs e)
    {
        // Only a sender whose Tag holds the card's view model removes anything; other senders are
        // ignored.
        if (sender is FrameworkElement fe && fe.Tag is ToastCardVm vm) Remove(vm);
    }
}
