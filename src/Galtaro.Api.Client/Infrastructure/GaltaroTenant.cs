/*
 * Presents one tenant's API as a set of area objects and acts as the IAuthenticatedWebClient those
 * areas call through. The constructor stores the wrapped client and tenant key, then builds each
 * area with this instance. An area's request therefore reaches one of the explicit interface
 * methods here, which prepend _urlPrefix to the relative URL and forward the call, with its other
 * arguments unchanged, to the wrapped client. Results, including faulted tasks, come back from the
 * wrapped client untouched. Areas built on GaltaroTenantAreaBase add their own area path first,
 * and then _urlPrefix is placed in front of that here.
 */
using Galtaro.Api.Client.Areas.Ai;
using Galtaro.Api.Client.Areas.ActionQueues;
using Galtaro.Api.Client.Areas.Accounting;
using Galtaro.Api.Client.Areas.QuickBooksOnline;
using Galtaro.Api.Client.Areas.Auth;
using Galtaro.Api.Client.Areas.Capabilities;
using Galtaro.Api.Client.Areas.Clock;
using Galtaro.Api.Client.Areas.WhatsNew;
using Galtaro.Api.Client.Areas.KnowledgeBase;
using Galtaro.Api.Client.Areas.Blog;
using Galtaro.Api.Client.Areas.TeachingTips;
using Galtaro.Api.Client.Areas.Company;
using Galtaro.Api.Client.Areas.ConsumerAccount;
using Galtaro.Api.Client.Areas.ConsumerAction;
using Galtaro.Api.Client.Areas.Corkboard;
using Galtaro.Api.Client.Areas.Documents;
using Galtaro.Api.Client.Areas.ESignature;
using Galtaro.Api.Client.Areas.Entity;
using Galtaro.Api.Client.Areas.Event;
using Galtaro.Api.Client.Areas.Geography;
using Galtaro.Api.Client.Areas.Import;
using Galtaro.Api.Client.Areas.Jobs;
using Galtaro.Api.Client.Areas.Layouts;
using Galtaro.Api.Client.Areas.Location;
using Galtaro.Api.Client.Areas.LookupAdmin;
using Galtaro.Api.Client.Areas.MessageTemplate;
using Galtaro.Api.Client.Areas.Messaging;
using Galtaro.Api.Client.Areas.Meta;
using Galtaro.Api.Client.Areas.MeetingScheduler;
using Galtaro.Api.Client.Areas.Merge;
using Galtaro.Api.Client.Areas.Navigation;
using Galtaro.Api.Client.Areas.Order;
using Galtaro.Api.Client.Areas.PurchaseOrder;
using Galtaro.Api.Client.Areas.Payment;
using Galtaro.Api.Client.Areas.PaymentProviders;
using Galtaro.Api.Client.Areas.PetContainment;
using Galtaro.Api.Client.Areas.Permission;
using Galtaro.Api.Client.Areas.Inventory;
using Galtaro.Api.Client.Areas.Product;
using Galtaro.Api.Client.Areas.ProspectSignup;
using Galtaro.Api.Client.Areas.Recurring;
using Galtaro.Api.Client.Areas.Reporting;
using Galtaro.Api.Client.Areas.Role;
using Galtaro.Api.Client.Areas.Sandbox;
using Galtaro.Api.Client.Areas.Scheduler;
using Galtaro.Api.Client.Areas.Search;
using Galtaro.Api.Client.Areas.Setting;
using Galtaro.Api.Client.Areas.Support;
using Galtaro.Api.Client.Areas.Pipelines;
using Galtaro.Api.Client.Areas.TenantAccess;
using Galtaro.Api.Client.Areas.TenantAdmin;
using Galtaro.Api.Client.Areas.User;

namespace Galtaro.Api.Client.Infrastructure;

public class GaltaroTenant : IAuthenticatedWebClient
{
	/// <summary>
	/// The client that actually sends requests. Every interface method below delegates to it, so it
	/// must be set before any area issues a call.
	/// </summary>
	private IAuthenticatedWebClient _client;
	/// <summary>
	/// Prepended to every relative URL by each forwarding method. It starts empty, so an area URL
	/// such as "security/login" reaches the wrapped client as "security/login", unchanged.
	/// </summary>
	private string _urlPrefix = string.Empty;
	/// <summary>
	/// Kept for callers that need to know which tenant this object serves. The forwarding methods
	/// do not add it to URLs or arguments.
	/// </summary>
	public string TenantKey { get; }

