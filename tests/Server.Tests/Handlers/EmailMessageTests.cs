using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Server.Tests.ServerTests;
using VCLib.Common;
using VCLib.Entities;
using Xunit;

namespace Server.Tests.Handlers
{
    /// <summary>The e-mail holder: a message sent through the local SMTP server (it stores what it gets in /tmp/zendevia-mail).</summary>
    [Collection("Server")]
    public class EmailMessageTests
    {
        private readonly ServerFixture server;

        public EmailMessageTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Up to 100 checks, 100 ms apart (about 10 s). A last check after the loop means a success
        /// on the final wait still counts.
        /// </summary>
        private static bool Until(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
                Thread.Sleep(100);
            return done();
        }

        /// <summary>
        /// Saves a message with one text attachment and returns the saved record, so the send works
        /// on a stored key.
        /// </summary>
        private DataRecord Message(string recipients, string subject)
        {
            DataRecord message = ObjectDefinition.Get("ZENDEVIA.EMAIL_MESSAGE").CreateNew();
            message["Recipients"].Value = recipients;
            message["Subject"].Value = subject;
            message["MessageBody"].Value = "Текст сообщения";
            DataRecord file = ObjectDefinition.Get("ZENDEVIA.EMAIL_MESSAGE_ATTACHMENT").CreateNew();
            file["FileName"].Value = "report.txt";
            file["Content"].Value = Encoding.UTF8.GetBytes("attached report");
            ((AttachmentCollection)message["EmailMessageAttachments"]).Add(file);
            ProcessOutput saved = server.Run(new Process("Save", message));
            Assert.Empty(saved.Errors);
            return saved.Entities.Single();
        }

        [Fact]
        public void MessageReachesTheSmtpServerWithItsAttachments()
        {
            string subject = "Report " + Guid.NewGuid();
            DataRecord message = Message("doctor@example.org", subject);
            Assert.Empty(server.Run(new Process("SendMessageProcess", message)).Errors);

            string folder = "/tmp/zendevia-mail/new";
            // The folder may not exist until the first mail arrives. The unique subject tells this
            // mail apart from others in the folder.
            string Mail() => Directory.Exists(folder) ? Directory.GetFiles(folder).Select(File.ReadAllText).FirstOrDefault(m => m.Contains(subject)) : null;
            Assert.True(Until(() => Mail() != null));
            Assert.Contains("report.txt", Mail());
            // The attachment is found by its base64 text, the form in which it is written into the
            // mail file.
            Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("attached report")), Mail());
            Assert.True(Until(() => server.Query(message.DataName, "EmailMessageID", message.Key).Single()["LastSendTime"].Value != null));

            // asked again with the message's key only, the sent message is not sent a second time
            Assert.Empty(server.Run(new Process("SendMessageProcess", ObjectDefinition.Get(message.DataName).CreateRecord(null, message.Key))).Errors);
            // A repeated send would arrive asynchronously, hence the wait. Exactly one file may
            // hold the subject.
            Thread.Sleep(2000);
            Assert.Single(Directory.GetFiles(folder), f => File.ReadAllText(f).Contains(subject));
        }

        [Fact]
        public void FailedSendCountsAnAttempt()
        {
            DataRecord message = Message("not an address", "Не доставлено");
            Assert.Empty(server.Run(new Process("SendMessageProcess", message)).Errors);
            // A bad address still gives the process no errors. The failure shows only as
            // AttemptsNumber reaching 1.
            Assert.True(Until(() => Equals(server.Query(message.DataName, "EmailMessageID", message.Key).Single()["AttemptsNumber"].Value, 1)));
        }
    }
}
