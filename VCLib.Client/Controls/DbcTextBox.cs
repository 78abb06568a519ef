using VCLib.Client;

namespace TextBoxes
{
    /// <summary>A text box bound to a field: shows the field's value as text, and the typed text goes to the field.</summary>
    public class DbcTextBox : DataTextBox
    {
        /// <summary>Whether the text may be left empty (the field must allow it too).</summary>
        public bool AllowDbNull { get; set; } = true;
        public object WholeWordSearch { get; set; }
        public string SearchString { get; set; }
        public string LargeTextBoxDialogTitle { get; set; }
        public object Property { get; set; }
        /// <summary>The text of an empty value (kept for the designer).</summary>
        public object NullValue { get; set; }

        protected override bool AllowsEmpty => AllowDbNull;
        protected override object Parse(string text) => text;
    }
}
