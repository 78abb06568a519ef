/*
 * Gives a changeset record two context commands, one showing the changeset details and one opening
 * the history form. Each is marked with SetShowAdded and gets an icon resource from a client
 * assembly.
 */
using System;
using System.Runtime.Serialization;
using App.Support;

namespace ChangesetViews {
  /// <summary>
  ///  Добавляем возможность просмотра истории изменений и открытия формы объекта
  /// </summary>
  [Serializable]
  public class ChangesetEntity : ChangesetBase {
    /// <summary>
    /// Calls ChangesetBase's parameterless constructor and passes no data name, unlike the
    /// protected constructors.
    /// </summary>
    public ChangesetEntity() {
    }

    protected ChangesetEntity(string DataName)
      : base(DataName) { }

    protected ChangesetEntity(ObjectDefinition od, SessionContext apartment, object pkValue)
      : base(od, apartment, pkValue) { }

    protected ChangesetEntity(SerializationInfo info, StreamingContext context)
      : base(info, context) { }

    protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) {
      return new ChangesetEntity(od, apartment, pkValue);
    }
    protected override DataRecord CreateCopy() {
      return new ChangesetEntity(Wrapper.GetDataName(this));
    }
    /// <summary>
    /// The base implementation is not called, and target, category and parameters are not read, so
    /// both commands are set up the same way for every invocation.
    /// </summary>
    public override void AddContextActions(ContextActionList actions, DataRecord target, string category, ContextParameters parameters) {
      ContextCommand command = new ContextCommand("Просмотр изменений", "ShowChangesetDetails");
      Uniter.SetShowAdded(command, true);
      Validator.SetVisible(command, true);
      Parser.AssignImage(actions, command, "ZENDEVIA.Client", "ZENDEVIA.Client.Resources.ViewChanges.ico");

      // The command variable is reused for the second entry after the first one has been passed to
      // Parser.AssignImage.
      command = new ContextCommand("Открыть форму объекта", "ShowHistoryForm");
      Uniter.SetShowAdded(command, true);
      Parser.AssignImage(actions, command, "VCLib.Client", "VCLib.Client.DbControls.Icons.Properties.ico");
    }
  }
}
