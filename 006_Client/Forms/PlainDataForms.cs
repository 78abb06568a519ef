using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VCLib.Entities;

// The forms MainForm registers (and ListSettingsProcess opens) that stand nowhere in the first commit: each is a plain
// data form with a control for each field of its entity.
namespace App.Components
{
    /// <summary>A data form with a label and a bound control for each field of its entity (by the field's kind).</summary>
    public class PlainDataForm : StaffPositionFormBase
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

namespace VCLib.Client
{
    /// <summary>The news box (VCLib.NEWS_BOX).</summary>
    public class NewsForm : App.Components.PlainDataForm
    {
        public NewsForm() : base("VCLib.NEWS_BOX", "NewsForm") { }
    }
}

namespace Documents.Specification.Ui
{
    public class DocumentSpecificationSettingForm : App.Components.PlainDataForm
    {
        public DocumentSpecificationSettingForm() : base("ZENDEVIA.DOCUMENT_SPECIFICATION_SETTING", "DocumentSpecificationSettingForm") { }
    }
}

namespace DocumentSpecificationSettings
{
    public class DocumentSpecificationSettingItemForm : App.Components.PlainDataForm
    {
        public DocumentSpecificationSettingItemForm() : base("ZENDEVIA.DOCUMENT_SPECIFICATION_SETTING_ITEM", "DocumentSpecificationSettingItemForm") { }
    }
}

namespace DocumentSettings.Forms
{
    public class DocumentSettingsParameterForm : App.Components.PlainDataForm
    {
        public DocumentSettingsParameterForm() : base("ZENDEVIA.DOCUMENT_SETTINGS_PARAMETER", "DocumentSettingsParameterForm") { }
    }
}

namespace ListSettings
{
    /// <summary>The settings of a list of the lists menu (ZENDEVIA.LISTS_ENTITY), opened by ListSettingsProcess.</summary>
    public class ListsSettingForm : App.Components.PlainDataForm, IClientEntity
    {
        public ListsSettingForm() : base("ZENDEVIA.LISTS_ENTITY", "ListsSettingForm") { }

        public ModuleDescriptor CommandDescriptor { get; set; }
        public string Context { get; set; }
    }
}
