namespace NorviMex.Common.Utility
{
	/// <summary>
	/// JSON Codec interface.
	/// </summary>
	public interface IJsonCodec
	{
		/// <summary>
		/// Serializes any given object to a JSON string.
		/// </summary>
		/// <returns>The JSON string.</returns>
		/// <param name="targetObject">Target object to serialize.</param>
		string SerializeObject(object targetObject);

		/// <summary>
		/// From a given JSON string, attempts to build an instance of the object given as TTarget.
		/// </summary>
		/// <returns>The object.</returns>
		/// <param name="sourceString">Source string.</param>
		/// <typeparam name="TTarget">Target object class.</typeparam>
		TTarget DeserializeObject<TTarget>(string sourceString) where TTarget : class;
	}
}
