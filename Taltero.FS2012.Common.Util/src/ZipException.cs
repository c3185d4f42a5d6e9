using System.Runtime.CompilerServices;
using ICSharpCode.SharpZipLib;

namespace Taltero.FS2012.Common.Util
{
	/// <summary>
    /// Represents exception conditions specific to decompression and compression library.
	/// </summary>
	public class ZipException : SharpZipBaseException
	{
		/// <summary>
		/// Initialise a new instance of <see cref="ZipException"/>.
		/// </summary>
		public ZipException()
		{
		}

		/// <summary>
		/// Initialise a new instance of <see cref="ZipException"/> with its message string.
		/// </summary>
		/// <param name="msg">A <see cref="string"/> that describes the error.</param>
		public ZipException(string msg) : base(msg)
		{
		}
    }
}
