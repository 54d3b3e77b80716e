/*
 * View model behind the plugin window: it links to one model storage by model id, then runs
 * read-only queries against it and shows each result as message text. The link command is enabled
 * only while IsLinked is false, and every other command except clearing the log only while it is
 * true; setting IsLinked re-evaluates them. Query inputs arrive as raw strings, or as
 * CommandParameters pairs from the converter, and are parsed first, so a bad id or version ends
 * the command before the storage is touched. Storage load notifications and log-update callbacks
 * are posted onto the window's dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Input;
using System.Windows.Threading;
using Welletec.Pilot.Bim.SDK.ModelSamplesHelpers;
using Welletec.Pilot.Bim.SDK.ModelStorage;
using Welletec.Pilot.Bim.SDK.ModelStorageSample.Converters.Parameters;
using Welletec.Pilot.SDK;
using Prism.Commands;

namespace Welletec.Pilot.Bim.SDK.ModelStorageSample
{
    public class PluginViewModel : INotifyPropertyChanged
    {
        private readonly IPilotServiceProvider _pilotServiceProvider;
        /// <summary>
        /// Dispatcher of the window's thread; every BeginInvoke in this class targets it.
        /// </summary>
        private readonly Dispatcher _dispatcher;
        private readonly IUpdateListener _updateListener;
        /// <summary>
        /// Null until a successful Link and again after DisposeModelStorage; the query methods
        /// dereference it without a check and rely on the IsLinked guard.
        /// </summary>
        private IModelStorage _modelStorage;

        private DelegateCommand<string> _linkCommand;
        private DelegateCommand _getIsLoadedCommand;
        private DelegateCommand _getVersionsCommand;
        private DelegateCommand _getModelPartsIdsCommand;
        private DelegateCommand<string> _getRootElementsCommand;
        private DelegateCommand<CommandParameters> _getElementsCommand;
        private DelegateCommand<CommandParameters> _getElementCommand;
        private DelegateCommand<CommandParameters> _getChildElementsCommand;
        private DelegateCommand<CommandParameters> _getElementPropertiesCommand;
        private DelegateCommand<CommandParameters> _getElementMeshInstancesCommand;
        private DelegateCommand<string> _getMeshDefinitionCommand;
        private DelegateCommand _unlinkCommand;
        private DelegateCommand _clearLogCommand;

        private bool _isLinked;

        /// <summary>
        /// Bound log list; it is changed only by Link, OnLoaded and ClearLog.
        /// </summary>
        public ObservableCollection<LogEntry> Log { get; } = new ObservableCollection<LogEntry>();

        public PluginViewModel(IPilotServiceProvider pilotServiceProvider, Dispatcher dispatcher, IUpdateListener updateListener)
        {
            _pilotServiceProvider = pilotServiceProvider;
            _dispatcher = dispatcher;
            _updateListener = updateListener;
            // Only Add reaches the listener, so clearing the log does not call it; the call is
            // queued with BeginInvoke so it runs after the current collection change has been
            // handled.
            Log.CollectionChanged += (sender, args) =>
            {
                switch (args.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        _dispatcher.BeginInvoke(new Action(() => _updateListener.OnLogUpdated()));
                        break;
                }
            };
            InitCommands();
        }

        private void InitCommands()
        {
            // Link is the one command enabled while unlinked, which also keeps a second Link from
            // replacing a storage that was never disposed.
            _linkCommand = new DelegateCommand<string>(Link, x => !IsLinked);
            _getIsLoadedCommand = new DelegateCommand(GetIsLoaded, () => IsLinked);
            _getVersionsCommand = new DelegateCommand(GetVersions, () => IsLinked);
            _getModelPartsIdsCommand = new DelegateCommand(GetModelPartsIds, () => IsLinked);
            _getRootElementsCommand = new DelegateCommand<string>(GetRootElements, x => IsLinked);
            _getElementsCommand = new DelegateCommand<CommandParameters>(GetElements, x => IsLinked);
            _getElementCommand = new DelegateCommand<CommandParameters>(GetElement, x => IsLinked);
            _getChildElementsCommand = new DelegateCommand<CommandParameters>(GetChildElements, x => IsLinked);
            _getElementPropertiesCommand = new DelegateCommand<CommandParameters>(GetElementProperties, x => IsLinked);
            _getElementMeshInstancesCommand = new DelegateCommand<CommandParameters>(GetElementMeshInstances, x => IsLinked);
            _getMeshDefinitionCommand = new DelegateCommand<string>(GetMeshDefinition, x => IsLinked);
            _unlinkCommand = new DelegateCommand(Unlink, () => IsLinked);
            // ClearLog has no can-execute check, so it stays enabled in both states and is left
            // out of InvalidateCommands.
            _clearLogCommand = new DelegateCommand(ClearLog);
        }

        public ICommand LinkCommand => _linkCommand;

        public ICommand GetIsLoadedCommand => _getIsLoadedCommand;

        public ICommand GetVersionsCommand => _getVersionsCommand;

        public ICommand GetModelPartsIdsCommand => _getModelPartsIdsCommand;

        public ICommand GetRootElementsCommand => _getRootElementsCommand;

        public ICommand GetElementsCommand => _getElementsCommand;

        public ICommand GetElementCommand => _getElementCommand;

        public ICommand GetChildElementsCommand => _getChildElementsCommand;

        public ICommand GetElementPropertiesCommand => _getElementPropertiesCommand;

        public ICommand GetElementMeshInstancesCommand => _getElementMeshInstancesCommand;

        public ICommand GetMeshDefinitionCommand => _getMeshDefinitionCommand;

        public ICommand UnlinkCommand => _unlinkCommand;

        public ICommand ClearLogCommand => _clearLogCommand;

        public bool IsLinked
        {
            get => _isLinked;
            set
            {
                // The property change is raised before the commands are refreshed;
                // InvalidateCommands makes bound controls query CanExecute again, which reads this
                // new value.
                _isLinked = value;
                OnPropertyChanged(nameof(IsLinked));
                InvalidateCommands();
            }
        }

        /// <summary>
        /// The input is a tick count, the same form GetVersions prints. For example, "0" gives
        /// DateTime.MinValue. Input that is not an integer in DateTime's tick range shows an error
        /// and returns null.
        /// </summary>
        private static DateTime? GetVersion(string version)
        {
            if (long.TryParse(version, out var longVersion) && longVersion >= DateTime.MinValue.Ticks && longVersion <= DateTime.MaxValue.Ticks)
            {
                return new DateTime(longVersion);
            }

            Messages.ShowErrorMessage("Version invalid");
            return null;
        }

        private static string GetElementsString(string header, List<IModelElement> elements, bool withCount = true)
        {
            // Header choice: "Root elements" with two items gives "Root elements (2):"; with
            // withCount off it is "Element:"; with no items the header is lowercased, as in "No
            // root elements", and no line break follows.
            var elementsString = new StringBuilder(elements.Any()
                ? withCount ? $"{header} ({elements.Count}):\n" : $"{header}:\n"
                : $"No {header.ToLower()}");
            foreach (var element in elements)
            {
                elementsString.Append($"Element id: {element.Id.ElementId}, model part id: {element.Id.ModelPartId}, name: {element.Name}, type: {element.Type}\n");
            }

            return elementsString.ToString();
        }

        /// <summary>
        /// Groups the values three per bracket, so [1,2,3,4,5,6] gives "(1,2,3),(4,5,6)"; a last
        /// group of fewer values gets its own bracket, and an empty list gives an empty string.
        /// </summary>
        private static string GetCoordinatesString(List<string> coordinates)
        {
            var coordinatesString = new StringBuilder();
            // i advances by three inside the body, and the check after it ends the loop before a
            // trailing comma is written.
            for (var i = 0; i < coordinates.Count;)
            {
                coordinatesString.Append("(" + string.Join(",", coordinates.Skip(i).Take(3)) + ")");
                i += 3;
                if (i >= coordinates.Count)
                {
                    break;
                }

                coordinatesString.Append(",");
            }

            return coordinatesString.ToString();
        }

        /// <summary>
        /// Called from the window's Closed handler; if nothing is linked, the null check in
        /// DisposeModelStorage makes this do nothing.
        /// </summary>
        public void OnPluginWindowClosed()
        {
            DisposeModelStorage();
        }

        private void Link(string modelId)
        {
            // GetModelStorage shows its own error message, so a null result just ends the command
            // with the link state unchanged.
            var modelStorage = GetModelStorage(modelId);
            if (modelStorage == null)
            {
                return;
            }

            _modelStorage = modelStorage;
            // The handler is attached before IsLinked flips, and DisposeModelStorage detaches it
            // again.
            _modelStorage.Loaded += OnLoaded;
            IsLinked = true;
            // The log is cleared before the success entry, so after each link it starts with this
            // entry; entries are stamped with raw tick counts.
            ClearLog();
            Log.Add(new LogEntry($"[{DateTime.Now.Ticks}] ===> Successfully linked to the model storage"));
        }

        private void GetIsLoaded()
        {
            Messages.ShowMessage($"Loaded: {_modelStorage.IsLoaded}", "Loading state");
        }

        private void GetVersions()
        {
            // Newest first; each version is printed as its Ticks value, the form GetVersion
            // accepts, so a printed line can be entered back as a version input.
            var versions = _modelStorage.GetVersions().OrderByDescending(v => v).ToList();
            var versionsString = new StringBuilder(versions.Any() ? $"Versions ({versions.Count}):\n" : $"No versions");
            foreach (var version in versions)
            {
                versionsString.Append($"{version.Ticks}\n");
            }

            Messages.ShowMessage(versionsString.ToString(), "Versions");
        }

        private void GetModelPartsIds()
        {
            var modelPartsIds = _modelStorage.GetModelPartsIds().ToList();
            var modelPartsIdsString = new StringBuilder(modelPartsIds.Any() ? $"Model parts ({modelPartsIds.Count}):\n" : "No model parts");
            foreach (var modelPartId in modelPartsIds)
            {
                modelPartsIdsString.Append($"{modelPartId}\n");
            }

            Messages.ShowMessage(modelPartsIdsString.ToString(), "Model parts ids");
        }

        private void GetRootElements(string version)
        {
            // An invalid version has already shown an error inside GetVersion, so this just
            // returns.
            var dtVersion = GetVersion(version);
            if (dtVersion == null)
            {
                return;
            }

            var rootElements = _modelStorage.LoadRootElements(dtVersion.Value).ToList();
            Messages.ShowMessage(GetElementsString("Root elements", rootElements), "Root elements");
        }

        private void GetElements(CommandParameters parameters)
        {
            // Both inputs are parsed before the check, so a bad version still shows its error even
            // when the ids text is also unusable.
            var modelPartId = Parsers.GetModelPartId(parameters.Ids);
            var dtVersion = GetVersion(parameters.Version);
            if (modelPartId == null || dtVersion == null)
            {
                return;
            }

            var elements = _modelStorage.LoadElements(modelPartId.Value, dtVersion.Value).ToList();
            Messages.ShowMessage(GetElementsString("Elements", elements), "Elements");
        }

        private void GetElement(CommandParameters parameters)
        {
            // Only the first element parsed from the ids text is used; any further ids are
            // ignored.
            var element = Parsers.GetModelElements(parameters.Ids).FirstOrDefault();
            var dtVersion = GetVersion(parameters.Version);
            if (element == null || dtVersion == null)
            {
                return;
            }

            var modelElement = _modelStorage.LoadElement(element, dtVersion.Value);
            // A null result becomes an empty list, so the text reads "No element"; withCount is
            // off because at most one element is shown.
            Messages.ShowMessage(GetElementsString("Element", modelElement != null ? new List<IModelElement> { modelElement } : new List<IModelElement>(), false), "Element");
        }

        private void GetChildElements(CommandParameters parameters)
        {
            var element = Parsers.GetModelElements(parameters.Ids).FirstOrDefault();
            var dtVersion = GetVersion(parameters.Version);
            if (element == null || dtVersion == null)
            {
                return;
            }

            var childElements = _modelStorage.LoadChildElements(element, dtVersion.Value).ToList();
            Messages.ShowMessage(GetElementsString("Child elements", childElements), "Child elements");
        }

        private void GetElementProperties(CommandParameters parameters)
        {
            var element = Parsers.GetModelElements(parameters.Ids).FirstOrDefault();
            var dtVersion = GetVersion(parameters.Version);
            if (element == null || dtVersion == null)
            {
                return;
            }

            var propertySets = _modelStorage.LoadElementProperties(element, dtVersion.Value).ToList();
            // Each property set gets a bullet line with its name and type, followed by one
            // indented line per property with its value and unit.
            var propertySetsString = new StringBuilder(propertySets.Any() ? "Element properties:\n" : "No element properties");
            foreach (var propertySet in propertySets)
            {
                propertySetsString.Append("\n● " + propertySet.Name + " (" + propertySet.Type + "):\n");
                foreach (var property in propertySet.Properties)
                {
                    propertySetsString.Append($" ► {property.Name}: {property.Value} {property.Unit}\n");
                }
            }

            Messages.ShowMessage(propertySetsString.ToString(), "Element properties");
        }

        private void GetElementMeshInstances(CommandParameters parameters)
        {
            var element = Parsers.GetModelElements(parameters.Ids).FirstOrDefault();
            var dtVersion = GetVersion(parameters.Version);
            if (element == null || dtVersion == null)
            {
                return;
            }

            var meshInstances = _modelStorage.LoadElementMeshInstances(element, dtVersion.Value).ToList();
            var meshInstancesString = new StringBuilder(meshInstances.Any() ? "Element mesh instances:\n" : "No element mesh instances");
            foreach (var meshInstance in meshInstances)
            {
                meshInstancesString.Append($"\nMesh id: {meshInstance.MeshDefinitionId.MeshId} \n");
                meshInstancesString.Append($"Color: R = {meshInstance.Color.R}, G = {meshInstance.Color.G}, B = {meshInstance.Color.B}, A = {meshInstance.Color.A}\n");
                // The 4x4 placement matrix is printed one entry per line in row order, M11 through
                // M44, inside a single pair of square brackets.
                meshInstancesString.Append("Placement:\n");
                meshInstancesString.Append($"[{meshInstance.Placement.M11},\n");
                meshInstancesString.Append($" {meshInstance.Placement.M12},\n");
                meshInstancesString.Append($" {meshInstance.Placement.M13},\n");
                meshInstancesString.Append($" {meshInstance.Placement.M14},\n");
                meshInstancesString.Append($" {meshInstance.Placement.M21},\n");
                meshInstancesString.Append($" {meshInstance.Placement.M22},\n");
                meshInstancesString.Append($" {meshInstance.Placement.M23},\n");
                meshInstancesString.Append($" {meshInstance.Placement.M24},\n");
                meshInstancesString.Append($" {meshInstance.Placement.M31},\n");
                meshInstancesString.Append($" {meshInstance.Placement.M32},\n");
                meshInstancesString.Append($" {meshInstance.Placement.M33},\n");
                meshInstancesString.Append($" {meshInstance.Placement.M34},\n");
                meshInstancesString.Append($" {meshInstance.Placement.M41},\n");
                meshInstancesString.Append($" {meshInstance.Placement.M42},\n");
                meshInstancesString.Append($" {meshInstance.Placement.M43},\n");
                meshInstancesString.Append($" {meshInstance.Placement.M44}]\n");
            }

            Messages.ShowMessage(meshInstancesString.ToString(), "Element mesh instances");
        }

        private void GetMeshDefinition(string ids)
        {
            // Takes the first parsed id and reuses its element id and model part id as the mesh
            // id; unlike the element queries, this one needs no version.
            var id = Parsers.GetModelElements(ids).FirstOrDefault();
            if (id == null)
            {
                return;
            }

            var meshDef = _modelStorage.LoadMeshDefinition(new MeshDefinitionId(id.ElementId, id.ModelPartId));
            if (meshDef == null)
            {
                // A missing mesh gets a plain message rather than an error message.
                Messages.ShowMessage("No mesh definition", "Mesh definition");
                return;
            }

            var meshDefString = new StringBuilder("Mesh definition:\n");
            meshDefString.Append("Vertices:\n");
            // Invariant culture keeps the decimal separator as '.', so it cannot be confused with
            // the commas GetCoordinatesString puts between values and groups.
            var vertices = GetCoordinatesString(meshDef.Vertices.Select(v => v.ToString(CultureInfo.InvariantCulture)).ToList());
            meshDefString.Append(vertices + "\n");
            meshDefString.Append("Normals:\n");
            var normals = GetCoordinatesString(meshDef.Normals.Select(n => n.ToString(CultureInfo.InvariantCulture)).ToList());
            meshDefString.Append(normals + "\n");
            meshDefString.Append("Indices:\n");
            // Indices are grouped by three like the coordinates, so indices 0,1,2,2,1,3 print as
            // (0,1,2),(2,1,3).
            var indices = GetCoordinatesString(meshDef.Indices.Select(i => i.ToString(CultureInfo.InvariantCulture)).ToList());
            meshDefString.Append(indices + "\n");
            meshDefString.Append("EdgeIndices:\n");
            var edgeIndices = GetCoordinatesString(meshDef.EdgeIndices.Select(e => e.ToString(CultureInfo.InvariantCulture)).ToList());
            meshDefString.Append(edgeIndices);

            Messages.ShowMessage(meshDefString.ToString(), "Mesh definition");
        }

        private void Unlink()
        {
            // The storage is disposed before IsLinked goes false, so it is already gone when the
            // commands are re-evaluated.
            DisposeModelStorage();
            IsLinked = false;
        }

        private void DisposeModelStorage()
        {
            // Returns early when nothing is linked, so a second call, such as Unlink followed by
            // closing the window, does nothing.
            if (_modelStorage == null)
            {
                return;
            }

            // Detaches the handler before Dispose so this view model keeps no subscription on the
            // released storage.
            _modelStorage.Loaded -= OnLoaded;
            _modelStorage.Dispose();
            _modelStorage = null;
        }

        private void OnLoaded(object sender, EventArgs e)
        {
            // Posts the entry to the window's dispatcher rather than adding it on the raising
            // thread, so the bound Log is changed only through that dispatcher.
            _dispatcher.BeginInvoke(new Action(() => Log.Add(new LogEntry($"[{DateTime.Now.Ticks}] ===> Model storage is loaded"))));
        }

        public void ClearLog()
        {
            Log.Clear();
        }

        private void InvalidateCommands()
        {
            // Every command that has a can-execute check is refreshed here; a new command with
            // such a check needs its own line added.
            _linkCommand.RaiseCanExecuteChanged();
            _getIsLoadedCommand.RaiseCanExecuteChanged();
            _getVersionsCommand.RaiseCanExecuteChanged();
            _getModelPartsIdsCommand.RaiseCanExecuteChanged();
            _getRootElementsCommand.RaiseCanExecuteChanged();
            _getElementsCommand.RaiseCanExecuteChanged();
            _getElementCommand.RaiseCanExecuteChanged();
            _getChildElementsCommand.RaiseCanExecuteChanged();
            _getElementPropertiesCommand.RaiseCanExecuteChanged();
            _getElementMeshInstancesCommand.RaiseCanExecuteChanged();
            _getMeshDefinitionCommand.RaiseCanExecuteChanged();
            _unlinkCommand.RaiseCanExecuteChanged();
        }

        private IModelStorage GetModelStorage(string modelId)
        {
            // Only text that parses as a Guid is tried, and only with the first registered
            // IModelStorageProvider; a missing provider and a null storage both show the link
            // error and return null.
            if (Guid.TryParse(modelId, out var guid))
            {
                var modelStorage = _pilotServiceProvider.GetServices<IModelStorageProvider>().FirstOrDefault()?.GetStorage(guid);
                if (modelStorage == null)
                {
                    Messages.ShowErrorMessage("Can't link to the model storage");
                }

                return modelStorage;
            }
            else
            {
                Messages.ShowErrorMessage("Model id invalid");
                return null;
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
