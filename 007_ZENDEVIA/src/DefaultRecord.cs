/*
 * Declares DefaultRecord, a record type that adds no members to Records.RecordTemplate.
 */
namespace Defaults {

  public class DefaultRecord : Records.RecordTemplate {

    /// <summary>
    /// Does no work itself; C# implicitly calls the base parameterless constructor first.
    /// </summary>
    public DefaultRecord() {
    }
  }
}
