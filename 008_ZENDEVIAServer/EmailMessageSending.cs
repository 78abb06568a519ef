using System;
using System.Configuration;
using System.IO;
using System.Net.Mail;
using VCLib.Entities;
using VCLib.Server;

namespace EmailMessaging
{
    /// <summary>
    /// The e-mail holder's sending: a message and its attachments go to appSettings SmtpHost:SmtpPort from SmtpFrom, once
    /// (LastSendTime); its attempts are counted (AttemptsNumber) and stored at once.
    /// </summary>
    public partial class EmailMessageHolder
    {
        private bool OnMessageSending(EmailMessage item)
        {
            try
            {
                QueryExecutor.Load(item, CreateProcessInfo().Nodes);
                if (item.LastSendTime().Value != null)
                    return true;
                using (MailMessage mail = new MailMessage())
                {
                    mail.From = new MailAddress(ConfigurationManager.AppSettings["SmtpFrom"]);
                    mail.To.Add(((string)item.Recipients().Value).Replace(';', ','));
                    mail.Subject = (string)item.Subject().Value;
                    mail.Body = (string)item.MessageBody().Value;
                    mail.IsBodyHtml = item.IsHtml().Value as bool? == true;
                    foreach (PersistentObject file in item.EmailMessageAttachments())
                        mail.Attachments.Add(new Attachment(new MemoryStream((byte[])file.Content.Value ?? new byte[0]), (string)file.FileName.Value));
                    using (SmtpClient smtp = new SmtpClient(ConfigurationManager.AppSettings["SmtpHost"], int.Parse(ConfigurationManager.AppSettings["SmtpPort"])))
                        smtp.Send(mail);
                }
                item.LastSendTime().Value = DateTime.Now;
                ReleaseItem(item);
                return true;
            }
            catch (Exception e)
            {
                VCLib.Log.Error("Сообщение {0} не отправлено: {1}", item.Key, e.GetBaseException().Message);
                return false;
            }
        }

        private int GetSendingEmailAttempt(EmailMessage item) => item.AttemptsNumber().Value as int? ?? 0;

        private void SetSendingEmailAttempt(EmailMessage item, int attempt)
        {
            item.AttemptsNumber().Value = attempt;
            ReleaseItem(item);
        }
    }
}
