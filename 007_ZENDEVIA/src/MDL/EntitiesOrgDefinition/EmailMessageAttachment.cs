using System;
using App.Support;

namespace EmailAttachments {
  #region  Class EmailMessageAttachment extends PersistentObject 

  /// <summary>
  /// Represents one row of the table 'ZENDEVIA.EMAIL_MESSAGE_ATTACHMENT'.
  /// </summary>
  [Serializable]
  public class EmailMessageAttachment : PersistentObject {
    /// <summary>EmailMessageAttachment Constructor.</summary>
    public EmailMessageAttachment()
      : base("ZENDEVIA.EMAIL_MESSAGE_ATTACHMENT") {
    }

    /// <summary>EmailMessageAttachment Constructor.</summary>
    protected EmailMessageAttachment( string DataName )
      : base( DataName ) {
    }

    /// <summary>EmailMessageAttachment Constructor.</summary>
    protected EmailMessageAttachment( ObjectDefinition od, SessionContext apartment, object pkValue )
			: base( od, apartment, pkValue ) {
    }

    /// <summary>
    /// EmailMessageAttachment Constructor to support the MemberwiseClone method.
    /// </summary>
    /// <param name="info">Serialization Information</param>
    /// <param name="context">Stream Context</param>
    protected EmailMessageAttachment( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
      : base( info, context ) {
    }

    /// <summary>Generates a "pristine" instance of the class EmailMessageAttachment</summary>
    /// <param name="od">A table defintion</param>
    /// <param name="apartment">Reference to the session context</param>
    /// <param name="pkValue">Primary Key value</param>
    protected override DataRecord CreateInstance( ObjectDefinition od, SessionContext apartment, object pkValue ) {
      return new EmailMessageAttachment( od, apartment, pkValue );
    }

    /// <summary>
		/// Creates a new instance of the class EmailMessageAttachment in its pristine state.
    /// </summary>
    /// <returns>A new Pristine instance of a EmailMessageAttachment</returns>
		protected override DataRecord CreateCopy() {
			return new EmailMessageAttachment( Wrapper.GetDataName( this ) );
    }

		#region References

    /// <summary>
    /// Gets the e-mail message this attachment belongs to
    /// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public EmailMessaging.EmailMessage   EmailMessage()
		{
			return( ( EmailMessaging.EmailMessage )( Finder.ResolveEntity( Registry.GetItem( Dispatcher.GetColumns( this ), "EmailMessage" ) ) ) );
		} // Property EmailMessage

    /// <summary>
    /// Assign the referenced table to the parent
    /// </summary>
    /// <param name="value">A entity</param>
		[System.Runtime.CompilerServices.SpecialName]
		public void	 SetEmailMessage( EmailMessaging.EmailMessage value )
		{
			Recorder.AssignRelation( Registry.GetItem( Dispatcher.GetColumns( this ), "EmailMessage" ), value );
		} // Property EmailMessage

    /// <summary>Enumerates the name of the EmailMessage column</summary>
		public static readonly FieldKey EmailMessageField = new FieldKey( "EmailMessage" );

		#endregion
  }
  #endregion

}
