/*
 * Mirrors the plugin's camera names in an observable list and passes the chosen camera back to it.
 * The list fills lazily on the first read of Cameras and is refreshed by UpdateCameraList. That
 * method edits the list in place, removing names that vanished and inserting new ones, so bound
 * views get item-level changes instead of a new collection. After each refresh the current camera
 * is read from the plugin and a Camera change notification is raised.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Windows;
using OctaneUIVM;

namespace OctaneUI
{
    internal class CameraManager : NotificationObject
    {
        public IList<string> Cameras
        {
            get
            {
                // An empty list triggers a refresh on every read, so when the plugin reports no
                // cameras each access queries it again.
                if (_cameras.Count == 0)
                {
                    UpdateCameraList();
                }
                return _cameras;
            }
        }

        public string Camera
        {
            get { return _camera; }
            set 
            {
                // Only a different, non-null name reaches the plugin; assigning null clears the
                // local value without calling it.
                if (_camera != value)
                {
                    _camera = value;
                    if (_camera != null)
                    {
                        OctanePlugin.Plugin_SetCurrentCamera(_camera);
                    }
                }
            }
        }

        public void UpdateCameraList()
        {
            var cameras = GetCameraNames();

            // This first pass drops names the plugin no longer reports. The index advances only
            // when an entry is kept, because RemoveAt shifts the next entry into slot i.
            for (int i = 0; i < _cameras.Count; )
            {
                var found = false;
                for (int j = 0; j < cameras.Length; ++j)
                {
                    if (_cameras[i] == cameras[j])
                    {
                        found = true;
                        break;
                    }
                }

                if (found)
                {
                    ++i;
                }
                else
                {
                    _cameras.RemoveAt(i);
                }
            }

            for (int j = 0; j < cameras.Length; ++j)
            {
                var name = cameras[j];
                var found = false;
                for (int i = 0; i < _cameras.Count; ++i)
                {
                    var camera = _cameras[i];
                    if (name == camera)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    // A new name goes before the first existing entry that compares greater,
                    // otherwise at the end: with [B, D] and new name C, D.CompareTo(C) > 0 gives
                    // [B, C, D]. A name already present, including a repeat in the plugin's array,
                    // is not added twice.
                    for (int i = 0; i < _cameras.Count; ++i)
                    {
                        if (_cameras[i].CompareTo(name) > 0)
                        {
                            _cameras.Insert(i, name);
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        _cameras.Add(name);
                    }
                }
            }

            // Assigning the field rather than the property skips Plugin_SetCurrentCamera, so the
            // value just read from the plugin is not written back to it.
            _camera = GetCurrentCameraName();
            RaisePropertyChanged("Camera");
        }

        public string[] GetCameraNames()
        {
            // The first call, with a null buffer and zero capacity, returns how many names exist.
            // The second fills a buffer of that many pointers and returns the count actually
            // written, which sizes the result.
            var inCount = OctanePlugin.Plugin_GetCameraNames(IntPtr.Zero, 0);
            var namesBuffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(inCount * System.IntPtr.Size);
            var outCount = OctanePlugin.Plugin_GetCameraNames(namesBuffer, inCount);
            var pointers = new IntPtr[outCount];
            System.Runtime.InteropServices.Marshal.Copy(namesBuffer, pointers, 0, outCount);
            var result = new string[outCount];
            for (int i = 0; i < outCount; ++i)
            {
                result[i] = Marshal.PtrToStringAnsi(pointers[i]);
            }
            Marshal.FreeHGlobal(namesBuffer);
            return result;
        }

        public string GetCurrentCameraName()
        {
            var ptr = OctanePlugin.Plugin_GetCurrentCameraName();
            if (ptr != IntPtr.Zero)
            {
                return Marshal.PtrToStringAnsi(ptr);
            }
            return null;
        }

        ObservableCollection<string> _cameras = new ObservableCollection<string>();

        private string _camera;
    }
}
