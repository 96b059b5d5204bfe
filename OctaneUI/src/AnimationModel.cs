/*
 * Drives animation output for the render plugin: it tracks the current frame and frame range,
 * keeps output settings in static fields that all instances share, and moves the plugin through
 * time. GenerateAnimation steps through every frame in record mode and then switches to play mode.
 * RenderSequence sets each frame and awaits a TaskCompletionSource that ImageProgress, NoChanges
 * or ImageCompleted resolves and Cancel cancels. It then writes the frame either as one image or
 * as render passes. Until SetTime supplies the ticks per frame, SetFrame sends time zero.
 * UpdateButtons recomputes whether generate and render are enabled whenever a setting or the mode
 * changes.
 */
using System;
using System.Linq;
using OctaneUIVM;
using ManagedOctane;
using System.IO;
using System.Windows.Interop;
using Microsoft.Win32;
using System.Windows.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Diagnostics;

namespace OctaneUI
{
    /// <summary>
    /// Available file types for output image
    /// </summary>
    public enum SaveFileType
    {
        /// <summary>
        /// SaveSingleFrame writes only PNG, JPEG, BMP, GIF and TIFF; the other members reach its
        /// default branch and nothing is saved.
        /// </summary>
        PNG = 0,
        JPEG,
        TIFF32,
        TIFF16,
        HDR,
        EXR16,
        RGBE,
        BMP,
        GIF,
        TIFF,
        EXR32,
        DNI32,
    }

    /// <summary>
    /// Available animation modes
    /// </summary>
    enum AnimationMode
    {
        /// <summary>
        /// Play is set when GenerateAnimation finishes. It is the only mode that shows the mode
        /// panel, and with blur enabled it is the only mode that allows rendering.
        /// </summary>
        None,
        Record,
        Play
    }

    /// <summary>
    /// The setters of the five output settings raise no PropertyChanged; ReloadSettings and the
    /// view model raise those names themselves.
    /// </summary>
    class AnimationModel : NotificationObject
    {
        #region Properties
        /// <summary>
        /// Read-only here; SetFrame and SetTime change it and raise both Frame and SequenceCurrent.
        /// </summary>
        public System.Int32 Frame
        {
            get { return _frame; }
        }

        public System.Int32 MaxFrame
        {
            get { return _maxFrame; }

            set
            {
                if (_maxFrame != value)
                {
                    _maxFrame = value;
                    RaisePropertyChanged("MaxFrame");
                }
            }
        }

        /// <summary>
        /// Offset added to the frame when numbering output files; it also raises SequenceCurrent
        /// because that value is derived from it.
        /// </summary>
        public System.Int32 SequenceStart
        {
            get { return _sequenceStart; }

            set
            {
                if (_sequenceStart != value)
                {
                    _sequenceStart = value;
                    RaisePropertyChanged("SequenceStart");
                    RaisePropertyChanged("SequenceCurrent");
                }
            }
        }

        public string TimeToComplete
        {
            get { return _timeToComplete; }

            private set
            {
                _timeToComplete = value;
                RaisePropertyChanged("TimeToComplete");
            }
        }

        public string ElapsedTime
        {
            get { return _elapsedTime; }

            private set
            {
                _elapsedTime = value;
                RaisePropertyChanged("ElapsedTime");
            }
        }

        /// <summary>
        /// Example: SequenceStart 100 and frame 7 give 107, which filenames carry as 0107.
        /// </summary>
        public System.Int32 SequenceCurrent
        {
            get { return _sequenceStart + _frame; }
        }

        /// <summary>
        /// Like the other output settings below, the backing field is static, and the setter sends
        /// all settings to the plugin and refreshes button state.
        /// </summary>
        public SaveFileType FileType
        {
            get { return _fileType; }

            set
            {
                if (_fileType != value)
                {
                    _fileType = value;
                    UpdateAnimationSettings();
                }
            }
        }

        public System.String FilenamePrefix
        {
            get { return _filenamePrefix; }

            set
            {
                if (_filenamePrefix != value)
                {
                    _filenamePrefix = value;
                    UpdateAnimationSettings();
                }
            }
        }

        public System.String OutputDirectory
        {
            get { return _outputDirectory; }

            set
            {
                if (_outputDirectory != value)
                {
                    _outputDirectory = value;     
                    UpdateAnimationSettings();
                }
            }
        }

