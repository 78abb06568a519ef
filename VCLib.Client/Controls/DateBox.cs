using System;
using System.Globalization;
using System.Windows.Forms;
using VCLib.Client;

namespace DateBoxes
{
    /// <summary>A date box bound to a date field: shows the date in <see cref="CustomFormat"/> (the short date by default); an empty box is an empty value.</summary>
    public class DateBox : DataTextBox
    {
        /// <summary>Whether the box may be left empty (the field must allow it too).</summary>
        public bool AllowNull { get; set; } = true;
        public string CustomFormat { get; set; }
        public string NullText { get; set; }
        public DateTime? MinDate { get; set; }
        public DateTime? MaxDate { get; set; }
        public object Appearance { get; set; }
        public bool WholeWordSearch { get; set; }
        public object EntityProperty { get; set; }
        public object FilterEntityProperty { get; set; }
        public bool isDBRequirement { get; set; }
        public bool isSynchronizedWith { get; set; }
        public bool IsReleatedDatesCorrectionAllowed { get; set; }
        public object Property { get; set; }
        public bool CanShowHintIfEmpty { get; set; }
        public bool IsButtonCalendarShow { get; set; }
        public bool ShowPopupButton { get; set; }
        public bool ShowCheckBox { get; set; }
        public bool CheckForClearInputBox { get; set; }
        public bool DateOnly { get; set; }
        public bool visibleTime { get; set; }
        public object NumericUpDown { get; set; }

        // other spellings in the designers: the date may be empty, the box read-only, the text of the empty date
        public bool IsNullable { get => AllowNull; set => AllowNull = value; }
        public bool IsEmptyAllowed { get => AllowNull; set => AllowNull = value; }
        public bool AllowEmpty { get => AllowNull; set => AllowNull = value; }
        public bool UseNullDate { get => AllowNull; set => AllowNull = value; }
        public bool IsReadOnly { get => ReadOnly; set => ReadOnly = value; }
        public object NullValue { get => NullText; set => NullText = (string)value; }

        public bool BorderlessMode
        {
            get { return BorderStyle == BorderStyle.None; }
            set { BorderStyle = value ? BorderStyle.None : BorderStyle.Fixed3D; }
        }

        public bool IsSingleLine
        {
            get { return !Multiline; }
            set { Multiline = !value; }
        }

        public bool ReadOnlyState
        {
            get { return ReadOnly; }
            set { ReadOnly = value; }
        }

        /// <summary>The date shown, null when the box is empty.</summary>
        public DateTime? Value
        {
            get { return Text.Length == 0 ? null : (DateTime?)Parse(Text); }
            set { ShowText(Format(value)); }
        }

        protected override bool AllowsEmpty => AllowNull;

        protected override object Parse(string text)
        {
            DateTime date = CustomFormat == null ? DateTime.Parse(text, CultureInfo.CurrentCulture)
                : DateTime.ParseExact(text, CustomFormat, CultureInfo.CurrentCulture);
            if (date < MinDate || date > MaxDate)
                throw new ArgumentOutOfRangeException(nameof(Value));
            return date;
        }

        protected override string Format(object value) => (value as DateTime?)?.ToString(CustomFormat ?? "d", CultureInfo.CurrentCulture) ?? "";
    }
}
