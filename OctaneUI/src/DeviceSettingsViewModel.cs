/*
 * Holds the device view models and the render priority for the device settings panel. Activate
 * rebuilds the device list from the engine's device count, sends the current activity and priority
 * to the engine, and marks the model as activated. Before activation, a priority change is only
 * saved to application settings. Each device calls ActiveDevicesChanged when its rendering or
 * denoising flag changes, and TemperatureChanged lets a caller refresh the two temperature
 * summaries.
 */
namespace OctaneUI
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;
    using ManagedOctane;
    using OctaneUIVM;
    using OctaneUI.Properties;
    using System.Text;

    class DeviceSettingsViewModel : NotificationObject
    {
        private ObservableCollection<DeviceInfoViewModel> _devices = new ObservableCollection<DeviceInfoViewModel>();
        private RenderPriority _renderPriority;
        private bool _isActivated;

        public DeviceSettingsViewModel()
        {
            _renderPriority = (RenderPriority)Settings.Default.RenderPriority;
            ConfigureCommand = new SimpleCommand(o => ConfigureDevices());
        }

        public ObservableCollection<DeviceInfoViewModel> Devices
        {
            get { return _devices; }
        }

        public IEnumerable<RenderPriority> RenderPriorityList
        {
            // The Count member of the enum is left out, so it is never offered as a choosable
            // priority.
            get { return Enum.GetValues(typeof(RenderPriority)).Cast<RenderPriority>().Where(p => p != RenderPriority.Count); }
        }

        public ICommand ConfigureCommand { get; private set; }

        public RenderPriority RenderPriority
        {
            get { return _renderPriority; }
            set
            {
                _renderPriority = value;
                Settings.Default.RenderPriority = (int)value;
                Settings.Default.Save();
                // Before Activate the engine is not touched here; Activate later applies the
                // stored value.
                if (_isActivated)
                    ApiRenderEngine.RenderPriority = value;
            }
        }

        public string ActiveDevices
        {
            get
            {
                bool isFirst = true;
                StringBuilder sb = new StringBuilder();
                foreach (var dev in _devices)
                {
                    // Only devices used for rendering or denoising are listed, and with none
                    // active the result is empty. For example, two active devices give "A: 60°C
                    // B: 55°C", separated by two spaces.
                    if (dev.UsedForRendering || dev.UsedForDenoising)
                    {
                        if (isFirst)
                            isFirst = false;
                        else
                            sb.Append("  ");

                        sb.Append(dev.Name).Append(": ").Append(dev.Temperature).Append("°C");
                    }
                }

                return sb.ToString();
            }
        }

        public string Temperature
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                bool isFirst = true;
                foreach (var dev in _devices)
                {
                    // Uses the same filter as ActiveDevices but shows temperatures only, joined by
                    // slashes, for example "60°C/55°C".
                    if (dev.UsedForRendering || dev.UsedForDenoising)
                    {
                        if (isFirst)
                            isFirst = false;
                        else
                            sb.Append('/');

                        sb.Append(dev.Temperature).Append("°C");
                    }
                }

                return sb.ToString();
            }
        }

        internal void ActiveDevicesChanged()
        {
            // Both lists are rebuilt from every device each time, so the engine always gets the
            // complete rendering and denoising sets rather than a single change. The configuration
            // is then saved and the summary text refreshed.
            List<uint> renderDevices = new List<uint>();
            List<uint> denoiseDevices = new List<uint>();
            foreach (var device in _devices)
            {
                if (device.UsedForRendering)
                    renderDevices.Add(device.Index);
                if (device.UsedForDenoising)
                    denoiseDevices.Add(device.Index);
            }

            ApiRenderEngine.SetDevicesActivity(renderDevices.ToArray(), denoiseDevices.ToArray());
            ApiRenderEngine.SaveRenderDeviceConfig();

            RaisePropertyChanged("ActiveDevices");
        }

        internal void TemperatureChanged()
        {
            RaisePropertyChanged("ActiveDevices");
            RaisePropertyChanged("Temperature");
        }

        private void ConfigureDevices()
        {
            ApiRenderEngine.OpenDeviceSettings();
        }


        public void Activate()
        {
            _isActivated = true;
            _devices.Clear();

            // Each new device view model reads its flags from the engine in its constructor, so
            // the ActiveDevicesChanged call that follows sends that same state back and saves it.
            for (uint i = 0; i < ApiRenderEngine.DeviceCount; i++)
                _devices.Add(new DeviceInfoViewModel(i, this));

            ActiveDevicesChanged();
            ApiRenderEngine.RenderPriority = _renderPriority;
            RaisePropertyChanged("RenderPriority");
        }
    }
}