        public bool CameraBlurEnabled
        {
            get { return _cameraBlurEnabled; }

            set
            {
                if (_cameraBlurEnabled != value)
                {
                    _cameraBlurEnabled = value;
                    UpdateAnimationSettings();
                }
            }
        }

        public bool ObjectBlurEnabled
        {
            get { return _objectBlurEnabled; }

            set
            {
                if (_objectBlurEnabled != value)
                {
                    _objectBlurEnabled = value;
                    UpdateAnimationSettings();
                }
            }
        }

        public bool Rendering
        {
            get { return _rendering; }

            set
            {
                if (_rendering != value)
                {
                    _rendering = value;
                    RaisePropertyChanged("Rendering");
                }
            }
        }

        public bool Generating
        {
            get { return _generating; }

            set
            {
                if (_generating != value)
                {
                    _generating = value;
                    RaisePropertyChanged("Generating");
                }
            }
        }

        public float GenerateProgress
        {
            get { return _generateProgress; }

            set
            {
                if (_generateProgress != value)
                {
                    _generateProgress = value;
                    RaisePropertyChanged("GenerateProgress");
                }
            }
        }
        
        public bool IsAnimationModeVisible
        {
            get { return _isAnimationModeVisible; }

            set
            {
                if (_isAnimationModeVisible != value)
                {
                    _isAnimationModeVisible = value;
                    RaisePropertyChanged("IsAnimationModeVisible");
                }
            }
        }

        public bool IsGenerateEnabled
        {
            get { return _generateEnabled; }

            set
            {
                if (_generateEnabled != value)
                {
                    _generateEnabled = value;
                    RaisePropertyChanged("IsGenerateEnabled");
                }
            }
        }

        public bool IsRenderEnabled
        {
            get { return _renderEnabled; }

            set
            {
                if (_renderEnabled != value)
                {
                    _renderEnabled = value;
                    RaisePropertyChanged("IsRenderEnabled");
                }
            }
        }

        /// <summary>
        /// RenderSequence uses this to choose between SaveSingleFrame and SaveRenderPassFrame;
        /// neither of these two flags raises a change notification.
        /// </summary>
        public bool SingleFileType
        {
            get { return _singleFileType; }
            set { _singleFileType = value; }
        }

        public bool MultiLayerFileType
        {
            get { return _multiLayerFileType; }
            set { _multiLayerFileType = value; }
        }

        /// <summary>
        /// The mode is stored before UpdateButtons runs because render enablement reads it, and the
        /// plugin is told last. Assigning the current mode again does nothing, not even a plugin
        /// call.
        /// </summary>
        AnimationMode AnimationMode
        {
            get { return _animationMode; }

            set
            {
                if (_animationMode != value)
                {
                    _animationMode = value;
                    IsAnimationModeVisible = (value == OctaneUI.AnimationMode.Play);
                    UpdateButtons();

                    OctanePlugin.Plugin_SetAnimationMode(value);
                }
            }
        }
        #endregion

        /// <summary>
        /// Falls back to the base video directory only when no directory has been loaded into the
        /// shared field. UpdateButtons then sets the initial enablement from the static settings.
        /// </summary>
        internal AnimationModel(OctaneWindowViewModel viewModel)
        {
            _viewModel = viewModel;

            if (String.IsNullOrEmpty(_outputDirectory))
            {
                _outputDirectory = Preferences.BaseVideoDirectory;
            }

            _stopwatch = new Stopwatch();
            _stopwatch.Stop();
            UpdateButtons();
        }

        /// <summary>
        /// Converts the frame to plugin ticks; for example, frame 3 with 100 ticks per frame sends
        /// 300.
        /// </summary>
        internal void SetFrame(int frame)
        {
            _frame = frame;
            OctanePlugin.Plugin_SetTime(_frame * _ticksPerFrame, true);
            RaisePropertyChanged("Frame");
            RaisePropertyChanged("SequenceCurrent");
        }

