using System.Globalization;

namespace JSONSharp.Values
{
	/// <summary>
	///		<para>Represents a number value in JSON</para>
	///		<para>By JSON standards, integers are whole numbers, and floating point numbers can be a decimal number (example: 3.14159) or a scientific notation</para>
	///		<para>For decimal, double and float types, a number format with '.' as decimal separator is used</para>
	///		<para>For byte type, the number format info from the system is used</para>
	/// </summary>
	public class JSONNumberValue : JSONValue
	{
		#region Fields (1)

		/// <summary>
		/// Holds the final text: int 5 gives "5", double 0.5 gives "0.5", and float 1.5f gives
		/// "1.500000E+000" because the float constructor uses E notation.
		/// </summary>
		private string _value;

		#endregion

		#region Constructors and Statics (7)

		/// <summary>
		/// Stores already formatted text without checking it; ToString returns it verbatim.
		/// </summary>
		internal JSONNumberValue(string value)
		{
			this._value = value;
		}

		static JSONNumberValue()
		{
			// The static constructor runs before any instance is built, so the format is ready for
			// every constructor. Only the decimal separator is set here.
			JavaScriptNumberFormatInfo = new NumberFormatInfo();
			JavaScriptNumberFormatInfo.NumberDecimalSeparator = ".";
		}

		/// <summary>
		/// <para>Creates a new integer JSON value</para>
		/// <para>Internally it's simply a value that can be converted into base ten, and has no decimal separator</para>
		/// </summary>
		/// <param name="value">signed 32-bit integer value</param>
		public JSONNumberValue(int value)
			: this( value.ToString(JavaScriptNumberFormatInfo) )
		{
		}

		/// <summary>
		/// <para>Creates a new double precision floating point JSON value</para>
		/// <para>Internally it relies on the <code>ToString()</code> method performed on a value with the JavaScript number format</para>
		/// </summary>
		/// <param name="value">double precision floating point value</param>
		public JSONNumberValue(double value)
			: this( value.ToString(JavaScriptNumberFormatInfo) )
		{
		}

		/// <summary>
		/// <para>Creates a new decimal JSON value</para>
		/// <para>Internally it relies on the <code>ToString()</code> method performed on a value with the JavaScript number format</para>
		/// </summary>
		/// <param name="value">a 128-bit decimal value</param>
		public JSONNumberValue(decimal value)
			: this( value.ToString(JavaScriptNumberFormatInfo) )
		{
		}

		/// <summary>
		/// <para>Creates a new float JSON value</para>
		/// <para>Internally it converts the value into E notation (scientific notation)</para>
		/// </summary>
		/// <param name="value">a single precision floating point value</param>
		public JSONNumberValue(float value)
			: this( value.ToString("E", JavaScriptNumberFormatInfo) )
		{
		}

		/// <summary>
		/// <para>Creates a new byte JSON value</para>
		/// <para>Unlike decimal, double precision and float types, byte supports the number format info from the system.</para>
		/// </summary>
		/// <param name="value">unsigned 8-bit value</param>
		public JSONNumberValue(byte value)
			: this (value.ToString() )
		{
		}

		#endregion Constructors

		#region Methods (2)

		/// <summary>
		/// <para>Returns a JSON encoded string that represents this instance</para>
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return _value;
		}

		public override string PrettyPrint()
		{
			return ToString();
		}

		#endregion

		#region Fields (1) 

		/// <summary>
		/// <para>Number format with '.' as decimal separator</para>
		/// </summary>
		protected static NumberFormatInfo JavaScriptNumberFormatInfo;

		#endregion
	}
}
