namespace TWSLib
{
	/// <summary>
	/// Base of the COM wrappers: data holds the wrapped API object. A new wrapper holds a new API
	/// object, so a COM client can fill it in; a wrapper of null holds none.
	/// </summary>
	public abstract class ComWrapper<T> where T : new()
	{
		protected T data = new T();

		/// <summary>
		/// Wraps the given object and returns this wrapper.
		/// </summary>
		public ComWrapper<T> ConvertFrom(T value)
		{
			data = value;
			return this;
		}

		/// <summary>
		/// Returns the wrapped object unchanged.
		/// </summary>
		public T ConvertTo()
		{
			return data;
		}
	}
}
