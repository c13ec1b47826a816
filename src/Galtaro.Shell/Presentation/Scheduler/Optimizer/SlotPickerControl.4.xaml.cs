/*
 * Gives the slot picker control typed access to the named parts of its visual tree, such as the
 * combo boxes, date picker, scheduler, list, status bar and layout rows and columns. Each property
 * is backed by a subject or holder object: the getter casts the stored instance to the part's type
 * and the setter replaces it. A static factory builds the slot list's item template through a
 * nested template class, and a handler refreshes resource-bound values through
 * Bindings.UpdateResources. The file also declares a fixed green color, a record pairing a picker
 * request with a calendar id, and a small technician option type.
 */
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Services.Scheduler.Optimizer;

namespace Galtaro.Shell.Presentation.Scheduler.Optimizer;

public sealed partial class SlotPickerControl : UserControl 
{
	/// <summary>
	/// Each call creates a new instance of the nested template class and returns the tree its Build
	/// method produces from the owner and settings. Because the instance is new each time, the
	/// per-instance fields __ResourceOwner_1 and __rootInstance are never shared between two built
	/// trees.
	/// </summary>
	private static global::Microsoft.UI.Xaml.UIElement Build_UseConΞ0_GriΞ4_GriΞ1_LisVie_IteTemΞ0_DatTem(
		global::System.Object __owner,
		global::Uno.UI.TemplateMaterializationSettings __settings)
	{

		return new __SlotPickerControl_8f71822f67e45194296bfc22bcf8a595.__UseConΞ0_GriΞ4_GriΞ1_LisVie_IteTemΞ0_DatTem().Build(__owner , __settings );
	}
	/// <summary>
	/// Has the (element, args) handler shape but ignores both arguments. It only asks Bindings to
	/// re-evaluate resource-dependent values, so it can be hooked to any event where resources may
	/// have changed.
	/// </summary>
	private void __UpdateBindingsAndResources(
		global::Microsoft.UI.Xaml.FrameworkElement s,
		object e
	) 	{

		Bindings.UpdateResources();
	}

