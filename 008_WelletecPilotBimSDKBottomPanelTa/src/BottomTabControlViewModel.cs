/*
 * Backs a bottom panel tab where the user builds a list of property conditions and then selects
 * and isolates the matching model elements in the viewer. When a model is loaded, a search service
 * for it is fetched on a background task. That task also reads the model's parts into a list that
 * rows can query through ISearchController. Add and Remove edit Expressions and re-check whether
 * Search may run. Search turns the rows into a search set, selects up to 1000 results and isolates
 * them. OnModelLoaded with a viewer must run before a search, since _searchService is only set
 * there.
 */
using BcfApiService.Loaders;
using Welletec.Pilot.Bim.Search.SDK;
using Welletec.Pilot.Bim.Search.SDK.Builders;
using Welletec.Pilot.Bim.Search.SDK.ModelProperties;
using Welletec.Pilot.Bim.Search.SDK.SearchExpressions;
using Welletec.Pilot.Bim.Search.SDK.Serialization;
using Welletec.Pilot.Bim.SDK.BottomPanelTabSample.Models;
using Welletec.Pilot.Bim.SDK.BottomPanelTabSample.Tools;
using Welletec.Pilot.Bim.SDK.ModelTab.BottomPanel;
using Welletec.Pilot.Bim.SDK.ModelViewer;
using Welletec.Pilot.Bim.SDK.Search;
using Welletec.Pilot.SDK;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Welletec.Pilot.Bim.SDK.BottomPanelTabSample
{
    public class BottomTabControlViewModel: ISearchController, INotifyPropertyChanged
    {
        private readonly IModelSearchManager _searchManager;
        /// <summary>
        /// Replaced on each OnModelLoaded with a viewer and disposed when the model changes or
        /// closes; it stays null until the first background fetch finishes.
        /// </summary>
        private IModelSearchService _searchService;
        private IModelViewer _modelViewer;
        private bool _searchServiceIsLoaded;
        private readonly ObjectLoader _objectLoader;
        /// <summary>
        /// Filled by the background load and read by GetModelParts from other threads, so every
        /// access locks on the list itself.
        /// </summary>
        private readonly List<ModelPartSelection> _modelParts = new List<ModelPartSelection>();

        /// <summary>
        /// Rows of the search form in order; the LogicalOperation of each row decides how
        /// GetSearchSetBuilder groups it.
        /// </summary>
        public ObservableCollection<ISearchSetExpression> Expressions { get; set; } = new ObservableCollection<ISearchSetExpression>();

        public BottomTabControlViewModel(IModelSearchManager searchManager, IObjectsRepository objectsRepository)
        {
            _searchManager = searchManager;

            _objectLoader = new ObjectLoader(objectsRepository);
            
            AddCommand = new DelegateCommand(Add);
            // Search is gated by CanSearch, which Prism only re-queries when InvalidateSearch
            // raises CanExecuteChanged.
            SearchCommand = new DelegateCommand(Search, CanSearch);
            RemoveCommand = new DelegateCommand<SearchSetViewModel>(Remove);
        }

        /// <summary>
        /// Must be set before OnModelLoaded or OnModelClosed runs, since both write IsVisible on
        /// it.
        /// </summary>
        public IBottomPanelTab BottomTab { get; set; }

        public IModelViewer ModelViewer
        {
            get { return _modelViewer; }
            set
            {
                _modelViewer = value;
                OnPropertyChanged();
            }
        }

        public bool SearchServiceIsLoaded
        {
            get { return _searchServiceIsLoaded; }
            set
            {
                _searchServiceIsLoaded = value;
                OnPropertyChanged();
            }
        }

        public DelegateCommand AddCommand { get; }

        public DelegateCommand SearchCommand { get; }

        public DelegateCommand<SearchSetViewModel> RemoveCommand { get; }

        private void Add()
        {
            // Each row gets the search service current at this moment and this object as its
            // ISearchController.
            var searchSetViewModel = new SearchSetViewModel(_searchService, this);
            this.Expressions.Add(searchSetViewModel);
            // A new row has no valid condition yet, so the Search command's enabled state must be
            // re-evaluated.
            InvalidateSearch();
        }

        private void Remove(ISearchSetExpression parameter)
        {
            this.Expressions.Remove(parameter);
            InvalidateSearch();
        }

        public IEnumerable<ModelPartSelection> GetModelParts()
        {
            // Returns a copy taken under the lock, so callers can enumerate it while
            // LoadModelParts keeps adding parts.
            lock (_modelParts)
                return _modelParts.ToList();
        }
        
        public void InvalidateSearch()
        {
            SearchCommand.RaiseCanExecuteChanged();
        }

        private bool CanSearch()
        {
            // An empty form cannot be searched; every row needs a property name and must pass its
            // own IsValid check.
            if (!this.Expressions.Any()) return false;
            return this.Expressions.All(x => !string.IsNullOrEmpty(x.PropertyName)) &&
                   this.Expressions.All(x => x.IsValid());
        }

        private void Search()
        {
            var searchSet = GetSearchSetBuilder(this.Expressions);
            // At most 1000 matching elements are returned; the previous selection is cleared
            // before the new one is selected and isolated.
            var result = _searchService.Search(searchSet.Build(), 1000).ToList();

            _modelViewer.ClearSelection();
            _modelViewer.Select(result);
            _modelViewer.IsolateSelection();
        }
        
        /// <summary>
        /// Runs of Or rows are buffered and emitted together as one Or group as soon as an And row
        /// follows or the list ends, while each And row is added on its own. For rows A(And),
        /// B(Or), C(Or), D(And): A is added alone, B and C are buffered, and D first flushes them
        /// as one Or group and is then added alone.
        /// </summary>
        private static IModelSearchSetBuilder GetSearchSetBuilder(IEnumerable<ISearchSetExpression> expressions)
        {
            var builder = ModelSearchSetBuilder.CreateBuilder();
            var orExpressions = new List<IModelSearchExpression>();
            foreach (var expression in expressions)
            {
                var searchExpression = ToSearchExpression(expression);
                
                if (expression.LogicalOperation == LogicalOperator.Or)
                {
                    orExpressions.Add(searchExpression);
                    continue;
                }

                if (orExpressions.Any())
                {
                    var expressionsBuilder = ModelSearchExpressionsBuilder.CreateBuilder();
                    orExpressions.ForEach(x => expressionsBuilder.AddExpression(x));
                    builder.NewGroup(SearchSetLogicalOperator.Or).AddExpressions(expressionsBuilder);
                    orExpressions.Clear();
                }
                
                if (expression.LogicalOperation == LogicalOperator.And)
                {
                    builder.AddExpressions(ModelSearchExpressionsBuilder.CreateBuilder().AddExpression(searchExpression));
                    continue;
                }
                
                // Reached only for a LogicalOperator value that is neither And nor Or.
                throw new NotSupportedException(expression.LogicalOperation.ToString());
            }

            // Flushes Or rows left at the end, as in A(And), B(Or), where B would otherwise never
            // reach the builder.
            if (orExpressions.Any())
            {
                var expressionsBuilder = ModelSearchExpressionsBuilder.CreateBuilder();
                orExpressions.ForEach(x => expressionsBuilder.AddExpression(x));
                builder.NewGroup(SearchSetLogicalOperator.Or).AddExpressions(expressionsBuilder);
                orExpressions.Clear();
            }

            return builder;
        }

        /// <summary>
        /// PropertyName must hold the category name, then the splitter, then the property name,
        /// with neither part empty. Otherwise the index into pair fails.
        /// </summary>
        private static IModelSearchExpression ToSearchExpression(ISearchSetExpression expression)
        {
            // For "Walls###Height" the pair is ("Walls", "Height").
            var pair = expression.PropertyName.Split(new[] {Constants.CATEGORY_NAME_SPLITTER}, StringSplitOptions.RemoveEmptyEntries);
            var (categoryName, propertyName) = (pair[0], pair[1]);
            
            // Defined is checked before Kind, so it works for every kind of property and ignores
            // Expression.
            if (expression.Operator == EqualityOperator.Defined)
            {
                return Property.WithName(propertyName, categoryName)
                    .Defined();
            }

            switch (expression.Kind)
            {
                case SearchExpressionPropertyKind.String:
                case SearchExpressionPropertyKind.Lookup:
                {
                    // Text and lookup values support equality only.
                    if (expression.Operator != EqualityOperator.Equal)
                        throw new NotSupportedException(expression.Operator.ToString());
                    
                    // A chosen model part matches on its model part id, not on the named category
                    // and property.
                    if (expression.Expression is ModelPartSelection modelPartSelection)
                    {
                        return Property.ModelPartId.EqualTo(modelPartSelection.Id);
                    }
                    
                    // Text that parses as a Guid is compared against a Guid-typed property; any
                    // other text is compared as a string.
                    return Guid.TryParse(expression.Expression.ToString(), out var guid)
                        ? Property.WithName(propertyName, categoryName, PropertyDataType.Guid).EqualTo(guid)
                        : Property.WithName(propertyName, categoryName).EqualTo(expression.Expression.ToString());
                }
                
                case SearchExpressionPropertyKind.Double:
                {
                    // Parsed with the current culture; text that is not a number throws
                    // FormatException here.
                    var doubleValue = double.Parse(expression.Expression.ToString());
                    var builder = Property.WithName(propertyName, categoryName, PropertyDataType.Double);
                    switch (expression.Operator)
                    {
                        case EqualityOperator.Equal:
                            return builder.EqualTo(doubleValue);
                        
                        case EqualityOperator.GreaterOrEqual: 
                            return builder.GreaterThanOrEqual(doubleValue);
                        
                        case EqualityOperator.LessOrEqual:
                            return builder.LessThanOrEqual(doubleValue);
                        
                        default:
                            throw new NotSupportedException(expression.Operator.ToString());
                    }
                }

                // Any other kind, such as DateTime, throws instead of mapping to a search
                // expression.
                default:
                    throw new NotSupportedException(expression.ToString());
            }
        }
        
        /// <summary>
        /// Each IfcProject element stands for one model part. At most 500 are read, and each one's
        /// display name is loaded one after another; a part is kept only while its viewer is open.
        /// </summary>
        private async Task LoadModelParts(IModelViewer modelViewer)
        {
            var projectParts = _searchService.Search(ModelSearchSetBuilder.CreateBuilder()
                .AddExpressions(ModelSearchExpressionsBuilder.CreateBuilder().AddExpression(Property.Type.EqualTo("IfcProject")))
                .Build(), 500);
            
            foreach (var modelPartId in projectParts)
            {
                // Parts are loaded one at a time, so GetModelParts can return a partial list while
                // this loop is still running.
                var dataObject = await _objectLoader.Load(modelPartId.ModelPartId, 0);
                // The viewer check runs under the same lock that OnModelLoaded and OnModelClosed
                // use to clear the list, so parts of a viewer that was since replaced or closed
                // are dropped.
                lock (_modelParts)
                    if (ModelViewer == modelViewer)
                        _modelParts.Add(new ModelPartSelection(modelPartId.ModelPartId, dataObject.DisplayName));
            }
        }
        
        /// <summary>
        /// Receives the new viewer, or null when none is open. It resets the previous model's state
        /// before starting the asynchronous load for the new one.
        /// </summary>
        public void OnModelLoaded(IModelViewer modelViewer)
        {
            ModelViewer = modelViewer;
            BottomTab.IsVisible = ModelViewer != null;

            // The old service and part list belong to the previous model and must be gone before
            // the new ones arrive.
            _searchService?.Dispose();
            lock (_modelParts)
                _modelParts.Clear();

            if (modelViewer == null)
                return;

            // The service is fetched off the calling thread. SearchServiceIsLoaded stays false and
            // no model part is loaded if the manager returns null.
            Task.Run(async () =>
            {
                // The task is not awaited, so OnModelLoaded returns before the service is ready.
                _searchService = await _searchManager.GetModelSearchServiceAsync(modelViewer.ModelId);
                SearchServiceIsLoaded = _searchService != null;

                if (SearchServiceIsLoaded)
                    await LoadModelParts(modelViewer);
                return _searchService;
            });
        }
        
        /// <summary>
        /// Hides the tab and drops the viewer, the part list and the search service.
        /// </summary>
        public void OnModelClosed()
        {
            // Clearing ModelViewer first makes a LoadModelParts loop that is still running stop
            // adding parts.
            ModelViewer = null;
            BottomTab.IsVisible = false;
            lock (_modelParts)
                _modelParts.Clear();

            _searchService?.Dispose();
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the property name when this is called from a setter.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
