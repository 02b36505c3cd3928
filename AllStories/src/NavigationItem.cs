/*
 * Builds one side-menu row in code: a 30 by 30 icon beside white 18-point text in a horizontal
 * stack, with one tap recognizer on the whole view. The four bindable properties are its only
 * inputs. The inner Image, Label and TapGestureRecognizer bind to them with this view as the
 * source, so a value set after construction, for instance from XAML, still reaches the children.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace AllStories
{
    /// <summary>
    /// One entry of the side menu: its icon and text; a tap runs Command with CommandParameter.
    /// </summary>
    public class NavigationItem : ContentView
    {
        /// <summary>
        /// None of the four properties gives a default value, so each starts as null, and none
        /// reacts to changes itself; only the constructor's bindings carry the values on to the
        /// children.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(NavigationItem));
        public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(ImageSource), typeof(NavigationItem));
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(NavigationItem));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(NavigationItem));

        public NavigationItem()
        {
            var icon = new Image { WidthRequest = 30, HeightRequest = 30, Aspect = Aspect.AspectFit };
            // With source: this, the binding reads Icon from this view and not from the inherited
            // BindingContext, so it works whatever context the menu page sets.
            icon.SetBinding(Image.SourceProperty, new Binding(nameof(Icon), source: this));
            var label = new Label { TextColor = Color.White, FontSize = 18, VerticalOptions = LayoutOptions.Center };
            label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            Content = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 15, Children = { icon, label } };

            var tap = new TapGestureRecognizer();
            // Command and its parameter are bound rather than copied, so a Command assigned after
            // construction still reaches the recognizer.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(Command), source: this));
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(nameof(CommandParameter), source: this));
            // The recognizer sits on the ContentView itself, so a tap on the icon, on the text or
            // on the 15-unit gap between them runs the same command.
            GestureRecognizers.Add(tap);
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public ImageSource Icon
        {
            get { return (ImageSource)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            // Returned without a cast, since the parameter may be any object, null included.
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }
    }
}
