using System;
using App.Support;
using DataModel;

namespace EmailMessaging {
  #region  Class EmailMessage extends DataEntity 

  /// <summary>
  /// Represents one row of the table 'ZENDEVIA.EMAIL_MESSAGE'.
  /// </summary>
  [Serializable]
  public class EmailMessage : DataEntity {
    /// <summary>EmailMessage Constructor.</summary>
    public EmailMessage()
      : base("ZENDEVIA.EMAIL_MESSAGE") {
    }

    /// <summary>EmailMessage Constructor.</summary>
    protected EmailMessage( string DataName )
      : base( DataName ) {
    }

    /// <summary>EmailMessage Constructor.</summary>
    protected EmailMessage( ObjectDefinition od, SessionContext apartment, object pkValue )
			: base( od, apartment, pkValue ) {
    }

    /// <summary>
    /// EmailMessage Constructor to support the MemberwiseClone method.
    /// </summary>
    /// <param name="info">Serialization Information</param>
    /// <param name="context">Stream Context</param>
    protected EmailMessage( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
      : base( info, context ) {
    }

    /// <summary>Generates a "pristine" instance of the class EmailMessage</summary>
    /// <param name="od">A table defintion</param>
    /// <param name="apartment">Reference to the session context</param>
    /// <param name="pkValue">Primary Key value</param>
    protected override DataRecord CreateInstance( ObjectDefinition od, SessionContext apartment, object pkValue ) {
      return new EmailMessage( od, apartment, pkValue );
    }

    /// <summary>
		/// Creates a new instance of the class EmailMessage in its pristine state.
    /// </summary>
    /// <returns>A new Pristine instance of a EmailMessage</returns>
		protected override DataRecord CreateCopy() {
			return new EmailMessage( Wrapper.GetDataName( this ) );
    }

		#region Element Access

    /// <summary>
    /// Accesses one of the columns of this entity.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public IdField EmailMessageId() {
      return ( ( IdField )( Registry.GetItem( Dispatcher.GetColumns( this ), "EmailMessageID" ) ) );
    }  // Property EmailMessageId
    /// <summary>
    /// Accesses one of the columns of this entity.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public PropertyValue Recipients() {
      return ( ( PropertyValue )( Registry.GetItem( Dispatcher.GetColumns( this ), "Recipients" ) ) );
    }  // Property Recipients
    /// <summary>
    /// Accesses one of the columns of this entity.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public PropertyValue MessageBody() {
      return ( ( PropertyValue )( Registry.GetItem( Dispatcher.GetColumns( this ), "MessageBody" ) ) );
    }  // Property MessageBody
    /// <summary>
    /// Accesses one of the columns of this entity.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public BooleanValue IsHtml() {
      return ( ( BooleanValue )( Registry.GetItem( Dispatcher.GetColumns( this ), "IsHtml" ) ) );
    }  // Property IsHtml
    /// <summary>
    /// Accesses one of the columns of this entity.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public PropertyValue Subject() {
      return ( ( PropertyValue )( Registry.GetItem( Dispatcher.GetColumns( this ), "Subject" ) ) );
    }  // Property Subject
    /// <summary>
    /// Accesses one of the columns of this entity.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public CountValue AttemptsNumber() {
      return ( ( CountValue )( Registry.GetItem( Dispatcher.GetColumns( this ), "AttemptsNumber" ) ) );
    }  // Property AttemptsNumber
    /// <summary>
    /// Accesses one of the columns of this entity.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public DateTimeValue LastSendTime() {
      return ( ( DateTimeValue )( Registry.GetItem( Dispatcher.GetColumns( this ), "LastSendTime" ) ) );
    }  // Property LastSendTime
    /// <summary>
    /// Accesses the attachments of this entity.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public AttachmentCollection EmailMessageAttachments() {
      return ( ( AttachmentCollection )( Registry.GetItem( Dispatcher.GetColumns( this ), "EmailMessageAttachments" ) ) );
    }  // Property EmailMessageAttachments

		#endregion Element Access

    /// <summary>
		/// Read underlying configuration info to initialize the table.
    /// </summary>
    protected override void InitializeDefaults() {
      base.InitializeDefaults();
      Adapter.ReadExtendedConfiguration( Sorter.GetDefinition( this ), false );
    }

		#region Enumerations
		/// <summary>Enumerates the names of the Columns</summary>
		public static readonly FieldKey EmailMessageIdField = new FieldKey( "EmailMessageID" );
		/// <summary>Enumerates the names of the Columns</summary>
		public static readonly FieldKey RecipientsField = new FieldKey( "Recipients" );
		/// <summary>Enumerates the names of the Columns</summary>
		public static readonly FieldKey MessageBodyField = new FieldKey( "MessageBody" );
		/// <summary>Enumerates the names of the Columns</summary>
		public static readonly FieldKey IsHtmlField = new FieldKey( "IsHtml" );
		/// <summary>Enumerates the names of the Columns</summary>
		public static readonly FieldKey SubjectField = new FieldKey( "Subject" );
		/// <summary>Enumerates the names of the Columns</summary>
		public static readonly FieldKey AttemptsNumberField = new FieldKey( "AttemptsNumber" );
		/// <summary>Enumerates the names of the Columns</summary>
		public static readonly FieldKey LastSendTimeField = new FieldKey( "LastSendTime" );
		/// <summary>Enumerates the names of the Columns</summary>
		public static readonly FieldKey EmailMessageAttachmentsField = new FieldKey( "EmailMessageAttachments" );
		#endregion Enumerations
	}
  #endregion

}
