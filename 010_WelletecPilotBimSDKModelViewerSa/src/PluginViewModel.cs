/*
 * Exposes a model viewer's API to a sidebar view as bindable commands, and records the viewer's
 * events in a log. The constructor builds every command and hooks the log to the update listener.
 * OnModelLoaded attaches to a viewer, subscribes to its events and sets IsLinked, which
 * re-evaluates every viewer command's CanExecute. OnModelClosed reverses all of that. Each command
 * turns string input from the view into viewer calls, and IsElementsModeEnabled decides whether an
 * id string means a list of elements or one model part. Event handlers append to Log, and each
 * append notifies the listener.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Input;
using System.Windows.Threading;
using Welletec.Pilot.Bim.SDK.ModelSamplesHelpers;
using Welletec.Pilot.Bim.SDK.ModelTab.SidebarTab;
using Welletec.Pilot.Bim.SDK.ModelViewer;
using Welletec.Pilot.Bim.SDK.ModelViewerSample.Converters.Parameters;
using Prism.Commands;

namespace Welletec.Pilot.Bim.SDK.ModelViewerSample
{
    /// <summary>
    /// Implements INotifyPropertyChanged by hand. Only IsLinked and IsCameraAnimationChecked raise
    /// change notifications; IsElementsModeEnabled and SidebarTab do not.
    /// </summary>
    public class PluginViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Set once in the constructor. It is told when the log gains an entry and when a
        /// screenshot is made.
        /// </summary>
        private readonly IUpdateListener _updateListener;
        /// <summary>
        /// Null before the first OnModelLoaded and after OnModelClosed. Every command that uses it
        /// is enabled only while IsLinked is true, which holds just between those two calls.
        /// </summary>
        private IModelViewer _modelViewer;
        
        /// <summary>
        /// The concrete DelegateCommand fields are kept so that InvalidateCommands can call
        /// RaiseCanExecuteChanged on them. The public properties expose them only as ICommand. The
        /// generic commands receive the view's CommandParameter as their argument.
        /// </summary>
        private DelegateCommand _getVersionCommand;
        private DelegateCommand<string> _getIsModelPartLoadedCommand;
        private DelegateCommand _getSelectionCommand;
        private DelegateCommand<string> _selectCommand;
        private DelegateCommand _isolateSelectionCommand;
        private DelegateCommand _clearSelectionCommand;
        private DelegateCommand _getVisibleElementsCommand;
        private DelegateCommand _getHiddenElementsCommand;
        private DelegateCommand<string> _getIsVisibleCommand;
        private DelegateCommand<string> _showCommand;
        private DelegateCommand<string> _hideCommand;
        private DelegateCommand<TreeNodeCommandParameters> _expandTreeNodeCommand;
        private DelegateCommand<TreeNodeCommandParameters> _collapseTreeNodeCommand;
        private DelegateCommand<ColorCommandParameters> _setColorCommand;
        private DelegateCommand<string> _clearColorsCommand;
        private DelegateCommand _fitToViewCommand;
        private DelegateCommand<string> _fitToViewForElementsCommand;
        private DelegateCommand _getCameraPositionCommand;
        private DelegateCommand<CameraCommandParameters> _setCameraPositionCommand;
        private DelegateCommand _getClipPlanesCommand;
        private DelegateCommand<ClipPlaneCommandParameters> _addClipPlaneCommand;
        private DelegateCommand<string> _invertClipPlaneCommand;
        private DelegateCommand<string> _removeClipPlaneCommand;
        private DelegateCommand<ScreenshotCommandParameters> _makeScreenshotCommand;
        private DelegateCommand _clearLogCommand;

        /// <summary>
        /// Filled by the viewer event handlers and by OnModelLoaded. Each Add schedules a callback
        /// to the update listener.
        /// </summary>
        public ObservableCollection<LogEntry> Log { get; } = new ObservableCollection<LogEntry>();
        /// <summary>
        /// When true, Show, Hide, SetColor, ClearColors and FitToView (given ids) parse their input
        /// as a list of model elements. When false, they parse it as a single model part id.
        /// </summary>
        public bool IsElementsModeEnabled { get; set; } = true;

        public PluginViewModel(IUpdateListener updateListener)
        {
            _updateListener = updateListener;
            // Only Add triggers the listener. Clear, as used by ClearLog, raises a Reset action
            // and is ignored here.
            Log.CollectionChanged += (sender, args) =>
            {
                if (args.Action == NotifyCollectionChangedAction.Add)
                {
                    // Dispatcher.CurrentDispatcher is the dispatcher of the thread raising
                    // CollectionChanged. BeginInvoke queues the callback to run after the Add has
                    // finished, instead of inside it.
                    Dispatcher.CurrentDispatcher.BeginInvoke((Action)(() =>
                    {
                        _updateListener.OnLogUpdated();
                    }));
                }
            };
            // Must run before anything sets IsLinked, because its setter calls InvalidateCommands,
            // which dereferences every command field.
            InitCommands();
        }

        /// <summary>
        /// Every viewer command's CanExecute reads only IsLinked and ignores its parameter, so all
        /// of them switch on and off together.
        /// </summary>
        private void InitCommands()
        {
            _getVersionCommand = new DelegateCommand(GetVersion, () => IsLinked);
            _getIsModelPartLoadedCommand = new DelegateCommand<string>(GetIsModelPartLoaded, x => IsLinked);
            _getSelectionCommand = new DelegateCommand(GetSelection, () => IsLinked);
            _selectCommand = new DelegateCommand<string>(Select, x => IsLinked);
            _isolateSelectionCommand = new DelegateCommand(IsolateSelection, () => IsLinked);
            _clearSelectionCommand = new DelegateCommand(ClearSelection, () => IsLinked);
            _getVisibleElementsCommand = new DelegateCommand(GetVisibleElements, () => IsLinked);
            _getHiddenElementsCommand = new DelegateCommand(GetHiddenElements, () => IsLinked);
            _getIsVisibleCommand = new DelegateCommand<string>(GetIsVisible, x => IsLinked);
            _showCommand = new DelegateCommand<string>(Show, x => IsLinked);
            _hideCommand = new DelegateCommand<string>(Hide, x => IsLinked);
            _expandTreeNodeCommand = new DelegateCommand<TreeNodeCommandParameters>(ExpandTreeNode, x => IsLinked);
            _collapseTreeNodeCommand = new DelegateCommand<TreeNodeCommandParameters>(CollapseTreeNode, x => IsLinked);
            _setColorCommand = new DelegateCommand<ColorCommandParameters>(SetColor, x => IsLinked);
            _clearColorsCommand = new DelegateCommand<string>(ClearColors, x => IsLinked);
            // The parameterless command passes null, which FitToView treats as "fit the whole
            // model". The command below passes the bound string instead.
            _fitToViewCommand = new DelegateCommand(() => FitToView(null), () => IsLinked);
            _fitToViewForElementsCommand = new DelegateCommand<string>(FitToView, x => IsLinked);
            _getCameraPositionCommand = new DelegateCommand(GetCameraPosition, () => IsLinked);
            _setCameraPositionCommand = new DelegateCommand<CameraCommandParameters>(SetCameraPosition, x => IsLinked);
            _getClipPlanesCommand = new DelegateCommand(GetClipPlanes, () => IsLinked);
            _addClipPlaneCommand = new DelegateCommand<ClipPlaneCommandParameters>(AddClipPlane, x => IsLinked);
            _invertClipPlaneCommand = new DelegateCommand<string>(InvertClipPlane, x => IsLinked);
            _removeClipPlaneCommand = new DelegateCommand<string>(RemoveClipPlane, x => IsLinked);
            _makeScreenshotCommand = new DelegateCommand<ScreenshotCommandParameters>(MakeScreenshot, x => IsLinked);
            // Has no CanExecute, so it is enabled even when no viewer is linked, and
            // InvalidateCommands leaves it out.
            _clearLogCommand = new DelegateCommand(ClearLog);
        }

        public ICommand GetVersionCommand => _getVersionCommand;
        public ICommand GetIsModelPartLoadedCommand => _getIsModelPartLoadedCommand;
        public ICommand GetSelectionCommand => _getSelectionCommand;
        public ICommand SelectCommand => _selectCommand;
        public ICommand IsolateSelectionCommand => _isolateSelectionCommand;
        public ICommand ClearSelectionCommand => _clearSelectionCommand;
        public ICommand GetVisibleElementsCommand => _getVisibleElementsCommand;
        public ICommand GetHiddenElementsCommand => _getHiddenElementsCommand;
        public ICommand GetIsVisibleCommand => _getIsVisibleCommand;
        public ICommand ShowCommand => _showCommand;
        public ICommand HideCommand => _hideCommand;
        public ICommand ExpandTreeNodeCommand => _expandTreeNodeCommand;
        public ICommand CollapseTreeNodeCommand => _collapseTreeNodeCommand;
        public ICommand SetColorCommand => _setColorCommand;
        public ICommand ClearColorsCommand => _clearColorsCommand;
        public ICommand FitToViewCommand => _fitToViewCommand;
        public ICommand FitToViewForElementsCommand => _fitToViewForElementsCommand;
        public ICommand GetCameraPositionCommand => _getCameraPositionCommand;
        public ICommand SetCameraPositionCommand => _setCameraPositionCommand;
        public ICommand GetClipPlanesCommand => _getClipPlanesCommand;
        public ICommand AddClipPlaneCommand => _addClipPlaneCommand;
        public ICommand InvertClipPlaneCommand => _invertClipPlaneCommand;
        public ICommand RemoveClipPlaneCommand => _removeClipPlaneCommand;
        public ICommand MakeScreenshotCommand => _makeScreenshotCommand;
        public ICommand ClearLogCommand => _clearLogCommand;

        private bool _isLinked;

        /// <summary>
        /// The setter raises PropertyChanged and CanExecuteChanged on every assignment, even when
        /// the value does not change.
        /// </summary>
        public bool IsLinked
        {
            get => _isLinked;
            set
            {
                _isLinked = value;
                OnPropertyChanged(nameof(IsLinked));
                InvalidateCommands();
            }
        }
        
        /// <summary>
        /// Must be assigned before OnModelLoaded or OnModelClosed runs with a viewer, since both
        /// set IsVisible on it directly.
        /// </summary>
        public ISidebarTab SidebarTab { get; set; }

        private bool _isCameraAnimationChecked = false;
        /// <summary>
        /// On a real change, it reads the viewer's display settings, alters only the camera
        /// animation flag and writes them back. Assigning the current value does nothing and never
        /// touches the viewer, which must be non-null otherwise.
        /// </summary>
        public bool IsCameraAnimationChecked
        {
            get => _isCameraAnimationChecked;
            set
            {
                if (_isCameraAnimationChecked != value)
                {
                    _isCameraAnimationChecked = value;

                    var displaySettings = _modelViewer.GetDisplaySettings();
                    displaySettings.ModelViewerCommonSettings.UseCameraAnimation = _isCameraAnimationChecked;
                    _modelViewer.SetDisplaySettings(displaySettings);

                    OnPropertyChanged(nameof(IsCameraAnimationChecked));
                }
            }
        }

        /// <summary>
        /// Returns early for the viewer it already holds, so handlers are never subscribed twice to
        /// one instance. The viewer is stored and subscribed before IsLinked turns true, so enabled
        /// commands always find a viewer.
        /// </summary>
        public void OnModelLoaded(IModelViewer viewer)
        {
            if (_modelViewer == viewer)
            {
                return;
            }
            _modelViewer = viewer;

            SidebarTab.IsVisible = true;
            _modelViewer.ModelVersionAdded += OnModelVersionAdded;
            _modelViewer.ModelVersionChanged += OnModelVersionChanged;
            _modelViewer.SelectionChanged += OnSelectionChanged;
            _modelViewer.TreeNodeExpanded += OnTreeNodeExpanded;
            _modelViewer.TreeNodeCollapsed += OnTreeNodeCollapsed;
            _modelViewer.ModelPartLoadingRequested += OnModelPartLoadingRequested;
            _modelViewer.ModelPartUnloadingRequested += OnModelPartUnloadingRequested;
            IsLinked = true;

            // Syncs the checkbox from the viewer. Example: the field is false and the viewer
            // already animates. The setter sees a change, writes true back (the same value the
            // viewer has) and raises PropertyChanged.
            IsCameraAnimationChecked = _modelViewer.GetDisplaySettings().ModelViewerCommonSettings.UseCameraAnimation;

            // The log is cleared first, so the link message is the only entry. Being an Add, it
            // also notifies the listener.
            ClearLog();
            Log.Add(new LogEntry("===> Successfully linked to the model viewer"));
        }

        public void GetVersion()
        {
            // Shows the Ticks of the viewer's current ModelVersion, the same number the version
            // event handlers log.
            Messages.ShowMessage(_modelViewer.ModelVersion.Ticks.ToString(), "Model version");
        }

        /// <summary>
        /// If the id yields no value, this method shows nothing and queries nothing.
        /// </summary>
        public void GetIsModelPartLoaded(string id)
        {
            var modelPartId = Parsers.GetModelPartId(id);
            if (modelPartId.HasValue)
            {
                var result = _modelViewer.IsModelPartLoaded(modelPartId.Value);
                Messages.ShowMessage($"Is model part loaded: {result}", "Model part loading state");
            }
        }

        /// <summary>
        /// ToList materialises the selection once, so Count and the loop read the same snapshot.
        /// Example: two selected elements give the header "Selection (2 elements):" followed by two
        /// "Id: …, model part id: …" lines.
        /// </summary>
        public void GetSelection()
        {
            var selection = _modelViewer.GetSelection().ToList();
            var message = new StringBuilder(selection.Any() ? $"Selection ({selection.Count} elements):\n" : "Empty selection");
            foreach (var element in selection)
            {
                message.Append($"Id: {element.ElementId}, model part id: {element.ModelPartId}\n");
            }
            Messages.ShowMessage(message.ToString(), "Selection");
        }

        /// <summary>
        /// If parsing yields no elements, Select is not called, so empty input leaves the current
        /// selection as it is.
        /// </summary>
        public void Select(string ids)
        {
            var elements = Parsers.GetModelElements(ids);
            if (elements.Any())
            {
                _modelViewer.Select(elements);
            }
        }

        public void IsolateSelection()
        {
            _modelViewer.IsolateSelection();
        }

        public void ClearSelection()
        {
            _modelViewer.ClearSelection();
        }

        /// <summary>
        /// Same format as GetSelection: a count header, then one line per visible element, or a
        /// single "No visible elements" text.
        /// </summary>
        public void GetVisibleElements()
        {
            var elements = _modelViewer.GetVisibleElements().ToList();
            var message = new StringBuilder(elements.Any() ? $"Visible elements ({elements.Count} elements):\n" : "No visible elements");
            foreach (var element in elements)
            {
                message.Append($"Id: {element.ElementId}, model part id: {element.ModelPartId}\n");
            }
            Messages.ShowMessage(message.ToString(), "Visible elements");
        }

        /// <summary>
        /// Mirrors GetVisibleElements for hidden elements.
        /// </summary>
        public void GetHiddenElements()
        {
            var elements = _modelViewer.GetHiddenElements().ToList();
            var message = new StringBuilder(elements.Any() ? $"Hidden elements ({elements.Count} elements):\n" : "No hidden elements");
            foreach (var element in elements)
            {
                message.Append($"Id: {element.ElementId}, model part id: {element.ModelPartId}\n");
            }
            Messages.ShowMessage(message.ToString(), "Hidden elements");
        }

        /// <summary>
        /// Shows one dialog per parsed element, so three ids produce three message boxes in a row.
        /// </summary>
        public void GetIsVisible(string ids)
        {
            var elements = Parsers.GetModelElements(ids).ToList();
            foreach (var element in elements)
            {
                var visible = _modelViewer.IsVisible(element) ? "visible" : "hidden";
                Messages.ShowMessage($"Id: {element.ElementId}, model part id: {element.ModelPartId}, visibility: {visible}", "Element visibility");
            }
        }

        /// <summary>
        /// In elements mode it needs at least one parsed element. In model part mode it needs a
        /// parsed part id. Otherwise nothing is shown.
        /// </summary>
        public void Show(string ids)
        {
            if (IsElementsModeEnabled)
            {
                var elements = Parsers.GetModelElements(ids);
                if (elements.Any())
                {
                    _modelViewer.Show(elements);
                }
            }
            else
            {
                var modelPartId = Parsers.GetModelPartId(ids);
                if (modelPartId.HasValue)
                {
                    _modelViewer.Show(modelPartId.Value);
                }
            }
        }

        /// <summary>
        /// Same branching as Show, calling Hide instead.
        /// </summary>
        public void Hide(string ids)
        {
            if (IsElementsModeEnabled)
            {
                var elements = Parsers.GetModelElements(ids);
                if (elements.Any())
                {
                    _modelViewer.Hide(elements);
                }
            }
            else
            {
                var modelPartId = Parsers.GetModelPartId(ids);
                if (modelPartId.HasValue)
                {
                    _modelViewer.Hide(modelPartId.Value);
                }
            }
        }

        /// <summary>
        /// Elements are parsed before the depth is checked. An invalid levels value shows an error
        /// and expands nothing. Each element is expanded separately by the same number of levels.
        /// </summary>
        public void ExpandTreeNode(TreeNodeCommandParameters parameters)
        {
            var ids = Parsers.GetModelElements(parameters.Ids);
            var levels = GetLevels(parameters.Levels);
            if (!levels.HasValue)
            {
                return;
            }
            foreach (var id in ids)
            {
                _modelViewer.ExpandTreeNode(id, levels.Value);
            }
        }

        /// <summary>
        /// Same validation as ExpandTreeNode: a bad levels value collapses nothing, and an empty
        /// element list makes no calls.
        /// </summary>
        public void CollapseTreeNode(TreeNodeCommandParameters parameters)
        {
            var ids = Parsers.GetModelElements(parameters.Ids);
            var levels = GetLevels(parameters.Levels);
            if (!levels.HasValue)
            {
                return;
            }
            foreach (var id in ids)
            {
                _modelViewer.CollapseTreeNode(id, levels.Value);
            }
        }

        /// <summary>
        /// The colour is checked first. On failure, GetColor has already shown an error and the ids
        /// are never parsed. Example: R=255, G=0, B=0, A=128 gives a half-transparent red.
        /// </summary>
        public void SetColor(ColorCommandParameters parameters)
        {
            var color = GetColor(parameters.R, parameters.G, parameters.B, parameters.A);
            if (!color.HasValue)
            {
                return;
            }

            if (IsElementsModeEnabled)
            {
                var elements = Parsers.GetModelElements(parameters.Ids);
                if (elements.Any())
                {
                    _modelViewer.SetColor(elements, color.Value);
                }
            }
            else
            {
                var modelPartId = Parsers.GetModelPartId(parameters.Ids);
                if (modelPartId.HasValue)
                {
                    _modelViewer.SetColor(modelPartId.Value, color.Value);
                }
            }
        }

        /// <summary>
        /// Same mode branching as Show. It removes colours applied through SetColor from the parsed
        /// elements or the model part.
        /// </summary>
        public void ClearColors(string ids)
        {
            if (IsElementsModeEnabled)
            {
                var elements = Parsers.GetModelElements(ids);
                if (elements.Any())
                {
                    _modelViewer.ClearColors(elements);
                }
            }
            else
            {
                var modelPartId = Parsers.GetModelPartId(ids);
                if (modelPartId.HasValue)
                {
                    _modelViewer.ClearColors(modelPartId.Value);
                }
            }
        }

        /// <summary>
        /// Only a null argument fits the whole model. Any other string, including an empty one,
        /// goes through the mode-dependent parsing below.
        /// </summary>
        public void FitToView(string ids = null)
        {
            if (ids == null)
            {
                _modelViewer.FitToView();
                return;
            }

            if (IsElementsModeEnabled)
            {
                var elements = Parsers.GetModelElements(ids);
                if (elements.Any())
                {
                    _modelViewer.FitToView(elements);
                }
            }
            else
            {
                var modelPartId = Parsers.GetModelPartId(ids);
                if (modelPartId.HasValue)
                {
                    _modelViewer.FitToView(modelPartId.Value);
                }
            }
        }

        /// <summary>
        /// Reads the camera through GetCameraPosition2 and lists all ten values: position, eye,
        /// pivot and angle.
        /// </summary>
        public void GetCameraPosition()
        {
            var cameraPosition = _modelViewer.GetCameraPosition2();
            Messages.ShowMessage(
                "Camera position:\n" + 
                $"X: {cameraPosition.X}\n" +
                $"Y: {cameraPosition.Y}\n" +
                $"Z: {cameraPosition.Z}\n" +
                $"EyeX: {cameraPosition.EyeX}\n" +
                $"EyeY: {cameraPosition.EyeY}\n" +
                $"EyeZ: {cameraPosition.EyeZ}\n" +
                $"PivotX: {cameraPosition.PivotX}\n" +
                $"PivotY: {cameraPosition.PivotY}\n" +
                $"PivotZ: {cameraPosition.PivotZ}\n" +
                $"Angle: {cameraPosition.Angle}\n", "Camera position");
        }

        /// <summary>
        /// The fields are parsed left to right, and the first failure short-circuits the rest into
        /// one error, leaving the camera unchanged. Position and pivot are double, eye and angle
        /// are float. The parse uses the current culture, so the decimal separator depends on it.
        /// On success, all ten values go to SetCameraPosition2, the counterpart of
        /// GetCameraPosition2.
        /// </summary>
        public void SetCameraPosition(CameraCommandParameters parameters)
        {
            double x = 0;
            double y = 0;
            double z = 0;
            float eyeX = 0;
            float eyeY = 0;
            float eyeZ = 0;
            double pivotX = 0;
            double pivotY = 0;
            double pivotZ = 0;
            float angle = 0;
            if (!double.TryParse(parameters.X, out x) || !double.TryParse(parameters.Y, out y) || !double.TryParse(parameters.Z, out z) 
                || !float.TryParse(parameters.EyeX, out eyeX) || !float.TryParse(parameters.EyeY, out eyeY) || !float.TryParse(parameters.EyeZ, out eyeZ) 
                || !double.TryParse(parameters.PivotX, out pivotX) || !double.TryParse(parameters.PivotY, out pivotY) || !double.TryParse(parameters.PivotZ, out pivotZ)
                || !float.TryParse(parameters.Angle, out angle))
            {
                Messages.ShowErrorMessage("Invalid camera position");
                return;
            }

            var cameraPosition = new CameraPosition(
                x, y, z,
                eyeX, eyeY, eyeZ,
                pivotX, pivotY, pivotZ,
                angle);

            _modelViewer.SetCameraPosition2(cameraPosition);
        }

        /// <summary>
        /// Each plane is listed as its numeric id, followed by its point (X, Y, Z) and its normal.
        /// These ids are the ones InvertClipPlane and RemoveClipPlane accept.
        /// </summary>
        public void GetClipPlanes()
        {
            var clipPlanes = _modelViewer.GetClipPlanes().ToList();
            var message = new StringBuilder(clipPlanes.Any() ? $"Clip planes ({clipPlanes.Count}):\n" : "No clip planes");
            foreach (var clipPlane in clipPlanes)
            {
                message.Append(
                    $"Id: {clipPlane.Id}, X: {clipPlane.Properties.X}, Y: {clipPlane.Properties.Y}, Z: {clipPlane.Properties.Z}, " +
                    $"NormalX: {clipPlane.Properties.NormalX}, NormalY: {clipPlane.Properties.NormalY}, NormalZ: {clipPlane.Properties.NormalZ}\n");
            }
            Messages.ShowMessage(message.ToString(), "Clip planes");
        }

        /// <summary>
        /// All six values are parsed as float, and any failure aborts with one error. The viewer
        /// returns the new plane's id, which is shown so the user can later invert or remove it.
        /// </summary>
        public void AddClipPlane(ClipPlaneCommandParameters parameters)
        {
            float x = 0;
            float y = 0;
            float z = 0;
            float normalX = 0;
            float normalY = 0;
            float normalZ = 0;
            if (!float.TryParse(parameters.X, out x) || !float.TryParse(parameters.Y, out y) || !float.TryParse(parameters.Z, out z)
                || !float.TryParse(parameters.NormalX, out normalX) || !float.TryParse(parameters.NormalY, out normalY) || !float.TryParse(parameters.NormalZ, out normalZ))
            {
                Messages.ShowErrorMessage("Invalid clip plane properties");
                return;
            }

            var properties = new ClipPlaneProperties(x, y, z, normalX, normalY, normalZ);

            var id = _modelViewer.AddClipPlane(properties);
            Messages.ShowMessage($"Clip plane id: {id}", "Clip plane added");
        }

        /// <summary>
        /// The id must parse as an unsigned integer. Otherwise GetClipPlaneId reports an error and
        /// the viewer is not called.
        /// </summary>
        public void InvertClipPlane(string id)
        {
            var uintId = GetClipPlaneId(id);
            if (!uintId.HasValue)
            {
                return;
            }
            _modelViewer.InvertClipPlane(uintId.Value);
        }

        /// <summary>
        /// Same id validation as InvertClipPlane.
        /// </summary>
        public void RemoveClipPlane(string id)
        {
            var uintId = GetClipPlaneId(id);
            if (!uintId.HasValue)
            {
                return;
            }
            _modelViewer.RemoveClipPlane(uintId.Value);
        }

        /// <summary>
        /// Width is parsed first, then height, and either failure shows the same error. Parsing
        /// only checks that both are integers. The image is not displayed here; it is handed to the
        /// update listener.
        /// </summary>
        public void MakeScreenshot(ScreenshotCommandParameters parameters)
        {
            int width;
            if (int.TryParse(parameters.Width, out width))
            {
                int height;
                if (int.TryParse(parameters.Height, out height))
                {
                    var screenshot = _modelViewer.MakeScreenshot(width, height);
                    _updateListener.OnScreenshotUpdated(screenshot);
                }
                else
                {
                    Messages.ShowErrorMessage("Invalid screenshot size");
                }
            }
            else
            {
                Messages.ShowErrorMessage("Invalid screenshot size");
            }
        }

        /// <summary>
        /// Each handler below only appends a log entry. Because that is an Add, the update listener
        /// is then notified through the Log subscription.
        /// </summary>
        private void OnModelVersionAdded(object sender, ModelVersionEventArgs e)
        {
            Log.Add(new LogEntry($"===> Version added: {e.Version.Ticks}"));
        }

        private void OnModelVersionChanged(object sender, ModelVersionEventArgs e)
        {
            Log.Add(new LogEntry($"===> Version changed: {e.Version.Ticks}"));
        }

        /// <summary>
        /// An empty SelectedIds list is logged as "Selection cleared". Otherwise the entry reports
        /// only how many elements are selected, not their ids.
        /// </summary>
        public void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var ids = e.SelectedIds.ToList();
            Log.Add(!ids.Any()
                ? new LogEntry("===> Selection cleared")
                : new LogEntry($"===> Selection changed ({ids.Count} elements)"));
        }

        /// <summary>
        /// Logs both parts of the node's id, the element id and its model part id.
        /// </summary>
        public void OnTreeNodeExpanded(object sender, TreeNodeEventArgs e)
        {
            Log.Add(new LogEntry($"===> Element expanded (id: {e.Id.ElementId}, model part id: {e.Id.ModelPartId})"));
        }

        public void OnTreeNodeCollapsed(object sender, TreeNodeEventArgs e)
        {
            Log.Add(new LogEntry($"===> Element collapsed (id: {e.Id.ElementId}, model part id: {e.Id.ModelPartId})"));
        }

        /// <summary>
        /// Only logs the request. This class does not load or unload model parts itself.
        /// </summary>
        public void OnModelPartLoadingRequested(object sender, ModelPartEventArgs e)
        {
            Log.Add(new LogEntry($"===> Model part loading requested, model part id: {e.Id})"));
        }

        public void OnModelPartUnloadingRequested(object sender, ModelPartEventArgs e)
        {
            Log.Add(new LogEntry($"===> Model part unloading requested, model part id: {e.Id})"));
        }

        /// <summary>
        /// Log.Clear raises a Reset action, so the listener is not notified of the clearing.
        /// </summary>
        public void ClearLog()
        {
            Log.Clear();
        }

        /// <summary>
        /// Returns early when no viewer is linked, so a repeated close does nothing. It
        /// unsubscribes exactly the seven handlers that OnModelLoaded subscribed.
        /// </summary>
        public void OnModelClosed()
        {
            if (_modelViewer == null)
            {
                return;
            }

            SidebarTab.IsVisible = false;
            _modelViewer.ModelVersionAdded -= OnModelVersionAdded;
            _modelViewer.ModelVersionChanged -= OnModelVersionChanged;
            _modelViewer.SelectionChanged -= OnSelectionChanged;
            _modelViewer.TreeNodeExpanded -= OnTreeNodeExpanded;
            _modelViewer.TreeNodeCollapsed -= OnTreeNodeCollapsed;
            _modelViewer.ModelPartLoadingRequested -= OnModelPartLoadingRequested;
            _modelViewer.ModelPartUnloadingRequested -= OnModelPartUnloadingRequested;
            // Clearing the reference lets OnModelLoaded treat the next viewer, even the same
            // instance, as new; the viewer commands are disabled until then.
            _modelViewer = null;
            // Set after the reference is cleared, which disables every viewer command through
            // InvalidateCommands.
            IsLinked = false;
        }

        /// <summary>
        /// Forces bound controls to re-query CanExecute for all twenty-four viewer commands.
        /// ClearLog is left out because it has no condition.
        /// </summary>
        private void InvalidateCommands()
        {
            _getVersionCommand.RaiseCanExecuteChanged();
            _getIsModelPartLoadedCommand.RaiseCanExecuteChanged();
            _getSelectionCommand.RaiseCanExecuteChanged();
            _selectCommand.RaiseCanExecuteChanged();
            _isolateSelectionCommand.RaiseCanExecuteChanged();
            _clearSelectionCommand.RaiseCanExecuteChanged();
            _getVisibleElementsCommand.RaiseCanExecuteChanged();
            _getHiddenElementsCommand.RaiseCanExecuteChanged();
            _getIsVisibleCommand.RaiseCanExecuteChanged();
            _showCommand.RaiseCanExecuteChanged();
            _hideCommand.RaiseCanExecuteChanged();
            _expandTreeNodeCommand.RaiseCanExecuteChanged();
            _collapseTreeNodeCommand.RaiseCanExecuteChanged();
            _setColorCommand.RaiseCanExecuteChanged();
            _clearColorsCommand.RaiseCanExecuteChanged();
            _fitToViewCommand.RaiseCanExecuteChanged();
            _fitToViewForElementsCommand.RaiseCanExecuteChanged();
            _getCameraPositionCommand.RaiseCanExecuteChanged();
            _setCameraPositionCommand.RaiseCanExecuteChanged();
            _getClipPlanesCommand.RaiseCanExecuteChanged();
            _addClipPlaneCommand.RaiseCanExecuteChanged();
            _invertClipPlaneCommand.RaiseCanExecuteChanged();
            _removeClipPlaneCommand.RaiseCanExecuteChanged();
            _makeScreenshotCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Accepts only non-negative integers. Example: "2" returns 2, while "-1" or "abc" shows an
        /// error and returns null.
        /// </summary>
        private static int? GetLevels(string levels)
        {
            if (int.TryParse(levels, out var outLevels) && outLevels >= 0)
            {
                return outLevels;
            }
            Messages.ShowErrorMessage("Levels value is invalid (should be >= 0)");
            return null;
        }

        /// <summary>
        /// byte.TryParse rejects anything outside 0 to 255. For example, "256" in any channel shows
        /// the error and returns null. Alpha is the fourth argument.
        /// </summary>
        private static Color? GetColor(string r, string g, string b, string a)
        {
            if (byte.TryParse(r, out var red) && byte.TryParse(g, out var green) && byte.TryParse(b, out var blue) && byte.TryParse(a, out var alpha))
            {
                return new Color(red, green, blue, alpha);
            }
            Messages.ShowErrorMessage("Invalid color components (should be 0 - 255)");
            return null;
        }

        /// <summary>
        /// uint.TryParse rejects negative or non-numeric text, so "-1" shows the error and returns
        /// null.
        /// </summary>
        private static uint? GetClipPlaneId(string id)
        {
            if (uint.TryParse(id, out var result))
            {
                return result;
            }
            Messages.ShowErrorMessage("Clip plane id value is invalid (should be >= 0)");
            return null;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName would supply the caller's name, but every caller here passes nameof
        /// explicitly.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
