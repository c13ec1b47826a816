namespace PetContainment.Presentation.EntityPets;

[System.CodeDom.Compiler.GeneratedCode("ViewModelGenerator_2", "2")]
[Uno.Extensions.Reactive.Bindings.Bindable(typeof(EntityPetsModel.PetPhotoRow))]
public sealed class BindablePetPhotoRowViewModel : Uno.Extensions.Reactive.Bindings.Bindable<EntityPetsModel.PetPhotoRow>
{
    private readonly Uno.Extensions.Reactive.Bindings.Bindable<int> _documentId;
    private readonly Uno.Extensions.Reactive.Bindings.Bindable<string> _name;
    private readonly Uno.Extensions.Reactive.Bindings.Bindable<string> _thumbnailUrl;
    private readonly Uno.Extensions.Reactive.Bindings.Bindable<string> _url;
    private readonly Uno.Extensions.Reactive.Bindings.Bindable<bool> _fromCustomer;
    private readonly Uno.Extensions.Reactive.Bindings.Bindable<bool> _isSelected;
    private readonly Uno.Extensions.Reactive.Bindings.Bindable<string> _caption;
    private readonly Uno.Extensions.Reactive.Bindings.Bindable<double> _thumbSize;
    private readonly Uno.Extensions.Reactive.Bindings.Bindable<Microsoft.UI.Xaml.Thickness> _thumbBorderThickness;
    private readonly Uno.Extensions.Reactive.Bindings.Bindable<double> _thumbOpacity;

    public BindablePetPhotoRowViewModel(Uno.Extensions.Reactive.Bindings.BindablePropertyInfo<EntityPetsModel.PetPhotoRow> property) : base(property, true)
    {
        this._documentId = new(base.Property<int>(nameof(EntityPetsModel.PetPhotoRow.DocumentId), static (petPhotoRow) => (petPhotoRow?.DocumentId ?? 0), static (petPhotoRow, documentId) => (petPhotoRow ?? CreateDefault()) with { DocumentId = documentId }));
        this._name = new(base.Property<string>(nameof(EntityPetsModel.PetPhotoRow.Name), static (petPhotoRow) => petPhotoRow?.Name!, static (petPhotoRow, name) => (petPhotoRow ?? CreateDefault()) with { Name = name }));
        this._thumbnailUrl = new(base.Property<string>(nameof(EntityPetsModel.PetPhotoRow.ThumbnailUrl), static (petPhotoRow) => petPhotoRow?.ThumbnailUrl!, static (petPhotoRow, thumbnailUrl) => (petPhotoRow ?? CreateDefault()) with { ThumbnailUrl = thumbnailUrl }));
        this._url = new(base.Property<string>(nameof(EntityPetsModel.PetPhotoRow.Url), static (petPhotoRow) => petPhotoRow?.Url!, static (petPhotoRow, url) => (petPhotoRow ?? CreateDefault()) with { Url = url }));
        this._fromCustomer = new(base.Property<bool>(nameof(EntityPetsModel.PetPhotoRow.FromCustomer), static (petPhotoRow) => (petPhotoRow?.FromCustomer ?? false), static (petPhotoRow, fromCustomer) => (petPhotoRow ?? CreateDefault()) with { FromCustomer = fromCustomer }));
        this._isSelected = new(base.Property<bool>(nameof(EntityPetsModel.PetPhotoRow.IsSelected), static (petPhotoRow) => (petPhotoRow?.IsSelected ?? false), static (petPhotoRow, isSelected) => (petPhotoRow ?? CreateDefault()) with { IsSelected = isSelected }));
        this._caption = new(base.Property<string>(nameof(EntityPetsModel.PetPhotoRow.Caption), static (petPhotoRow) => petPhotoRow?.Caption!, static (petPhotoRow, caption) => petPhotoRow));
        this._thumbSize = new(base.Property<double>(nameof(EntityPetsModel.PetPhotoRow.ThumbSize), static (petPhotoRow) => (petPhotoRow?.ThumbSize ?? 0), static (petPhotoRow, thumbSize) => petPhotoRow));
        this._thumbBorderThickness = new(base.Property<Microsoft.UI.Xaml.Thickness>(nameof(EntityPetsModel.PetPhotoRow.ThumbBorderThickness), static (petPhotoRow) => (petPhotoRow?.ThumbBorderThickness ?? default), static (petPhotoRow, thumbBorderThickness) => petPhotoRow));
        this._thumbOpacity = new(base.Property<double>(nameof(EntityPetsModel.PetPhotoRow.ThumbOpacity), static (petPhotoRow) => (petPhotoRow?.ThumbOpacity ?? 0), static (petPhotoRow, thumbOpacity) => petPhotoRow));
    }

    private static EntityPetsModel.PetPhotoRow CreateDefault()
    {
        return new(0, null!, null!, null!, false, false);
    }

    public EntityPetsModel.PetPhotoRow Value
    {
        get => base.GetValue();
        set => base.SetValue(value);
    }

    #pragma warning disable CS1591

    public int DocumentId
    {
        get => _documentId.GetValue();
        set => _documentId.SetValue(value);
    }

    public string Name
    {
        get => _name.GetValue();
        set => _name.SetValue(value);
    }

    public string ThumbnailUrl
    {
        get => _thumbnailUrl.GetValue();
        set => _thumbnailUrl.SetValue(value);
    }

    public string Url
    {
        get => _url.GetValue();
        set => _url.SetValue(value);
    }

    public bool FromCustomer
    {
        get => _fromCustomer.GetValue();
        set => _fromCustomer.SetValue(value);
    }

    public bool IsSelected
    {
        get => _isSelected.GetValue();
        set => _isSelected.SetValue(value);
    }

    public string Caption => _caption.GetValue();

    public double ThumbSize => _thumbSize.GetValue();

    public Microsoft.UI.Xaml.Thickness ThumbBorderThickness => _thumbBorderThickness.GetValue();

    public double ThumbOpacity => _thumbOpacity.GetValue();

    #pragma warning restore CS1591
}
