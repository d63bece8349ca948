/*
 * Pairs a stored value with the text a list shows. ToString returns DisplayText, which is what
 * list controls display for an object item.
 */
namespace Pribedex.Applications.Selmezo
{
    public class ToolStripComboBoxItem
    {
        public ToolStripComboBoxItem(string value, string displayText)
        {
            Value = value;
            DisplayText = displayText;
        }

        public string Value { get; set; }
        public string DisplayText { get; set; }

        public override string ToString()
        {
            return DisplayText;
        }
    }
}
