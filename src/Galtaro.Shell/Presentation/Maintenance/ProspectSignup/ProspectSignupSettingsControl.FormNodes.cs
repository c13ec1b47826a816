/*
 * Holds display helpers nested in the settings control. A form node wraps one form object and
 * raises a change notification whenever its title or subtitle text actually changes. A fixed table
 * pairs each question type with a readable label. A parsed XAML item template binds two text
 * blocks to the node's Title and Subtitle.
 */
using System.ComponentModel;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Galtaro.Data.Dto.ProspectSignup;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.ProspectSignup
{
    public sealed partial class ProspectSignupSettingsControl : UserControl, IClosableControl
    {
        /// <summary>
        /// The wrapped form stays fixed, and only the two display strings change and notify.
        /// </summary>
        private sealed class FormNode : INotifyPropertyChanged
        {
            /// <summary>
            /// Both fields start as empty strings, so a read before the first assignment returns
            /// empty text rather than null.
            /// </summary>
            private string _title = string.Empty;
            private string _subtitle = string.Empty;

            public FormNode(SignupFormDto form) => this.Form = form;

            public SignupFormDto Form { get; }

            public string Title
            {
                get => this._title;
                set
                {
                    // Assigning the same string again raises no event, so bound text is not
                    // refreshed without a need.
                    if (this._title != value)
                    {
                        this._title = value;
                        // The name passed must match the property name exactly, because the
                        // template binds to Title by that name.
                        this.Changed("Title");
                    }
                }
            }

            public string Subtitle
            {
                get => this._subtitle;
                set
                {
                    if (this._subtitle != value)
                    {
                        this._subtitle = value;
                        this.Changed("Subtitle");
                    }
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            private void Changed(string name)
            {
                // Copying the handler to a local keeps a handler removed after the null check from
                // causing a null invocation.
                var evt = this.PropertyChanged;
                if (evt is not null)
                {
                    evt(this, new PropertyChangedEventArgs(name));
                }
            }
        }

        private sealed record QuestionTypeOption(SignupQuestionTypeEnum Type, string Name)
        {
            /// <summary>
            /// Returning Name makes any text rendering of an option show its label, for example
            /// "Dropdown" for Select.
            /// </summary>
            public override string ToString() => this.Name;
        }

        /// <summary>
        /// One static table, so every instance of the control shares the same five option records.
        /// </summary>
        private static readonly QuestionTypeOption[] QuestionTypes =
        {
            new(SignupQuestionTypeEnum.Text, "Short text"),
            new(SignupQuestionTypeEnum.LongText, "Long text"),
            new(SignupQuestionTypeEnum.Select, "Dropdown"),
            new(SignupQuestionTypeEnum.Checkbox, "Checkbox"),
            new(SignupQuestionTypeEnum.Date, "Date"),
        };

        // Loaded from XAML text: the DataTemplate(Func) constructor is internal in Uno 7.
        private static DataTemplate CreateFormItemTemplate() => (DataTemplate)Microsoft.UI.Xaml.Markup.XamlReader.Load(
            """
            <DataTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation">
                <StackPanel Padding="4,6">
                    <TextBlock Text="{Binding Title}" FontWeight="SemiBold" TextTrimming="CharacterEllipsis" />
                    <TextBlock Text="{Binding Subtitle}" Opacity="0.7" FontSize="12" TextTrimming="CharacterEllipsis" />
                </StackPanel>
            </DataTemplate>
            """);
    }
}
