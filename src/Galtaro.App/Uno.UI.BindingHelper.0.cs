/*
 * Describes three view-model classes to Uno's data-binding layer. Each static builder creates or
 * extends one BindableType, passes it to MetadataBuilder_030.Build, and then registers each
 * property by name, declared type, getter delegate and setter delegate. A property registered with
 * a null setter is read-only. Every accessor casts the untyped instance to its view model, reads
 * or assigns one property, and ignores the precedence argument. Value-typed setters skip null, and
 * reference-typed setters pass null through.
 */
namespace Galtaro.App
{
	/// <summary>
	/// Binding description for PersonEditorViewModel: its model, its identifier and name fields,
	/// its prefix and suffix lists, and its ToDto command.
	/// </summary>
	internal static class MetadataBuilder_855
	{
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		internal static global::Uno.UI.DataBinding.IBindableType Build()
		{
			return Build(null);
		}

		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "`typeof(Exception)` emits IL2026 because of `Exception.TargetSite`, which is not used.")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "`typeof(Type)` emits IL2111 because of `Type.TypeInitializer`, which is not used.")]
		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType? parent)
		{
			// The 14 passed here equals the count of AddProperty calls that follow in this method.
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(14, typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel));
			// MetadataBuilder_030 receives the same instance before any of this class's own
			// properties are registered.
			MetadataBuilder_030.Build(bindableType);
			// Passing null as the setter makes Model read-only to bindings.
			bindableType.AddProperty("Model", typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorModel), GetModel, null);
			// PersonId and the other int properties pair a boxing getter with a setter that
			// ignores null.
			bindableType.AddProperty("PersonId", typeof(int), GetPersonId, SetPersonId);
			bindableType.AddProperty("EntityId", typeof(int), GetEntityId, SetEntityId);
			bindableType.AddProperty("PrefixId", typeof(int), GetPrefixId, SetPrefixId);
			// The string properties get setters without a null check, so a binding can clear them
			// to null.
			bindableType.AddProperty("FirstName", typeof(string), GetFirstName, SetFirstName);
			bindableType.AddProperty("MiddleName", typeof(string), GetMiddleName, SetMiddleName);
			bindableType.AddProperty("LastName", typeof(string), GetLastName, SetLastName);
			bindableType.AddProperty("SuffixId", typeof(int), GetSuffixId, SetSuffixId);
			bindableType.AddProperty("Title", typeof(string), GetTitle, SetTitle);
			bindableType.AddProperty("Note", typeof(string), GetNote, SetNote);
			bindableType.AddProperty("GenderId", typeof(int), GetGenderId, SetGenderId);
			// The list is registered under its interface type IReadOnlyList<PersonPrefixDto>, and
			// the setter casts to that interface.
			bindableType.AddProperty("PersonPrefixes", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonPrefixDto>), GetPersonPrefixes, SetPersonPrefixes);
			bindableType.AddProperty("PersonSuffixes", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonSuffixDto>), GetPersonSuffixes, SetPersonSuffixes);
			// ToDto is exposed only as a readable IAsyncCommand. Bindings can invoke it but cannot
			// replace it.
			bindableType.AddProperty("ToDto", typeof(global::Uno.Extensions.Reactive.IAsyncCommand), GetToDto, null);
			return bindableType;
		}

		/// <summary>
		/// A non-PersonEditorViewModel instance makes this cast throw InvalidCastException. The
		/// same holds for every accessor in this class.
		/// </summary>
		private static object GetModel(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).Model;
		}

		/// <summary>
		/// Returning the int through object boxes it, so the binding layer receives a boxed Int32
		/// rather than the raw value.
		/// </summary>
		private static object GetPersonId(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).PersonId;
		}

		private static void SetPersonId(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			// Unboxing null to int would throw, so a null value is dropped and PersonId keeps its
			// current value. For example, a boxed 7 sets PersonId to 7, and null leaves it
			// unchanged. The unbox requires an exact boxed int; a boxed long or a string "7"
			// throws InvalidCastException.
			if (value != null)
			{
				((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).PersonId = (int)value;
			}
		}

		private static object GetEntityId(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).EntityId;
		}

		private static void SetEntityId(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			// Same null guard as SetPersonId: null leaves EntityId untouched instead of failing
			// the unbox.
			if (value != null)
			{
				((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).EntityId = (int)value;
			}
		}

		private static object GetPrefixId(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).PrefixId;
		}

		private static void SetPrefixId(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			// Null is ignored here, so a binding cannot reset PrefixId by pushing null. It has to
			// supply a boxed int such as 0.
			if (value != null)
			{
				((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).PrefixId = (int)value;
			}
		}

		private static object GetFirstName(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).FirstName;
		}

		/// <summary>
		/// A null value passes through the cast and clears FirstName. A non-string object throws
		/// InvalidCastException.
		/// </summary>
		private static void SetFirstName(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).FirstName = (string)value;
		}

		private static object GetMiddleName(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).MiddleName;
		}

		private static void SetMiddleName(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).MiddleName = (string)value;
		}

		private static object GetLastName(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).LastName;
		}

		private static void SetLastName(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).LastName = (string)value;
		}

		private static object GetSuffixId(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).SuffixId;
		}

		private static void SetSuffixId(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			// SuffixId follows the same rule as PrefixId: a null value is skipped and any other
			// value must be a boxed int.
			if (value != null)
			{
				((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).SuffixId = (int)value;
			}
		}

		private static object GetTitle(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).Title;
		}

		private static void SetTitle(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).Title = (string)value;
		}

		private static object GetNote(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).Note;
		}

		/// <summary>
		/// Note accepts null, unlike the int setters in this class, which silently ignore it.
		/// </summary>
		private static void SetNote(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).Note = (string)value;
		}

		private static object GetGenderId(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).GenderId;
		}

		private static void SetGenderId(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			// Null is skipped. A boxed int such as 2 is stored as GenderId = 2.
			if (value != null)
			{
				((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).GenderId = (int)value;
			}
		}

		private static object GetPersonPrefixes(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).PersonPrefixes;
		}

		/// <summary>
		/// The value must implement IReadOnlyList&lt;PersonPrefixDto&gt; or be null. A null value
		/// replaces the current list with null rather than emptying it.
		/// </summary>
		private static void SetPersonPrefixes(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).PersonPrefixes = (global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonPrefixDto>)value;
		}

		private static object GetPersonSuffixes(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).PersonSuffixes;
		}

		/// <summary>
		/// Same contract as SetPersonPrefixes, for PersonSuffixDto lists.
		/// </summary>
		private static void SetPersonSuffixes(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).PersonSuffixes = (global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonSuffixDto>)value;
		}

		/// <summary>
		/// Returns the command object itself, not the result of running it.
		/// </summary>
		private static object GetToDto(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorViewModel)instance).ToDto;
		}
	}
}
namespace Galtaro.App
{
	/// <summary>
	/// Binding description for PersonViewModel: busy flag, current entity and general info, paged
	/// person lists, and upsert and delete commands.
	/// </summary>
	internal static class MetadataBuilder_856
	{
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		internal static global::Uno.UI.DataBinding.IBindableType Build()
		{
			// Equivalent to Build(null).
			return Build(null);
		}

		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "`typeof(Exception)` emits IL2026 because of `Exception.TargetSite`, which is not used.")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "`typeof(Type)` emits IL2111 because of `Type.TypeInitializer`, which is not used.")]
		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType? parent)
		{
			// The 12 passed here equals the count of AddProperty calls that follow in this method.
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(12, typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonViewModel));
			// MetadataBuilder_030 is applied first, as in the other builders in this document.
			MetadataBuilder_030.Build(bindableType);
			bindableType.AddProperty("Model", typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonModel), GetModel, null);
			// IsBusy is writable from bindings; its setter ignores null.
			bindableType.AddProperty("IsBusy", typeof(bool), GetIsBusy, SetIsBusy);
			// CurrentEntity and GeneralInfo have null setters, so bindings can read them but not
			// assign them.
			bindableType.AddProperty("CurrentEntity", typeof(global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel), GetCurrentEntity, null);
			bindableType.AddProperty("GeneralInfo", typeof(global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel), GetGeneralInfo, null);
			// Persons, PagedPersons and PersonsSeeder all share the declared type
			// IReadOnlyList<EntityPersonDto>, and each has its own getter and setter pair.
			bindableType.AddProperty("Persons", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>), GetPersons, SetPersons);
			// The paging values are declared as uint, so their setters need a boxed UInt32 and
			// reject a boxed int.
			bindableType.AddProperty("CurrentPage", typeof(uint), GetCurrentPage, SetCurrentPage);
			bindableType.AddProperty("PageSize", typeof(uint), GetPageSize, SetPageSize);
			bindableType.AddProperty("TotalCount", typeof(uint), GetTotalCount, SetTotalCount);
			bindableType.AddProperty("PagedPersons", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>), GetPagedPersons, SetPagedPersons);
			bindableType.AddProperty("PersonsSeeder", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>), GetPersonsSeeder, SetPersonsSeeder);
			// UpsertAsync and DeleteAsync are read-only command properties.
			bindableType.AddProperty("UpsertAsync", typeof(global::Uno.Extensions.Reactive.IAsyncCommand), GetUpsertAsync, null);
			bindableType.AddProperty("DeleteAsync", typeof(global::Uno.Extensions.Reactive.IAsyncCommand), GetDeleteAsync, null);
			return bindableType;
		}

		private static object GetModel(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			// The cast to PersonViewModel throws InvalidCastException for any other instance type,
			// as every accessor in this class does.
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonViewModel)instance).Model;
		}

		private static object GetIsBusy(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonViewModel)instance).IsBusy;
		}

		private static void SetIsBusy(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			// A null value leaves IsBusy as it was instead of failing the bool unbox.
			if (value != null)
			{
				((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonViewModel)instance).IsBusy = (bool)value;
			}
		}

		private static object GetCurrentEntity(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonViewModel)instance).CurrentEntity;
		}

		private static object GetGeneralInfo(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonViewModel)instance).GeneralInfo;
		}

		private static object GetPersons(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonViewModel)instance).Persons;
		}

		/// <summary>
		/// Null clears Persons. Any object that is not an IReadOnlyList&lt;EntityPersonDto&gt;
		/// throws on the cast.
		/// </summary>
		private static void SetPersons(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonViewModel)instance).Persons = (global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>)value;
		}

		private static object GetCurrentPage(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			// The uint is boxed as UInt32 on the way out.
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonViewModel)instance).CurrentPage;
		}

		private static void SetCurrentPage(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			// Null is skipped. A boxed 3u sets CurrentPage to 3, but a boxed int 3 throws
			// InvalidCastException, because unboxing requires the exact type.
			if (value != null)
			{
				((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonViewModel)instance).CurrentPage = (uint)value;
			}
		}

		private static object GetPageSize(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonViewModel)instance).PageSize;
		}

		private static void SetPageSize(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			// The same uint unboxing rule applies. This setter does not check the value, so zero
			// is stored as given.
			if (value != null)
			{
				((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonViewModel)instance).PageSize = (uint)value;
			}
		}

		private static object GetTotalCount(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonViewModel)instance).TotalCount;
		}

		private static void SetTotalCount(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			// Null is ignored. Any non-null value must be a boxed uint.
			if (value != null)
			{
				((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonViewModel)instance).TotalCount = (uint)value;
			}
		}

		private static object GetPagedPersons(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonViewModel)instance).PagedPersons;
		}

		/// <summary>
		/// PagedPersons is assigned independently of Persons and the paging values; nothing here
		/// recomputes one from the others.
		/// </summary>
		private static void SetPagedPersons(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonViewModel)instance).PagedPersons = (global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>)value;
		}

		private static object GetPersonsSeeder(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonViewModel)instance).PersonsSeeder;
		}

		/// <summary>
		/// Null clears PersonsSeeder. Other values must be an IReadOnlyList&lt;EntityPersonDto&gt;.
		/// </summary>
		private static void SetPersonsSeeder(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonViewModel)instance).PersonsSeeder = (global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>)value;
		}

		private static object GetUpsertAsync(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			// Hands back the command instance for the binding to invoke.
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonViewModel)instance).UpsertAsync;
		}

		private static object GetDeleteAsync(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonViewModel)instance).DeleteAsync;
		}
	}
}
namespace Galtaro.App
{
	/// <summary>
	/// Binding description for PopupNoteEditorViewModel: its model, its entity id, the note text,
	/// and a ToDto command. It also registers an activator so the binding layer can construct the
	/// view model.
	/// </summary>
	internal static class MetadataBuilder_857
	{
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		internal static global::Uno.UI.DataBinding.IBindableType Build()
		{
			// Equivalent to Build(null), which also causes the activator to be registered.
			return Build(null);
		}

		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "`typeof(Exception)` emits IL2026 because of `Exception.TargetSite`, which is not used.")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "`typeof(Type)` emits IL2111 because of `Type.TypeInitializer`, which is not used.")]
		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType? parent)
		{
			// The 4 passed here equals the count of AddProperty calls that follow in this method.
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(4, typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PopupNoteEditorViewModel));
			MetadataBuilder_030.Build(bindableType);
			// The activator is added only when this method created the BindableType itself. A
			// supplied parent keeps whatever activator its caller gives it, so a
			// PopupNoteEditorViewModel factory is never attached to another type's description.
			if (parent == null)
			{
				// CreateInstance is registered as a delegate and runs only when the binding layer
				// asks for a new instance.
				bindableType.AddActivator(CreateInstance);
			}
			bindableType.AddProperty("Model", typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PopupNoteEditorModel), GetModel, null);
			bindableType.AddProperty("EntityId", typeof(int), GetEntityId, SetEntityId);
			bindableType.AddProperty("PopupNote", typeof(string), GetPopupNote, SetPopupNote);
			bindableType.AddProperty("ToDto", typeof(global::Uno.Extensions.Reactive.IAsyncCommand), GetToDto, null);
			return bindableType;
		}

		/// <summary>
		/// Uses the parameterless constructor and returns the new view model as object.
		/// </summary>
		private static object CreateInstance()
		{
			return new global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PopupNoteEditorViewModel();
		}

		private static object GetModel(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			// The instance must be a PopupNoteEditorViewModel, or the cast throws
			// InvalidCastException.
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PopupNoteEditorViewModel)instance).Model;
		}

		private static object GetEntityId(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PopupNoteEditorViewModel)instance).EntityId;
		}

		private static void SetEntityId(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			// Null leaves EntityId unchanged. A non-null value must be a boxed int.
			if (value != null)
			{
				((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PopupNoteEditorViewModel)instance).EntityId = (int)value;
			}
		}

		private static object GetPopupNote(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PopupNoteEditorViewModel)instance).PopupNote;
		}

		/// <summary>
		/// Null clears PopupNote. Any non-string value throws InvalidCastException.
		/// </summary>
		private static void SetPopupNote(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PopupNoteEditorViewModel)instance).PopupNote = (string)value;
		}

		private static object GetToDto(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			// ToDto is read-only to bindings because its registration passes a null setter.
			return ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PopupNoteEditorViewModel)instance).ToDto;
		}
	}
}
