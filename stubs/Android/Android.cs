// Stand-in for the Mono.Android binding, which runs only on an Android phone: just the types and
// members that the app calls. Layouts and raw clips are read from Resources/ beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Activity : Context
    {
        internal List<View> views = new List<View>();

        /// <summary>
        /// Empty here, so a subclass that skips base.OnCreate goes unnoticed, whereas real Android
        /// throws SuperNotCalledException in that case.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        internal void PerformCreate()
        {
            OnCreate(null);
        }

        public void SetContentView(int layoutResID)
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", "layout", ResourceName("Layout", layoutResID) + ".xml");
            // Only elements carrying android:id become views, each built from the Android.Widget
            // class named by its tag; real Android inflates every element of the layout into a
            // view hierarchy, with or without an id.
            foreach (XElement element in XDocument.Load(file).Descendants())
            {
                string id = (string)element.Attribute(android + "id");
                if (id != null)
                {
                    View view = (View)Activator.CreateInstance(Type.GetType("Android.Widget." + element.Name.LocalName));
                    view.IdName = id.Substring(id.IndexOf('/') + 1);
                    views.Add(view);
                }
            }
        }

        public T FindViewById<T>(int id) where T : View
        {
            string name = ResourceName("Id", id);
            return (T)views.Find(view => view.IdName == name);
        }
    }
}

namespace Android.Content
{
    public class Context
    {
        // The name under which the app's Resource class holds this id, as aapt wrote it.
        internal string ResourceName(string kind, int id)
        {
            Type resource = Array.Find(typeof(Context).Assembly.GetTypes(), type => type.Name == "Resource");
            FieldInfo field = Array.Find(resource.GetNestedType(kind).GetFields(), constant => constant.GetValue(null).Equals(id));
            return field == null ? null : field.Name;
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4
    }

    public class View
    {
        internal string IdName;

        public ViewStates Visibility { get; set; }

        public event EventHandler Click;

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }
    }
}

namespace Android.Widget
{
    public class Button : View
    {
    }

    public class EditText : View
    {
        public string Text { get; set; }
    }

    public class ImageView : View
    {
    }
}

namespace Android.Media
{
    public class MediaPlayer
    {
        string clip;

        public static MediaPlayer Create(Context context, int resid)
        {
            string name = context.ResourceName("Raw", resid);
            if (Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", "raw"), name + ".*").Length == 0)
            {
                return null;
            }
            return new MediaPlayer { clip = name };
        }

        // There is no sound device: the clip that plays is named on standard output.
        public void Start()
        {
            Console.WriteLine("plays " + clip);
        }

        public void Reset()
        {
        }

        /// <summary>
        /// Does nothing here, while a real MediaPlayer frees its native player when released.
        /// </summary>
        public void Release()
        {
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.Util { }
namespace Android.Text { }
namespace Android.Animation { }

namespace Xamarin.Forms.Platform.Android
{
    // The real FormsAppCompatActivity hosts Forms pages on Android; this app sets its own layout.
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
    }
}
