namespace Galtaro.Shell.Models.LocalStorage;

/// <summary>
/// Provides a bindable view model wrapper for a <see cref="UserCredential"/> instance, exposing its properties for data
/// binding scenarios in user interface frameworks.
/// </summary>
/// <remarks>This class enables two-way data binding between UI controls and the properties of a <see
/// cref="UserCredential"/> object. The wrapped <see cref="UserCredential"/> instance is accessible via the
/// <see cref="Value"/> property, and individual credential properties such as <see cref="Email"/>, <see
/// cref="AuthToken"/>, <see cref="RefreshToken"/>, <see cref="RefreshExpiryDate"/>, <see cref="CreateDate"/>, and <see
/// cref="IsLoggedIn"/> can be bound directly in markup.</remarks>

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenerator_2", "2")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(UserCredential))]
public sealed class BindableUserCredentialViewModel : global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Shell.Models.LocalStorage.UserCredential>
    {
		/// <summary>Initializes a new instance of the <see cref="BindableUserCredentialViewModel"/> class.</summary>
        /// <param name="property">Property describing the <see cref="UserCredential"/> instance associated with the view model.</param>
        public BindableUserCredentialViewModel(global::Uno.Extensions.Reactive.Bindings.BindablePropertyInfo<global::Galtaro.Shell.Models.LocalStorage.UserCredential> property) : base(property, canBeNull: true)
        {
			// Each field gets its own Bindable built from a getter and a setter over the parent
			// credential; the setter never mutates the record but produces a new copy through a
			// with expression, which is then pushed back as the parent value.
			_email = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(
				this.Property<string>(
					nameof(Email),
					userCredential => userCredential?.Email,
					(userCredential, email) => (userCredential ?? CreateDefault()) with { Email = email }
				)
			);
			_authToken = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(
				this.Property<string>(
					nameof(AuthToken),
					userCredential => userCredential?.AuthToken,
					(userCredential, authToken) => (userCredential ?? CreateDefault()) with { AuthToken = authToken }
				)
			);
			_refreshToken = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(
				this.Property<string>(
					nameof(RefreshToken),
					userCredential => userCredential?.RefreshToken,
					(userCredential, refreshToken) => (userCredential ?? CreateDefault()) with { RefreshToken = refreshToken }
				)
			);
			// Value-type fields fall back to default when the credential is null, so a missing
			// record reads as DateTimeOffset.MinValue here rather than as no value; bound screens
			// cannot tell an absent credential from one holding that date.
			_refreshExpiryDate = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset>(
				this.Property<global::System.DateTimeOffset>(
					nameof(RefreshExpiryDate),
					userCredential => userCredential?.RefreshExpiryDate ?? default,
					(userCredential, refreshExpiryDate) => (userCredential ?? CreateDefault()) with { RefreshExpiryDate = refreshExpiryDate }
				)
			);
			// The same fallback applies: a null credential reads as DateTime.MinValue.
			_createDate = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTime>(
				this.Property<global::System.DateTime>(
					nameof(CreateDate),
					userCredential => userCredential?.CreateDate ?? default,
					(userCredential, createDate) => (userCredential ?? CreateDefault()) with { CreateDate = createDate }
				)
			);
			// A null credential reads as false, the same as a credential explicitly marked logged
			// out.
			_isLoggedIn = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(
				this.Property<bool>(
					nameof(IsLoggedIn),
					userCredential => userCredential?.IsLoggedIn ?? default,
					(userCredential, isLoggedIn) => (userCredential ?? CreateDefault()) with { IsLoggedIn = isLoggedIn }
				)
			);
        }

        /// <summary>
        /// Used only by the setters when the wrapped credential is null: editing one field then
        /// builds a whole record with every other field at its default, so setting Email on an
        /// empty view model yields a credential with null tokens, a zero expiry date and IsLoggedIn
        /// false.
        /// </summary>
        private static global::Galtaro.Shell.Models.LocalStorage.UserCredential CreateDefault()
        {
            // Argument order must match the record's constructor: three strings, then the expiry
            // offset, the creation date and the flag; swapping the string arguments would still
            // compile.
            return new global::Galtaro.Shell.Models.LocalStorage.UserCredential(default(string), default(string), default(string), default(global::System.DateTimeOffset), default(global::System.DateTime), default(bool));
        }

        /// <summary>Gets or sets the current <see cref="UserCredential"/>.</summary>
		public global::Galtaro.Shell.Models.LocalStorage.UserCredential Value
        {
            // May return null, because the base is constructed with canBeNull set to true.
            get => GetValue();
            set => SetValue(value);
        }
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _email;
        /// <summary>Gets or sets the Email of the associated <see cref="UserCredential"/>.</summary>
        public string Email
        {
            // Reads go through the child bindable, so they reflect the latest parent value rather
            // than a cached copy.
            get => _email.GetValue();
            // Writing here replaces the whole parent credential, and subscribers of Value and
            // every other field see the update.
            set => _email.SetValue(value);
        }
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _authToken;
        /// <summary>Gets or sets the AuthToken of the associated <see cref="UserCredential"/>.</summary>
        public string AuthToken
        {
            get => _authToken.GetValue();
            set => _authToken.SetValue(value);
        }
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _refreshToken;
        /// <summary>Gets or sets the RefreshToken of the associated <see cref="UserCredential"/>.</summary>
        public string RefreshToken
        {
            get => _refreshToken.GetValue();
            set => _refreshToken.SetValue(value);
        }
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset> _refreshExpiryDate;
        /// <summary>Gets or sets the RefreshExpiryDate of the associated <see cref="UserCredential"/>.</summary>
        public global::System.DateTimeOffset RefreshExpiryDate
        {
            get => _refreshExpiryDate.GetValue();
            set => _refreshExpiryDate.SetValue(value);
        }
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTime> _createDate;
        /// <summary>Gets or sets the CreateDate of the associated <see cref="UserCredential"/>.</summary>
        public global::System.DateTime CreateDate
        {
            get => _createDate.GetValue();
            set => _createDate.SetValue(value);
        }
        private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isLoggedIn;
        /// <summary>Gets or sets the IsLoggedIn of the associated <see cref="UserCredential"/>.</summary>
        public bool IsLoggedIn
        {
            get => _isLoggedIn.GetValue();
            set => _isLoggedIn.SetValue(value);
        }
    }
