/*
 * Reads a Navisworks XML exchange file that the user picks and recreates its selection sets as
 * search-set objects inside a coordination model. The constructor subscribes to the model object.
 * Each synchronized update replaces the cached model, and an import needs that cached model to
 * find the folder it creates objects under. An import deserializes the file and creates a folder
 * named after it. It then walks the selection sets and nested view folders, and ParseNSet,
 * GetExpression and FillSearchSetBuilder turn each set's condition list into a search request.
 * Conditions that cannot be converted are logged to a shared buffer, which is written to a
 * temporary file afterwards and then cleared.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Text;
using System.Xml.Serialization;
using Welletec.Pilot.Bim.Search.SDK;
using Welletec.Pilot.Bim.Search.SDK.Builders;
using Welletec.Pilot.Bim.Search.SDK.ModelProperties;
using Welletec.Pilot.Bim.Search.SDK.Serialization;
using Welletec.Pilot.Bim.Search.SDK.SearchExpressions;
using Welletec.Pilot.SDK;
using Microsoft.Win32;

namespace Welletec.Pilot.Bim.SDK.ImportSearchSetsSample.Import
{
    public class ImportService
    {
        /// <summary>
        /// Created once for the Exchange root type and shared by all instances instead of being
        /// built per import.
        /// </summary>
        private static readonly XmlSerializer ExchangeSerializer = new XmlSerializer(typeof(NavisWorksExchangeType.Exchange));

        private readonly IObjectModifier _objectModifier;
        private readonly IObjectsRepository _objectsRepository;
        private readonly IType _searchSetType;
        private readonly IType _searchFolderType;
        /// <summary>
        /// Gets one line for each condition that GetExpression could not convert during an import;
        /// ImportFromNavisWorks reads it afterwards and clears it only when something was written.
        /// </summary>
        private readonly StringBuilder _parseErrors = new StringBuilder();

        /// <summary>
        /// Latest synchronized state of the coordination model; it stays null until the first such
        /// update arrives, and while it is null the import stops with a message.
        /// </summary>
        private IDataObject _coordinationModel;
        private IDisposable _subscription;

        public ImportService(Guid coordinationModelId, IObjectsRepository repository, IObjectModifier modifier)
        {
            _objectsRepository = repository;
            _objectModifier = modifier;
            _searchSetType = _objectsRepository.GetType(TypeNames.SearchSet);
            _searchFolderType = _objectsRepository.GetType(TypeNames.SearchSetFolder);
            // An import started before any matching update has arrived finds no root folder and
            // stops.
            SubscribeForModelUpdates(coordinationModelId, OnModelUpdated);
        }

        public void ImportFromNavisWorks()
        {
            var openFileDialog = new OpenFileDialog
            {
                Title = "Choose xml \"Autodesk Navisworks\" file for import",
                DefaultExt = ".xml",
                Filter = "Xml files (.xml)|*.xml"
            };

            // ShowDialog returns a nullable bool, so a cancel (false) and a null result both end
            // the import without touching the model.
            if (openFileDialog.ShowDialog() != true)
                return;

            // Takes the first child of the model whose type is the search folder type as the
            // import root; if the model has no such child or no model update has arrived yet, the
            // import stops with a message.
            var rootDir = _coordinationModel?.TypesByChildren.FirstOrDefault(x => x.Value == _searchFolderType.Id).Key ?? Guid.Empty;
            if (rootDir == Guid.Empty)
            {
                System.Windows.Forms.MessageBox.Show("The model has no search sets folder to import into yet");
                return;
            }
            // Exceptions from parsing, such as malformed XML or a non-numeric comparison value,
            // propagate to the caller from here and skip the error-log step below.
            CreateSearchSetsFromXml(rootDir, openFileDialog.FileName);

            var parseErr = _parseErrors.ToString();
            if (string.IsNullOrWhiteSpace(parseErr))
                return;
            // GetTempFileName creates an empty file with a unique name, and WriteAllText then
            // overwrites it with the collected lines.
            var errorFile = Path.GetTempFileName();
            File.WriteAllText(errorFile, parseErr);
            // The message box is modal, so the clipboard is set only after the user closes it, as
            // the message says.
            System.Windows.Forms.MessageBox.Show($"Import finished with errors, see log: {errorFile}. Close dialog for copying log file path to clipboard");
            System.Windows.Forms.Clipboard.SetText(errorFile);
            _parseErrors.Clear();
        }

        // may throw exception on parse Xml
        private void CreateSearchSetsFromXml(Guid rootDirId, string fileName)
        {
            // The using declaration disposes the reader even when deserialization or a later parse
            // throws.
            using var stream = new StreamReader(fileName);
            var exchange = ExchangeSerializer.Deserialize(stream) as NavisWorksExchangeType.Exchange;
            // A null result returns before any object is created, so no empty import folder is
            // left behind.
            if (exchange == null)
                return;

            // The id is generated here so that the sets and folders below can name this folder as
            // their parent before anything is applied.
            var mainDirId = Guid.NewGuid();
            _objectModifier.CreateById(mainDirId, rootDirId, _searchFolderType)
                .SetAttribute(AttributeNames.Name, Path.GetFileNameWithoutExtension(fileName) ?? "");

            // Top-level selection sets and those inside the batch test both go into this same
            // import folder, so the two sources end up merged in one tree.
            if (exchange.Selectionsets is NavisWorksExchangeType.Selectionsets selectionSets)
            {
                if (selectionSets.Selectionset != null)
                    foreach (var selectionset in selectionSets.Selectionset)
                    {
                        var searchSet = ParseNSet(selectionset);
                        // Each set is built and serialized to JSON, and that JSON becomes the
                        // search request attribute of a new search-set object.
                        var searchSetJson = new SearchSetSerializer().SerializeToJson(searchSet.Build());

                        _objectModifier.CreateById(Guid.NewGuid(), mainDirId, _searchSetType)
                            .SetAttribute(AttributeNames.Name, selectionset.Name)
                            .SetAttribute(AttributeNames.SearchRequest, searchSetJson);
                    }

                if (selectionSets.Viewfolder != null)
                    foreach (var viewfolder in selectionSets.Viewfolder)
                    {
                        ParseNFolder(viewfolder, mainDirId);
                    }
            }

            if (exchange.Batchtest != null)
            {
                if (exchange.Batchtest.Selectionsets is NavisWorksExchangeType.Selectionsets batchTestSelectionSets)
                {
                    if (batchTestSelectionSets.Selectionset != null)
                        foreach (var selectionset in batchTestSelectionSets.Selectionset)
                        {
                            var searchSet = ParseNSet(selectionset);
                            var searchSetJson = new SearchSetSerializer().SerializeToJson(searchSet.Build());

                            _objectModifier.CreateById(Guid.NewGuid(), mainDirId, _searchSetType)
                                .SetAttribute(AttributeNames.Name, selectionset.Name)
                                .SetAttribute(AttributeNames.SearchRequest, searchSetJson);
                        }

                    if (batchTestSelectionSets.Viewfolder != null)
                        foreach (var viewfolder in batchTestSelectionSets.Viewfolder)
                        {
                            ParseNFolder(viewfolder, mainDirId);
                        }
                }
            }
            stream.Close();
            // Apply is called once, after every object has been created on the modifier; if any
            // step above throws, this line is not reached.
            _objectModifier.Apply();
        }

        /// <summary>
        /// Creates one view folder under parentId and puts its selection sets in it. It then
        /// recurses into its subfolders, so the file's folder nesting is kept.
        /// </summary>
        private void ParseNFolder(NavisWorksExchangeType.Viewfolder folder, Guid parentId)
        {
            Guid folderId = Guid.NewGuid();
            _objectModifier.CreateById(folderId, parentId, _searchFolderType)
                .SetAttribute(AttributeNames.Name, folder.Name);

            if (folder.Selectionset != null)
                foreach (var selectionset in folder.Selectionset)
                {
                    var searchSet = ParseNSet(selectionset);
                    var searchSetJson = new SearchSetSerializer().SerializeToJson(searchSet.Build());

                    _objectModifier.CreateById(Guid.NewGuid(), folderId, _searchSetType)
                        .SetAttribute(AttributeNames.Name, selectionset.Name)
                        .SetAttribute(AttributeNames.SearchRequest, searchSetJson);
                }

            if (folder.ViewfolderProperty != null)
                foreach (var viewfolder in folder.ViewfolderProperty)
                {
                    ParseNFolder(viewfolder, folderId);
                }
        }

        /// <summary>
        /// Turns the flat list of conditions into a builder. A condition with the Or flag joins the
        /// one before it with OR; a condition without it joins with AND. Runs of AND conditions and
        /// runs of OR conditions are gathered in separate lists and flushed as groups when the
        /// operator changes. For example, A, B(Or), C gives A OR (B AND C): B stays pending until
        /// C, which has no Or flag, puts it into the AND group beside C.
        /// </summary>
        private IModelSearchSetBuilder ParseNSet(NavisWorksExchangeType.Selectionset set)
        {
            // Between iterations at most one of these two runs holds items: a condition is added
            // to one run only after the other has been flushed or found empty.
            var andExpressions = new List<IModelSearchExpression>();
            var orExpressions = new List<IModelSearchExpression>();
            // Created as an OR-rooted builder at the first flush; while it is null, no change of
            // operator has been seen yet.
            IModelSearchSetBuilder setBuilder = null;

            // Holds the last expression whose run is not settled yet, because the next condition's
            // Or flag decides where it goes; the operator part is read only by the end step.
            var previousExpressionWithOperatorOr = (Expression: (IModelSearchExpression)null,
                                                    OperatorTypeWithNextOne: SearchSetLogicalOperator.And);
            for (var i = 0; i < set.Findspec.Conditions.Count; i++)
            {
                var navCondition = set.Findspec.Conditions[i];
                var categoryName = navCondition.Category?.Name.Value;
                var searchProperty = Property.WithName(navCondition.Property.Name.Value, categoryName);
                // The expression is null when the value is missing or the test is unsupported;
                // such a null is never added to either run, so the condition is dropped.
                var expression = GetExpression(searchProperty, navCondition.Test, navCondition.Flags, navCondition.Value.Data);
                // The first condition has nothing before it to join, so its Or bit is never read;
                // its Not bit still applies through GetExpression.
                if (i == 0)
                {
                    previousExpressionWithOperatorOr.Expression = expression;
                    continue;
                }

                var navFlags = (NavisFlags)navCondition.Flags;
                // Trace of A, B, C(Or): B puts A and B in the AND run. C's Or flag then flushes
                // [A, B] under the OR root and leaves C pending. The end step adds C to the OR
                // run, giving (A AND B) OR C.
                if (navFlags.HasFlag(NavisFlags.Or))
                {
                    // флаг OR
                    // если список andExpressions не пуст, закрепляем за ним группу
                    if (andExpressions.Any())
                    {
                        if (setBuilder == null)
                            setBuilder = ModelSearchSetBuilder.CreateBuilder(SearchSetLogicalOperator.Or);
                        FillSearchSetBuilder(andExpressions, new List<IModelSearchExpression>(), setBuilder);
                        andExpressions.Clear();
                        // No pending expression is lost here, because the AND run grows only in
                        // the branch below, which always clears the pending slot.
                        previousExpressionWithOperatorOr = (expression, SearchSetLogicalOperator.Or);
                    }
                    // иначе добавляем в orExpressions
                    else
                    {
                        if (previousExpressionWithOperatorOr.Expression != null)
                            orExpressions.Add(previousExpressionWithOperatorOr.Expression);
                        previousExpressionWithOperatorOr = (expression, SearchSetLogicalOperator.Or);
                    }
                }
                else
                {
                    // если orExpressions не пуст, закрепляем за ним группу
                    if (orExpressions.Any())
                    {
                        // An OR run ends at the first condition without the Or flag; the pending
                        // expression then joins the AND run together with the current one.
                        if (setBuilder == null)
                            setBuilder = ModelSearchSetBuilder.CreateBuilder(SearchSetLogicalOperator.Or);
                        FillSearchSetBuilder(new List<IModelSearchExpression>(), orExpressions, setBuilder);
                        orExpressions.Clear();
                    }
                    // предыдущий expression добавляем в andExpressions
                    if (previousExpressionWithOperatorOr.Expression != null)
                        andExpressions.Add(previousExpressionWithOperatorOr.Expression);
                    // текущий expression добавляем в andExpressions
                    if (expression != null)
                        andExpressions.Add(expression);
                    previousExpressionWithOperatorOr = (null, SearchSetLogicalOperator.And);
                }
            }

            // The last pending expression goes to the run its operator names. For example, A,
            // B(Or) ends with A in the OR run and B pending with Or, which gives A OR B.
            if (previousExpressionWithOperatorOr.Expression != null)
            {
                if (previousExpressionWithOperatorOr.OperatorTypeWithNextOne == SearchSetLogicalOperator.Or)
                    orExpressions.Add(previousExpressionWithOperatorOr.Expression);
                else
                    andExpressions.Add(previousExpressionWithOperatorOr.Expression);
            }

            if (setBuilder != null)
            {
                return FillSearchSetBuilder(andExpressions, orExpressions, setBuilder);
            }

            // Exactly one run has items, so the result is a plain AND or OR search with no
            // subgroups.
            if ((!andExpressions.Any() && orExpressions.Any()) || (andExpressions.Any() && !orExpressions.Any()))
            {
                return FillSearchSetBuilder(andExpressions, orExpressions);
            }

            // Reached when both runs are empty, for example with no conditions or none that
            // converted; this returns an AND builder with no expressions.
            return FillSearchSetBuilder(andExpressions, orExpressions, 
                ModelSearchSetBuilder.CreateBuilder(SearchSetLogicalOperator.And));
        }

        /// <summary>
        /// Adds the AND run and then the OR run to setBuilder. With a null setBuilder it builds a
        /// single-operator builder and reads the OR run only when the AND run is empty, so
        /// ParseNSet passes null only when just one run has items.
        /// </summary>
        private static IModelSearchSetBuilder FillSearchSetBuilder(List<IModelSearchExpression> andExpressions, 
            List<IModelSearchExpression> orExpressions, IModelSearchSetBuilder setBuilder = null)
        {
            var expressionsBuilder = ModelSearchExpressionsBuilder.CreateBuilder();
            // запись условий в SearchSetBuilder
            // если setBuilder не задан, значит мы еще не обрабатывали запись с флагом OR
            // и по умолчанию считаем все операции за AND
            if (setBuilder == null)
            {
                if (andExpressions.Any())
                {
                    andExpressions.ForEach(andEx => expressionsBuilder.AddExpression(andEx));
                    return ModelSearchSetBuilder.CreateBuilder(SearchSetLogicalOperator.And)
                        .AddExpressions(expressionsBuilder);
                }
                orExpressions.ForEach(orEx => expressionsBuilder.AddExpression(orEx));
                return ModelSearchSetBuilder.CreateBuilder(SearchSetLogicalOperator.Or)
                    .AddExpressions(expressionsBuilder);
            }

            // если setBuilder уже задан, необходимо исключить добавление одного Expression
            // в одну группу
            if (andExpressions.Any())
            {
                var andExpressionBuilder = ModelSearchExpressionsBuilder.CreateBuilder();
                andExpressions.ForEach(andEx => andExpressionBuilder.AddExpression(andEx));
                // Build is called only to read the root operator. A run of two or more goes into a
                // new group of its own operator unless the root already uses that operator, while
                // a single expression goes on the root directly. Against ParseNSet's OR root, [A,
                // B] becomes an AND subgroup.
                if (andExpressions.Count > 1 && setBuilder.Build().RootGroup.GroupingOperator != SearchSetLogicalOperator.And)
                    setBuilder.NewGroup(SearchSetLogicalOperator.And).AddExpressions(andExpressionBuilder);
                else
                    setBuilder.AddExpressions(andExpressionBuilder);
            }

            if (orExpressions.Any())
            {
                var orExpressionBuilder = ModelSearchExpressionsBuilder.CreateBuilder();
                orExpressions.ForEach(orEx => orExpressionBuilder.AddExpression(orEx));
                // Against an OR root, an OR run is added directly to the root, so its members sit
                // beside the groups flushed earlier.
                if (orExpressions.Count > 1 && setBuilder.Build().RootGroup.GroupingOperator != SearchSetLogicalOperator.Or)
                    setBuilder.NewGroup(SearchSetLogicalOperator.Or).AddExpressions(orExpressionBuilder);
                else
                    setBuilder.AddExpressions(orExpressionBuilder);
            }

            return setBuilder;
        }

        /// <summary>
        /// Converts one condition using the first text of its value. A missing value returns null
        /// without logging, while an unsupported test logs one line and returns null.
        /// </summary>
        private IModelSearchExpression GetExpression(SearchProperty searchProperty, NavisWorksExchangeType.FindspectestType specType, int flag, NavisWorksExchangeType.Data data)
        {
            var value = data.Text?.First();
            if (value is null) return null;

            var navFlags = (NavisFlags)flag;

            // для отрицательных флагов
            if (navFlags.HasFlag(NavisFlags.Not))
            {
                // With the Not bit, each test maps to its complement; for example, not GreaterThan
                // 10 becomes LessThanOrEqual 10, and not Prop becomes NotDefined. Wildcard has no
                // complement here and is logged.
                switch (specType)
                {
                    case NavisWorksExchangeType.FindspectestType.Equals:
                        return searchProperty.NotEqualTo(value);
                    case NavisWorksExchangeType.FindspectestType.NotEquals:
                        return searchProperty.EqualTo(value);
                    case NavisWorksExchangeType.FindspectestType.Contains:
                        return searchProperty.NotContains(value);
                    case NavisWorksExchangeType.FindspectestType.Prop:
                        return searchProperty.NotDefined();
                    case NavisWorksExchangeType.FindspectestType.NoProp:
                        return searchProperty.Defined();
                    case NavisWorksExchangeType.FindspectestType.GreaterEqual:
                        // Numbers are parsed with the invariant culture, so "2.5" reads as 2.5
                        // whatever the system locale; a non-numeric value throws FormatException
                        // and ends the whole import.
                        return searchProperty.LessThan(double.Parse(value, CultureInfo.InvariantCulture));
                    case NavisWorksExchangeType.FindspectestType.GreaterThan:
                        return searchProperty.LessThanOrEqual(double.Parse(value, CultureInfo.InvariantCulture));
                    case NavisWorksExchangeType.FindspectestType.LessEqual:
                        return searchProperty.GreaterThan(double.Parse(value, CultureInfo.InvariantCulture));
                    case NavisWorksExchangeType.FindspectestType.LessThan:
                        return searchProperty.GreaterThanOrEqual(double.Parse(value, CultureInfo.InvariantCulture));
                    default:
                        _parseErrors.AppendLine(
                            $"not supported type: '{specType}' with negative flag. Category: '{searchProperty.CategoryName}', name: '{searchProperty.Name}'. Value: '{value}'");
                        return null;
                }
            }

            switch (specType)
            {
                case NavisWorksExchangeType.FindspectestType.Equals:
                    return searchProperty.EqualTo(value);
                case NavisWorksExchangeType.FindspectestType.NotEquals:
                    return searchProperty.NotEqualTo(value);
                case NavisWorksExchangeType.FindspectestType.Contains:
                    return searchProperty.Contains(value);
                case NavisWorksExchangeType.FindspectestType.Wildcard:
                    return searchProperty.Wildcard(value);
                case NavisWorksExchangeType.FindspectestType.GreaterEqual:
                    return searchProperty.GreaterThanOrEqual(double.Parse(value, CultureInfo.InvariantCulture));
                case NavisWorksExchangeType.FindspectestType.LessEqual:
                    return searchProperty.LessThanOrEqual(double.Parse(value, CultureInfo.InvariantCulture));
                case NavisWorksExchangeType.FindspectestType.GreaterThan:
                    return searchProperty.GreaterThan(double.Parse(value, CultureInfo.InvariantCulture));
                case NavisWorksExchangeType.FindspectestType.LessThan:
                    return searchProperty.LessThan(double.Parse(value, CultureInfo.InvariantCulture));
                case NavisWorksExchangeType.FindspectestType.Prop:
                    // Prop and NoProp test only whether the property exists, yet a value is still
                    // required above for them.
                    return searchProperty.Defined();
                case NavisWorksExchangeType.FindspectestType.NoProp:
                    return searchProperty.NotDefined();
                default:
                    _parseErrors.AppendLine(
                        $"not supported typ: '{specType}'. Category: '{searchProperty.CategoryName}', name: '{searchProperty.Name}'. Value: '{value}'");
                    return null;
            }
        }

        private void SubscribeForModelUpdates(Guid id, Action<IDataObject> action)
        {
            // Disposing the previous subscription first leaves at most one live subscription per
            // instance.
            _subscription?.Dispose();
            var objects = _objectsRepository.SubscribeObjects(new Guid[] { id });
            // Only updates where the object exists and is synchronized reach the handler; any
            // other update leaves the cached model as it was.
            _subscription = objects.Where(x => x.State == DataState.Existed &&
                                               x.SynchronizationState == SynchronizationState.Synchronized)
                .Subscribe(action);
        }

        private void OnModelUpdated(IDataObject modelObj)
        {
            _coordinationModel = modelObj;
        }

        /// <summary>
        /// Ends the model subscription; after that, the cached model no longer changes.
        /// </summary>
        public void Dispose()
        {
            _subscription?.Dispose();
        }
    }
}
