using System.Windows.Forms;
using CheckBoxes;
using CustomControls;
using DateBoxes;
using VCLib.Client;
using VCLib.Entities;

// Holders of the form and control files: each member stands for the instance call it is named after.
namespace App.Shared
{
    public static partial class SingletonHolder011 { public static void SetNullValue(DateBox box, object value) => box.NullText = (string)value; }
    public static partial class SingletonHolder0132
    {
        /// <summary>
        /// Both this and SetCheckable set AllowNull, so whichever runs last decides it.
        /// </summary>
        public static void SetAllowEmpty(DateBox box, bool value) => box.AllowNull = value;
        /// <summary>
        /// Same property as SetAllowEmpty; the later call overrides it.
        /// </summary>
        public static void SetCheckable(DateBox box, bool value) => box.AllowNull = value;
    }
    public static partial class SingletonHolder0233 { public static void Bind(DbcCheckBox box, FieldKey key) => box.Bind(key); }
    public static partial class SingletonHolder0742 { public static void SetNullValue(DbcCheckBox box, object value) => box.NullValue = value; }
    public static partial class SingletonHolder0812 { public static void SetEditValue(DateBox box, object value) => box.Value = (System.DateTime?)value; }
    public static partial class SingletonHolder1032
    {
        public static void RegisterBoundControl(VCLibDataForm form, Control control) => form.RegisterControl(control);
    }
    public static partial class SingletonHolder1543
    {
        public static void Bind(LinkBox box, FieldKey key) => box.Bind(key);
    }
    public static partial class SingletonHolder162 { public static void Bind(DateBox box, FieldKey key) => box.Bind(key); }
}
