namespace UserRequests2
{
  /// <summary>
  /// USER_REQUEST_FILE Entity (ZENDEVIA.USER_REQUEST_FILE)
  /// </summary>
  [global::System.Serializable]
  public class UserRequestFile : f71178a7819db419e96e8ebba2a30733b.PersistentObject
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

    public fc0e17cf38c97495dbf30b80898267e12.CodeValue GetRequestFileType()
    {
      return (fc0e17cf38c97495dbf30b80898267e12.CodeValue) App.Support.Registry.Invoke(App.Support.Dispatcher.Invoke(this), "RequestFileType");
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

    protected override f75594aff66b441f88ca3cc4349bbcfd4.DataRecord CreateInstance(f69a757fa6def47b0960a94fe85b5a9b6.ObjectDefinition definition, f3417f2ded9894962a12aac13c185ed56.SessionContext session, object key) { return new UserRequestFile(definition, session, key); }
    protected override f75594aff66b441f88ca3cc4349bbcfd4.DataRecord CreateCopy() { return new UserRequestFile(App.Support.Wrapper.Invoke(this)); }
    /// <summary>
    /// Mapped to the defined Properties.
    /// </summary>
    public static readonly f4d9081a133b3425887f0c0101493c0ac.FieldKey RequestFileTypeKey = new f4d9081a133b3425887f0c0101493c0ac.FieldKey("RequestFileType");

    public static readonly f4d9081a133b3425887f0c0101493c0ac.FieldKey UserRequestKey = new f4d9081a133b3425887f0c0101493c0ac.FieldKey("UserRequest");

    #endregion

    #region Constructors

    protected UserRequestFile(string DataName) : base(DataName) { }
    protected UserRequestFile(f69a757fa6def47b0960a94fe85b5a9b6.ObjectDefinition od, f3417f2ded9894962a12aac13c185ed56.SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
    protected UserRequestFile(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    #endregion
  }
}
