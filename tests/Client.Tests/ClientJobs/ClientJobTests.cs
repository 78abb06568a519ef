using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Client.Tests.Client;
using VCLib.Client;
using VCLib.Common;
using VCLib.Entities;
using Xunit;
using Process = VCLib.Common.Process;

namespace Client.Tests.ClientJobs
{
    /// <summary>The client process modules, lexems, command handler and holders ZendeviaModule registers, in the running client.</summary>
    public class ClientJobTests : IClassFixture<ClientFixture>
    {
        private readonly BaseForm main;

        public ClientJobTests(ClientFixture client)
        {
            main = client.Main;
        }

        /// <summary>
        /// This returns the record the server sends back, which carries the key, not the one built
        /// here.
        /// </summary>
        private static DataRecord Saved(string dataName, params (string, object)[] values)
        {
            DataRecord r = ObjectDefinition.Get(dataName).CreateNew();
            foreach ((string field, object value) in values)
                r[field].Value = value;
            // A save answers with exactly one record.
            return ServerChannel.Current.Read(new Process("Save", r)).Single();
        }

        private EntityListForm List(string dataName)
        {
            Process open = new Process("COMMAND_OPEN_LIST", dataName);
            // The list is opened the way a menu item opens it: through the lexem the controller
            // gives for COMMAND_OPEN_LIST.
            Process.ExecuteInProxy(DB.Controller.GetLexem(open), open);
            return main.Tabs.SelectedTab.Controls.OfType<EntityListForm>().Single();
        }

        /// <summary>
        /// This selects exactly the given records and clears every other row.
        /// </summary>
        private static void Choose(EntityListForm list, params DataRecord[] records)
        {
            foreach (ListViewItem i in list.Items.Items)
                i.Selected = records.Any(r => Equals(r.Key, ((DataRecord)i.Tag).Key));
        }

        /// <summary>
        /// A missing button gives null, which is how the tests check that a move is not offered.
        /// </summary>
        private static ToolStripItem Button(ToolStrip tools, string caption) => tools.Items.Cast<ToolStripItem>().SingleOrDefault(i => i.Text == caption);

        [Fact]
        public void ChosenRecordsAreExportedToTheXmlFileTheUserNames()
        {
            DataRecord[] units = new[] { "кг", "м", "л" }.Select(n => Saved("ZENDEVIA.UNIT", ("Name", n))).ToArray();
            EntityListForm list = List("ZENDEVIA.UNIT");
            Choose(list, units[0], units[2]);
            string folder = Path.Combine(Path.GetTempPath(), "zendevia-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string current = Environment.CurrentDirectory;
            // The save dialog is accepted as it comes, and it writes Exported.xml into the current
            // directory. That directory is moved to a temporary folder and restored afterwards.
            Environment.CurrentDirectory = folder;
            // A Windows Forms timer ticks on the UI thread. It keeps ticking inside the modal
            // dialog's loop, so it can accept the dialog while PerformClick is still waiting.
            Timer accept = new Timer { Interval = 200 };
            accept.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                // The timer stops before the click so it cannot press a second dialog.
                accept.Stop();
                ((Button)dialog.AcceptButton).PerformClick();
            };
            try
            {
                accept.Start();
                Assert.NotNull(Button(list.Tools, "Сохранить в xml").Image);
                Button(list.Tools, "Сохранить в xml").PerformClick();
            }
            finally
            {
                accept.Dispose();
                Environment.CurrentDirectory = current;
            }
            Assert.Equal("Выполнено", list.Message);
            XElement load = XDocument.Load(Path.Combine(folder, "Exported.xml")).Root;
            Directory.Delete(folder, true);
            Assert.Equal("EntityDataLoad", load.Name);
            // Only the chosen records are written, and their order is not fixed, so the names are
            // sorted.
            Assert.Equal(new[] { "кг", "л" }, load.Elements("ZENDEVIA.UNIT").Select(e => (string)e.Attribute("Name")).OrderBy(n => n));
        }

