using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Npgsql;
using Server.Tests.ServerTests;
using VCLib.Common;
using VCLib.Entities;
using Xunit;

namespace Server.Tests.WebApi
{
    /// <summary>The web API of the running server (its controllers), and the DaData lookup of a saved organisation.</summary>
    [Collection("Server")]
    public class WebApiTests
    {
        private readonly ServerFixture server;
        private readonly HttpClient http = new HttpClient();

        public WebApiTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Posts under /api/, with a JSON body only when given, and returns the status and body
        /// text without failing on error codes.
        /// </summary>
        private (HttpStatusCode, string) Send(HttpMethod method, string path, string json = null)
        {
            HttpRequestMessage request = new HttpRequestMessage(method, "http://127.0.0.1:" + server.Port + "/api/" + path);
            if (json != null)
                request.Content = new StringContent(json, Encoding.UTF8, "application/json");
            HttpResponseMessage response = http.Send(request);
            return (response.StatusCode, response.Content.ReadAsStringAsync().Result);
        }


        [Fact]
        public void RegionComesFromTheSettings()
        {
            // The same region code the server reads from its config.
            Assert.Equal((HttpStatusCode.OK, "77"), Send(HttpMethod.Get, "info/region"));
        }

        [Fact]
        public void DocumentRecalculationChecksItsEntityAndDocument()
        {
            string group = "/group/" + Guid.NewGuid();
            // An unknown entity gives 404.
            Assert.Equal(HttpStatusCode.NotFound, Send(HttpMethod.Post, "document/recalc/ZENDEVIA.NO_SUCH/" + Guid.NewGuid() + group).Item1);
            // An entity that is not a document gives 400 with this message.
            Assert.Equal((HttpStatusCode.BadRequest, "Объект не является документом"), Send(HttpMethod.Post, "document/recalc/ZENDEVIA.ACTIVITY/" + Guid.NewGuid() + group));
            // A document entity with an unknown key gives 404.
            Assert.Equal(HttpStatusCode.NotFound, Send(HttpMethod.Post, "document/recalc/ZENDEVIA.ACTOR_APPLICATION/" + Guid.NewGuid() + group).Item1);
        }

        [Fact]
        public void DocumentRecalculationBuildsTheItemsOfTheGroup()
        {
            // A random suffix keeps this test's records apart from others in the shared database.
            string name = "Приём " + Guid.NewGuid().ToString("N").Substring(0, 6);
            DataRecord activity = ServerFixture.New("ZENDEVIA.ACTIVITY", ("Name", name));
            DataRecord value = ServerFixture.New("ZENDEVIA.ACTIVITY_VALUE", ("Activity", activity), ("Value", 5m));
            DataRecord document = ServerFixture.New("ZENDEVIA.DOCUMENT", ("DocNumber", name));
            foreach (DataRecord r in new[] { value, document })
                Assert.Empty(server.Run(new Process("Save", r)).Errors);

            Assert.Equal(HttpStatusCode.OK, Send(HttpMethod.Post, "document/recalc/ZENDEVIA.DOCUMENT/" + document.Key + "/group/f7000000-0000-0000-0000-000000000011").Item1);
            Assert.Equal(value.Key, ((DataRecord)server.Query("ZENDEVIA.DOCUMENT_ITEM_ACTIVITY", "Document", document.Key).Single()["ActivityValue"].Value).Key);
            DataRecord group = server.Query("ZENDEVIA.DOCUMENT_PREVIEW_GROUP", "Document", document.Key).Single();
            // The value 5 reads back as the text "5" in the preview item.
            Assert.Equal("5", server.Query("ZENDEVIA.DOCUMENT_PREVIEW_ITEM", "DocumentPreviewGroup", group.Key).Single()["Value"].Value);
        }