	/// <summary>
	/// The wrapped client and tenant key are stored as given, then each area is constructed with
	/// this same instance, so all areas share one wrapped client and one tenant key.
	/// </summary>
	public GaltaroTenant(IAuthenticatedWebClient client, string tenantKey)
	{
		_client = client;
		TenantKey = tenantKey;
		// _client and TenantKey are assigned before this line, so the instance handed to the areas
		// already has them set. The target-typed new(this) requires each area type to have a
		// constructor that accepts this object.
		TenantAdmin = new(this);
		Auth = new(this);
		ConsumerAction = new(this);
		ConsumerAccount = new(this);
		ConsumerPortal = new(this);
		Capabilities = new(this);
		Clock = new(this);
		WhatsNew = new(this);
		KnowledgeBase = new(this);
		Blog = new(this);
		TeachingTips = new(this);
		Import = new(this);
		Ai = new(this);
		Document = new(this);
		Entity = new(this);
		ESignature = new(this);
		Event = new(this);
		Geography = new(this);
		InventoryMove = new(this);
		InventoryPhysical = new(this);
		Jobs = new(this);
		Layout = new(this);
		Location = new(this);
		LookupAdmin = new(this);
		MessageTemplate = new(this);
		Messaging = new(this);
		Meta = new(this);
		Navigation = new(this);
		Order = new(this);
		PurchaseOrder = new(this);
		Payment = new(this);
		PaymentProviders = new(this);
		PetContainment = new(this);
		Permission = new(this);
		Merge = new(this);
		Product = new(this);
		Recurring = new(this);
		Reporting = new(this);
		QueryDefinitions = new(this);
		ActionQueues = new(this);
		Pipelines = new(this);
		Opportunities = new(this);
		Corkboard = new(this);
		Accounting = new(this);
		QuickBooksOnline = new(this);
		Role = new(this);
		Sandbox = new(this);
		Scheduler = new(this);
		Company = new(this);
		MeetingScheduler = new(this);
		ProspectSignup = new(this);
		Search = new(this);
		Support = new(this);
		TenantAccess = new(this);
		User = new(this);
		Setting = new(this);
	}

	/// <summary>
	/// Each area property is get-only and created once in the constructor, so every access returns
	/// the same area instance for the lifetime of this tenant object.
	/// </summary>
	public TenantAdminArea TenantAdmin { get; }
	public AuthArea Auth { get; }
	public ConsumerActionArea ConsumerAction { get; }
	public ConsumerAccountArea ConsumerAccount { get; }
	public ConsumerPortalArea ConsumerPortal { get; }
	public CapabilitiesArea Capabilities { get; }
	public ClockArea Clock { get; }
	public WhatsNewArea WhatsNew { get; }
	public KnowledgeBaseArea KnowledgeBase { get; }
	public BlogArea Blog { get; }
	public TeachingTipsArea TeachingTips { get; }
	public ImportArea Import { get; }
	public AiArea Ai { get; }
	public DocumentArea Document { get; }
	public EntityArea Entity { get; }
	public ESignatureArea ESignature { get; }
	public EventArea Event { get; }
	public GeographyArea Geography { get; }
	public InventoryMoveArea InventoryMove { get; }
	public InventoryPhysicalArea InventoryPhysical { get; }
	public JobsArea Jobs { get; }
	public LocationArea Location { get; }
	public LayoutArea Layout { get; }
	public LookupAdminArea LookupAdmin { get; }
	public MessageTemplateArea MessageTemplate { get; }
	public MessagingArea Messaging { get; }
	public MetaArea Meta { get; }
	public NavigationArea Navigation { get; }
	public OrderArea Order { get; }
	public PurchaseOrderArea PurchaseOrder { get; }
	public PaymentArea Payment { get; }
	public PaymentProviderArea PaymentProviders { get; }
	public PetContainmentArea PetContainment { get; }
	public PermissionArea Permission { get; }
	public MergeArea Merge { get; }
	public ProductArea Product { get; }
	public RecurringArea Recurring { get; }
	public ReportingArea Reporting { get; }
	public QueryDefinitionsArea QueryDefinitions { get; }
	public ActionQueuesArea ActionQueues { get; }
	public PipelinesArea Pipelines { get; }
	public OpportunitiesArea Opportunities { get; }
	public CorkboardArea Corkboard { get; }
	public AccountingArea Accounting { get; }
	public QuickBooksOnlineArea QuickBooksOnline { get; }
	public RoleArea Role { get; }
	public SandboxArea Sandbox { get; }
	public SchedulerArea Scheduler { get; }
	public CompanyArea Company { get; }
	public MeetingSchedulerArea MeetingScheduler { get; }
	public ProspectSignupArea ProspectSignup { get; }
	public SearchArea Search { get; }
	public SupportArea Support { get; }
	public TenantAccessArea TenantAccess { get; }
	public UserArea User { get; }
	public SettingArea Setting { get; }