        /// <summary>
        /// Returns at once if the current image has already completed. Otherwise it waits on a
        /// fresh TaskCompletionSource that ImageCompleted resolves with true or Cancel cancels.
        /// Awaiting a cancelled task throws, so cancellation arrives through the catch and yields
        /// false. _tcs is cleared afterwards, so later completions or cancels have nothing to
        /// signal.
        /// </summary>
        async Task<bool> WaitForImageToComplete()
        {
            if (_imageCompleted)
            {
                // If the image is completed, no need to wait
                return true;
            }

            _tcs = new TaskCompletionSource<bool>();
            var cancelled = false;

            try
            {
                await _tcs.Task;
                cancelled = _tcs.Task.IsCanceled;
            }
            catch
            {
                cancelled = true;
            }

            _tcs = null;

            return !cancelled;
        }

        /// <summary>
        /// Uses integer division: tick 250, total 1000 and 100 ticks per frame give frame 2 and
        /// MaxFrame 10, so MaxFrame is the last frame index, not a count. ticksPerFrame must be
        /// nonzero or the division throws. Unlike SetFrame, it sends no time back to the plugin.
        /// </summary>
        internal void SetTime(Int32 tick, Int32 totalTicks, Int32 ticksPerFrame)
        {
            _ticksPerFrame = ticksPerFrame;
            _frame = tick / ticksPerFrame;
            MaxFrame = totalTicks / ticksPerFrame;
            RaisePropertyChanged("Frame");
            RaisePropertyChanged("SequenceCurrent");
        }       
        
        /// <summary>
        /// As an async void method it returns to the caller at its first await; the Generating flag
        /// stops a second run while one is in progress.
        /// </summary>
        internal async void GenerateAnimation()
        {
            if (Generating)
            {
                return;
            }

            Generating = true;

            string filename = null;

            // Object blur needs an .abc path built from the output directory and prefix; without
            // object blur the plugin receives a null filename.
            if (ObjectBlurEnabled)
            {
                if (!Directory.Exists(OutputDirectory))
                {
                    try
                    {
                        Directory.CreateDirectory(OutputDirectory);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(String.Format("Unable to create directory '{0}': {1}", OutputDirectory, e.Message));
                        Generating = false;
                        return;
                    }

                }
                filename = OutputDirectory + "\\" + FilenamePrefix + ".abc";
            }

            // If the plugin refuses to prepare, the only change is Generating going back to false.
            if (OctanePlugin.Plugin_PrepareAnimation(filename))
            {
                AnimationMode = OctaneUI.AnimationMode.Record;

                var previousFrame = Frame;
                _imageCompleted = false;
                _imageStarted = false;
                SetFrame(0);

                // Each pass sets one frame and yields to the dispatcher without waiting for an
                // image. The check comes after the yield, so the loop ends only once a frame one
                // past MaxFrame has been set and given its turn. Example with MaxFrame 2: frames
                // 0, 1, 2 and 3 are set, and the loop breaks on the pass after 3.
                while (true)
                {
                    GenerateProgress = 100.0f * Frame / MaxFrame;
                    await Dispatcher.Yield();

                    if (Frame >= MaxFrame + 1)
                    {
                        break;
                    }

                    _imageCompleted = false;
                    _imageStarted = false;
                    SetFrame(Frame + 1);
                }

                // Switching to play mode marks generation as done, which lets UpdateButtons enable
                // rendering; the frame shown before generation is then restored.
                AnimationMode = OctaneUI.AnimationMode.Play;
                SetFrame(previousFrame);
            }

            Generating = false;
        }