        [Fact]
        public void RecoveryMakesARequestWhosePasswordReplacesTheLogin()
        {
            DataRecord company = ServerFixture.New("VCLib.COMPANY", ("Name", "ГБУЗ «ГП № 1»"));
            DataRecord people = ServerFixture.New("VCLib.PEOPLE", ("Name", "Иванов Иван Иванович"));
            DataRecord user = ServerFixture.New("ZENDEVIA.USERS", ("Company", company), ("Flags", 1));
            DataRecord login = ServerFixture.New("VCLib.LOGIN", ("Email", "ivanov@example.org"), ("Password", "old"), ("Company", company));
            ((AttachmentCollection)people["Children"]).Add(user);
            ((AttachmentCollection)people["Children"]).Add(login);
            Assert.Empty(server.Run(new Process("Save", people)).Errors);

            // Without an email the request is rejected with this exact message.
            Assert.Equal((HttpStatusCode.BadRequest, "Не указан адес электронной почты"), Send(HttpMethod.Post, "register/recovery", "{\"referer\":\"zendevia.local\"}"));
            Assert.Equal(HttpStatusCode.OK, Send(HttpMethod.Post, "register/recovery", "{\"email\":\"ivanov@example.org\",\"referer\":\"zendevia.local\"}").Item1);
            DataRecord request = server.Query("ZENDEVIA.USER_REQUEST", "Email", "ivanov@example.org").Single();
            // The name is split into last, first and middle name, OrgCode takes the company name,
            // the domain comes from the referer, and the request links the user.
            Assert.Equal(new object[] { "Иванов", "Иван", "Иванович", "ГБУЗ «ГП № 1»", "zendevia.local", 2, 1, user.Key },
                new[] { "LastName", "FirstName", "MiddleName", "OrgCode", "RegistrationDomen", "RequestStatus", "RequestType", "Users" }.Select(f => f == "Users" ? ((DataRecord)request[f].Value).Key : request[f].Value));

            Assert.Equal(HttpStatusCode.OK, Send(HttpMethod.Get, "register/check/" + request.Key).Item1);
            Assert.Equal(HttpStatusCode.OK, Send(HttpMethod.Post, "register/setpassword/" + request.Key, "{\"password\":\"new\"}").Item1);
            DataRecord newLogin = server.Query("VCLib.LOGIN", "Email", "ivanov@example.org").Single();
            // The new login has the new password and keeps the person and company of the old one.
            Assert.Equal(("new", people.Key, company.Key), (newLogin["Password"].Value, ((DataRecord)newLogin["Parent"].Value).Key, ((DataRecord)newLogin["Company"].Value).Key));
            // It is a new record, not the old login changed.
            Assert.NotEqual(login.Key, newLogin.Key);
            Assert.Equal(3, server.Query("ZENDEVIA.USER_REQUEST", "UserRequestID", request.Key).Single()["RequestStatus"].Value);
            // A finished request (status 3) is no longer found, so it is used once.
            Assert.Equal(HttpStatusCode.NotFound, Send(HttpMethod.Get, "register/check/" + request.Key).Item1);
        }

        [Fact]
        public void ConfirmTakesANewRequestOnce()
        {
            // Status 0 is a new request; confirm moves it to 1.
            DataRecord request = ServerFixture.New("ZENDEVIA.USER_REQUEST", ("Email", "petrov@example.org"), ("RequestStatus", 0), ("RequestType", 0));
            Assert.Empty(server.Run(new Process("Save", request)).Errors);
            Assert.Equal(HttpStatusCode.OK, Send(HttpMethod.Get, "register/confirm/" + request.Key).Item1);
            Assert.Equal(1, server.Query("ZENDEVIA.USER_REQUEST", "UserRequestID", request.Key).Single()["RequestStatus"].Value);
            // A confirmed request is not found again.
            Assert.Equal(HttpStatusCode.NotFound, Send(HttpMethod.Get, "register/confirm/" + request.Key).Item1);
        }

        [Fact]
        public void SavedOrganisationGetsItsNamesFromDaData()
        {
            // The organisation is saved with codes only and no name; the name is expected to be
            // filled in on save.
            DataRecord organization = ServerFixture.New("ZENDEVIA.ORGANIZATION");
            ((AttachmentCollection)organization["ActorCodes"]).Add(ServerFixture.New("ZENDEVIA.ACTOR_CODE", ("Code", "0000000000")));
            ((AttachmentCollection)organization["ActorCodes"]).Add(ServerFixture.New("ZENDEVIA.ACTOR_CODE", ("Code", "1027700000011")));
            Assert.Empty(server.Run(new Process("Save", organization)).Errors);

            using NpgsqlConnection c = new NpgsqlConnection(server.ConnectionString);
            c.Open();
            using NpgsqlCommand cmd = new NpgsqlCommand("SELECT n.\"NameFull\" || '|' || n.\"NameShort\" FROM \"ZENDEVIA\".\"ORGANIZATION\" o JOIN \"ZENDEVIA\".\"ORGANIZATION_NAME\" n"
                + " ON n.\"ActorNameID\" = o.\"ActualOrganizationName\" AND n.\"Actor\" = o.\"ActorID\" WHERE o.\"ActorID\" = @id", c);
            cmd.Parameters.AddWithValue("id", organization.Key);
            Assert.Equal("ГОСУДАРСТВЕННОЕ БЮДЖЕТНОЕ УЧРЕЖДЕНИЕ ЗДРАВООХРАНЕНИЯ «ГОРОДСКАЯ ПОЛИКЛИНИКА № 1»|ГБУЗ «ГП № 1»", cmd.ExecuteScalar());
        }
    }
}
