// Stand-in for the phone: starts the app's launcher activity, prints its screen and taps the
// buttons named on the command line by their id names.
using System;
using System.Reflection;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public static class Phone
    {
        public static void Main(string[] args)
        {
            Activity activity = Launch();
            Print(activity);
            foreach (string name in args)
            {
                Console.WriteLine("> tap " + name);
                View button = activity.views.Find(view => view.IdName == name && view is Button);
                if (button == null)
                {
                    Console.WriteLine("no button \"" + name + "\" on the screen");
                    continue;
                }
                button.PerformClick();
                Print(activity);
            }
        }

        public static Activity Launch()
        {
            foreach (Type type in typeof(Phone).Assembly.GetTypes())
            {
                ActivityAttribute launcher = type.GetCustomAttribute<ActivityAttribute>();
                if (launcher != null && launcher.MainLauncher)
                {
                    Activity activity = (Activity)Activator.CreateInstance(type);
                    // Only OnCreate runs; a real phone follows it with OnStart and OnResume, which
                    // this launch never calls.
                    activity.PerformCreate();
                    return activity;
                }
            }
            return null;
        }

        static void Print(Activity activity)
        {
            foreach (View view in activity.views)
            {
                if (view is EditText text)
                {
                    Console.WriteLine(view.IdName + ": " + text.Text);
                }
                else if (view is ImageView)
                {
                    Console.WriteLine(view.IdName + ": " + view.Visibility);
                }
                else
                {
                    Console.WriteLine("[" + view.IdName + "]");
                }
            }
        }
    }
}
