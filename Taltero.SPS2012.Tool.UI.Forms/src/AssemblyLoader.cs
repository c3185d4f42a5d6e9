/*
 * Loads an assembly from a file path; MarshalByRefObject lets other AppDomains call it through a
 * proxy.
 */
using System;
using System.Reflection;

namespace Taltero.SPS2012.Tool.UI.Forms
{
	public class AssemblyLoader: MarshalByRefObject
	{
		public Assembly LoadAssembly(string path)
		{
			return Assembly.LoadFile(path);
		}
	}
}
