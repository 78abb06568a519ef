/*
 * Holds outgoing email messages keyed by their Key and retries failed sends on a background
 * worker. A "SendMessageProcess" run tries one send on the thread pool. If that send fails, the
 * message gets attempt 1 and a fresh timestamp in CacheController, and it is released back to the
 * holder. Once a second, the worker walks a snapshot of the entries and retries those whose
 * timestamp is older than the retry interval. It removes a message on success or when its attempt
 * count reaches the limit, and otherwise stamps it again. Start runs the worker and stop asks it
 * to cancel.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using Entries;
using MessageItem = EmailMessaging.EmailMessage;

namespace EmailMessaging
{
    public partial class EmailMessageHolder : KeyedHolderBase<string, MessageItem>
    {
        public static EmailMessageHolder Instance;
        /// <summary>
        /// Created once in the constructor, started by StartListeners and cancelled by
        /// StopListeners.
        /// </summary>
        private BackgroundWorker worker;

        public EmailMessageHolder()
        {
            Log.FormattedTrace($"Холдер отправки электронных сообщений");

            Priority = 1;
            HolderEntityClassName = "ZENDEVIA.EMAIL_MESSAGE";

            Instance = this;

            worker = new BackgroundWorker();
            worker.DoWork += Worker_DoWork;
            worker.WorkerSupportsCancellation = true;
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            var retrySeconds = MetadataCommonMethods.GetVitalSetting(this, "MessageSendingRetrySeconds");
            var retryCount = MetadataCommonMethods.GetVitalSetting(this, "MessageSendingRetryCount");

            // Falls back to 600 seconds when the setting is blank or not an integer. For example,
            // "30" spaces retries 30 seconds apart.
            var verificationInterval = !string.IsNullOrWhiteSpace(retrySeconds) && int.TryParse(retrySeconds, out var n) ? n : 600;
            // Falls back to 10 attempts in the same way.
            var attempts = !string.IsNullOrWhiteSpace(retryCount) && int.TryParse(retryCount, out var m) ? m : 10;

            // The loop ends once CancelAsync has set CancellationPending. The flag is checked only
            // between passes, so a pass that has started always finishes.
            while (!e.Cancel && !worker.CancellationPending)
            {
                // ToList takes a snapshot, so removing or releasing items during the pass does not
                // break the enumeration.
                foreach (var item in innerHashtable.Values.ToList())
                {
                    try
                    {
                        // Example: a message stamped 12:00:00 with a 600-second interval is due at
                        // 12:10:00 UTC or later.
                        if (CacheController.GetRecordDate(item.Key.ToString()).ToUniversalTime().AddSeconds(verificationInterval) <=
                            DateTime.UtcNow.ToUniversalTime())
                        {
                            if (OnMessageSending(item))
                            {
                                RemoveFromCache(item);
                            }
                            else
                            {
                                // Example with a limit of 10: the first failed send in
                                // BuildKernelInsert sets attempt 1. Each failed retry adds one,
                                // and the retry that reaches 10 removes the message, which makes
                                // 10 sends in total.
                                var currAttempt = GetSendingEmailAttempt(item);

                                var nextAttempt = currAttempt + 1;
                                SetSendingEmailAttempt(item, nextAttempt);

                                if (GetSendingEmailAttempt(item) >= attempts)
                                {
                                    RemoveFromCache(item);
                                    continue;
                                }

                                // Stamping again restarts the wait, so the next retry comes a full
                                // interval later.
                                CacheController.AddNewRecord(item.Key.ToString(), DateTime.UtcNow);
                                ReleaseItem(item);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged per message so one bad entry does not stop the pass.
                        // That message is left as it was and is checked again on the next pass.
                        CommonExceptionLogger.LogException(Log.GetLogger(Constants.MainLoggerName).CurrentIFormattedLogger, null, "Ошибка обработки сообщения", item.Key, ex);
                    }
                }
                Thread.Sleep(1000);
            }
        }

        protected override void StartListeners()
        {
            CommonMethods.OnHolderStart(this);

            worker?.RunWorkerAsync();
        }

        protected override void StopListeners()
        {
            CommonMethods.OnHolderStop(this);

            worker?.CancelAsync();
        }

        protected override void LoadConfiguration()
        {
            base.LoadConfiguration();

            worker?.Dispose();
        }

        public override System.Collections.Generic.List<ProcessDescriptor> GetProcesses()
        {
            var processes = CommonMethods.GetProcessDefinitions(this);

            // Adds the send process handled by BuildKernelInsert to the shared definitions.
            processes.Add(new ProcessDescriptor("SendMessageProcess", "ZENDEVIA.EMAIL_MESSAGE"));

            return processes;
        }

        protected override string GetKey(MessageItem holderEntity)
        {
            return holderEntity.Key.ToString();
        }

        public override void BuildKernelInsert(VCLib.Common.Process process, VCLib.Common.ProcessOutput processOutput)
        {
            // Any other process, or a value that is not a MessageItem, is passed over.
            if (process.ProcessDefinitionName == "SendMessageProcess")
            {
                var entity = process.Value;
                if (entity is MessageItem message)
                {
                    // Sending runs on the thread pool so the caller does not wait. A successful
                    // send needs nothing more, and a failed one is handed to the retry loop.
                    ThreadPoolExecutionContext.QueueUserWorkItem(() =>
                    {
                        if (!OnMessageSending(message))
                        {
                            SetSendingEmailAttempt(message, 1);
                            CacheController.AddNewRecord(message.Key.ToString(), DateTime.UtcNow);
                            ReleaseItem(message);
                        }
                    });
                }
            }
        }

        protected override ProcessInfo CreateProcessInfo()
        {
            var info = base.CreateProcessInfo();

            info.AddField(PropertyName.All);
            // Includes the stored content of each attachment.
            info.AddPath(new ParameterSet(new QueryNode[] { MessageItem.EmailMessageAttachmentsField, VCLib.Entities.PersistentObject.ContentField }));

            return info;
        }
    }
}
