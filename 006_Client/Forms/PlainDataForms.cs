// The forms MainForm registers (and ListSettingsProcess opens) that have no designed form: each is a plain data form
// (PlainDataForm) with a control for each field of its entity.
namespace VCLib.Client
{
    /// <summary>The news box (VCLib.NEWS_BOX).</summary>
    public class NewsForm : PlainDataForm
    {
        public NewsForm() : base("VCLib.NEWS_BOX", "NewsForm") { }
    }
}

namespace Documents.Specification.Ui
{
    public class DocumentSpecificationSettingForm : PlainDataForm
    {
        public DocumentSpecificationSettingForm() : base("ZENDEVIA.DOCUMENT_SPECIFICATION_SETTING", "DocumentSpecificationSettingForm") { }
    }
}

namespace DocumentSpecificationSettings
{
    public class DocumentSpecificationSettingItemForm : PlainDataForm
    {
        public DocumentSpecificationSettingItemForm() : base("ZENDEVIA.DOCUMENT_SPECIFICATION_SETTING_ITEM", "DocumentSpecificationSettingItemForm") { }
    }
}

namespace DocumentSettings.Forms
{
    public class DocumentSettingsParameterForm : PlainDataForm
    {
        public DocumentSettingsParameterForm() : base("ZENDEVIA.DOCUMENT_SETTINGS_PARAMETER", "DocumentSettingsParameterForm") { }
    }
}

namespace ListSettings
{
    /// <summary>The settings of a list of the lists menu (ZENDEVIA.LISTS_ENTITY), opened by ListSettingsProcess.</summary>
    public class ListsSettingForm : PlainDataForm, IClientEntity
    {
        public ListsSettingForm() : base("ZENDEVIA.LISTS_ENTITY", "ListsSettingForm") { }

        public ModuleDescriptor CommandDescriptor { get; set; }
        public string Context { get; set; }
    }
}
