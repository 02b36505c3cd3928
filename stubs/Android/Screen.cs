// Stand-in for the phone's screen: shows the app's MainPage, gives each page that comes into view
// (pushed, pushed modally or popped back to) Appearing and the page it covers Disappearing, as
// Android does, creates the registered renderers of its views, answers alerts by pressing their
// button, and prints what a user would see.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Android;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public static class Screen
    {
        static readonly object alertReceiver = new object();
        static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();
        static Application application;
        static string printed;

        /// <summary>
        /// The page in view: the top modal page, else the current page of the main page's detail.
        /// </summary>
        public static Page Page { get; private set; }

        public static string Text
        {
            get
            {
                var text = new StringBuilder();
                if (Page != null)
                {
                    Describe(Page, text);
                }
                return text.ToString();
            }
        }

        internal static void Show(Application app)
        {
            application = app;
            Page = null;
            printed = null;
            app.ModalPushed += (s, e) => Update();
            app.ModalPopped += (s, e) => Update();
            for (var page = app.MainPage; page != null; page = (page as MasterDetailPage)?.Detail)
            {
                if (page is NavigationPage navigation)
                {
                    navigation.Pushed += (s, e) => Update();
                    navigation.Popped += (s, e) => Update();
                    navigation.PoppedToRoot += (s, e) => Update();
                }
            }
            Update();
        }

        internal static void AnswerAlerts()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(alertReceiver, Page.AlertSignalName);
            MessagingCenter.Subscribe<Page, AlertArguments>(alertReceiver, Page.AlertSignalName, (page, alert) =>
            {
                Records.Add(Records.Alerts, alert, $"alert: {alert.Title} | {alert.Message} [{alert.Accept ?? alert.Cancel}]");
                // Whenever Accept is present the result is true, as if it were pressed; a real
                // device waits for the user to pick a button.
                alert.SetResult(alert.Accept != null);
            });
        }

        internal static void PrintIfChanged()
        {
            var text = Text;
            if (text != printed)
            {
                printed = text;
                Console.WriteLine(text);
            }
        }

        static void Update()
        {
            var modals = application.NavigationProxy.ModalStack;
            var top = modals.Count > 0 ? modals[modals.Count - 1] : application.MainPage;
            while (top is MasterDetailPage || top is NavigationPage)
            {
                top = (top as MasterDetailPage)?.Detail ?? ((NavigationPage)top).CurrentPage;
            }
            if (top == Page)
            {
                return;
            }
            var covered = Page;
            Page = top;
            ((IPageController)covered)?.SendDisappearing();
            CreateRenderers(top);
            top.IsPlatformEnabled = true;
            ((IPageController)top).SendAppearing();
        }

        static void CreateRenderers(Element element)
        {
            if (element is VisualElement visual && !renderers.TryGetValue(visual, out _))
            {
                var type = Registrar.Registered.GetHandlerType(element.GetType());
                if (type != null && typeof(IVisualElementRenderer).IsAssignableFrom(type))
                {
                    var renderer = (IVisualElementRenderer)Activator.CreateInstance(type);
                    renderers.Add(visual, renderer);
                    renderer.SetElement(visual);
                }
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                CreateRenderers(child);
            }
        }

        static void Describe(Element element, StringBuilder text)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            switch (element)
            {
                case Page page when !string.IsNullOrEmpty(page.Title):
                    text.AppendLine("== " + page.Title + " ==");
                    break;
                case Label label when !string.IsNullOrEmpty(label.Text):
                    text.AppendLine(label.Text);
                    break;
                case Button button:
                    text.AppendLine("[" + button.Text + "]");
                    break;
                case Entry entry:
                    text.AppendLine("[" + entry.Text + "_]");
                    break;
                case ListView list:
                    foreach (var item in list.ItemsSource ?? Enumerable.Empty<object>())
                    {
                        text.AppendLine("- " + string.Join(" | ", Row(list, item)));
                    }
                    break;
                case WebView web when web.Source is HtmlWebViewSource html:
                    text.AppendLine(html.Html);
                    break;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                Describe(child, text);
            }
        }

        /// <summary>
        /// The lines that a list row shows: its template filled with the item.
        /// </summary>
        public static IEnumerable<string> Row(ListView list, object item)
        {
            if (!(list.ItemTemplate?.CreateContent() is ViewCell cell))
            {
                return new[] { item.ToString() };
            }
            cell.BindingContext = item;
            var text = new StringBuilder();
            Describe(cell.View, text);
            return text.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
