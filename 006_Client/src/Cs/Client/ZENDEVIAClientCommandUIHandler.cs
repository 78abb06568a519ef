/*
 * Opens an entity list form for COMMAND_OPEN_LIST processes and passes every other process to the
 * base handler. The process value is either an entity name string or a CommandRequest that carries
 * the entity name. Unless the Context is PLAIN_LIST, a form type registered in ListForms for that
 * entity is looked up and created with the entity name and modal flag. Without one, a request is
 * shown in a generic EntityListForm, while a bare name is wrapped in a new request and sent on as
 * a child process. An empty caption falls back to the entity metadata's list caption.
 */
using System;
using ZENDEVIA.Client;

namespace ZENDEVIA.Client
{
  internal class ZENDEVIAClientCommandUIHandler : CommandUIHandlerBase
  {
    public override void Execute(
      VCLib.Common.Process process,
      VCLib.Common.ProcessOutput output)
    {
      if (process.ProcessDefinitionName == "COMMAND_OPEN_LIST")
      {
        string entityName = process.Value as string;
        CommandRequest request = process.Value as CommandRequest;
        object forceModalValue;
        bool forceModal;
        IFormOwner owner;
        object result;
        Type formType = null;
        // A PLAIN_LIST context skips the custom form lookup, so the generic list handling below is
        // used even when a form type is registered.
        if ((string) process["Context"] != "PLAIN_LIST")
        {
          if (entityName == null && request != null)
            entityName = ((IEntityBinding) request).EntityName;
          if (entityName != null && CommandUIHandlerBase.ListForms != null && CommandUIHandlerBase.ListForms.Count > 0)
            formType = (Type) CommandUIHandlerBase.ListForms[entityName];
        }
        if (formType == null)
        {
          if (request == null)
          {
            // Only a name string reaches here: it is wrapped in a new request and sent as a child
            // process built from that request instead of opening a form directly.
            request = new CommandRequest();
            ((IEntityBinding) request).EntityName = (string) process.Value;
            if (string.IsNullOrEmpty(request.Caption))
              request.Caption = EntityMetadata.Get(((IEntityBinding) request).EntityName).ListCaption;
            VCLib.Common.Process childProcess = request.CreateProcess();
            process.ExecCommand(childProcess);
          }
          else
          {
            EntityListForm listForm = new EntityListForm();
            if (string.IsNullOrEmpty(request.Caption))
              request.Caption = EntityMetadata.Get(((IEntityBinding) request).EntityName).ListCaption;
            listForm.Request = request;
            owner = process["Owner"] as IFormOwner;
            forceModalValue = process["ForceModal"];
            forceModal = false;
            // ForceModal counts only when it is a boolean; a missing or non-boolean value leaves
            // the form non-modal.
            if (forceModalValue is bool)
            {
              forceModal = (bool) forceModalValue;
              if (forceModal)
                request.IsModal = true;
            }
            result = BaseForm.FormManager.ShowForm(listForm, owner, forceModal, (System.Collections.Generic.IEnumerable<VCLib.Context.ProcessParameter>) null, (VCLib.Common.ProcessOutput) null);
            output.SetResult(process, result);
          }
        }
        else
        {
          object forceModalObject = process["ForceModal"];
          forceModal = false;
          if (forceModalObject is bool)
            forceModal = (bool) forceModalObject;
          owner = process["Owner"] as IFormOwner;
          // The registered type must have a constructor taking the entity name and the modal flag,
          // and it must derive from ListFormBase; otherwise this line throws.
          ListFormBase customForm = (ListFormBase) Activator.CreateInstance(formType, new object[]
          {
            entityName,
            forceModal
          });
          if (request == null)
          {
            request = new CommandRequest();
            ((IEntityBinding) request).EntityName = entityName;
          }
          if (string.IsNullOrEmpty(request.Caption))
            request.Caption = EntityMetadata.Get(((IEntityBinding) request).EntityName).ListCaption;
          customForm.Request = request;
          output.SetResult(process, BaseForm.FormManager.ShowForm(customForm, owner, forceModal, (System.Collections.Generic.IEnumerable<VCLib.Context.ProcessParameter>) null, (VCLib.Common.ProcessOutput) null));
        }
        process.IsProcessed = false;
      }
      else
        base.Execute(process, output);
    }
  }
}