        /// <summary>
        /// An async void method started by RenderCommand. Each loop pass waits for the plugin's
        /// image of the current frame, saves it, reports progress and advances, until it reaches
        /// MaxFrame or is cancelled.
        /// </summary>
        public async void RenderSequence()
        {
            _viewModel.Tasks.AnimationStarted();

            Rendering = true;
            _cancel = false;

            // Start from the beginning if we are at the end
            if (Frame >= MaxFrame)
            {
                _imageCompleted = false;
                SetFrame(0);
            }

            // If the directory cannot be created, the task list is told the animation ended
            // unsuccessfully before any frame renders.
            if (!Directory.Exists(OutputDirectory))
            {
                try
                {
                    Directory.CreateDirectory(OutputDirectory);
                }
                catch (Exception e)
                {
                    MessageBox.Show(String.Format("Unable to create directory '{0}': {1}", OutputDirectory, e.Message));
                    Rendering = false;
                    _viewModel.Tasks.SetEndOfAnimation(false);
                    return;
                }

            }

            // Setting the current frame again with both flags cleared resends its time and makes
            // the first wait block. RestartRendering then starts the image that the wait completes
            // on.
            var previousFrame = Frame;
            _imageCompleted = false;
            _imageStarted = false;
            SetFrame(previousFrame);

            ApiRenderEngine.RestartRendering();

            // _firstFrame anchors the time-left estimate, so a run that starts mid-sequence is
            // rated only on the frames it renders.
            _firstFrame = Frame;
            _stopwatch.Restart();

            #region ===== Rendering Loop =====

            while (true)
            {
                // Runs before the wait, so the estimate reflects the frames saved so far.
                UpdateTimeToComplete(false);

                if (_cancel)
                {
                    break;
                }

                #region Wait until image is completed

                // False means Cancel fired during the wait.
                if (!await WaitForImageToComplete())
                {
                    break;
                }
                #endregion



                #region Save image in desired format

                // Cancel can arrive between the wait and this point, and again while saving, hence
                // the repeated checks.
                if (!_cancel)
                {
                    if (SingleFileType)
                    {
                        SaveSingleFrame();
                    }
                    else
                    {
                        SaveRenderPassFrame();
                    }

                    if (_cancel)
                    {
                        break;
                    }
                }

                #endregion



                #region Move to next frame

                if (_cancel)
                {
                    break;
                }

                // Reports the index of the frame just saved.
                _viewModel.Tasks.SetFrameCount((uint)Frame);

                // MaxFrame is inclusive: with MaxFrame 10, frame 10 is saved before the loop
                // stops.
                if (Frame >= MaxFrame)
                {
                    break;
                }

                _imageCompleted = false;
                _imageStarted = false;
                SetFrame(Frame + 1);

                #endregion
            }

            #endregion

            // The text becomes Completed whether the loop finished or was cancelled; only the task
            // list result tells the two apart.
            _stopwatch.Stop();
            UpdateTimeToComplete(true);
            Rendering = false;

            _viewModel.Tasks.SetEndOfAnimation(!_cancel);
        }

        /// <summary>
        /// Also used by SaveFrameCommand. A type outside the five cases, such as EXR16 loaded
        /// through LoadSettings, saves nothing.
        /// </summary>
        internal void SaveSingleFrame()
        {
            switch (FileType)
            {
                case SaveFileType.PNG:
                    SaveImageFile("png", FileType);
                    break;

                case SaveFileType.JPEG:
                    SaveImageFile("jpg", FileType);
                    break;

                case SaveFileType.BMP:
                    SaveImageFile("bmp", FileType);
                    break;

                case SaveFileType.GIF:
                    SaveImageFile("gif", FileType);
                    break;

                case SaveFileType.TIFF:
                    SaveImageFile("tiff", FileType);
                    break;

                default:
                    break;
            }
        }

        void SaveImage(ImageSaveType type)
        {
        }

        /// <summary>
        /// Example: directory out, prefix shot, SequenceCurrent 107 and suffix png give
        /// out\shot0107.png. The 0000 format pads to at least four digits, so 12345 stays five
        /// digits.
        /// </summary>
        void SaveImageFile(string suffix, SaveFileType fileType)
        {
            string filePath = String.Format("{0}\\{1}{2}.{3}", OutputDirectory, FilenamePrefix, SequenceCurrent.ToString("0000"), suffix);
            OctaneUIManager.SaveImageFile(filePath, fileType);
        }

        /// <summary>
        /// First throws if no image type matches the export setting. A pass is kept when ExportAll
        /// is set or its short name is listed. Example: prefix shot, SequenceCurrent 12, template
        /// _%l.%e, pass beauty and suffix exr give shot0012_beauty.exr.
        /// </summary>
        void SaveRenderPassFrame()
        {
            var export = _viewModel.RenderPassManager.Export;
            var settings = export.Settings;
            var suffix = export.ImageTypes.First(t => t.ImageType == settings.ImageType).Suffix;
            var passes = export.RenderPassExports
                .Where(p => settings.ExportAll || settings.RenderPasses.Contains(p.ShortName))
                .Select(p => new RenderPassExport
                {
                    RenderPassId = p.RenderPassId,
                    ExportName = FilenamePrefix + SequenceCurrent.ToString("0000") + settings.FileTemplate.Replace("%l", p.ShortName).Replace("%e", suffix)
                })
                .ToArray();

            ApiRenderEngine.SaveRenderPasses(OutputDirectory, passes, settings.ImageType, settings.CompressionType, settings.SmallFloats, settings.Tonemap);
        }