	/// <summary>
	/// These forwarding methods are explicitly implemented, so they can be reached only through an
	/// IAuthenticatedWebClient reference, such as the one the areas hold, and not as public members
	/// of GaltaroTenant. For such calls, optional-parameter defaults come from the interface
	/// declaration, not from this class.
	/// </summary>
	Task<TResponse> IAuthenticatedWebClient.GetAsync<TResponse>(string relativeUrl, object? queryParameters, TimeSpan? timeout)
		=> _client.GetAsync<TResponse>(_urlPrefix + relativeUrl, queryParameters, timeout);

	Task<TResponse> IAuthenticatedWebClient.PutAsync<TResponse>(string relativeUrl, object request)
				=> _client.PutAsync<TResponse>(_urlPrefix + relativeUrl, request);

	Task<TResponse> IAuthenticatedWebClient.PostAsync<TResponse>(string relativeUrl, object request, TimeSpan? timeout)
		=> _client.PostAsync<TResponse>(_urlPrefix + relativeUrl, request, timeout);

	Task<TResponse> IAuthenticatedWebClient.PatchAsync<TResponse>(string relativeUrl, object request)
		=> _client.PatchAsync<TResponse>(_urlPrefix + relativeUrl, request);

	Task<TResponse> IAuthenticatedWebClient.DeleteAsync<TResponse>(string relativeUrl, object? queryParameters)
		=> _client.DeleteAsync<TResponse>(_urlPrefix + relativeUrl, queryParameters);

	Task IAuthenticatedWebClient.PostAsync(string relativeUrl, object? request)
		=> _client.PostAsync(_urlPrefix + relativeUrl, request);

	Task IAuthenticatedWebClient.PutAsync(string relativeUrl, object? request)
		=> _client.PutAsync(_urlPrefix + relativeUrl, request);

	Task IAuthenticatedWebClient.PatchAsync(string relativeUrl, object? request)
		=> _client.PatchAsync(_urlPrefix + relativeUrl, request);

	Task IAuthenticatedWebClient.DeleteAsync(string relativeUrl, object? queryParameters)
		=> _client.DeleteAsync(_urlPrefix + relativeUrl, queryParameters);

	/// <summary>
	/// The content factory and cancellation token are passed through untouched, and the
	/// HttpResponseMessage is returned as received rather than deserialized here.
	/// </summary>
	Task<System.Net.Http.HttpResponseMessage> IAuthenticatedWebClient.PostStreamingAsync(
		string relativeUrl, Func<System.Net.Http.HttpContent> createContent, CancellationToken ct)
		=> _client.PostStreamingAsync(_urlPrefix + relativeUrl, createContent, ct);

	/// <summary>
	/// The tuple from the wrapped client, holding the body and its NotModified flag, is returned as
	/// is; only the URL is changed.
	/// </summary>
	Task<(TResponse Body, bool NotModified)> IAuthenticatedWebClient.GetAllowNotModifiedAsync<TResponse>(
		string relativeUrl, object? queryParameters)
		=> _client.GetAllowNotModifiedAsync<TResponse>(_urlPrefix + relativeUrl, queryParameters);

	/// <summary>
	/// File uploads keep the field name, file name, bytes, content type and extra form fields
	/// exactly as given; only the URL gains _urlPrefix. The PUT variant below follows the same
	/// rule.
	/// </summary>
	Task<TResponse> IAuthenticatedWebClient.PostFileAsync<TResponse>(
		string relativeUrl, string fileFieldName, string fileName,
		byte[] content, string contentType,
		IReadOnlyDictionary<string, string>? formFields)
		=> _client.PostFileAsync<TResponse>(_urlPrefix + relativeUrl, fileFieldName, fileName, content, contentType, formFields);

	Task<TResponse> IAuthenticatedWebClient.PutFileAsync<TResponse>(
		string relativeUrl, string fileFieldName, string fileName,
		byte[] content, string contentType,
		IReadOnlyDictionary<string, string>? formFields)
		=> _client.PutFileAsync<TResponse>(_urlPrefix + relativeUrl, fileFieldName, fileName, content, contentType, formFields);
}
