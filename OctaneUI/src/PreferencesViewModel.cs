/*
 * Exposes stored preferences to data binding, with each property reading and writing Preferences
 * directly. Construction pushes the saved render priority and statistics-collection choice into
 * the render engine and the application preferences node. The property setters raise no change
 * notifications; the folder command raises one for BaseVideoDirectory after a successful pick.
 */
using ManagedOctane;
using OctaneUIVM;
using System.Windows.Forms;
using System.Windows.Input;

namespace OctaneUI
{
    internal class PreferencesViewModel : NotificationObject
    {
        internal PreferencesViewModel()
        {
            LoadPreferences();
        }

        private void LoadPreferences()
        {
            // These values are applied once, when the view model is constructed; the setters below
            // only store their values.
            ApiRenderEngine.RenderPriority = Preferences.RenderPriority;
            ApiNode appPrefs = ApiProjectManager.ApplicationPreferences;
            appPrefs.Set(AttributeId.A_ALLOW_STATISTICS_COLLECTION, Preferences.AllowStatisticsCollection);
        }

        public bool AutoStartRender
        {
            get { return Preferences.AutoStartRender; }
            set { Preferences.AutoStartRender = value; }
        }

        public bool HighResTrees
        {
            get { return Preferences.HighResTrees; }
            set { Preferences.HighResTrees = value; }
        }

        public string BaseVideoDirectory
        {
            get { return Preferences.BaseVideoDirectory; }
            set { Preferences.BaseVideoDirectory = value; }
        }

        public float ThinHair
        {
            get { return Preferences.ThinHair; }
            set { Preferences.ThinHair = value; }
        }

        public float MediumHair
        {
            get { return Preferences.MediumHair; }
            set { Preferences.MediumHair = value; }
        }

        public float LargeHair
        {
            get { return Preferences.LargeHair; }
            set { Preferences.LargeHair = value; }
        }

        public float VeryLargeHair
        {
            get { return Preferences.VeryLargeHair; }
            set { Preferences.VeryLargeHair = value; }
        }

        public ICommand PickBaseVideoDirectoryCommand
        {
            get
            {
                // Built on first access and cached, so every binding gets the same command
                // instance.
                if (_pickBaseVideoDirectoryCommand == null)
                {
                    _pickBaseVideoDirectoryCommand = new SimpleCommand((o) =>
                    {
                        using (var folderBrowserDialog = new FolderBrowserDialog())
                        {
                            folderBrowserDialog.Description = "Select base destination folder for image sequences.";
                            folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
                            // The dialog opens on the current directory when one is set, otherwise
                            // at My Computer.
                            if (!string.IsNullOrEmpty(this.BaseVideoDirectory))
                            {
                                folderBrowserDialog.SelectedPath = this.BaseVideoDirectory;
                            }
                            if ( folderBrowserDialog.ShowDialog() == DialogResult.OK )
                            {
                                this.BaseVideoDirectory = folderBrowserDialog.SelectedPath;
                                // Needed because the property setter raises no notification;
                                // cancelling leaves the directory unchanged.
                                RaisePropertyChanged("BaseVideoDirectory");
                            }
                        }
                    });
                }
                return _pickBaseVideoDirectoryCommand;
            }
        }

        private SimpleCommand _pickBaseVideoDirectoryCommand;
    }
}
