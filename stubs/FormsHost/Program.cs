// Stand-in for the Xamarin.Forms platform (the phone's Forms head), which does not run here:
// it gives Forms the few platform services the app's jobs use, starts the real App, prints its
// page and taps the buttons named on the command line.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FormsHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Init();
            Page page = new ObteNia.App().MainPage;
            Print(page);
            foreach (string text in args)
            {
                Console.WriteLine("> tap " + text);
                if (!Tap(page, text))
                {
                    Console.WriteLine("no button \"" + text + "\" on the page");
                    continue;
                }
                Print(page);
            }
        }

        public static void Init()
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, ResourcesProvider>();
        }

        public static bool Tap(Page page, string text)
        {
            foreach (View view in ((StackLayout)((ContentPage)page).Content).Children)
            {
                if (view is Button button && button.Text == text)
                {
                    ((IButtonController)button).SendClicked();
                    return true;
                }
            }
            return false;
        }

        static void Print(Page page)
        {
            foreach (View view in ((StackLayout)((ContentPage)page).Content).Children)
            {
                if (view is Label label)
                {
                    Console.WriteLine(label.Text);
                }
                else if (view is Button button)
                {
                    Console.WriteLine("[" + button.Text + "]");
                }
                else if (view is Editor editor)
                {
                    Console.WriteLine("<" + editor.Text + ">");
                }
            }
        }
    }

    class ResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            return new ResourceDictionary();
        }
    }

    class PlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired
        {
            get { return false; }
        }

        public string RuntimePlatform
        {
            // Device.RuntimePlatform compares unequal to Device.Android and Device.iOS under this
            // host.
            get { return "Linux"; }
        }

        public OSAppTheme RequestedTheme
        {
            get { return OSAppTheme.Unspecified; }
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        public void BeginInvokeOnMainThread(Action action)
        {
            // Runs the action at once on the calling thread; a real Forms platform posts it to the
            // UI thread's queue.
            action();
        }

        /// <summary>
        /// These throw here, whereas a real platform implements them, so app code that starts a
        /// timer, sizes named fonts or loads a stream fails under this host.
        /// </summary>
        public Ticker CreateTicker() { throw new NotImplementedException(); }
        public string GetHash(string input) { throw new NotImplementedException(); }
        public string GetMD5Hash(string input) { throw new NotImplementedException(); }
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) { throw new NotImplementedException(); }
        public Color GetNamedColor(string name) { throw new NotImplementedException(); }
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) { throw new NotImplementedException(); }
        public IIsolatedStorageFile GetUserStoreForApplication() { throw new NotImplementedException(); }
        public void OpenUriAction(Uri uri) { throw new NotImplementedException(); }
        public void StartTimer(TimeSpan interval, Func<bool> callback) { throw new NotImplementedException(); }
        public void QuitApplication() { throw new NotImplementedException(); }
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) { throw new NotImplementedException(); }
    }
}
