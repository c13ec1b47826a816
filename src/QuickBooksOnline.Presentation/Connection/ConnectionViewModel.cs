/*
 * Exposes ConnectionModel to XAML binding. The protected constructor ties the view model to the
 * model's reactive source context and takes ownership of the model. It then links the two both
 * ways, wraps fourteen model states and feeds in Bindables, and wraps three model methods in async
 * commands. Properties read and write through their Bindable, and commands forward their
 * cancellation token to the model. The public constructor is the container's entry point and
 * builds the model from the same three services.
 */
using System;
using System.ComponentModel;
using Galtaro.Api.Client.Infrastructure;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Config;
using Uno.Extensions.Reactive.Core;

namespace QuickBooksOnline.Presentation.Connection;

// The bindable view model of ConnectionModel, in the shape the MVUX generator gives the other
// QuickBooks view models: one Bindable per public
// feed/state of the model, one command per public method, and the model's back reference.
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[Bindable(typeof(ConnectionModel))]
public partial class ConnectionViewModel : BindableViewModelBase
{
    public ConnectionViewModel(IGaltaroClient client, IQboCompanyContext companyContext, ILogger<ConnectionModel> logger)
        : this(new ConnectionModel(client, companyContext, logger))
    {
    }

    protected ConnectionViewModel(ConnectionModel model)
    {
        // GetOrCreate returns the model's context, creating one if needed. Set attaches that same
        // context to the view model, so feeds read through either object share one context, and
        // the commands run in it.
        var ctx = SourceContext.GetOrCreate(model);
        SourceContext.Set(this, ctx);
        // The model is registered for disposal with the view model, so disposing the view model
        // disposes the model.
        RegisterDisposable(model);
        __reactiveModel = model;
        // The model's back reference points here. Because that field is typed object, the model
        // holds no compile-time dependency on this class.
        model.__reactiveBindableViewModel = this;

        // The name passed to Property must equal the property's name, because that name is what
        // PropertyChanged reports when the feed pushes a new value. Status gets no Bindable of its
        // own, so bindings see it only through the derived feeds such as IsConnected and RealmId.
        _hasActiveCompany = new(Property(nameof(HasActiveCompany), model.HasActiveCompany));
        _isCheckingConnection = new(Property(nameof(IsCheckingConnection), model.IsCheckingConnection));
        _isAuthorizing = new(Property(nameof(IsAuthorizing), model.IsAuthorizing));
        _isDisconnecting = new(Property(nameof(IsDisconnecting), model.IsDisconnecting));
        _errorMessage = new(Property(nameof(ErrorMessage), model.ErrorMessage));
        _hasError = new(Property(nameof(HasError), model.HasError));
        _isConnected = new(Property(nameof(IsConnected), model.IsConnected));
        _showConnectedCard = new(Property(nameof(ShowConnectedCard), model.ShowConnectedCard));
        _showNotConnectedCard = new(Property(nameof(ShowNotConnectedCard), model.ShowNotConnectedCard));
        _canConnect = new(Property(nameof(CanConnect), model.CanConnect));
        _showSpinner = new(Property(nameof(ShowSpinner), model.ShowSpinner));
        _realmId = new(Property(nameof(RealmId), model.RealmId));
        _accessTokenExpiration = new(Property(nameof(AccessTokenExpiration), model.AccessTokenExpiration));
        _refreshTokenExpiration = new(Property(nameof(RefreshTokenExpiration), model.RefreshTokenExpiration));

        // Each command ignores its parameter and passes its cancellation token to the model
        // method. It reports failures through Command.DefaultErrorHandler and runs in the shared
        // context.
        RefreshAsync = new AsyncCommand(nameof(RefreshAsync), new CommandConfig
        {
            Execute = async (_, ct) => await model.RefreshAsync(ct),
        }, Command.DefaultErrorHandler, ctx);
        DisconnectAsync = new AsyncCommand(nameof(DisconnectAsync), new CommandConfig
        {
            Execute = async (_, ct) => await model.DisconnectAsync(ct),
        }, Command.DefaultErrorHandler, ctx);
        ResetAsync = new AsyncCommand(nameof(ResetAsync), new CommandConfig
        {
            Execute = async (_, ct) => await model.ResetAsync(ct),
        }, Command.DefaultErrorHandler, ctx);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    protected object? __reactiveModel;

    /// <summary>
    /// Typed access to the model for members that have no Bindable or command here, such as
    /// BeginAuthorizeAsync and Status.
    /// </summary>
    public ConnectionModel Model => (ConnectionModel)__reactiveModel!;

    private Bindable<bool> _hasActiveCompany;
    public bool HasActiveCompany { get => _hasActiveCompany.GetValue(); set => _hasActiveCompany.SetValue(value); }

    private Bindable<bool> _isCheckingConnection;
    public bool IsCheckingConnection { get => _isCheckingConnection.GetValue(); set => _isCheckingConnection.SetValue(value); }

    private Bindable<bool> _isAuthorizing;
    public bool IsAuthorizing { get => _isAuthorizing.GetValue(); set => _isAuthorizing.SetValue(value); }

    private Bindable<bool> _isDisconnecting;
    public bool IsDisconnecting { get => _isDisconnecting.GetValue(); set => _isDisconnecting.SetValue(value); }

    private Bindable<string?> _errorMessage;
    public string? ErrorMessage { get => _errorMessage.GetValue(); set => _errorMessage.SetValue(value); }

    private Bindable<bool> _hasError;
    public bool HasError { get => _hasError.GetValue(); set => _hasError.SetValue(value); }

    private Bindable<bool> _isConnected;
    public bool IsConnected { get => _isConnected.GetValue(); set => _isConnected.SetValue(value); }

    private Bindable<bool> _showConnectedCard;
    public bool ShowConnectedCard { get => _showConnectedCard.GetValue(); set => _showConnectedCard.SetValue(value); }

    private Bindable<bool> _showNotConnectedCard;
    public bool ShowNotConnectedCard { get => _showNotConnectedCard.GetValue(); set => _showNotConnectedCard.SetValue(value); }

    private Bindable<bool> _canConnect;
    public bool CanConnect { get => _canConnect.GetValue(); set => _canConnect.SetValue(value); }

    private Bindable<bool> _showSpinner;
    public bool ShowSpinner { get => _showSpinner.GetValue(); set => _showSpinner.SetValue(value); }

    private Bindable<string> _realmId;
    public string RealmId { get => _realmId.GetValue(); set => _realmId.SetValue(value); }

    private Bindable<string> _accessTokenExpiration;
    public string AccessTokenExpiration { get => _accessTokenExpiration.GetValue(); set => _accessTokenExpiration.SetValue(value); }

    private Bindable<string> _refreshTokenExpiration;
    public string RefreshTokenExpiration { get => _refreshTokenExpiration.GetValue(); set => _refreshTokenExpiration.SetValue(value); }

    /// <summary>
    /// The commands are assigned once in the constructor, and the private setter keeps callers from
    /// replacing them.
    /// </summary>
    public IAsyncCommand RefreshAsync { get; private set; }

    public IAsyncCommand DisconnectAsync { get; private set; }

    public IAsyncCommand ResetAsync { get; private set; }
}
