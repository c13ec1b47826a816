using System;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Collections.Immutable;
using Windows.UI;
using Windows.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Media.Animation;
using Grid = Microsoft.UI.Xaml.Controls.Grid;
using ItemsControl = Microsoft.UI.Xaml.Controls.ItemsControl;
using ListView = Microsoft.UI.Xaml.Controls.ListView;
using ListViewItem = Microsoft.UI.Xaml.Controls.ListViewItem;
using ListViewBase = Microsoft.UI.Xaml.Controls.ListViewBase;
using CheckBox = Microsoft.UI.Xaml.Controls.CheckBox;
using RadioButton = Microsoft.UI.Xaml.Controls.RadioButton;
using TextBlock = Microsoft.UI.Xaml.Controls.TextBlock;
using TextBox = Microsoft.UI.Xaml.Controls.TextBox;
using Image = Microsoft.UI.Xaml.Controls.Image;
using PasswordBox = Microsoft.UI.Xaml.Controls.PasswordBox;
using ContentControl = Microsoft.UI.Xaml.Controls.ContentControl;
using Path = Microsoft.UI.Xaml.Shapes.Path;
using DataTemplate = Microsoft.UI.Xaml.DataTemplate;

namespace QuickBooksOnline.Presentation.InvoiceSend
{
	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
	[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendModel))]
	public partial class InvoiceSendViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
	{
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected object __reactiveModel;
		private (global::System.Type Type, string QualifiedName, object Value)[] __reactiveModelArgs;
		protected override (global::System.Type Type, string QualifiedName, object Value)[] __Reactive_GetModelArguments()
							{
				return __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
			}
		protected sealed override void __Reactive_UpdateModel(object updatedModel)
		{
			var __previousReactiveModel = __reactiveModel;
			__reactiveModel = updatedModel;
			if(__previousReactiveModel != null) {
				((dynamic)__previousReactiveModel).__reactiveBindableViewModel = null;
				if(__previousReactiveModel is global::System.ComponentModel.INotifyPropertyChanged __reactiveBindableCollection) {
					__reactiveBindableCollection.PropertyChanged -= __Reactive_OnModelPropertyChanged;
				}
			}
			((dynamic)updatedModel).__reactiveBindableViewModel = this;
			RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
			__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
			__Reactive_TryPatchBindableProperties(__previousReactiveModel, updatedModel);
			if(updatedModel is global::System.ComponentModel.INotifyPropertyChanged __reactiveBindableCollection_2) {
				__reactiveBindableCollection_2.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}
			RaisePropertyChanged(string.Empty);
		}
	}
}