        /// <summary>
        /// Marks an image as under way, so ImageProgress begins checking it and NoChanges stops
        /// forcing completion.
        /// </summary>
        public void NewImage()
        {
            _imageStarted = true;
            _imageCompleted = false;
        }

        /// <summary>
        /// Completes only when every pass reports finished, returning early at the first unfinished
        /// one; an empty pass list completes at once. Calls before NewImage or after completion are
        /// ignored.
        /// </summary>
        public void ImageProgress(RenderResultStatistics stats)
        {
            if (_imageStarted && !_imageCompleted)
            {
                foreach (RenderPassId p in stats.RenderPasses)
                {
                    if (!stats.Finished(p))
                    {
                        return;
                    }
                }

                ImageCompleted();
            }
        }

        /// <summary>
        /// Records completion for a wait that has not started yet and releases one that is already
        /// waiting.
        /// </summary>
        public void ImageCompleted()
        {
            _imageCompleted = true;
            _imageStarted = false;

            if (_tcs != null)
            {
                _tcs.SetResult(true);
            }
        }

        // With no changes, we won't get the expected callbacks
        public void NoChanges()
        {
            // Once an image has started, completion is left to ImageProgress.
            if (!_imageStarted)
            {
                ImageCompleted();
            }
        }

        /// <summary>
        /// The flag stops RenderSequence at its next check, and TrySetCanceled wakes a pending wait
        /// without throwing if the source has already finished.
        /// </summary>
        public void Cancel()
        {
            _cancel = true;
            if (_tcs != null)
            {
                _tcs.TrySetCanceled();
            }
        }

        /// <summary>
        /// Shows Estimating until Frame is at least two past _firstFrame, because fewer frames give
        /// no usable rate. Example: _firstFrame 0, MaxFrame 99 and Frame 10 after 20 s give 100
        /// total and 10 done at 0.5 frames per second, so the remaining 90 take 180 s, shown as
        /// Time Left: 0:03:00. Hours use the truncated total, so 26 hours shows as 26, not 2.
        /// </summary>
        public void UpdateTimeToComplete(bool complete)
        {
            if (complete)
            {
                TimeToComplete = "Completed";
            }
            else if (Frame <= _firstFrame + 1)
            {
                TimeToComplete = "Time Left : Estimating...";
            }
            else
            {
                var totalFrames = MaxFrame - _firstFrame + 1;
                var framesDone = Frame - _firstFrame;
                var rate = (double)framesDone / ((double)_stopwatch.ElapsedMilliseconds / 1000.0);
                var timeLeftInSecs = (totalFrames - framesDone) / rate;

                var span = TimeSpan.FromSeconds(timeLeftInSecs);
                TimeToComplete = String.Format("Time Left: {0}:{1:00}:{2:00}", Math.Truncate(span.TotalHours), span.Minutes, span.Seconds);
            }

            ElapsedTime = String.Format("Elapsed Time: {0}:{1:00}:{2:00}", Math.Truncate(_stopwatch.Elapsed.TotalHours), _stopwatch.Elapsed.Minutes, _stopwatch.Elapsed.Seconds);
        }

        /// <summary>
        /// Being static, it writes the shared fields directly and bypasses the setters: the plugin
        /// is not updated and nothing is notified until ReloadSettings runs. The prefix is stored
        /// first because an empty directory is derived from it, giving the base directory plus
        /// \shot for prefix shot, or the base directory alone when there is no prefix.
        /// </summary>
        internal static void LoadSettings(SaveFileType fileType, string filePrefix, string imageDirectory, bool cameraMotionBlur, bool objectMotionBlur)
        {
            if (_fileType != fileType)
            {
                _fileType = fileType;
            }

            if (_filenamePrefix != filePrefix)
            {
                _filenamePrefix = filePrefix;
            }

            if (_outputDirectory != imageDirectory)
            {
                if (String.IsNullOrEmpty(imageDirectory))
                {
                    _outputDirectory = Preferences.BaseVideoDirectory;

                    if (!String.IsNullOrEmpty(_filenamePrefix))
                    {
                        _outputDirectory += "\\";
                        _outputDirectory += _filenamePrefix;
                    }
                }
                else
                {
                    _outputDirectory = imageDirectory;
                }
            }

            if (_cameraBlurEnabled != cameraMotionBlur)
            {
                _cameraBlurEnabled = cameraMotionBlur;
            }

            if (_objectBlurEnabled != objectMotionBlur)
            {
                _objectBlurEnabled = objectMotionBlur;
            }
        }

