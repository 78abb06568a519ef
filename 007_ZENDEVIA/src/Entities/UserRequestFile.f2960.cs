namespace UserRequests2
{
  /// <summary>
  /// USER_REQUEST_FILE Entity (ZENDEVIA.USER_REQUEST_FILE)
  /// </summary>
  [global::System.Serializable]
  public class UserRequestFile : PersistentObject
  {

    #region Factory Constructor

    /// <summary>
    /// Creates a new <see cref="UserRequestFile"/> instance.
    /// </summary>
    public UserRequestFile()
      : base("ZENDEVIA.USER_REQUEST_FILE")
    {
    }

    #endregion

    #region Persistent Properties

    public CodeValue GetRequestFileType()
    {
      // A stored value that is not a CodeValue throws InvalidCastException at this cast.
      return (CodeValue) App.Support.Registry.Invoke(App.Support.Dispatcher.Invoke(this), "RequestFileType");
    }


    public UserRequests.UserRequest GetUserRequest()
    {
      return (UserRequests.UserRequest) App.Support.Finder.Invoke(App.Support.Registry.Invoke(App.Support.Dispatcher.Invoke(this), "UserRequest"));
    }

    public void SetUserRequest(UserRequests.UserRequest value)
    {
      App.Support.Recorder.Invoke(App.Support.Registry.Invoke(App.Support.Dispatcher.Invoke(this), "UserRequest"), value);
    }

    #endregion
    #region Predefined Methods

    /// <summary>
    /// Overridden so that records built through the base type are UserRequestFile instances with
    /// the given definition, session and key.
    /// </summary>
    protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext session, object key) { return new UserRequestFile(definition, session, key); }
    protected override DataRecord CreateCopy() { return new UserRequestFile(App.Support.Wrapper.Invoke(this)); }
    /// <summary>
    /// Mapped to the defined Properties.
    /// </summary>
    public static readonly FieldKey RequestFileTypeKey = new FieldKey("RequestFileType");

    /// <summary>
    /// This name must stay equal to the "UserRequest" literal used by GetUserRequest and
    /// SetUserRequest, or the key and the accessors will address different fields.
    /// </summary>
    public static readonly FieldKey UserRequestKey = new FieldKey("UserRequest");

    #endregion

    #region Constructors

    protected UserRequestFile(string DataName) : base(DataName) { }
    protected UserRequestFile(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
    /// <summary>
    /// Deserialization constructor; all stored state is restored by the base.
    /// </summary>
    protected UserRequestFile(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    #endregion
  }
}
