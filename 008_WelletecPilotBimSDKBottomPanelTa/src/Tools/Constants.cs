namespace Welletec.Pilot.Bim.SDK.BottomPanelTabSample.Tools
{
    /// <summary>
    /// Holds constants shared by the search tab.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Sits between the category name and the property name inside
        /// ISearchSetExpression.PropertyName.
        /// </summary>
        public const string CATEGORY_NAME_SPLITTER = "###";
    }
}
