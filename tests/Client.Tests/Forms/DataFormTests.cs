using System;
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
        /// <summary>
        /// Types and mappings are registered once, before any test of the class creates a form.
        /// </summary>
        static DataFormTests()
        {
            TypeRegistration.TypeRegistrar.RegisterTypes(new ManagerEntity());
            EntityMappings.EntityMappingRegistry.RegisterEntityTypes(new ManagerEntity());
        }

        static VCLibDataForm Open(Type formType, DataRecord entity)
        {
            VCLibDataForm form = (VCLibDataForm)Activator.CreateInstance(formType);
            form.Entity = entity;
            // The form is shown in a host so its controls get handles and bind to the entity.
            Form host = new Form();
            host.Controls.Add(form);
            host.Show();
            return form;
        }

        static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        [Fact]
        public void FormShowsItsEntityFieldAndWritesTheEditBack()
        {
            DataRecord entity = ObjectDefinition.Get("ORG.DICT_BASE").CreateNew();
            entity["Name"].Value = "Склад";
            TextBox box = Find<TextBox>(Open(typeof(DictBaseForm), entity), "NameDbcTextBox");
            Assert.Equal("Склад", box.Text);
            box.Text = "Цех";
            Assert.Equal("Цех", entity["Name"].Value);
        }

        [Theory]
        [InlineData(true, "")]
        [InlineData(false, "Обязательное поле")]
        public void DateBoxTakesAnEmptyValueWhereItsFieldAllowsIt(bool allowed, string error)
        {
            DataRecord dict = ObjectDefinition.Get("ORG.DICT_BASE").CreateNew();
            DateTime date = new DateTime(2020, 5, 6);
            dict["DateEnd"].Value = date;
            // AllowNull decides the empty text. When it is allowed, the value clears with no
            // error. When it is not, the date stays and the box shows the error.
            dict["DateEnd"].AllowNull = allowed;
            VCLibDataForm form = Open(typeof(DictBaseForm), dict);
            DateBox box = Find<DateBox>(form, "DateEndVCLibDateBox");
            box.Text = "";
            Assert.Equal(allowed ? null : (object)date, dict["DateEnd"].Value);
            Assert.Equal(error, form.errorProvider.GetError(box));
        }
    }
}
