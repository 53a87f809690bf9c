namespace ELTAZA
{
    /// <summary>
    /// Entry of a selection combo box: the text shown and the decimal parameter value it selects
    /// </summary>
    public class DataEntry
    {
        /// <summary>
        /// Text shown in the combo box.
        /// </summary>
        public string DisplayText { get; private set; }
        /// <summary>
        /// Decimal text of the parameter value.
        /// </summary>
        public string SelectedDezValue { get; private set; }

        public DataEntry(string strDisplayText, string strSelectedDezValue)
        {
            DisplayText = strDisplayText;
            SelectedDezValue = strSelectedDezValue;
        }

        /// <summary>
        /// The combo box displays entries through ToString.
        /// </summary>
        public override string ToString()
        {
            return DisplayText;
        }
    }
}
