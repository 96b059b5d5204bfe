/*
 * Wraps one render device, identified by its engine index, for the device settings UI. Its
 * rendering and denoising flags are read from the engine once, at construction, and kept here;
 * changing either one calls back the owning settings view model, which sends the full device
 * activity to the engine. Priority and tonemapping, the name, the compute model and the
 * temperature are instead read from the engine or plugin on every get. The two writable ones among
 * them save the device configuration right after they are set.
 */
namespace OctaneUI
{
    using System.Globalization;
    using ManagedOctane;
    using OctaneUIVM;
    using System;

    class DeviceInfoViewModel
    {
        private uint _index;
        private bool _isRenderingDevice;
        private bool _isDenoisingDevice;
        private DeviceSettingsViewModel _settings;

        public DeviceInfoViewModel(uint index, DeviceSettingsViewModel settings)
        {
            _index = index;
            _settings = settings;

            _isRenderingDevice = ApiRenderEngine.IsDeviceUsedForRendering(_index);
            _isDenoisingDevice = ApiRenderEngine.IsDeviceUsedForDenoising(_index);
        }

        public uint Index { get { return _index; } }

        public string ComputeModel
        {
            // The engine value is divided by ten and shown with one decimal, so 75 becomes "7.5".
            // The invariant culture keeps a dot as the separator in every locale.
            get { return (ApiRenderEngine.GetDeviceComputeModel(_index) / 10.0f).ToString("F1", CultureInfo.InvariantCulture); }
        }

        public string Name
        {
            get { return ApiRenderEngine.GetDeviceName(_index); }
        }

        public bool UsedForRendering
        {
            get { return _isRenderingDevice; }
            set
            {
                // Writing back an unchanged value does nothing, so the engine is not given the
                // whole device set again for no change.
                if (_isRenderingDevice != value)
                {
                    _isRenderingDevice = value;
                    _settings.ActiveDevicesChanged();
                }
            }
        }

        public bool UsedForDenoising
        {
            get { return _isDenoisingDevice; }
            set
            {
                if (_isDenoisingDevice != value)
                {
                    _isDenoisingDevice = value;
                    _settings.ActiveDevicesChanged();
                }
            }
        }

        public bool UsingPriority
        {
            get { return ApiRenderEngine.DeviceUsesPriority(_index); }
            set
            {
                ApiRenderEngine.SetDeviceUsingPriority(_index, value);
                ApiRenderEngine.SaveRenderDeviceConfig();
            }
        }

        public bool UsedForTonemapping
        {
            get { return ApiRenderEngine.IsDeviceUsedForTonemapping(_index); }
            set
            {
                ApiRenderEngine.SetUseDeviceForTonemapping(_index, value);
                ApiRenderEngine.SaveRenderDeviceConfig();
            }
        }

        public int Temperature { get { return OctanePlugin.Plugin_GpuTemp(_index); } }
    }
}
