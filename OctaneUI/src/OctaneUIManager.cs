/*
 * Static hub that owns at most one render window and one settings window, both bound to a single
 * shared view model. Opening the render window registers render-engine callbacks, which are
 * forwarded to the window's dispatcher with BeginInvoke and dropped when no render window is open.
 * Scene edits call ChangesPending, which restarts a 100 ms timer. Its tick applies the plugin's
 * pending changes, runs the change manager, and compares the engine's change level with the last
 * one to tell the animation model whether anything changed. A 10-second timer refreshes device
 * temperatures while the window is open. Most entry points do nothing until the view model exists,
 * and the hair and tree settings fall back to fixed defaults.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using ManagedOctane;

namespace OctaneUI
{
    public static class OctaneUIManager
    {
        /// <summary>
        /// Shows a window for displaying the render results.
        /// </summary>
        public static void OpenRenderWindow()
        {
            // Reopening restores a minimised window and brings it to the front instead of creating
            // a second one.
            if (_renderWindow != null)
            {
                if (_renderWindow.WindowState == WindowState.Minimized)
                {
                    _renderWindow.WindowState = WindowState.Normal;
                }
                _renderWindow.Activate();
                return;
            }

            // Registration is skipped if it was already done. Callbacks that fire before
            // _renderWindow is assigned find it null and are dropped.
            RegisterCallbacks();

            _renderWindow = new RenderWindow();
            // The view model is shared with the settings window and is not cleared when either
            // window closes, so later windows reuse its state.
            if (_viewModel == null)
            {
                _viewModel = new OctaneWindowViewModel();
            }

            _renderWindow.DataContext = _viewModel;
            // While RenderLocked is set, StartUpdateTimer leaves the update timer stopped, so
            // rendering waits unless AutoStartRender is on.
            _viewModel.RenderLocked = !Preferences.AutoStartRender;
            _renderWindow.Closed += _renderWindow_Closed;
            _renderWindow.Loaded += _renderWindow_Loaded;
            _renderWindow.Show();
            OctanePlugin.Plugin_RenderWindowOpened();
        }

        /// <summary>
        /// Shows a window with tabs for the main render settings.
        /// </summary>
        public static void OpenRenderSettings()
        {
            if (_renderSettings != null)
            {
                if (_renderSettings.WindowState == WindowState.Minimized)
                {
                    _renderSettings.WindowState = WindowState.Normal;
                }
                _renderSettings.Activate();
                return;
            }

            if (_viewModel == null)
            {
                _viewModel = new OctaneWindowViewModel();
            }

            _renderSettings = new RenderSettings();
            _renderSettings.Closed += _renderSettings_Closed;
            _renderSettings.DataContext = _viewModel;
            _renderSettings.Show();
        }

        public static void CloseWindows()
        {
            // Each Close runs synchronously on its window's dispatcher, so the Closed handlers
            // have cleared the fields before the callbacks are unregistered. Closing the render
            // window any other way leaves the callbacks registered, but they find no window and do
            // nothing.
            if (_renderSettings != null )
            {
                _renderSettings.Dispatcher.Invoke(() => { _renderSettings.Close(); });
            }
            if (_renderWindow != null)
            {
                _renderWindow.Dispatcher.Invoke(() => { _renderWindow.Close(); });
            }
            UnregisterCallbacks();
        }

        private static void RegisterCallbacks()
        {
            if (_callbacksRegistered) return;
            _callbacksRegistered = true;

            ApiRenderEngine.SetOnNewImageCallback(NewImageAvailable, null);
            ApiRenderEngine.SetOnNewStatisticsCallback(NewStatsAvailable, null);
            ApiRenderEngine.SetOnRenderFailureCallback(RenderFailure, null);
        }

        private static void UnregisterCallbacks()
        {
            if (!_callbacksRegistered) return;
            _callbacksRegistered = false;

            ApiRenderEngine.SetOnNewImageCallback(null, null);
            ApiRenderEngine.SetOnNewStatisticsCallback(null, null);
            ApiRenderEngine.SetOnRenderFailureCallback(null, null);
        }

        private static void NewImageAvailable(ApiRenderImage[] renderImages, object userData)
        {
            // The field is read once into a local, so the null check and BeginInvoke use the same
            // window even if it closes meanwhile. The images reach the view model on the UI
            // thread.
            var window = _renderWindow;
            if ( window != null )
            {
                window.Dispatcher.BeginInvoke((Action)(() =>
                {
                    _viewModel.NewImageAvailable(renderImages);
                }));
            }
        }

        private static void NewStatsAvailable(object userData)
        {
            // Statistics are fetched here, before dispatching, so the queued update carries the
            // values current at notification time.
            var stats = ApiRenderEngine.GetRenderResultStatistics();
            var window = _renderWindow;
            if (window != null)
            {
                window.Dispatcher.BeginInvoke((Action)(() =>
                {
                    _viewModel.NewStatsAvailable(stats);
                }));
            }
        }

        private static void RenderFailure(object userData)
        {
            var window = _renderWindow;
            if (window != null)
            {
                window.Dispatcher.BeginInvoke((Action)_viewModel.RenderFailure);
            }
        }

        /// <summary>
        /// Queued without waiting; with no render window open, the action is discarded.
        /// </summary>
        internal static void Invoke(Action action)
        {
            var window = _renderWindow;
            if (window != null)
            {
                window.Dispatcher.BeginInvoke(action);
            }
        }

        /// <summary>
        /// Unlike most entry points, this dereferences _viewModel without a null check, so a window
        /// must have been opened first. RenderTargetChanged has the same requirement.
        /// </summary>
        internal static void Activated()
        {
            _viewModel.Activate();
        }

        internal static void RenderTargetChanged()
        {
            OctanePlugin.Plugin_RenderTargetChanged();
            _viewModel.RenderPassManager.UpdateRenderPasses();
        }

        public static void RenderPassesChanged()
        {
            if (_viewModel != null)
            {
                _viewModel.RenderPassManager.UpdateRenderPasses();
            }
        }

        public static void SetTime(int tick, int totalTicks, int ticksPerFrame)
        {
            if (_viewModel != null)
            {
                _viewModel.AnimationModel.SetTime(tick, totalTicks, ticksPerFrame);
            }
        }

        public static void SetAutoFocus(bool enabled)
        {
            if (_viewModel != null)
            {
                _viewModel.AutoFocus = enabled;
            }
        }

        public static void UpdateCameraList()
        {
            if (_viewModel != null)
            {
                _viewModel.CameraManager.UpdateCameraList();
            }
        }

        public static void LoadAnimationSettings(SaveFileType fileType, string filePrefix, string imageDirectory, bool cameraMotionBlur, bool objectMotionBlur)
        {
            // Settings go to the static loader even when no view model exists; an existing view
            // model is also told to reload them.
            AnimationModel.LoadSettings(fileType, filePrefix, imageDirectory, cameraMotionBlur, objectMotionBlur);
            if (_viewModel != null)
            {
                _viewModel.AnimationModel.ReloadSettings();
            }
        }

        public static void LoadTaskSettings(uint taskId, bool enabled, string executable, string arguments, uint count)
        {
            TaskViewModel.LoadSettings(taskId, enabled, executable, arguments, count);
            if (_viewModel != null)
            {
                _viewModel.Tasks.UpdateSettings();
            }
        }

        /// <summary>
        /// With no view model, the defaults apply: high-res trees on, and hair sizes 0.04, 0.4, 4
        /// and 40, each ten times the one before.
        /// </summary>
        public static bool HighResTrees
        {
            get { return _viewModel == null || _viewModel.Preferences.HighResTrees; }
        }

        public static float ThinHair
        {
            get { return _viewModel == null ? 0.04f : _viewModel.Preferences.ThinHair; }
        }

        public static float MediumHair
        {
            get { return _viewModel == null ? 0.4f : _viewModel.Preferences.MediumHair; }
        }

        public static float LargeHair
        {
            get { return _viewModel == null ? 4f : _viewModel.Preferences.LargeHair; }
        }

        public static float VeryLargeHair
        {
            get { return _viewModel == null ? 40f : _viewModel.Preferences.VeryLargeHair; }
        }

        internal static void SetCursor(Cursor cursor)
        {
            if ( _renderWindow != null )
            {
                _renderWindow.Cursor = cursor;
            }
        }

        public static void UpdateMapBackdrop(BitmapSource bitmap, bool tiled, bool seamless, int tileX, int tileY, bool flipX, bool flipY, short rotate90)
        {
            if (_viewModel != null)
            {
                _viewModel.UpdateMapBackdrop(bitmap, tiled, seamless, tileX, tileY, flipX, flipY, rotate90);
            }
        }

        public static void UpdateColorBackdrop(Color color)
        {
            if (_viewModel != null)
            {
                _viewModel.UpdateColorBackdrop(color);
            }
        }

        public static void UpdateGradientBackdrop(Color skyStart, Color skyEnd, Color groundStart, Color groundEnd, float horizon)
        {
            if (_viewModel != null)
            {
                _viewModel.UpdateGradientBackdrop(skyStart, skyEnd, groundStart, groundEnd, horizon);
            }
        }

        public static void ClearBackdrop()
        {
            if (_viewModel != null)
            {
                _viewModel.ClearBackdrop();
            }
        }

        internal static void SaveImageFile(string filePath, SaveFileType fileType)
        {
            if (_viewModel != null)
            {
                _viewModel.SaveImageFile(filePath, fileType);
            }
        }

        private static void _renderWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Activate is queued on the dispatcher rather than called inline, so it runs after the
            // Loaded event has finished.
            _renderWindow.Dispatcher.BeginInvoke((Action) _viewModel.Activate);
            StartTempTimer();
        }

        /// <summary>
        /// _renderWindow is cleared before the view model is deactivated, so callbacks arriving
        /// during shutdown stop queueing work for it. The plugin is notified last.
        /// </summary>
        private static void _renderWindow_Closed(object sender, EventArgs e)
        {
            StopTempTimer();
            _viewModel.SaveDefaultRenderTarget();
            _renderWindow = null;
            StopUpdateTimer();
            _viewModel.Deactivate();
            OctanePlugin.Plugin_RenderWindowClosed();
        }

        /// <summary>
        /// Shows the pass settings modally after putting the export view into configure mode. OK
        /// runs the export command and returns the manager; cancel runs the close command and
        /// returns null, as does having no view model.
        /// </summary>
        internal static RenderPassManager OpenRenderPassSettings()
        {
            if (_viewModel == null)
            {
                return null;
            }

            var dialog = new RenderPassSettings();
            dialog.DataContext = _viewModel;

            _viewModel.RenderPassManager.Export.Show(RenderPassMode.Configure);
            var result = dialog.ShowDialog();
            if (result == true)
            {
                _viewModel.RenderPassManager.Export.ExportCommand.Execute(null);
                return _viewModel.RenderPassManager;
            }
            else
            {
                _viewModel.RenderPassManager.Export.CloseCommand.Execute(null);
                return null;
            }
        }

        private static void _renderSettings_Closed(object sender, EventArgs e)
        {
            _renderSettings = null;
        }

        public static void InitializeOctane()
        {
            Trace.TraceInformation("OctaneUIManager.InitializeOctane()");

            // Octane won't close if it's still running.
            // Therefore we reuse whatever process might
            // already be there from before.
            if (ApiMode.IsStarted) return;           

            String errorString;
            // A failed start is only reported to the user; the method returns normally either way.
            if (!ApiMode.Start("PLUGIN_ID", false, out errorString))
            {
                MessageBox.Show(errorString, "Failed to start octane!");
            }
        }
        
        public static void ShutdownOctane()
        {
            String errorString;
            // A failure to exit is likewise only shown in a message box.
            if (!ApiMode.Exit(out errorString))
            {
                MessageBox.Show(errorString, "Failed to exit octane!");
            }
            
        }

        /// <summary>
        /// Calls are ignored while an update is in progress, and during an animation render unless
        /// they come from a time change. Restarting the timer debounces edits: changes at 0, 50 and
        /// 120 ms produce a single tick at 220 ms.
        /// </summary>
        public static void ChangesPending(bool isSetTime)
        {
            if ( _viewModel == null || _viewModel.IsUpdating )
            {
                return;
            }

            if (_viewModel.AnimationModel.Rendering && !isSetTime)
            {
                return;
            }

            StopUpdateTimer();
            StartUpdateTimer();
        }

        internal static void StartTempTimer()
        {
            if (_renderWindow == null)
            {
                return;
            }

            // The timer needs the render window's dispatcher, so it is created on the first start
            // after a window exists and reused afterwards. Each 10-second tick refreshes device
            // temperatures.
            if (_tempTimer == null)
            {
                _tempTimer = new DispatcherTimer(DispatcherPriority.Background, _renderWindow.Dispatcher);
                _tempTimer.Interval = TimeSpan.FromSeconds(10);
                _tempTimer.Tick += _tempTimer_Tick;
            }
            _tempTimer.Start();
        }

        internal static void StopTempTimer()
        {
            if (_tempTimer != null)
            {
                _tempTimer.Stop();
            }
        }

        static void _tempTimer_Tick(object sender, EventArgs e)
        {
            if (_viewModel != null)
            {
                _viewModel.DeviceSettings.TemperatureChanged();
            }
        }

        internal static void StartUpdateTimer()
        {
            if (_renderWindow == null)
            {
                return;
            }

            // The update timer is created even while rendering is locked, but it is started only
            // when unlocked or when no view model exists yet.
            if (_timer == null)
            {
                _timer = new DispatcherTimer(DispatcherPriority.Background, _renderWindow.Dispatcher);
                _timer.Interval = TimeSpan.FromMilliseconds(100);
                _timer.Tick += _timer_Tick;
            }

            if (_viewModel != null && _viewModel.RenderLocked)
            {
                return;
            }

            _timer.Start();
        }

        internal static void StopUpdateTimer()
        {
            if (_timer != null)
            {
                _timer.Stop();
            }
        }

        async static void _timer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each ChangesPending call produce at most one update and
            // prevents another tick while this handler waits at an await. Nothing here restarts
            // the timer.
            _timer.Stop();

            // When the plugin reports nothing pending, the tick ends without touching IsUpdating
            // or the animation model.
            if (OctanePlugin.Plugin_HasChanges())
            {
                _viewModel.UpdateText = "Updating...";
                _viewModel.IsUpdating = true;

                // Give the UI a chance to update.
                await Dispatcher.Yield();

                var changed = false;
                if (OctanePlugin.Plugin_ApplyChanges())
                {
                    changed = true;
                }

                if (changed)
                {
                    // Sampled before Update so that, if Update throws, the comparison below uses
                    // the level from before the attempt.
                    var changeLevel = ApiRenderEngine.CurrentChangeLevel;
                    OctanePlugin.Plugin_UpdateInProgress(true);

                    _viewModel.UpdateText = "Compiling Mesh...";

                    // Give the UI a chance to update.
                    await Dispatcher.Yield();

                    try
                    {
                        ApiChangeManager.Update();
                        changeLevel = ApiRenderEngine.CurrentChangeLevel;
                    }
                    catch (SEHException sehex)
                    {
                        // A native fault from Update arrives as SEHException. The user may view
                        // its details, and the update still completes below.
                        var r = MessageBox.Show("The scene is too complex and could not be loaded into Octane.\n" +
                                                "Please reduce the complexity of the scene and try again.\n" +
                                                "Do you want to see the exception details?", sehex.Message, MessageBoxButton.YesNo, MessageBoxImage.Error);
                        if (r == MessageBoxResult.Yes)
                        {
                            MessageBox.Show(sehex.ToString(), "Exception Details");
                        }
                    }

                    _viewModel.IsUpdating = false;

                    OctanePlugin.Plugin_UpdateInProgress(false);
                    // An unchanged level means Update gave the render engine nothing new, and the
                    // animation model is told so. _lastChangeLevel starts at 0.
                    if (changeLevel == _lastChangeLevel)
                    {
                        _viewModel.AnimationModel.NoChanges();
                    }
                    else
                    {
                        _lastChangeLevel = changeLevel; 
                    }
                }
                else
                {
                    // When ApplyChanges reports nothing applied, the update flag is cleared and
                    // the animation model is told there were no changes.
                    _viewModel.IsUpdating = false;
                    _viewModel.AnimationModel.NoChanges();
                }
            }
        }

        public static void DelayEditMasterShader(IntPtr masterShader, bool useNodeEditor)
        {
            if (SynchronizationContext.Current == null)
            {
                // SynchronizationContext.Current is null when we're in an Octane thread.
                // A dummy form will create a SynchronizationContext we can use.
                using (var form = new System.Windows.Forms.Form())
                {
                    var handle = form.Handle;
                }
            }

            // The shader edit is posted to the thread's synchronization context so it runs later
            // rather than inside this call. If no context could be obtained, the edit is dropped.
            if (SynchronizationContext.Current != null)
            {
                SynchronizationContext.Current.Post((o) => { OctanePlugin.Plugin_EditMasterShader(masterShader, useNodeEditor); }, null);
            }
        }

        public static int OctanePluginVersion()
        {
            var version = Assembly.GetExecutingAssembly().GetName().Version;
            return (version.Major << 24) + (version.Minor << 16) + (version.Build << 8) + version.Revision;
        }

        private static RenderWindow _renderWindow;
        private static RenderSettings _renderSettings;
        private static OctaneWindowViewModel _viewModel;
        private static DispatcherTimer _timer;
        private static DispatcherTimer _tempTimer;
        /// <summary>
        /// Render-engine change level recorded after the last update that changed it.
        /// </summary>
        private static ulong _lastChangeLevel;
        /// <summary>
        /// Lets RegisterCallbacks and UnregisterCallbacks act only when the registration state
        /// actually changes.
        /// </summary>
        private static bool _callbacksRegistered;
    }
}
