using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CheckBoxes;
using CustomControls;
using DateBoxes;
using NumberBoxes;
using TextBoxes;
using VCLib.Controls;
using VCLib.Entities;

namespace VCLib.Client
{
    /// <summary>A data form with a label and a bound control for each field of its entity (by the field's kind).</summary>
    public class PlainDataForm : VCLibDataForm
    {
        private readonly string dataName;

        public PlainDataForm(string dataName, string name)
        {
            this.dataName = dataName;
            Name = name;
            AutoScroll = true;
            Size = new Size(520, 400);
        }

        protected override void InitializeDataBindings()
        {
            int y = 10;
            foreach (FieldDefinition f in ObjectDefinition.Get(dataName)?.Fields.Where(f => f.FieldType != typeof(IdField)) ?? Enumerable.Empty<FieldDefinition>())
            {
                Control control = Create(f);
                control.Name = f.Name;
                control.Location = new Point(200, y);
                control.Width = 280;
                Controls.Add(new Label { Text = f.Name + ":", Location = new Point(12, y + 3), AutoSize = true });
                Controls.Add(control);
                RegisterControl(control);
                y += control.Height + 6;
            }
        }

        private static Control Create(FieldDefinition f)
        {
            FieldKey key = new FieldKey(f.Name);
            if (f.IsCollection)
            {
                DbcListView list = new DbcListView { View = View.Details, FullRowSelect = true, Height = 100 };
                list.Bind(key);
                return list;
            }
            if (f.IsLink)
            {
                LinkBox link = new LinkBox { Height = 22 };
                link.Bind(key);
                return link;
            }
            if (f.ValueType == typeof(bool))
            {
                DbcCheckBox check = new DbcCheckBox();
                check.Bind(key);
                return check;
            }
            DataTextBox text = f.ValueType == typeof(DateTime) ? new DateBox()
                : f.ValueType == typeof(int) || f.ValueType == typeof(long) || f.ValueType == typeof(decimal) ? new NumberBox() : (DataTextBox)new DbcTextBox();
            text.Bind(key);
            return text;
        }
    }
}