        /// <summary>
        /// Leaves play mode first, then raises the setting notifications that LoadSettings skipped
        /// and recomputes button state.
        /// </summary>
        internal void ReloadSettings()
        {
            ExitAnimationPlayMode();
            RaisePropertyChanged("FileType");
            RaisePropertyChanged("FilenamePrefix");
            RaisePropertyChanged("OutputDirectory");
            RaisePropertyChanged("CameraBlurEnabled");
            RaisePropertyChanged("ObjectBlurEnabled");
            UpdateButtons();
        }

        /// <summary>
        /// Calling SetFrame with the current frame resends its time to the plugin after the mode
        /// change.
        /// </summary>
        internal void ExitAnimationPlayMode()
        {
            GenerateProgress = 0.0f;
            AnimationMode = OctaneUI.AnimationMode.None;

            SetFrame(Frame);
        }
        
        /// <summary>
        /// Called by every output setting setter; it sends all five values together, not just the
        /// one that changed.
        /// </summary>
        void UpdateAnimationSettings()
        {
            OctanePlugin.Plugin_UpdateAnimationSettings(FileType, FilenamePrefix, OutputDirectory, CameraBlurEnabled, ObjectBlurEnabled);
                
            UpdateButtons();
        }

        /// <summary>
        /// Without a prefix or directory, generating is allowed only for camera blur alone, since
        /// object blur needs the .abc path, and rendering is off. Otherwise generating needs some
        /// blur, and rendering is on when no blur is set or once generation has reached Play.
        /// Example: camera blur in mode None enables generate and disables render until
        /// GenerateAnimation switches to Play.
        /// </summary>
        void UpdateButtons()
        {
            if (String.IsNullOrEmpty(FilenamePrefix) || String.IsNullOrEmpty(OutputDirectory))
            {
                IsGenerateEnabled = CameraBlurEnabled && !ObjectBlurEnabled;
                IsRenderEnabled = false;
            }
            else
            {
                IsGenerateEnabled = CameraBlurEnabled || ObjectBlurEnabled;
                IsRenderEnabled = !IsGenerateEnabled || AnimationMode == OctaneUI.AnimationMode.Play;
            }
        }

        internal void Reset()
        {
        }

        internal void ConfigureRenderPassSettings()
        {
            OctaneUIManager.OpenRenderPassSettings();
        }

        /// <summary>
        /// These static fields are shared by every AnimationModel and are written by LoadSettings
        /// without an instance.
        /// </summary>
        static SaveFileType _fileType = SaveFileType.PNG;
        static String _filenamePrefix;
        static String _outputDirectory;
        static bool _cameraBlurEnabled;
        static bool _objectBlurEnabled;
        /// <summary>
        /// Non-null only while WaitForImageToComplete is waiting.
        /// </summary>
        TaskCompletionSource<bool> _tcs;
        Int32 _frame;
        Int32 _maxFrame;
        /// <summary>
        /// Zero until SetTime runs, so SetFrame sends time zero before then.
        /// </summary>
        Int32 _ticksPerFrame;
        Int32 _sequenceStart;
        /// <summary>
        /// Frame at which the current RenderSequence started.
        /// </summary>
        Int32 _firstFrame;
        Stopwatch _stopwatch;
        string _timeToComplete = String.Empty;
        string _elapsedTime = String.Empty;
        bool _singleFileType = true;

        OctaneWindowViewModel _viewModel;
        /// <summary>
        /// Together with _imageStarted, tracks the plugin's image for the current frame; every
        /// frame change in the loops clears both.
        /// </summary>
        bool _imageCompleted;

        bool _imageStarted;

        bool _rendering;
        bool _generating;
        /// <summary>
        /// Set by Cancel and cleared when RenderSequence starts.
        /// </summary>
        bool _cancel;
        bool _isAnimationModeVisible;
        bool _generateEnabled;
        bool _renderEnabled;
        bool _multiLayerFileType;
        float _generateProgress;
        AnimationMode _animationMode;
    }
}
