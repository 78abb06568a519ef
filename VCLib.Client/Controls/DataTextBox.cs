using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using VCLib.Entities;

namespace VCLib.Client
{
    /// <summary>
    /// A text box bound to a field (subclasses read the text as their kind of value): the value goes to the field as soon as
    /// the text reads (or is empty); text that doesn't read shows its error when the box is left.
    /// </summary>
    public abstract class DataTextBox : TextBox, IDataControl
    {
        private bool filling;

        public FieldKey DataKey { get; private set; }
        // kept for the designer
        public string BoundPropertyName { get; set; }
        public object CustomFormatter { get; set; }
        public object Domain { get; set; }
        public object PropertyDescription { get; set; }

        public event EventHandler ValueEdited;

        public void Bind(FieldKey key)
        {
            DataKey = key;
        }

        protected abstract bool AllowsEmpty { get; }
        /// <summary>The value of a non-empty text (throws FormatException when it doesn't read).</summary>
        protected abstract object Parse(string text);

        protected virtual string Format(object value) => Convert.ToString(value, CultureInfo.CurrentCulture);

        bool IDataControl.AllowEmpty => AllowsEmpty;
        object IDataControl.EditedValue => Text.Length == 0 ? null : Parse(Text);
        void IDataControl.ShowValue(FieldValue field) => ShowText(Format(field?.Value));

        protected void ShowText(string text)
        {
            filling = true;
            Text = text;
            filling = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!filling && Reads())
                ValueEdited?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (!Reads())
                ValueEdited?.Invoke(this, EventArgs.Empty);
        }

        private bool Reads()
        {
            try
            {
                object value = ((IDataControl)this).EditedValue;
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (ArithmeticException)
            {
                return true;
            }
            catch (ArgumentException)
            {
                return true;
            }
        }
    }
}