        [Fact]
        public void ClassifierMovesUpFromItsListAndItsFormShowsTheMovesItsNeighboursAllow()
        {
            DataRecord first = Saved("ZENDEVIA.ACTIVITY_CLASSIFIER", ("OrderNumber", 1), ("Alias", "first"));
            DataRecord second = Saved("ZENDEVIA.ACTIVITY_CLASSIFIER", ("OrderNumber", 2), ("Alias", "second"));
            // The second classifier has the highest OrderNumber, so its form offers "Вверх" but
            // not "Вниз".
            FormHost form = main.OpenForm(new ActivityClassifier.ActivityClassifierForm(), second);
            Assert.NotNull(Button(form.Tools, "Вверх"));
            Assert.Null(Button(form.Tools, "Вниз"));
            form.Close();

            EntityListForm list = List("ZENDEVIA.ACTIVITY_CLASSIFIER");
            Choose(list, second);
            // The list's tool strip keeps both moves whatever is selected.
            Assert.NotNull(Button(list.Tools, "Вниз").Image);
            Button(list.Tools, "Вверх").PerformClick();
            Assert.Equal("Выполнено", list.Message);
            // Moving the second one up swaps the two order numbers: 2 becomes 1 and 1 becomes 2.
            Assert.Equal(1, CommandEntity.Load(second.DataName, second.Key)["OrderNumber"].Value);
            Assert.Equal(2, CommandEntity.Load(first.DataName, first.Key)["OrderNumber"].Value);
        }

        [Fact]
        public void WebAliasLexemAsksTheServerForTheAliasOfTheEntityInTheWebApplication()
        {
            Assert.Equal(typeof(WebAlias.WebAliasEntity), VCLib.Expressions.LexemRegistry.Types["WebAlias"]);
            Assert.Equal(typeof(UserGroups.UserGroupEntity), VCLib.Expressions.LexemRegistry.Types["GetUserGroups"]);
            WebAlias.WebAliasEntity alias = new WebAlias.WebAliasEntity(new LexemList { "site", "ZENDEVIA.UNIT" });
            Assert.Equal("ZENDEVIA.UNIT", FunctionLexem.EvaluateParameter(alias, null, new System.Collections.Hashtable()));
        }

        [Fact]
        public void NumberVersionAndServerTimeComeFromTheServerThroughTheClientsChannel()
        {
            int number = NumberGeneration2.NumberGenerator.GenerateNumber(5, "ClientJobs");
            // Two calls with the same arguments give consecutive numbers, for example 41 and then
            // 42.
            Assert.Equal(number + 1, NumberGeneration2.NumberGenerator.GenerateNumber(5, "ClientJobs"));
            Assert.Matches(@"^\d+\.\d+", ServerVersion.ServerVersionProvider.GetServerVersion());
            // The server time only has to be within five minutes of the local clock.
            Assert.InRange((DateTime)ServerConfiguration.ServerConfigurationProvider.LoadConfiguration("GetDateTime"), DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(5));
        }

        [Fact]
        public void ControlsOfThePartWorkWhereTheyHaveTheirPlace()
        {
            // the activity form's tab strip paints a gradient banner on each page
            FormHost form = main.OpenForm(new ActivityClassification.ActivityForm(), new ModuleDescriptor("ZENDEVIA.ACTIVITY", null));
            App.Tabs.GradientTabControl tabs = Assert.IsType<App.Tabs.GradientTabControl>(form.Form.Controls.Find("tabControl1", true).Single());
            tabs.GradientEnd = System.Drawing.Color.SteelBlue;
            // After GradientEnd changes, each page's banner must be redrawn at its page's size.
            Assert.All(tabs.TabPages.Cast<TabPage>(), p => Assert.Equal(p.Size, p.BackgroundImage.Size));
            form.Close();

            TreeListControls.TreeListView tree = new TreeListControls.TreeListView();
            TreeNodes.TreeItem root = tree.AddItem("Диспансеризация");
            root.Add(new TreeNodes.TreeItem("1 этап"));
            tree.ToggleExpansion(root);
            // Expanding shows the child under its parent, indented by three spaces. Collapsing it
            // again leaves the root alone.
            Assert.Equal(new[] { "Диспансеризация", "   1 этап" }, tree.Items.Cast<ListViewItem>().Select(i => i.Text));
            tree.ToggleExpansion(root);
            Assert.Single(tree.Items);

            DataRecord unit = Saved("ZENDEVIA.UNIT", ("Name", "км"));
            PathFormatting.FormattedObjectPath path = new PathFormatting.FormattedObjectPath(new ModuleDescriptor(unit.DataName, unit.Key), "{0}: {1}",
                new List<VCLib.Expressions.CollectionBinding> { new VCLib.Expressions.CollectionBinding(new FieldKey("Name")), new VCLib.Expressions.CollectionBinding(new FieldKey(unit.KeyField.Name)) });
            Assert.Equal("км: " + unit.Key, path.ToString());
        }
    }
}
