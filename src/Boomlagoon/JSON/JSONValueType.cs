using System;

namespace Boomlagoon.JSON
{
	/// <summary>
	/// Specifies the type of a JSONValue
	/// </summary>
	public enum JSONValueType
	{
		/// <summary>
		/// Denotes a String JSON value
		/// </summary>
		String,
		/// <summary>
		/// Denotes a Number JSON value
		/// </summary>
		Number,
		/// <summary>
		/// Denotes an Object JSON value
		/// </summary>
		Object,
		/// <summary>
		/// Denotes an Array JSON value
		/// </summary>
		Array,
		/// <summary>
		/// Denotes a Boolean JSON value
		/// </summary>
		Boolean,
		/// <summary>
		/// Denotes a Null JSON value
		/// </summary>
		Null
	}
}
