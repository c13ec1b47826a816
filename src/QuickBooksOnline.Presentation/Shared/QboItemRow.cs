using Galtaro.Data.Dto.QuickBooksOnline;

namespace QuickBooksOnline.Presentation.Shared;

/// <summary>
/// A product the loaded documents use, as preflight reports it: whether it exists in QuickBooks,
/// the income / COGS / asset accounts it is created with, the inventory start-date offer, and the
/// fix for an item linked to a QuickBooks Group (bundle) item.
/// </summary>
public sealed class QboItemRow : QboResolvableRowBase
{
	private string? _accountingId;
	private bool _needsCreate;
	private string? _incomeAccountId;
	private string? _incomeAccountName;
	private string? _cogsAccountId;
	private string? _cogsAccountName;
	private string? _assetAccountId;
	private string? _assetAccountName;
	private bool _backdateInventoryStart;
	private IReadOnlyList<QboAccountDto> _incomeAccounts = Array.Empty<QboAccountDto>();
	private IReadOnlyList<QboAccountDto> _cogsAccounts = Array.Empty<QboAccountDto>();
	private IReadOnlyList<QboAccountDto> _assetAccounts = Array.Empty<QboAccountDto>();
	private IReadOnlyList<QboAccountDto> _expenseAccounts = Array.Empty<QboAccountDto>();
	private bool _isLinkedToBundle;
	private string? _bundleId;
	private string? _bundleName;
	private string? _suggestedItemName;
	private string? _suggestedBundleName;
	private QboBundleLinkRemedy? _bundleRemedy;
	private string? _bundleNewName;

	public QboItemRow(QboPreflightItemDto dto)
	{
		ProductCompanyId = dto.ProductCompanyId;
		Name = dto.Name;
		Sku = dto.Sku;
		ProductType = dto.ProductType;
		Description = dto.Description;
		NeedsAccountConfig = dto.NeedsAccountConfig;
		WillCreateAsNonInventory = dto.WillCreateAsNonInventory;
		ProposedInventoryStartDate = dto.ProposedInventoryStartDate;
		OrdersBlockedWithoutBackdate = dto.OrdersBlockedWithoutBackdate;
		_accountingId = dto.AccountingId;
		_needsCreate = dto.NeedsCreate;
		_incomeAccountId = dto.IncomeAccountId;
		_incomeAccountName = dto.IncomeAccountName;
		_cogsAccountId = dto.CogsAccountId;
		_cogsAccountName = dto.CogsAccountName;
		_assetAccountId = dto.AssetAccountId;
		_assetAccountName = dto.AssetAccountName;
		// Offered start dates are taken by default: without the backdate the listed orders can't post.
		_backdateInventoryStart = dto.ProposedInventoryStartDate.HasValue;
	}

	public int ProductCompanyId { get; }
	public string Name { get; }
	public string? Sku { get; }
	public string? ProductType { get; }
	public string? Description { get; }
	public bool HasDescription => !string.IsNullOrWhiteSpace(Description);
	public bool NeedsAccountConfig { get; }
	public bool WillCreateAsNonInventory { get; }
	public DateOnly? ProposedInventoryStartDate { get; }
	public int OrdersBlockedWithoutBackdate { get; }

	public override int ResolveEntityId => ProductCompanyId;

	public override string StatusLabel =>
		NeedsCreate ? "Not in QBO" : NeedsAccountConfig ? "Needs accounts" : "Ready";

	public string? AccountingId
	{
		get => _accountingId;
		private set => SetField(ref _accountingId, value);
	}

	public bool NeedsCreate
	{
		get => _needsCreate;
		private set
		{
			if (SetField(ref _needsCreate, value))
			{
				OnPropertyChanged(nameof(StatusLabel));
				NotifyAccounts();
				NotifyStatus();
			}
		}
	}

	/// <summary>The item already exists in QuickBooks: it is linked, not created.</summary>
	public void MarkFoundInQbo(string qboItemId)
	{
		AccountingId = qboItemId;
		NeedsCreate = false;
	}

	// ---- Item type ----

	/// <summary>Inventory and serialized products are stock items; non-inventory and service items are not.</summary>
	public bool IsInventory => ProductType is not null
		&& ProductType != "Non-Inventory" && ProductType != "Service";

	public bool IsNonInventory => !IsInventory;

