/*
 * A view model for one search-set expression: a property name, an equality operator, the logical
 * operator that joins it to other expressions, and a value. Setting PropertyName looks the
 * property up in the search service, picks Kind from its data type and clears Expression. Setting
 * Kind then rebuilds the list of operators offered. The IsDouble, IsLookup and IsString flags come
 * from Kind and Operator and are re-announced when Operator or PropertyName changes. Most setters
 * tell the search controller to invalidate its search, and IsValid checks the current value
 * against Kind.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Welletec.Pilot.Bim.Search.SDK.ModelProperties;
using Welletec.Pilot.Bim.Search.SDK.Searchers;
using Welletec.Pilot.Bim.Search.SDK.Serialization;
using Welletec.Pilot.Bim.SDK.BottomPanelTabSample.Models;
using Welletec.Pilot.Bim.SDK.BottomPanelTabSample.Tools;
using Welletec.Pilot.Bim.SDK.Search;

namespace Welletec.Pilot.Bim.SDK.BottomPanelTabSample
{
    public class SearchSetViewModel : ISearchSetExpression, INotifyPropertyChanged
    {
        private readonly IModelSearchService _searchService;
        private readonly ISearchController _searchController;
        private LogicalOperator _logicalOperator;
        private EqualityOperator _operator;
        /// <summary>
        /// Fixed to And and Or; it never changes after construction.
        /// </summary>
        public ObservableCollection<LogicalOperator> LogicalOperators { get; set; } = new ObservableCollection<LogicalOperator>() { LogicalOperator.And, LogicalOperator.Or };
        /// <summary>
        /// Stays null until Kind is first assigned, because only InvalidateOperations fills it.
        /// </summary>
        public ObservableCollection<EqualityOperator> Operations { get; set; }
        public ObservableCollection<string> PropertyNames { get; set; }
        public ObservableCollection<ModelPartSelection> Lookup { get; set; } = new ObservableCollection<ModelPartSelection>();

        private SearchExpressionPropertyKind _kind;
        private object _expression;
        private string _propertyName;

        public SearchSetViewModel(IModelSearchService searchService, ISearchController searchController)
        {
            _searchService = searchService;
            _searchController = searchController;

            // Each entry is the category name and the property name joined by
            // Constants.CATEGORY_NAME_SPLITTER, sorted with the default string comparer; the
            // PropertyName setter builds the same form to match against.
            PropertyNames = new ObservableCollection<string>(
                    _searchService.GetSearchProperties().Select(x => x.CategoryName + Constants.CATEGORY_NAME_SPLITTER + x.Name).OrderBy(y => y)
                );
        }

        public SearchExpressionPropertyKind Kind
        {
            get { return _kind; }
            set
            {
                _kind = value;
                // Operations is replaced before Kind is announced, so a view reading both sees the
                // list for the new kind; the Is* flags are not raised here.
                InvalidateOperations();
                OnPropertyChanged();
                _searchController.InvalidateSearch();
            }
        }

        public LogicalOperator LogicalOperation
        {
            get { return _logicalOperator; }
            set
            {
                _logicalOperator = value;
                OnPropertyChanged();
                _searchController.InvalidateSearch();
            }
        }

        public EqualityOperator Operator
        {
            get { return _operator; }
            set
            {
                _operator = value;
                // The Is* flags depend on whether Operator is Defined, so they are re-announced
                // here; InvalidateProperties also invalidates the search.
                InvalidateProperties();
                OnPropertyChanged();
            }
        }

        public object Expression
        {
            get { return _expression; }
            set
            {
                _expression = value;
                OnPropertyChanged();
                _searchController.InvalidateSearch();
            }
        }

        public string PropertyName
        {
            get { return _propertyName; }
            set
            {
                _propertyName = value;
                // First throws if nothing matches, so only entries from PropertyNames should be
                // assigned.
                var providerProperty = _searchService.GetSearchProperties()
                    .First(x => string.Equals(_propertyName, x.CategoryName + Constants.CATEGORY_NAME_SPLITTER + x.Name, StringComparison.OrdinalIgnoreCase));

                // Double and DateTime map to the kinds of the same name; a Guid becomes Lookup
                // only for the model part id and String otherwise; every other data type becomes
                // String.
                switch (providerProperty.DataType)
                {
                    case PropertyDataType.Double:
                        Kind = SearchExpressionPropertyKind.Double;
                        break;
                    case PropertyDataType.DateTime:
                        Kind = SearchExpressionPropertyKind.DateTime;
                        break;
                    case PropertyDataType.Guid:
                        // The whole composed name, category part included, is compared with the
                        // name of the ModelPartId enum member, ignoring case.
                        if (_propertyName.Equals(ModelProperty.ModelPartId.ToString(), StringComparison.OrdinalIgnoreCase))
                        {
                            Kind = SearchExpressionPropertyKind.Lookup;
                            // A new collection replaces Lookup, so the change is raised by hand;
                            // other kinds keep whatever Lookup held before.
                            Lookup = new ObservableCollection<ModelPartSelection>(_searchController.GetModelParts());
                            OnPropertyChanged(nameof(Lookup));
                        }
                        else
                            Kind = SearchExpressionPropertyKind.String;
                        break;
                    default:
                        Kind = SearchExpressionPropertyKind.String;
                        break;
                }

                // Clears a value entered for the previous property; the Expression setter also
                // invalidates the search.
                Expression = null;

                // Runs after Kind is set, because the Kind setter does not raise the Is* flags.
                InvalidateProperties();
                OnPropertyChanged();
            }
        }

        private void InvalidateOperations()
        {
            // Only Double gets the range comparisons; DateTime, String and Lookup offer just
            // Defined and Equal.
            if (Kind == SearchExpressionPropertyKind.Double)
                Operations = new ObservableCollection<EqualityOperator>
                {
                    EqualityOperator.Defined,
                    EqualityOperator.Equal,
                    EqualityOperator.GreaterOrEqual,
                    EqualityOperator.LessOrEqual
                };
            else
                Operations = new ObservableCollection<EqualityOperator>
                {
                    EqualityOperator.Defined,
                    EqualityOperator.Equal
                };

            OnPropertyChanged(nameof(Operations));
        }

        private void InvalidateProperties()
        {
            OnPropertyChanged(nameof(IsString));
            OnPropertyChanged(nameof(IsLookup));
            OnPropertyChanged(nameof(IsDouble));
            _searchController.InvalidateSearch();

        }

        public bool IsDouble => Kind == SearchExpressionPropertyKind.Double && Operator != EqualityOperator.Defined;

        public bool IsLookup => Kind == SearchExpressionPropertyKind.Lookup && Operator != EqualityOperator.Defined;

        /// <summary>
        /// Catches every kind that is neither Double nor Lookup, DateTime included: Kind DateTime
        /// with Operator Equal gives IsString true. With Operator Defined, all three flags are
        /// false.
        /// </summary>
        public bool IsString => !IsDouble && !IsLookup && Operator != EqualityOperator.Defined;

        public bool IsValid()
        {
            // Defined needs no value, so a null Expression passes; a non-null value is still
            // type-checked below.
            if(Expression == null && Operator == EqualityOperator.Defined)
                return true;
            if (Expression == null)
                return false;
            switch (Kind)
            {
                case SearchExpressionPropertyKind.Double:
                    {
                        // Parses the text form with the current culture: "3.5" passes, while "abc"
                        // breaks out and returns false.
                        if (double.TryParse(Expression.ToString(), out _))
                            return true;
                        break;
                    }
                case SearchExpressionPropertyKind.DateTime:
                    {
                        if (DateTime.TryParse(Expression.ToString(), out _))
                            return true;
                        break;
                    }
                case SearchExpressionPropertyKind.String:
                case SearchExpressionPropertyKind.Lookup:
                    // Any non-null value is accepted for these kinds.
                    return true;
                default:
                    return false;
            }

            return false;
        }

        public override string ToString()
        {
            // Returns the same text whatever the state.
            return "SearchSetViewModel";
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no argument, CallerMemberName supplies the calling property's name.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