	/// <summary>
	/// The getter casts whatever the subject holds, so a stored element of another type throws
	/// InvalidCastException on read, while an unset subject returns null. Every named-part property
	/// below follows the same pattern.
	/// </summary>
	private   global::Microsoft.UI.Xaml.Controls.ProgressRing BusyRing
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.ProgressRing)_BusyRingSubject.ElementInstance;

		}
		set
		{
			_BusyRingSubject.ElementInstance = value;
		}
	}
	private   global::Microsoft.UI.Xaml.Controls.ComboBox CalendarBox
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.ComboBox)_CalendarBoxSubject.ElementInstance;

		}
		set
		{
			_CalendarBoxSubject.ElementInstance = value;
		}
	}
	private   global::Microsoft.UI.Xaml.Controls.ComboBox DaysBox
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.ComboBox)_DaysBoxSubject.ElementInstance;

		}
		set
		{
			_DaysBoxSubject.ElementInstance = value;
		}
	}
	private   global::Microsoft.UI.Xaml.Controls.CalendarDatePicker FromDatePicker
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.CalendarDatePicker)_FromDatePickerSubject.ElementInstance;

		}
		set
		{
			_FromDatePickerSubject.ElementInstance = value;
		}
	}
	/// <summary>
	/// Row and column definitions are stored and exposed by name in the same way as the controls,
	/// so code can reach them directly.
	/// </summary>
	private   global::Microsoft.UI.Xaml.Controls.RowDefinition GridRow
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.RowDefinition)_GridRowSubject.ElementInstance;

		}
		set
		{
			_GridRowSubject.ElementInstance = value;
		}
	}
	private   global::Microsoft.UI.Xaml.Controls.Button LookFurtherButton
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.Button)_LookFurtherButtonSubject.ElementInstance;

		}
		set
		{
			_LookFurtherButtonSubject.ElementInstance = value;
		}
	}
	private   global::Microsoft.UI.Xaml.Controls.ColumnDefinition MainColumn
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.ColumnDefinition)_MainColumnSubject.ElementInstance;

		}
		set
		{
			_MainColumnSubject.ElementInstance = value;
		}
	}
	private   global::Microsoft.UI.Xaml.Controls.ColumnDefinition MapColumn
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.ColumnDefinition)_MapColumnSubject.ElementInstance;

		}
		set
		{
			_MapColumnSubject.ElementInstance = value;
		}
	}
	private   global::Microsoft.UI.Xaml.Controls.Border MapHost
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.Border)_MapHostSubject.ElementInstance;

		}
		set
		{
			_MapHostSubject.ElementInstance = value;
		}
	}
	private   global::Microsoft.UI.Xaml.Controls.Grid Root
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.Grid)_RootSubject.ElementInstance;

		}
		set
		{
			_RootSubject.ElementInstance = value;
		}
	}
	/// <summary>
	/// Typed as the scheduler control from the Galtaro components library rather than as a platform
	/// control, so its members are available without a further cast.
	/// </summary>
	private   global::Galtaro.Components.Scheduler.Controls.SchedulerControl Scheduler
	{
		get
		{
			return (global::Galtaro.Components.Scheduler.Controls.SchedulerControl)_SchedulerSubject.ElementInstance;

		}
		set
		{
			_SchedulerSubject.ElementInstance = value;
		}
	}
	private   global::Microsoft.UI.Xaml.Controls.Border SchedulerHost
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.Border)_SchedulerHostSubject.ElementInstance;

		}
		set
		{
			_SchedulerHostSubject.ElementInstance = value;
		}
	}
	private   global::Microsoft.UI.Xaml.Controls.RowDefinition SchedulerRow
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.RowDefinition)_SchedulerRowSubject.ElementInstance;

		}
		set
		{
			_SchedulerRowSubject.ElementInstance = value;
		}
	}
	private   global::Microsoft.UI.Xaml.Controls.Grid SlotGridHost
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.Grid)_SlotGridHostSubject.ElementInstance;

		}
		set
		{
			_SlotGridHostSubject.ElementInstance = value;
		}
	}
	private   global::Microsoft.UI.Xaml.Controls.ListView SlotList
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.ListView)_SlotListSubject.ElementInstance;

		}
		set
		{
			_SlotListSubject.ElementInstance = value;
		}
	}
	/// <summary>
	/// The InfoBar sits in the same subject pattern as the controls above.
	/// </summary>
	private   global::Microsoft.UI.Xaml.Controls.InfoBar StatusBar
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.InfoBar)_StatusBarSubject.ElementInstance;

		}
		set
		{
			_StatusBarSubject.ElementInstance = value;
		}
	}
	private   global::Microsoft.UI.Xaml.Controls.ComboBox TechBox
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.ComboBox)_TechBoxSubject.ElementInstance;

		}
		set
		{
			_TechBoxSubject.ElementInstance = value;
		}
	}
	private   global::Microsoft.UI.Xaml.Controls.ComboBox TimeOfDayBox
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.ComboBox)_TimeOfDayBoxSubject.ElementInstance;

		}
		set
		{
			_TimeOfDayBoxSubject.ElementInstance = value;
		}
	}
	private   global::Microsoft.UI.Xaml.Controls.TextBlock TitleText
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.TextBlock)_TitleTextSubject.ElementInstance;

		}
		set
		{
			_TitleTextSubject.ElementInstance = value;
		}
	}
	
	/// <summary>
	/// Unnamed parts are read through a holder's Instance rather than a subject's ElementInstance.
	/// Apart from that they follow the same cast-on-read, replace-on-write rule.
	/// </summary>
	private  global::Microsoft.UI.Xaml.Controls.TextBlock _component_0
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_0_Holder.Instance;

		}
		set
		{
			_component_0_Holder.Instance = value;
		}
	}
	private  global::Microsoft.UI.Xaml.Controls.Border _component_1
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.Border)_component_1_Holder.Instance;

		}
		set
		{
			_component_1_Holder.Instance = value;
		}
	}
	/// <summary>
	/// This holder stores a style Setter, not a UIElement, so the holder pattern is not limited to
	/// visual elements.
	/// </summary>
	private  global::Microsoft.UI.Xaml.Setter _component_2
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Setter)_component_2_Holder.Instance;

		}
		set
		{
			_component_2_Holder.Instance = value;
		}
	}
	private  global::Microsoft.UI.Xaml.Controls.Border _component_3
	{
		get
		{
			return (global::Microsoft.UI.Xaml.Controls.Border)_component_3_Holder.Instance;

		}
		set
		{
			_component_3_Holder.Instance = value;
		}
	}
	
	/// <summary>
	/// The first byte, 255, is alpha, so the color is fully opaque; the other three bytes give red,
	/// green and blue. Being static readonly, it is created once and shared by all instances of the
	/// control.
	/// </summary>
	private static readonly global::Windows.UI.Color GhostGreen = global::Windows.UI.Color.FromArgb((byte)255, (byte)46, (byte)125, (byte)50);

	/// <summary>
	/// Passing RoutedEventFlag.None registers the type as implementing no routed event overrides.
	/// The registration runs once, when the type is initialized.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	private static global::Uno.UI.Xaml.RoutedEventFlag __uno_ImplementedRoutedEvents = global::Uno.UI.Xaml.UIElementGeneratedProxy.RegisterImplementedRoutedEvents(typeof(SlotPickerControl), global::Uno.UI.Xaml.RoutedEventFlag.None);



	/// <summary>
	/// As a record it compares by value, so two contexts are equal when both the request and the
	/// calendar id are equal.
	/// </summary>
	private sealed record ResultContext(SlotPickerRequest Request, int CalendarId);

	/// <summary>
	/// Immutable id and name pair. Because it is a class and not a record, two options with the
	/// same Id are equal only if they are the same instance.
	/// </summary>
	private sealed class TechOption
	{
		public TechOption(int id, string name)
		{
			Id = id;
			Name = name;
		}
		public int Id { get; }
		public string Name { get; }
	}

	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
	private partial class __SlotPickerControl_8f71822f67e45194296bfc22bcf8a595
	{
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification="Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification="Generated code")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
		public partial class __UseConΞ0_GriΞ4_GriΞ1_LisVie_IteTemΞ0_DatTem
		{
			/// <summary>
			/// Package prefix under which this control's files are resolved.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_prefix_SlotPickerControl_8f71822f67e45194296bfc22bcf8a595 = "ms-appx:///Galtaro.Shell/";
			/// <summary>
			/// Joins the prefix with the control's XAML path to give the base URI used for
			/// resolving relative references. Both parts are constants, so the join happens at
			/// compile time.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_SlotPickerControl_8f71822f67e45194296bfc22bcf8a595 = __baseUri_prefix_SlotPickerControl_8f71822f67e45194296bfc22bcf8a595 + "Presentation/Scheduler/Optimizer/SlotPickerControl.xaml";

			/// <summary>
			/// Per-instance state of one template build, kept separate for each call to the factory
			/// above.
			/// </summary>
			private 
			object __ResourceOwner_1;
			private global::Microsoft.UI.Xaml.UIElement __rootInstance;
		}
	}
}