	/// <summary>Stock items need COGS and asset accounts unless the plan makes them non-inventory items.</summary>
	public bool NeedsInventoryAccounts => IsInventory && !WillCreateAsNonInventory;

	public bool HasInventoryDowngradeNote => IsInventory && WillCreateAsNonInventory;

	public string InventoryDowngradeNote => HasInventoryDowngradeNote
		? "Created in QuickBooks as a non-inventory item: this QuickBooks plan doesn't track inventory."
		: string.Empty;

	// ---- Inventory start date ----

	public bool HasInventoryStartDateOffer => ProposedInventoryStartDate.HasValue;

	public bool BackdateInventoryStart
	{
		get => _backdateInventoryStart;
		set => SetField(ref _backdateInventoryStart, value);
	}

	public string InventoryStartDateNote => ProposedInventoryStartDate is { } date
		? OrdersBlockedWithoutBackdate > 0
			? $"Starts tracking on {date:d} so {OrdersBlockedWithoutBackdate} earlier order(s) can post to this item."
			: $"Starts tracking on {date:d}."
		: string.Empty;

	// ---- Accounts ----

	public string? IncomeAccountId
	{
		get => _incomeAccountId;
		set { if (SetField(ref _incomeAccountId, value)) NotifyAccounts(); }
	}

	public string? IncomeAccountName
	{
		get => _incomeAccountName;
		set { if (SetField(ref _incomeAccountName, value)) OnPropertyChanged(nameof(IncomeAccountPlaceholder)); }
	}

	/// <summary>Holds the COGS account of a stock item, or the expense account of any other item.</summary>
	public string? CogsAccountId
	{
		get => _cogsAccountId;
		set { if (SetField(ref _cogsAccountId, value)) NotifyAccounts(); }
	}

	public string? CogsAccountName
	{
		get => _cogsAccountName;
		set
		{
			if (SetField(ref _cogsAccountName, value))
			{
				OnPropertyChanged(nameof(CogsAccountPlaceholder));
				OnPropertyChanged(nameof(ExpenseAccountPlaceholder));
			}
		}
	}

	public string? AssetAccountId
	{
		get => _assetAccountId;
		set
		{
			if (SetField(ref _assetAccountId, value))
			{
				NotifyAccounts();
				OnPropertyChanged(nameof(IsAssetAccountInvalidForInventory));
			}
		}
	}

	public string? AssetAccountName
	{
		get => _assetAccountName;
		set { if (SetField(ref _assetAccountName, value)) OnPropertyChanged(nameof(AssetAccountPlaceholder)); }
	}

	public string IncomeAccountPlaceholder => IncomeAccountName ?? "Pick an income account";
	public string CogsAccountPlaceholder => CogsAccountName ?? "Pick a COGS account";
	public string AssetAccountPlaceholder => AssetAccountName ?? "Pick an inventory asset account";
	public string ExpenseAccountPlaceholder => CogsAccountName ?? "Pick an expense account";

	/// <summary>Account picks matter only for items QuickBooks still has to create or configure.</summary>
	private bool AccountsRequired => NeedsCreate || NeedsAccountConfig;

	public bool IsIncomeAccountMissing => AccountsRequired && string.IsNullOrEmpty(IncomeAccountId);
	public bool IsCogsAccountMissing => AccountsRequired && NeedsInventoryAccounts && string.IsNullOrEmpty(CogsAccountId);
	public bool IsAssetAccountMissing => AccountsRequired && NeedsInventoryAccounts && string.IsNullOrEmpty(AssetAccountId);

	public bool HasMissingAccounts => IsIncomeAccountMissing || IsCogsAccountMissing || IsAssetAccountMissing;

	/// <summary>The picked asset account is in the list but QuickBooks won't take it for an inventory item.</summary>
	public bool IsAssetAccountInvalidForInventory =>
		NeedsInventoryAccounts
		&& !string.IsNullOrEmpty(AssetAccountId)
		&& _assetAccounts.FirstOrDefault(a => a.Id == AssetAccountId) is { } account
		&& !QboItemAccountRules.IsInventoryAsset(account);

	public IReadOnlyList<QboAccountDto> IncomeAccounts => _incomeAccounts;
	public IReadOnlyList<QboAccountDto> CogsAccounts => _cogsAccounts;
	public IReadOnlyList<QboAccountDto> AssetAccounts => _assetAccounts;
	public IReadOnlyList<QboAccountDto> ExpenseAccounts => _expenseAccounts;

