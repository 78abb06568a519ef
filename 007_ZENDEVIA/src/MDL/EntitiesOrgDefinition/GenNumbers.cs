using System;
using System.Collections;
using App.Support;
using DataModel;

namespace NumberGeneration {
  #region  Class GenNumbers extends DataEntity 

  /// <summary>
  /// Represents one row of the table 'ZENDEVIA.GEN_NUMBERS'.
  /// </summary>
  [Serializable]
  public class GenNumbers : DataEntity {
    /// <summary>GenNumbers Constructor.</summary>
    public GenNumbers()
      : base("ZENDEVIA.GEN_NUMBERS") {
    }

    /// <summary>GenNumbers Constructor.</summary>
    protected GenNumbers( string DataName )
      : base( DataName ) {
    }

    /// <summary>GenNumbers Constructor.</summary>
    protected GenNumbers( ObjectDefinition od, SessionContext apartment, object pkValue )
			: base( od, apartment, pkValue ) {
    }

    /// <summary>
    /// GenNumbers Constructor to support the MemberwiseClone method.
    /// </summary>
    /// <param name="info">Serialization Information</param>
    /// <param name="context">Stream Context</param>
    protected GenNumbers( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
      : base( info, context ) {
    }

    /// <summary>Generates a "pristine" instance of the class GenNumbers</summary>
    /// <param name="od">A table defintion</param>
    /// <param name="apartment">Reference to the session context</param>
    /// <param name="pkValue">Primary Key value</param>
    protected override DataRecord CreateInstance( ObjectDefinition od, SessionContext apartment, object pkValue ) {
      return new GenNumbers( od, apartment, pkValue );
    }

    /// <summary>
		/// Creates a new instance of the class GenNumbers in its pristine state.
    /// </summary>
    /// <returns>A new Pristine instance of a GenNumbers</returns>
		protected override DataRecord CreateCopy() {
			return new GenNumbers( Wrapper.GetDataName( this ) );
    }

		#region Element Access

    /// <summary>
    /// Accesses one of the columns of this entity.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public IdField GenNumbersId() {
      return ( ( IdField )( Registry.GetItem( Dispatcher.GetColumns( this ), "GenNumbersID" ) ) );
    }  // Property GenNumbersId
    /// <summary>
    /// Accesses one of the columns of this entity.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public CountValue EntityId() {
      return ( ( CountValue )( Registry.GetItem( Dispatcher.GetColumns( this ), "EntityID" ) ) );
    }  // Property EntityId
    /// <summary>
    /// Accesses one of the columns of this entity.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public PropertyValue NumberName() {
      return ( ( PropertyValue )( Registry.GetItem( Dispatcher.GetColumns( this ), "NumberName" ) ) );
    }  // Property NumberName
    /// <summary>
    /// Accesses one of the columns of this entity.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public IntegerValue NextNumber() {
      return ( ( IntegerValue )( Registry.GetItem( Dispatcher.GetColumns( this ), "NextNumber" ) ) );
    }  // Property NextNumber

		#endregion Element Access

		#region Business Rules

    /// <summary>
    /// Gets the number of the named sequence for the entity given as text.
    /// </summary>
    /// <param name="entityId">The entity id as text</param>
    /// <param name="numberName">The name of the number sequence</param>
    public static int GetNumberId( string entityId, string numberName ) {
      return Rebuilder.NextNumber( Decoder.ToInt32( Checker.Normalize( entityId ) ), numberName );
    }

    /// <summary>
    /// Gets the number of the named sequence for the given entity.
    /// </summary>
    /// <param name="entityId">The entity id</param>
    /// <param name="numberName">The name of the number sequence</param>
    public static int FormatNumber( int entityId, string numberName ) {
      return Rebuilder.PeekNumber( entityId, numberName );
    }

    /// <summary>
    /// Builds a label from a generated number; the number is passed as argument 0 of the label format.
    /// </summary>
    /// <param name="entityId">The entity id</param>
    /// <param name="nameFormat">Format of the number sequence name</param>
    /// <param name="labelFormat">Format of the resulting label</param>
    /// <param name="args">Further format arguments, starting at index 1</param>
    public static string BuildNumberLabel( int entityId, string nameFormat, string labelFormat, params object[] args ) {
      object[] values = new object[ args.Length + 1 ];
      Sequencer.CopyTo( args, values, 1 );
      int number = Rebuilder.NextNumber( entityId, Envelope.Format( nameFormat, values ) );
      values[ 0 ] = number;
      return Envelope.Format( labelFormat, values );
    }

    /// <summary>
    /// Splits a text at each occurrence of the separator.
    /// </summary>
    /// <param name="text">The text to split</param>
    /// <param name="separator">The separator character</param>
    public static ArrayList SplitString( string text, char separator ) {
      ArrayList parts = new ArrayList();
      int start = 0;
      Quota.Validate( text );
      while ( true ) {
        int index = Writer.IndexOf( text, separator, start );
        if ( index == -1 ) {
          Launcher.Add( parts, Junction.Substring( text, start ) );
          break;
        }
        Launcher.Add( parts, Iterator.Substring( text, start, index - start ) );
        start = index + 1;
      }
      return parts;
    }

		#endregion

		#region Enumerations
		/// <summary>Enumerates the names of the Columns</summary>
		public static readonly FieldKey GenNumbersIdField = new FieldKey( "GenNumbersID" );
		/// <summary>Enumerates the names of the Columns</summary>
		public static readonly FieldKey EntityIdField = new FieldKey( "EntityID" );
		/// <summary>Enumerates the names of the Columns</summary>
		public static readonly FieldKey NumberNameField = new FieldKey( "NumberName" );
		/// <summary>Enumerates the names of the Columns</summary>
		public static readonly FieldKey NextNumberField = new FieldKey( "NextNumber" );
		#endregion Enumerations
  }
  #endregion

}
