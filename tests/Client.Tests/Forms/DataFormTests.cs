using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using DateBoxes;
using ORG.Client;
using VCLib.Client;
using VCLib.Controls;
using VCLib.Entities;
using VCLib.Entities.SysEntityManager;
using Xunit;

namespace Client.Tests.Forms
{
    public class DataFormTests
    {
        static DataFormTests()
        {
            TypeRegistration.TypeRegistrar.RegisterTypes(new ManagerEntity());
            EntityMappings.EntityMappingRegistry.RegisterEntityTypes(new ManagerEntity());
        }

        static VCLibDataForm Open(Type formType, DataRecord entity)
        {
            VCLibDataForm form = (VCLibDataForm)Activator.CreateInstance(formType);
            form.Entity = entity;
            Form host = new Form();
            host.Controls.Add(form);
            host.Show();
            return form;
        }

        static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        static string Shown(object value) => value is DateTime d ? d.ToString("d") : value.ToString();

        public static IEnumerable<object[]> Fields => new[]
        {
            new object[] { typeof(DictBaseForm), "ORG.DICT_BASE", "NameDbcTextBox", "Name", "Склад", "Цех" },
            new object[] { typeof(OrganizationNameForm), "ORG.ORGANIZATION_NAME", "NameFullDbcTextBox", "NameFull", "ООО Ромашка", "ООО Лютик" },
            new object[] { typeof(OrgRequisitiesForm), "ORG.ORGANIZATION", "DateBeginVCLibDateBox", "DateBegin", new DateTime(2020, 1, 2), new DateTime(2021, 3, 4) },
            new object[] { typeof(ActorAddressForm), "ORG.ACTOR_ADDRESS", "AddressTextDbcTextBox", "AddressText", "Москва, Тверская, 1", "Тула, Ленина, 2" },
            new object[] { typeof(ActorCodeTypeForm), "ORG.ACTOR_CODE_TYPE", "MaskDbcTextBox", "Mask", "000-000", "99-99" },
            new object[] { typeof(ActorContactForm), "ORG.ACTOR_CONTACT", "ValueDbcTextBox", "Value", "a@org.ru", "b@org.ru" },
        };

        [Theory, MemberData(nameof(Fields))]
        public void FormShowsItsEntityFieldAndWritesTheEditBack(Type formType, string dataName, string control, string field, object stored, object typed)
        {
            DataRecord entity = ObjectDefinition.Get(dataName).CreateNew();
            entity[field].Value = stored;
            TextBox box = Find<TextBox>(Open(formType, entity), control);
            Assert.Equal(Shown(stored), box.Text);
            box.Text = Shown(typed);
            Assert.Equal(typed, entity[field].Value);
        }

        [Fact]
        public void PersonFormListsTheNamesAndItsLinkBoxLinksThePickedOne()
        {
            DataRecord person = ObjectDefinition.Get("ORG.PERSON").CreateNew();
            AttachmentCollection names = (AttachmentCollection)person["PersonNames"];
            names.Add(ObjectDefinition.Get("ORG.PERSON_NAME").CreateNew());
            names.Add(ObjectDefinition.Get("ORG.PERSON_NAME").CreateNew());
            person["ActualPersonName"].Value = names[0];
            LinkBox.RecordSource = field => field.TargetType == names[0].GetType() ? names : Enumerable.Empty<DataRecord>();
            VCLibDataForm form = Open(typeof(PersonForm), person);

            Assert.Equal(names, Find<DbcListView>(form, "PersonNamesDbcListView2").Items.Cast<ListViewItem>().Select(i => i.Tag));
            LinkBox box = Find<LinkBox>(form, "ActualPersonNameVCLibLinkBox");
            Assert.Same(names[0], box.Value);
            box.ShowRecords();
            box.Menu.Items[1].PerformClick();
            Assert.Same(names[1], person["ActualPersonName"].Value);
        }

        [Theory]
        [InlineData(true, "")]
        [InlineData(false, "Обязательное поле")]
        public void DateBoxTakesAnEmptyValueWhereItsFieldAllowsIt(bool allowed, string error)
        {
            DataRecord dict = ObjectDefinition.Get("ORG.DICT_BASE").CreateNew();
            DateTime date = new DateTime(2020, 5, 6);
            dict["DateEnd"].Value = date;
            dict["DateEnd"].AllowNull = allowed;
            VCLibDataForm form = Open(typeof(DictBaseForm), dict);
            DateBox box = Find<DateBox>(form, "DateEndVCLibDateBox");
            box.Text = "";
            Assert.Equal(allowed ? null : (object)date, dict["DateEnd"].Value);
            Assert.Equal(error, form.errorProvider.GetError(box));
        }

        [Fact]
        public void ErrorOfTheEntityRulesShowsOnItsControl()
        {
            // a ZENDEVIA.ACTIVITY needs a name (or classification settings); the dictionary form shows its Name
            DataRecord activity = ObjectDefinition.Get("ZENDEVIA.ACTIVITY").CreateNew();
            VCLibDataForm form = Open(typeof(DictBaseForm), activity);
            TextBox name = Find<TextBox>(form, "NameDbcTextBox");
            Assert.Equal(1, form.CheckData().ErrorCount);
            Assert.Equal("Заполните наименование или настройки классификации/соответствия", form.errorProvider.GetError(name));
            name.Text = "Торговля";
            Assert.Equal("", form.errorProvider.GetError(name));
            Assert.Equal(0, form.CheckData().ErrorCount);
        }
    }
}