	/// <summary>The chart of accounts the row's pickers offer.</summary>
	public void SetAccountSources(
		IReadOnlyList<QboAccountDto> income,
		IReadOnlyList<QboAccountDto> cogs,
		IReadOnlyList<QboAccountDto> asset,
		IReadOnlyList<QboAccountDto> expense)
	{
		_incomeAccounts = income;
		_cogsAccounts = cogs;
		_assetAccounts = asset;
		_expenseAccounts = expense;
		OnPropertyChanged(nameof(IncomeAccounts));
		OnPropertyChanged(nameof(CogsAccounts));
		OnPropertyChanged(nameof(AssetAccounts));
		OnPropertyChanged(nameof(ExpenseAccounts));
		OnPropertyChanged(nameof(IsAssetAccountInvalidForInventory));
	}

	private void NotifyAccounts()
	{
		OnPropertyChanged(nameof(IsIncomeAccountMissing));
		OnPropertyChanged(nameof(IsCogsAccountMissing));
		OnPropertyChanged(nameof(IsAssetAccountMissing));
		OnPropertyChanged(nameof(HasMissingAccounts));
	}

	// ---- Link to a QuickBooks Group (bundle) item ----

	public bool IsLinkedToBundle
	{
		get => _isLinkedToBundle;
		private set => SetField(ref _isLinkedToBundle, value);
	}

	public string? BundleId => _bundleId;
	public string? BundleName => _bundleName;

	/// <summary>The item's accounting id points at a QuickBooks Group item, which invoices can't carry.</summary>
	public void MarkLinkedToBundle(string bundleId, string bundleName, string suggestedItemName, string suggestedBundleName)
	{
		_bundleId = bundleId;
		_bundleName = bundleName;
		_suggestedItemName = suggestedItemName;
		_suggestedBundleName = suggestedBundleName;
		IsLinkedToBundle = true;
		OnPropertyChanged(nameof(BundleId));
		OnPropertyChanged(nameof(BundleName));
		OnPropertyChanged(nameof(BundlePrompt));
		OnPropertyChanged(nameof(RenameGaltaroLabel));
		OnPropertyChanged(nameof(RenameBundleLabel));
	}

	public string BundlePrompt =>
		$"Linked in QuickBooks to the Group item \"{BundleName}\", which blocks its invoices. Choose a fix:";

	public string RenameGaltaroLabel => $"Rename this item (suggested \"{_suggestedItemName}\") and create it in QuickBooks";

	public string RenameBundleLabel => $"Keep the link and rename the QuickBooks Group item (suggested \"{_suggestedBundleName}\")";

	/// <summary>Radio group per row, so the two choices of one item exclude each other only.</summary>
	public string BundleGroupName => $"Bundle{ProductCompanyId}";

	/// <summary>The chosen fix; null until the user picks one.</summary>
	public QboBundleLinkRemedy BundleRemedy => _bundleRemedy ?? QboBundleLinkRemedy.Rename;

	public bool HasBundleChoice => _bundleRemedy.HasValue;

	public bool RenameGaltaroSelected
	{
		get => _bundleRemedy == QboBundleLinkRemedy.Rename;
		set { if (value) ChooseRemedy(QboBundleLinkRemedy.Rename, _suggestedItemName); }
	}

	public bool RenameBundleSelected
	{
		get => _bundleRemedy == QboBundleLinkRemedy.ReLinkAccountingNode;
		set { if (value) ChooseRemedy(QboBundleLinkRemedy.ReLinkAccountingNode, _suggestedBundleName); }
	}

	/// <summary>The name the chosen fix applies: prefilled with the suggestion, editable.</summary>
	public string? BundleNewName
	{
		get => _bundleNewName;
		set => SetField(ref _bundleNewName, value);
	}

	private void ChooseRemedy(QboBundleLinkRemedy remedy, string? suggestedName)
	{
		if (_bundleRemedy == remedy)
		{
			return;
		}

		_bundleRemedy = remedy;
		BundleNewName = suggestedName;
		OnPropertyChanged(nameof(BundleRemedy));
		OnPropertyChanged(nameof(HasBundleChoice));
		OnPropertyChanged(nameof(RenameGaltaroSelected));
		OnPropertyChanged(nameof(RenameBundleSelected));
	}
}
