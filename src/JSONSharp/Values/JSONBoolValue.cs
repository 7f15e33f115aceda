namespace JSONSharp.Values
{
	/// <summary>
	///		<para>Represents a boolean value in JSON</para>
	///		<para>A boolean can be either <code>true</code> or <code>false</code></para>
	/// </summary>
	public class JSONBoolValue : JSONValue
	{
		#region Fields (1) 
		
		private bool _value;
		
		#endregion
		
		#region Constructors (1) 
		
		/// <summary>
		///		<para>Creates a new boolean JSON value</para>
		/// </summary>
		/// <param name = "value">A Boolean value (<code>true</code> or <code>false</code>)</param>
		public JSONBoolValue(bool value)
		{
			_value = value;
		}
		
		#endregion
		
		#region Methods (2) 
		//  Public Methods 

		/// <summary>
		/// <para>Returns a JSON encoded string representing this instance.</para>
		/// <para>Returns a lowercase version of <code>true</code> or <code>false</code></para>
		/// </summary>
		/// <returns>A JSON encoded string that represents the current object.</returns>
		public override string ToString()
		{
			// json can't handle true/false in other cases, so this is all we need
			return _value.ToString().ToLower();
		}
		
		
		/// <summary>
		/// A boolean has no inner whitespace, so the pretty form equals the compact one.
		/// </summary>
		public override string PrettyPrint()
		{
			return ToString();
		}
		
		#endregion
	}
}
