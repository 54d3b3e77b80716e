namespace Welletec.Pilot.Bim.SDK.BottomPanelTabSample.Tools
{
    /// <summary>
    /// Holds constants shared by the search tab.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Sits between the property name and the category name inside
        /// ISearchSetExpression.PropertyName.
        /// </summary>
        public const string CATEGORY_NAME_SPLITTER = "###";
    }
}
