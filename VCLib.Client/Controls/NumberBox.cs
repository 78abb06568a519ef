using System.Globalization;
using VCLib.Client;

namespace NumberBoxes
{
    /// <summary>A number box bound to a numeric field; an empty box is an empty value.</summary>
    public class NumberBox : DataTextBox
    {
        /// <summary>The number shown, null when the box is empty.</summary>
        public decimal? Value
        {
            get { return Text.Length == 0 ? null : (decimal?)Parse(Text); }
            set { ShowText(Format(value)); }
        }

        protected override bool AllowsEmpty => true;
        protected override object Parse(string text) => decimal.Parse(text, CultureInfo.CurrentCulture);
    }
}
