/*
 * Exposes AnimationModel to the UI: properties forward to the model, and the model's change
 * notifications are relayed under the same names, except three that become visibility and command
 * enablement updates. File types come from a fixed list of five entries matched to the model's
 * SaveFileType. Commands are created on first access, take their enabled state from the model at
 * that moment, and are kept up to date afterwards by the change handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using OctaneUIVM;
using System.Windows.Input;
using System.Windows.Forms;
using System.Windows;

namespace OctaneUI
{
    class AnimationViewModel : NotificationObject
    {
        /// <summary>
        /// Pairs display text with a SaveFileType; ToString returns the text, so list controls show
        /// it.
        /// </summary>
        public class FileTypeInfo
        {
            public string Description;
            public SaveFileType FileType;

            public override string ToString()
            {
                return Description;
            }
        }

        /// <summary>
        /// Subscribes first so model changes are relayed for this view model's lifetime. The five
        /// entries are the types SaveSingleFrame can write.
        /// </summary>
        internal AnimationViewModel(AnimationModel model)
        {
            _model = model;
            _model.PropertyChanged += new PropertyChangedEventHandler(_model_PropertyChanged);

            var fileTypes = new List<FileTypeInfo>();
            fileTypes.Add(new FileTypeInfo() { Description = "PNG 8bpc with Backdrop", FileType = SaveFileType.PNG });
            fileTypes.Add(new FileTypeInfo() { Description = "JPEG with Backdrop", FileType = SaveFileType.JPEG });
            fileTypes.Add(new FileTypeInfo() { Description = "BMP  with Backdrop", FileType = SaveFileType.BMP });
            fileTypes.Add(new FileTypeInfo() { Description = "GIF  with Backdrop", FileType = SaveFileType.GIF });
            fileTypes.Add(new FileTypeInfo() { Description = "TIFF with Backdrop", FileType = SaveFileType.TIFF });

            _fileTypes = fileTypes.ToArray();
        }

        /// <summary>
        /// Setting goes through SetFrame, which also moves the plugin to that frame's time.
        /// </summary>
        public System.Int32 Frame
        {
            get { return _model.Frame; }
            set { _model.SetFrame(value); }
        }

        public System.Int32 MaxFrame
        {
            get { return _model.MaxFrame; }
            set { _model.MaxFrame = value; }
        }

        public System.String TimeToComplete
        {
            get { return _model.TimeToComplete; }
        }

        public System.String ElapsedTime
        {
            get { return _model.ElapsedTime; }
        }

        public System.Int32 SequenceStart
        {
            get { return _model.SequenceStart; }
            set { _model.SequenceStart = value; }
        }

        public System.Int32 SequenceCurrent
        {
            get { return _model.SequenceCurrent; }
        }

        public System.String FilenamePrefix
        {
            get { return _model.FilenamePrefix; }
            set { _model.FilenamePrefix = value; }
        }

        public System.String OutputDirectory
        {
            get { return _model.OutputDirectory; }
            set { _model.OutputDirectory = value; }
        }

        public bool CameraBlurEnabled
        {
            get { return _model.CameraBlurEnabled; }
            set { _model.CameraBlurEnabled = value; }
        }

        public bool ObjectBlurEnabled
        {
            get { return _model.ObjectBlurEnabled; }
            set { _model.ObjectBlurEnabled = value; }
        }

        public bool Rendering
        {
            get { return _model.Rendering; }
            set { _model.Rendering = value; }
        }

        public bool Generating
        {
            get { return _model.Generating; }
            set { _model.Generating = value; }
        }

        public float GenerateProgress
        {
            get { return _model.GenerateProgress; }
            set { _model.GenerateProgress = value; }
        }

        /// <summary>
        /// Returns null when the model holds a type outside the five listed, such as one loaded by
        /// LoadSettings. The setter reads value.FileType, so it needs a non-null entry, and it
        /// raises no notification itself.
        /// </summary>
        public FileTypeInfo FileType
        {
            get
            {
                var ft = _model.FileType;

                foreach (var fti in _fileTypes)
                {
                    if (fti.FileType == ft)
                    {
                        return fti;
                    }
                }

                return null;
            }

            set
            {
                _model.FileType = value.FileType;
            }
        }

        public FileTypeInfo[] FileTypes
        {
            get { return _fileTypes; }
        }

        /// <summary>
        /// Raised here because the model's property raises nothing.
        /// </summary>
        public bool SingleFileType
        {
            get { return _model.SingleFileType; }
            set
            {
                _model.SingleFileType = value;
                RaisePropertyChanged("SingleFileType");
            }
        }

        /// <summary>
        /// Enables PickLayersCommand if it already exists; if not, its getter reads this value when
        /// it creates the command.
        /// </summary>
        public bool MultiLayerFileType
        {
            get { return _model.MultiLayerFileType; }

            set
            {
                _model.MultiLayerFileType = value;

                if (_pickLayersCommand != null)
                {
                    _pickLayersCommand.SetCanExecute(value);
                }
            }
        }

        /// <summary>
        /// Collapsed except in play mode; refreshed when the model raises IsAnimationModeVisible.
        /// </summary>
        public Visibility ModeVisibility
        {
            get { return _model.IsAnimationModeVisible ? Visibility.Visible : Visibility.Collapsed; }
        }
        
        #region Commands

        /// <summary>
        /// The dialog opens at the current directory when one is set. The explicit notification is
        /// needed because the model's OutputDirectory setter raises none, and the using block
        /// disposes the dialog whatever the result.
        /// </summary>
        public ICommand PickDirectoryCommand
        {
            get
            {
                if (_pickDirectoryCommand == null)
                {
                    _pickDirectoryCommand = new SimpleCommand((o) =>
                    {
                        using (var dialog = new FolderBrowserDialog())
                        {
                            dialog.Description = "Select destination folder for the image sequence.";
                            dialog.RootFolder = Environment.SpecialFolder.MyComputer;
                            
                            if (!String.IsNullOrEmpty(OutputDirectory))
                            {
                                dialog.SelectedPath = OutputDirectory;
                            }
                            
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                OutputDirectory = dialog.SelectedPath;
                                RaisePropertyChanged("OutputDirectory");
                            }
                        }
                    });
                }

                return _pickDirectoryCommand;
            }
        }

        public ICommand PickLayersCommand
        {
            get
            {
                if (_pickLayersCommand == null)
                {
                    _pickLayersCommand = new SimpleCommand((o) =>
                    {
                        _model.ConfigureRenderPassSettings();
                    });

                    _pickLayersCommand.SetCanExecute(MultiLayerFileType);
                }

                return _pickLayersCommand;
            }
        }

        /// <summary>
        /// This check and GenerateAnimation's own test of Generating both prevent a second run.
        /// </summary>
        public ICommand GenerateCommand
        {
            get
            {
                if (_generateCommand == null)
                {
                    _generateCommand = new SimpleCommand((o) =>
                    {
                        if (!Generating)
                        {
                            _model.GenerateAnimation();
                        }
                    });

                    _generateCommand.SetCanExecute(_model.IsGenerateEnabled);
                }

                return _generateCommand;
            }
        }

        /// <summary>
        /// Toggles: starts a sequence when idle and cancels the running one otherwise, so one
        /// button serves both.
        /// </summary>
        public ICommand RenderCommand
        {
            get
            {
                if (_renderCommand == null)
                {
                    _renderCommand = new SimpleCommand((o) =>
                    {
                        if (!Rendering)
                        {
                            _model.RenderSequence();
                        }
                        else
                        {
                            _model.Cancel();
                        }
                    });

                    _renderCommand.SetCanExecute(_model.IsRenderEnabled);
                }

                return _renderCommand;
            }
        }

        /// <summary>
        /// Saves the current frame, only in the five single-file types, named from SequenceCurrent
        /// like a sequence frame.
        /// </summary>
        public ICommand SaveFrameCommand
        {
            get
            {
                if (_saveFrameCommand == null)
                {
                    _saveFrameCommand = new SimpleCommand((o) =>
                    {
                        _model.SaveSingleFrame();
                    });
                }

                return _saveFrameCommand;
            }
        }

        /// <summary>
        /// Leaving play mode hides the mode panel and, with blur on, disables rendering again.
        /// </summary>
        public ICommand ExitModeCommand
        {
            get
            {
                if (_exitModeCommand == null)
                {
                    _exitModeCommand = new SimpleCommand((o) =>
                    {
                        _model.ExitAnimationPlayMode();
                    });
                }

                return _exitModeCommand;
            }
        }


        SimpleCommand _pickDirectoryCommand;
        SimpleCommand _renderCommand;
        SimpleCommand _saveFrameCommand;
        SimpleCommand _generateCommand;
        SimpleCommand _exitModeCommand;
        SimpleCommand _pickLayersCommand;

        /// <summary>
        /// Names not handled here are relayed unchanged, which relies on this class's properties
        /// sharing the model's names. The two enablement names only update command state, and
        /// commands not yet created are skipped because they read the model when built.
        /// </summary>
        void _model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "IsAnimationModeVisible":
                    RaisePropertyChanged("ModeVisibility");
                    break;

                case "IsGenerateEnabled":
                    if (_generateCommand != null)
                    {
                        _generateCommand.SetCanExecute(_model.IsGenerateEnabled);
                    }
                    break;

                case "IsRenderEnabled":
                    if (_renderCommand != null)
                    {
                        _renderCommand.SetCanExecute(_model.IsRenderEnabled);
                    }
                    break;
                    
                default:
                    RaisePropertyChanged(e.PropertyName);
                    break;
            }
        }
        
        #endregion

        AnimationModel _model;
        FileTypeInfo[] _fileTypes;
    }
}
