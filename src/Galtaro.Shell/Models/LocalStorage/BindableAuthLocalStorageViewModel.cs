/*
 * Exposes an AuthLocalStorage record to data binding by splitting it into one bindable child per
 * member. Each child reads its value from the current record and, where it is writable, builds an
 * updated copy that is pushed back through the base Bindable. LastTenantKey and
 * TenantUserDictionary round-trip edits this way. TenantKeys and LastUserCredential are read
 * through, but their write callbacks hand back the parent record as it was.
 */
namespace Galtaro.Shell.Models.LocalStorage;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenerator_2", "2")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::Galtaro.Shell.Models.LocalStorage.AuthLocalStorage))]
public sealed class BindableAuthLocalStorageViewModel : global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Shell.Models.LocalStorage.AuthLocalStorage>
{
	private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string?> _lastTenantKey;
	private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.List<global::Galtaro.Shell.Models.LocalStorage.UserCredential>>?> _tenantUserDictionary;
	private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string[]?> _tenantKeys;
	private readonly global::Galtaro.Shell.Models.LocalStorage.BindableUserCredentialViewModel _lastUserCredential;
	
	public BindableAuthLocalStorageViewModel(global::Uno.Extensions.Reactive.Bindings.BindablePropertyInfo<global::Galtaro.Shell.Models.LocalStorage.AuthLocalStorage> property)
		: base(property, true)
	{
		// The write callback rebuilds the record with a `with` expression. Setting LastTenantKey
		// when no record exists yet first creates an empty one via CreateDefault, then fills in
		// only this member.
		_lastTenantKey = new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(Property(nameof(LastTenantKey), authLocalStorage => authLocalStorage?.LastTenantKey, (authLocalStorage, lastTenantKey) => (authLocalStorage ?? CreateDefault()) with { LastTenantKey = lastTenantKey }));
		_tenantUserDictionary = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.List<global::Galtaro.Shell.Models.LocalStorage.UserCredential>>?>(Property(nameof(TenantUserDictionary), authLocalStorage => authLocalStorage?.TenantUserDictionary, (authLocalStorage, tenantUserDictionary) => (authLocalStorage ?? CreateDefault()) with { TenantUserDictionary = tenantUserDictionary }));
		// Returning authLocalStorage unchanged means a value written into this child never alters
		// the parent record, which is why TenantKeys is exposed below as a getter only.
		_tenantKeys = new global::Uno.Extensions.Reactive.Bindings.Bindable<string[]?>(Property(nameof(TenantKeys), authLocalStorage => authLocalStorage?.TenantKeys, (authLocalStorage, tenantKeys) => authLocalStorage));
		// The credential gets its own nested bindable view model rather than a plain Bindable, so
		// its members can be bound one by one. Like TenantKeys, its write callback leaves the
		// parent record untouched.
		_lastUserCredential = new global::Galtaro.Shell.Models.LocalStorage.BindableUserCredentialViewModel(Property(nameof(LastUserCredential), authLocalStorage => authLocalStorage?.LastUserCredential, (authLocalStorage, lastUserCredential) => authLocalStorage));
	}
	
	/// <summary>
	/// Fallback used by the two writable members when the current record is null; both constructor
	/// arguments are null.
	/// </summary>
	private static global::Galtaro.Shell.Models.LocalStorage.AuthLocalStorage CreateDefault()
	{
		return new global::Galtaro.Shell.Models.LocalStorage.AuthLocalStorage(null, null);
	}
	
	// Properties
	
	public global::Galtaro.Shell.Models.LocalStorage.AuthLocalStorage Value
	{
		get => GetValue();
		set => SetValue(value);
	}
	
	public string? LastTenantKey
	{
		get => _lastTenantKey.GetValue();
		set => _lastTenantKey.SetValue(value);
	}
	
	public global::System.Collections.Generic.IReadOnlyDictionary<string, global::System.Collections.Generic.List<global::Galtaro.Shell.Models.LocalStorage.UserCredential>>? TenantUserDictionary
	{
		get => _tenantUserDictionary.GetValue();
		set => _tenantUserDictionary.SetValue(value);
	}
	
	public string[]? TenantKeys => _tenantKeys.GetValue();
	
	public global::Galtaro.Shell.Models.LocalStorage.BindableUserCredentialViewModel LastUserCredential => _lastUserCredential;
}
