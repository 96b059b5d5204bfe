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
            ApiRenderEngine.RenderPriority = Preferences2.RenderPriority;
            ApiNode appPrefs = ApiProjectManager.ApplicationPreferences;
            appPrefs.Set(AttributeId.A_ALLOW_STATISTICS_COLLECTION, Preferences2.AllowStatisticsCollection);
        }

        public bool AutoStartRender
        {
            get { return Preferences2.AutoStartRender; }
            set { Preferences2.AutoStartRender = value; }
        }

        public bool HighResTrees
        {
            get { return Preferences2.HighResTrees; }
            set { Preferences2.HighResTrees = value; }
        }

        public string BaseVideoDirectory
        {
            get { return Preferences2.BaseVideoDirectory; }
            set { Preferences2.BaseVideoDirectory = value; }
        }

        public float ThinHair
        {
            get { return Preferences2.ThinHair; }
            set { Preferences2.ThinHair = value; }
        }

        public float MediumHair
        {
            get { return Preferences2.MediumHair; }
            set { Preferences2.MediumHair = value; }
        }

        public float LargeHair
        {
            get { return Preferences2.LargeHair; }
            set { Preferences2.LargeHair = value; }
        }

        public float VeryLargeHair
        {
            get { return Preferences2.VeryLargeHair; }
            set { Preferences2.VeryLargeHair = value; }
        }

        public ICommand PickBaseVideoDirectoryCommand
        {
            get
            {
                if (_pickBaseVideoDirectoryCommand == null)
                {
                    _pickBaseVideoDirectoryCommand = new SimpleCommand((o) =>
                    {
                        using (var folderBrowserDialog = new FolderBrowserDialog())
                        {
                            folderBrowserDialog.Description = "Select base destination folder for image sequences.";
                            folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
                            if (!string.IsNullOrEmpty(this.BaseVideoDirectory))
                            {
                                folderBrowserDialog.SelectedPath = this.BaseVideoDirectory;
                            }
                            if ( folderBrowserDialog.ShowDialog() == DialogResult.OK )
                            {
                                this.BaseVideoDirectory = folderBrowserDialog.SelectedPath;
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
