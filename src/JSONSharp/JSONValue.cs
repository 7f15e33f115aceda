namespace JSONSharp
{
	/// <summary>
	///		<para>Represents a value in JSON</para>
	/// </summary>
	public abstract class JSONValue
	{
		protected readonly string HORIZONTAL_TAB = "\t";
		
		/// <summary>
		/// Static, so one indent level is shared by all values.
		/// </summary>
		public static int CURRENT_INDENT=0;

		/// <summary>
		/// Internal, so only types in this assembly can derive from JSONValue.
		/// </summary>
		internal JSONValue() 
		{ 
		}
		
		#region Methods
		
		/// <summary>
		///		<para>Returns the JSON encoded form of the current instance</para>
		/// </summary>
		public abstract override string ToString();
		
		/// <summary>
		///		<para>Returns the JSON encoded form of the current instance formatted for human readibility.</para>
		///		<para>This is *NOT* the *opposite* of the ToString method.  An opposite method might be called NoFormatWhatsoever or the like.</para>
		/// </summary>
		public abstract string PrettyPrint();
		
		#endregion
	}
}
