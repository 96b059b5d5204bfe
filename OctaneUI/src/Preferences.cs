using System;
using System.Windows;
using System.Windows.Controls;
using System.Runtime;
using Microsoft.Win32;
using ManagedOctane;
using OctaneUIVM;

namespace OctaneUI
{
    /// <summary>
    /// Static wrapper over the application's Properties.Settings.Default store. Each getter reads
    /// its stored setting directly, and each setter assigns the new value and then calls Save, so
    /// every change is persisted immediately rather than batched.
    /// </summary>
    static class Preferences
    {
        /// <summary>
        /// Kept in settings as an int and cast to and from RenderPriority. The setter also passes
        /// the new value to ApiRenderEngine, so the engine gets the change without waiting for a
        /// restart.
        /// </summary>
        public static RenderPriority RenderPriority
        {
            get
            {
                return (RenderPriority)Properties.Settings.Default.RenderPriority;
            }
            set
            {
                Properties.Settings.Default.RenderPriority = (int)value;
                Properties.Settings.Default.Save();

                // Runs after Save, so the value is already persisted by the time the engine
                // receives the priority.
                ApiRenderEngine.RenderPriority = value;
            }
        }

        public static Boolean AutoStartRender
        {
            get
            {
                return Properties.Settings.Default.AutoStartRender;
            }
            set
            {
                Properties.Settings.Default.AutoStartRender = value;
                Properties.Settings.Default.Save();
            }
        }
     
        public static Boolean HighResTrees
        {
            get
            {
                return Properties.Settings.Default.HighResTrees;
            }
            set
            {
                Properties.Settings.Default.HighResTrees = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// ThinHair, MediumHair, LargeHair and VeryLargeHair are separate float settings. Nothing
        /// here checks a range or an order between them, so any float, including a negative one, is
        /// stored as given.
        /// </summary>
        public static float ThinHair
        {
            get
            {
                return Properties.Settings.Default.ThinHair;
            }
            set
            {
                Properties.Settings.Default.ThinHair = value;
                Properties.Settings.Default.Save();
            }
        }

        public static float MediumHair
        {
            get
            {
                return Properties.Settings.Default.MediumHair;
            }
            set
            {
                Properties.Settings.Default.MediumHair = value;
                Properties.Settings.Default.Save();
            }
        }

        public static float LargeHair
        {
            get
            {
                return Properties.Settings.Default.LargeHair;
            }
            set
            {
                Properties.Settings.Default.LargeHair = value;
                Properties.Settings.Default.Save();
            }
        }

        public static float VeryLargeHair
        {
            get
            {
                return Properties.Settings.Default.VeryLargeHair;
            }
            set
            {
                Properties.Settings.Default.VeryLargeHair = value;
                Properties.Settings.Default.Save();
            }
        }

        public static string BaseVideoDirectory
        {
            get
            {
                // If the stored path is null or empty, the getter returns the user's My Videos
                // folder instead. That fallback is returned but never written back, so the stored
                // value stays empty.
                if (string.IsNullOrEmpty(Properties.Settings.Default.BaseVideoDirectory))
                {
                    return Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
                }

                return Properties.Settings.Default.BaseVideoDirectory;
            }

            // Assigning null or an empty string makes the next read return the My Videos fallback
            // again.
            set
            {
                Properties.Settings.Default.BaseVideoDirectory = value;
                Properties.Settings.Default.Save();
            }
        }

        public static Boolean AllowStatisticsCollection
        {
            get
            {
                return Properties.Settings.Default.AllowStatisticsCollection;
            }
            set
            {
                Properties.Settings.Default.AllowStatisticsCollection = value;
                Properties.Settings.Default.Save();

                // Copies the flag into the project manager's application preferences node. The
                // value passed is read back through the getter, so it is the just-saved setting
                // rather than the incoming value itself.
                ApiNode preferences = ApiProjectManager.ApplicationPreferences;
                preferences.Set(AttributeId.A_ALLOW_STATISTICS_COLLECTION, AllowStatisticsCollection);
            }
        }
    }
}
