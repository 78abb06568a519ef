/*
 * Handles incoming message requests and always answers them as responses rather than thrown
 * exceptions, except when the server is not started. Operation checks the server state, flags the
 * current thread as a message-service thread for the call, and hands off to DoOperation.
 * DoOperation dispatches on the request name and turns any failure into an "error" response whose
 * body comes from getErrorXML.
 */
using System;
using System.Collections.Generic;
using DataRecord = ZENDEVIA.Server.Serializers.DataObject;

namespace ZENDEVIA.Server.Services
{
    public class MsgService : VCLib.Communication.IMsgService
    {
        #region Fields
        private static readonly List<string> NotCheckCommands;
        #endregion

        #region Constructors
        /// <summary>
        /// Runs once before first use and fills the list with one command name.
        /// </summary>
        static MsgService()
        {
            NotCheckCommands = new List<string>();
            NotCheckCommands.Add("get_person_entries");
        }
        #endregion

        #region IMsgService Members
        public VCLib.Communication.MsgResponse Operation(VCLib.Communication.MsgRequest XmlStream)
        {
            // This check throws before the thread flag is set, so the flag stays untouched on
            // refusal.
            if (ORG.Server.Current.State != ServerState.Started)
            {
                throw new System.Exception("Server state not started.");
            }

            ZENDEVIA.Server.Tools.ThreadInfo.IsMsgServiceThread = true;

            try
            {
                return DoOperation(XmlStream);
            }
            finally
            {
                // The finally block clears the flag even when DoOperation throws, so the thread is
                // not left marked.
                ZENDEVIA.Server.Tools.ThreadInfo.IsMsgServiceThread = false;
            }
        }
        private static VCLib.Communication.MsgResponse DoOperation(VCLib.Communication.MsgRequest request)
        {
            VCLib.Communication.MsgResponse response = new VCLib.Communication.MsgResponse();

            try
            {
                // Any name that reaches default throws here and leaves through the catch below as
                // an error response.
                switch (request.Name)
                {
                    default:
                        throw new System.Exception("Запрос не зарегистрирован.");
                }
            }
            catch (System.Exception ex)
            {
                VCLib.Log.Error("MsgService | Request.Name: {0}, Exception: {1}", request.Name, VCLib.Common.ExceptionStringifier.Stringify(ex));

                response.ResultName = "error";
                response.XML = getErrorXML(ex);
            }

            return response;
        }
        #endregion

        #region Methods

        internal static string getErrorXML(System.Exception ex)
        {
            // Serializes a record with Code 1, the message and the full stringified exception.
            var result = Server.Serializers.Serializer.GetObjectAsString(GetErrorDataObject(ex.Message, VCLib.Common.ExceptionStringifier.Stringify(ex)));
            return result;
        }
        /// <summary>
        /// Takes the code from the caller and adds no FullDescription.
        /// </summary>
        internal static DataRecord GetErrorDataObject(string message, int code)
        {
            DataRecord doError = new DataRecord("error");

            doError.SetValue("Code", code);
            doError.SetValue("Description", message);

            return doError;
        }
        internal static DataRecord GetErrorDataObject(string message, string fullDescription)
        {
            DataRecord doError = new DataRecord("error");

            // This overload fixes Code at 1.
            doError.SetValue("Code", 1);
            doError.SetValue("Description", message);
            doError.SetValue("FullDescription", fullDescription);

            return doError;
        }
        #endregion
    }
}
