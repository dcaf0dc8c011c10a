/*
 * Forwards attachment calls to a remote service through the injected ICallerBase. Save sends a
 * whole list of attachment models in one request, and LoadAttachmentData fetches one attachment's
 * content as a byte array by OFF_Id and REA_Id.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Registers
{
    public class RegisterAttachment : IRegisterAttachment
    {
        private readonly ICallerBase _callerBase;

        public RegisterAttachment(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The list is sent as one batch, and even an empty list still makes a request.
        /// </summary>
        public void Save(List<Model.RegisterAttachment> models)
        {
            _callerBase.RestCall<NoResult>(
                "/RegistersRegisterAttachment/Save/", new RegisterAttachmentSaveParameter { models = models }, null);
        }
        public byte[] LoadAttachmentData(int OFF_Id, int REA_Id)
        {
            return _callerBase.RestCall<byte[]>(
                "/RegistersRegisterAttachment/LoadAttachmentData/", new RegisterAttachmentLoadAttachmentDataParameter { OFF_Id = OFF_Id, REA_Id = REA_Id }, null);
        }
    }
}
