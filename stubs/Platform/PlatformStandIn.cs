// Stand-in of the phone platform (the Android head of the app, not in the tree) for Xamarin.Forms
// in a plain .NET process, used by stubs/Host and the tests. Init() installs it: Forms' platform
// services, Device.Info, Device.Idiom = Phone, the system styles, and a listener for the alerts,
// action sheets and prompts that pages send. Pages, bindings, XAML, timers, animations,
// DependencyService, MessagingCenter and Application.Current then work as on the phone; nothing
// is drawn. Main thread: see MainThread.cs. The code of the app runs only while the host or a
// test pumps (Run, RunUntil, RunUntilIdle); between pumps the phone stands still.
// While it pumps, it does the renderers' part: the page that comes into view (MainPage, the top
// modal page, a container's current page) gets Appearing, the one that leaves it Disappearing.
// The helpers below stand for the user's fingers: click, tap, type, pick, draw, back, answer.
using System;
using System.Collections.Generic;
using System.Linq;
using NorreDor.HealthStewardApp.Control;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace HealthSteward.Platform
{
    public static partial class PlatformStandIn
    {
        static readonly MainThread mainThread = new MainThread();
        static readonly object dialogSubscriber = new object();
        static readonly List<PendingDialog> dialogs = new List<PendingDialog>();
        static List<Page> pagesInView = new List<Page>();
        static bool initialized;

        // How long a pump waits for work when code is still running (an awaited call that hasn't
        // answered yet) before it gives up.
        public static TimeSpan Patience { get; set; } = TimeSpan.FromSeconds(3);

        // Set when the app calls Application.Quit (Forms' QuitApplication).
        public static bool HasQuit { get; internal set; }

        // The dialogs waiting for an answer, the one on top last.
        public static IReadOnlyList<PendingDialog> Dialogs => dialogs;

        public static void Init()
        {
            if (initialized)
                return;
            initialized = true;
            Device.PlatformServices = new PlatformServices(mainThread);
            Device.Info = new PhoneInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            // The platform head's own services for the app's interfaces (IFileManager,
            // IDeviceInfoManager, IFirebaseCrashlytics, the pedometers, …): AppServices.cs.
            RegisterAppServices();
            MessagingCenter.Subscribe<Page, AlertArguments>(dialogSubscriber, Page.AlertSignalName, (page, alert) => dialogs.Add(PendingDialog.For(alert)));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(dialogSubscriber, Page.ActionSheetSignalName, (page, sheet) => dialogs.Add(PendingDialog.For(sheet)));
            MessagingCenter.Subscribe<Page, PromptArguments>(dialogSubscriber, Page.PromptSignalName, (page, prompt) => dialogs.Add(PendingDialog.For(prompt)));
        }

        // Runs the action on the main thread, then the work it leads to, until the phone is idle.
        public static bool Run(Action action)
        {
            mainThread.Enqueue(action);
            return RunUntilIdle();
        }

        // Runs queued work until nothing is queued and no async handler is still running (but
        // for ones awaiting a dialog); false when it gave up after Patience.
        public static bool RunUntilIdle() => mainThread.Pump(null, () => dialogs.Count > 0, BringPagesIntoView, Patience);

        // Runs queued work until done() holds; false when it gave up after patience without work.
        public static bool RunUntil(Func<bool> done, TimeSpan? patience = null) => mainThread.Pump(done, null, BringPagesIntoView, patience ?? Patience);

        // The page in view: MainPage or the top modal page, down through the containers.
        public static Page CurrentPage => PagesInView().LastOrDefault();

        static List<Page> PagesInView()
        {
            var pages = new List<Page>();
            var page = Application.Current?.MainPage;
            var modalStack = page?.Navigation.ModalStack;
            if (modalStack?.Count > 0)
                page = modalStack[modalStack.Count - 1];
            for (; page != null; page = page is FlyoutPage flyout ? flyout.Detail : (page as IPageContainer<Page>)?.CurrentPage)
                pages.Add(page);
            return pages;
        }

        static void BringPagesIntoView()
        {
            var pages = PagesInView();
            if (pages.SequenceEqual(pagesInView))
                return;
            var before = pagesInView;
            pagesInView = pages;
            foreach (var page in Enumerable.Reverse(before).Except(pages))
                page.SendDisappearing();
            foreach (var page in pages.Except(before))
            {
                if (!page.IsPlatformEnabled)
                    page.DescendantAdded += (sender, e) => Render(e.Element);
                Render(page);
                page.SendAppearing();
                // The page is laid out on the screen (360 x 640 dp): its views get their bounds.
                page.Layout(new Rectangle(0, 0, 360, 640));
            }
        }

        // The user leaves the app (the home key, or another app such as the browser) and comes
        // back to it: as Forms does on Android, the page in view gets Disappearing before the app
        // sleeps and Appearing after it resumes.
        public static void Sleep() => Run(() =>
        {
            foreach (var page in Enumerable.Reverse(pagesInView))
                page.SendDisappearing();
            Application.Current.SendSleep();
        });

        public static void Resume() => Run(() =>
        {
            Application.Current.SendResume();
            foreach (var page in pagesInView)
                page.SendAppearing();
        });

        // A renderer's part: the element and what it holds get their native views.
        static void Render(Element element)
        {
            if (element is VisualElement visual && !visual.IsPlatformEnabled)
            {
                visual.IsPlatformEnabled = true;
                if (visual is NorreDor.HealthStewardApp.Control.CameraView camera)
                    AttachCamera(camera);
                if (visual is ZXing.Net.Mobile.Forms.ZXingScannerView scanner)
                    AttachScanner(scanner);
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                Render(child);
        }

        // Presses the top dialog's button (for a prompt: enters the text, or cancels with its cancel button).
        public static void Answer(string choice)
        {
            var dialog = dialogs.LastOrDefault() ?? throw new ArgumentException("No dialog waits for an answer.");
            dialog.Answer(choice);
            dialogs.Remove(dialog);
            RunUntilIdle();
        }

        public static void Click(IButtonController button) => Run(button.SendClicked);

        // Taps the element where a finger would: the tap gestures of a label's spans, else the nearest
        // tap gesture on it or an element holding it.
        public static void Tap(Element element)
        {
            var spans = (element as Label)?.FormattedText?.Spans.SelectMany(span => span.GestureRecognizers.OfType<TapGestureRecognizer>()).ToList();
            if (spans?.Count > 0)
            {
                Run(() => spans.ForEach(gesture => gesture.SendTapped((View)element)));
                return;
            }
            var view = element;
            while (view != null && !(view is View withGestures && withGestures.GestureRecognizers.OfType<TapGestureRecognizer>().Any()))
                view = view.Parent;
            if (!(view is View tapped))
                throw new ArgumentException(element.GetType().Name + " has no tap gesture on it or around it.");
            Run(() =>
            {
                foreach (var gesture in tapped.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                    gesture.SendTapped(tapped);
            });
        }

        // A finger's stroke across the element, through its touch effect (a signature pad).
        public static void Draw(Element element)
        {
            var touch = (element as VisualElement)?.Effects.OfType<TouchEffect>().FirstOrDefault() ?? throw new ArgumentException("Nothing to draw on there.");
            Run(() =>
            {
                touch.OnTouchAction(element, new TouchActionEventArgs(1, TouchActionType.Pressed, new Point(10, 10), true));
                touch.OnTouchAction(element, new TouchActionEventArgs(1, TouchActionType.Moved, new Point(60, 40), true));
                touch.OnTouchAction(element, new TouchActionEventArgs(1, TouchActionType.Released, new Point(60, 40), false));
            });
        }

        public static void Type(InputView input, string text) => Run(() => input.Text = text);

        public static void Pick(Picker picker, string item)
        {
            int index = picker.Items.IndexOf(item);
            if (index < 0)
                throw new ArgumentException("The picker has no item \"" + item + "\".");
            Run(() => picker.SelectedIndex = index);
        }

        // The phone's back key: the page on top handles it (a navigation page pops, a modal page
        // closes); false when nothing did, where the phone would leave the app.
        public static bool Back()
        {
            bool handled = false;
            Run(() => handled = PagesInView().FirstOrDefault()?.SendBackButtonPressed() ?? false);
            return handled;
        }
    }
}
