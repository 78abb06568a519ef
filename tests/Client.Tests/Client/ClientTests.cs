using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using App.Components;
using Newtonsoft.Json.Linq;
using VCLib.Client;
using VCLib.Common;
using Process = System.Diagnostics.Process;
using VCLib.Entities;
using Xunit;

// the client tests share one client (and its static holders) with the form tests: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Client.Tests.Client
{
    /// <summary>
    /// The server (the built 008 program, on a database of its own and the port of this assembly's config file "ServerUrl")
    /// and the client started from ClientApp._App against it.
    /// </summary>
    public sealed class ClientFixture : IDisposable
    {
        /// <summary>
        /// The database of its own is dropped before the server starts and again after it stops, so
        /// no two runs share records.
        /// </summary>
        private const string Database = "zendevia_client_test";
        private readonly Process server;
        private volatile bool started;

        public ClientFixture()
        {
            // Root is three folders above this file's folder: the folder that holds
            // 008_ZENDEVIAServer.
            string root = Root(), bin = Path.Combine(root, "008_ZENDEVIAServer/bin/Debug/net10.0");
            // The server is given this port, so the client's ServerUrl reaches it without any
            // other setting.
            int port = new Uri(ConfigurationManager.AppSettings["ServerUrl"]).Port;
            // A run killed before Stop leaves its database behind, and its rows would break the
            // Single() checks on the seed organisation's relations.
            DropDatabase();
            string config = Path.Combine(Path.GetTempPath(), "zendevia-client-test.config"), runtime = Path.ChangeExtension(config, ".runtimeconfig.json");
            // Both Replace calls match these exact strings only. If the server's config is written
            // in any other way, the copy keeps the original database and port, and no error is
            // raised.
            File.WriteAllText(config, File.ReadAllText(Path.Combine(bin, "ZENDEVIA.Server.dll.config"))
                .Replace("Database=zendevia;", "Database=" + Database + ";").Replace("\"ServerPort\" value=\"5080\"", "\"ServerPort\" value=\"" + port + "\""));
            // APP_CONFIG_FILE points the server at the temporary copy, so the config files in bin
            // stay untouched.
            JObject rc = JObject.Parse(File.ReadAllText(Path.Combine(bin, "ZENDEVIA.Server.runtimeconfig.json")));
            rc["runtimeOptions"]["configProperties"]["APP_CONFIG_FILE"] = config;
            File.WriteAllText(runtime, rc.ToString());
            // "--runtimeconfig" makes dotnet use the rewritten file instead of the one beside the
            // dll. UseShellExecute must be false for the output to be redirected.
            server = Process.Start(new ProcessStartInfo("dotnet", "exec --runtimeconfig \"" + runtime + "\" \"" + Path.Combine(bin, "ZENDEVIA.Server.dll") + "\"")
                { UseShellExecute = false, RedirectStandardOutput = true });
            // the server opens its port before its modules have started: it is ready when it says so
            server.OutputDataReceived += (sender, e) => started |= e.Data?.StartsWith("ZENDEVIA server:") == true;
            // This comes after the handler is attached, so the ready line cannot be missed.
            // Reading the output also keeps the pipe from filling up and blocking the server.
            server.BeginOutputReadLine();
            try
            {
                // This polls every 300 ms for up to 90 s, and gives up at once if the server
                // process has exited.
                for (DateTime end = DateTime.Now.AddSeconds(90); !started || !Listening(port); Thread.Sleep(300))
                    if (DateTime.Now > end || server.HasExited)
                        throw new InvalidOperationException("the server did not start");
                Main = (BaseForm)ClientApp._App.Start();
                Main.Show();
            }
            catch
            {
                Stop();
                throw;
            }
        }

        /// <summary>
        /// One window is shared by every test of the class, so tabs opened by one test are still
        /// there for the next.
        /// </summary>
        public BaseForm Main { get; }

        internal static string Root([CallerFilePath] string path = null) => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(path), "../../.."));

        private static bool Listening(int port)
        {
            try
            {
                // This connection only probes the port and is closed at once.
                using (new TcpClient("127.0.0.1", port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private static void DropDatabase()
        {
            // "--if-exists" makes dropping a database that is already gone succeed.
            ProcessStartInfo drop = new ProcessStartInfo("dropdb", "--if-exists -h 127.0.0.1 -U postgres " + Database) { UseShellExecute = false };
            drop.EnvironmentVariables["PGPASSWORD"] = "postgres";
            // The drop is awaited, so it is finished before the server starts or the run ends.
            Process.Start(drop).WaitForExit();
        }

        private void Stop()
        {
            if (!server.HasExited)
                server.Kill();
            // The server must be gone before dropdb runs, because a database that still has open
            // connections cannot be dropped.
            server.WaitForExit();
            DropDatabase();
        }

        public void Dispose()
        {
            // The window closes first, then the client, then the server it talks to.
            Main.Close();
            ClientApp._App.Stop();
            Stop();
        }
    }

    public class ClientTests : IClassFixture<ClientFixture>
    {
        private readonly BaseForm main;

        public ClientTests(ClientFixture client)
        {
            main = client.Main;
        }

        /// <summary>
        /// This walks the menu by item text, one level per name. Single throws if a name is missing
        /// or appears twice. An empty path returns null.
        /// </summary>
        private ToolStripMenuItem Menu(params string[] path)
        {
            ToolStripItemCollection items = main.MainMenuStrip.Items;
            ToolStripMenuItem item = null;
            foreach (string name in path)
                items = (item = items.OfType<ToolStripMenuItem>().Single(i => i.Text == name)).DropDownItems;
            return item;
        }

        /// <summary>
        /// This is the one control of type T on the selected tab. It throws if there are none or
        /// several.
        /// </summary>
        private T Shown<T>() where T : Control => main.Tabs.SelectedTab.Controls.OfType<T>().Single();

        private static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Each list row carries its DataRecord in Tag.
        /// </summary>
        private static List<DataRecord> Rows(EntityListForm list) => list.Items.Items.Cast<ListViewItem>().Select(i => (DataRecord)i.Tag).ToList();

        [Fact]
        public void ClientShowsMainWindowWithTheOrganisationAndTheMenusOfTheModulesAndLists()
        {
            Assert.Equal("СУЗО | ГБУЗ «Городская поликлиника № 1»", main.Text);
            Assert.NotNull(Menu("Модуль Администратора", "Администрирование", "Настройки списков"));
            Assert.Equal(new[] { "Модуль Администратора", "Справочники", "Кадры", "Документы" }, main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.NotNull(Menu("Кадры", "Сотрудники"));
        }

        [Fact]
        public void EachRegisteredFormIsReachedFromAListOfTheMenuAndEachListHasAForm()
        {
            List<string> lists = new List<string>();
            // The administrator module is left out because its list settings have no registered
            // form; the next test covers them.
            foreach (TreeNode2 menu in main.MenuTree.Items.OfType<TreeNode2>().Where(m => m.Name != "Модуль Администратора"))
                lists.AddRange(menu.Items.OfType<ObjectMenuItem>().Select(i => ((IEntityBinding)i.Request).EntityName));
            // Both sides are sorted and compared with their duplicates, so an entity listed in two
            // menus needs two registrations.
            Assert.Equal(main.Forms.Select(f => f.EntityName).OrderBy(n => n), lists.OrderBy(n => n));
        }

        [Fact]
        public void ListSettingFromTheAdministratorMenuOpensInTheFormOfTheListsModule()
        {
            // no form is registered for ZENDEVIA.LISTS_ENTITY: ListSettingsProcess handles its COMMAND_OPEN_FORM
            Menu("Модуль Администратора", "Администрирование", "Настройки списков").PerformClick();
            EntityListForm list = Shown<EntityListForm>();
            list.Open(Rows(list).Single(r => (string)r["ListName"].Value == "Типы должностей"));
            FormHost host = Shown<FormHost>();
            Assert.IsType<ListSettings.ListsSettingForm>(host.Form);
            Assert.Equal("Справочники/Типы должностей", Find<TextBox>(host.Form, "Context").Text);
        }

        [Fact]
        public void RecordOfAListFromTheMenuIsCreatedChangedAndReopenedInItsForm()
        {
            Menu("Справочники", "Типы должностей").PerformClick();
            EntityListForm list = Shown<EntityListForm>();
            FormHost created = list.Create();
            Assert.IsType<StaffPositionTypeViews.StaffPositionTypeForm>(created.Form);
            Find<TextBox>(created.Form, "NameDbcTextBox").Text = "Врач";
            Assert.True(created.Save(), created.Message);
            main.Tabs.SelectedTab = (TabPage)list.Parent;
            DataRecord stored = Rows(list).Single(r => (string)r["Name"].Value == "Врач");

            // Opening the same stored record again must show what was saved. The last check then
            // reads it straight from the server.
            FormHost opened = (FormHost)list.Open(stored);
            TextBox name = Find<TextBox>(opened.Form, "NameDbcTextBox");
            Assert.Equal("Врач", name.Text);
            name.Text = "Врач-терапевт";
            Assert.True(opened.Save(), opened.Message);
            Assert.Equal("Врач-терапевт", Find<TextBox>(((FormHost)list.Open(stored)).Form, "NameDbcTextBox").Text);
            Assert.Equal("Врач-терапевт", CommandEntity.Load("ZENDEVIA.STAFF_POSITION_TYPE", stored.Key)["Name"].Value);
        }

        [Fact]
        public void NewsFormOpensOnANewAndOnAStoredNewsItem()
        {
            Menu("Справочники", "Новости").PerformClick();
            EntityListForm list = Shown<EntityListForm>();
            FormHost created = list.Create();
            Assert.IsType<NewsForm>(created.Form);
            Find<TextBox>(created.Form, "Name").Text = "Новый график приёма";
            Assert.True(created.Save(), created.Message);
            main.Tabs.SelectedTab = (TabPage)list.Parent;
            FormHost opened = (FormHost)list.Open(Rows(list).Single(r => (string)r["Name"].Value == "Новый график приёма"));
            Assert.IsType<NewsForm>(opened.Form);
            Assert.Equal("Новый график приёма", Find<TextBox>(opened.Form, "Name").Text);
        }

        [Fact]
        public void NewActualizationSettingIsSavedFromItsFormWithItsTrigger()
        {
            Menu("Справочники", "Настройки актуальной информации").PerformClick();
            FormHost host = Shown<EntityListForm>().Create();
            Find<TextBox>(host.Form, "NameDbcTextBox").Text = "Descr";
            CustomControls.LinkBox entity = Find<CustomControls.LinkBox>(host.Form, "EntitiesVCLibLinkBox");
            entity.ShowRecords();
            // Picking ACTIVITY_VALUE locks the path box and enables the button that opens the path
            // dialog.
            entity.Menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "ZENDEVIA.ACTIVITY_VALUE").PerformClick();
            TextBox path = Find<TextBox>(host.Form, "MainObjectPathDbcTextBox");
            Assert.False(path.Enabled);
            Assert.True(Find<Button>(host.Form, "SetDAttrButton").Enabled);
            // the path as the «...» dialog writes it; cleared, it frees the entity again
            path.Text = "Activity";
            Assert.False(entity.Enabled);
            path.Text = "";
            Assert.True(entity.Enabled);
            path.Text = "Activity";
            TextBox lexem = Find<TextBox>(host.Form, "LexemDbcFilterEditor");
            Assert.False(lexem.ReadOnly);
            lexem.Text = "Name";
            Assert.True(host.Save(), host.Message);
            DataRecord stored = CommandEntity.Load("ZENDEVIA.ACTUAL_INFORMATION_SETTING", host.Form.Entity.Key);
            // MainEntity is the entity the path "Activity" leads to from ACTIVITY_VALUE.
            // AttributeEntities is the entity that was picked.
            Assert.Equal(new object[] { "Name", "ZENDEVIA.ACTIVITY", "ZENDEVIA.ACTIVITY_VALUE" }, new[] { stored["Lexem"].Value, stored["MainEntity"].Value, stored["AttributeEntities"].Value });
        }

        [Fact]
        public void ChildRowsAreAddedOpenedAndRemovedInTheListOfTheirFormAndGoWithTheSave()
        {
            Menu("Справочники", "Физические лица").PerformClick();
            FormHost host = Shown<EntityListForm>().Create();
            VCLib.Controls.DbcListView names = Find<VCLib.Controls.DbcListView>(host.Form, "PersonNamesDbcListView2");
            // This is the baseline count, since a new person may already have name rows.
            int count = names.Items.Count;
            names.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Добавить").PerformClick();
            // The row's dialog is the newest open form. Closing it puts the row into the list, and
            // the save then carries it to the server.
            Form window = Application.OpenForms.Cast<Form>().Last();
            Find<TextBox>(window, "LastName").Text = "Иванова";
            window.Close();
            Assert.True(host.Save(), host.Message);
            // Each call reloads the person from the server, so each check sees the latest save.
            Func<List<DataRecord>> stored = () => ((IEnumerable<DataRecord>)CommandEntity.Load("ORG.PERSON", host.Form.Entity.Key)["PersonNames"].Value).ToList();
            Assert.Equal(count + 1, stored().Count);
            Assert.Contains(stored(), n => (string)n["LastName"].Value == "Иванова");

            names = Find<VCLib.Controls.DbcListView>(host.Form, "PersonNamesDbcListView2");
            names.Items.Cast<ListViewItem>().Single(i => (string)((DataRecord)i.Tag)["LastName"].Value == "Иванова").Selected = true;
            names.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Удалить").PerformClick();
            Assert.True(host.Save(), host.Message);
            Assert.DoesNotContain(stored(), n => (string)n["LastName"].Value == "Иванова");

            // a relation added to the seed organisation links back to it; its ChildActor is picked among the actors' derived entities
            object person = host.Form.Entity.Key, organisation = ClientContext.Current.Session.Organization.Id;
            Menu("Справочники", "Организации").PerformClick();
            EntityListForm list = Shown<EntityListForm>();
            host = (FormHost)list.Open(Rows(list).Single(r => Equals(r.Key, organisation)));
            VCLib.Controls.DbcListView relations = Find<VCLib.Controls.DbcListView>(host.Form, "ParentActorRelationsDbcListView2");
            relations.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Добавить").PerformClick();
            window = Application.OpenForms.Cast<Form>().Last();
            Assert.Equal(organisation, Find<CustomControls.LinkBox>(window, "ParentActor").Value.Key);
            CustomControls.LinkBox child = Find<CustomControls.LinkBox>(window, "ChildActor");
            child.ShowRecords();
            // The menu lists candidate records by their key, and this picks the person saved
            // above.
            child.Menu.Items.Cast<ToolStripItem>().Single(i => i.Text == person.ToString()).PerformClick();
            window.Close();
            Assert.True(host.Save(), host.Message);
            // Single relies on the freshly dropped database: the seed organisation has no other
            // relation.
            DataRecord relation = ((IEnumerable<DataRecord>)CommandEntity.Load("ZENDEVIA.ORGANIZATION", organisation)["ParentActorRelations"].Value).Single();
            Assert.Equal(new[] { person, organisation }, new[] { ((DataRecord)relation["ChildActor"].Value).Key, ((DataRecord)relation["ParentActor"].Value).Key });
        }

        [Fact]
        public void RecordDeletedFromItsFormLeavesTheServerAndTheList()
        {
            // The record is saved through the channel, not the form, so only the delete goes
            // through the UI.
            DataRecord unit = FormHost.NewRecord("ZENDEVIA.ACTIVITY_UNIT");
            ServerChannel.Current.Execute(new VCLib.Common.Process("Save", unit));
            Menu("Справочники", "Единицы учета видов деятельности").PerformClick();
            EntityListForm list = Shown<EntityListForm>();
            FormHost host = (FormHost)list.Open(Rows(list).Single(r => Equals(r.Key, unit.Key)));
            host.Delete();
            Assert.DoesNotContain(Rows(list), r => Equals(r.Key, unit.Key));
            // Load returns null once the key is gone on the server.
            Assert.Null(CommandEntity.Load("ZENDEVIA.ACTIVITY_UNIT", unit.Key));
        }

        [Fact]
        public void TabsClosedWhileTheirControlHasTheFocusLeaveTheClientOnTheNextTabShown()
        {
            Menu("Справочники", "Виды деятельности").PerformClick();
            EntityListForm list = Shown<EntityListForm>();
            FormHost host = list.Create();
            Menu("Справочники", "Типы должностей").PerformClick();
            EntityListForm next = Shown<EntityListForm>();
            main.Tabs.SelectedTab = (TabPage)host.Parent;
            // Giving the form's box the focus before closing its tab is the case under test.
            Find<TextBox>(host.Form, "NameDbcTextBox").Focus();
            host.Tools.Items.Cast<ToolStripItem>().Single(i => i.Text == "Закрыть").PerformClick();
            // Queued messages from the close must run before the selected tab is checked.
            Application.DoEvents();
            Assert.Same(next, Shown<EntityListForm>());
            Assert.True(next.Visible);
            int open = main.Tabs.TabCount;
            next.Items.Focus();
            next.Tools.Items.Cast<ToolStripItem>().Single(i => i.Text == "Закрыть").PerformClick();
            Application.DoEvents();
            Assert.Equal(open - 1, main.Tabs.TabCount);
            Assert.Same(list, Shown<EntityListForm>());
            Assert.True(list.Visible);
        }

        [Fact]
        public void ValueThatDoesNotParseKeepsItsErrorAndTheRecordUnsaved()
        {
            Menu("Справочники", "Виды деятельности").PerformClick();
            FormHost host = Shown<EntityListForm>().Create();
            Find<TextBox>(host.Form, "NameDbcTextBox").Text = "Розничная торговля";
            // More than one control can carry this name. The date's text box is the one two levels
            // below the form.
            TextBox date = host.Form.Controls.Find("DateEndVCLibDateBox", true).OfType<TextBox>().Single(b => b.Parent.Parent == host.Form);
            // The month is past 12, so the value cannot parse.
            date.Text = "31.13.2026";
            Assert.False(host.Save());
            // The message names the field, then the error.
            Assert.Equal("DateEnd: Неверное значение", host.Message);
            Assert.Equal("Неверное значение", host.Form.errorProvider.GetError(date));
            Assert.True(host.Form.Entity.IsNew);
        }

        [Fact]
        public void EachRegisteredFormOpensOnARecordOfItsDataName()
        {
            List<string> failed = new List<string>();
            // Failures are collected rather than thrown, so one run lists every form that does not
            // open.
            foreach (FormRegistration r in main.Forms)
            {
                try
                {
                    FormHost host = main.OpenForm((VCLibDataForm)Activator.CreateInstance(r.FormType), new ModuleDescriptor(r.EntityName, null));
                    Assert.IsType(r.FormType, host.Form);
                    // Data names are compared ignoring case.
                    Assert.Equal(r.EntityName, host.Form.Entity.DataName, StringComparer.OrdinalIgnoreCase);
                    Assert.True(host.Form.Created);
                    // Each form is closed so that tabs do not pile up over the loop.
                    host.Close();
                }
                catch (Exception e)
                {
                    failed.Add(r.EntityName + " " + r.FormType.Name + ": " + e.GetBaseException().Message);
                }
            }
            Assert.True(failed.Count == 0, string.Join(Environment.NewLine, failed));
        }
    }
}
