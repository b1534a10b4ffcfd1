/*
 * Loads an assembly from a file and creates one object from it: either a named type, or the first
 * public concrete class implementing an interface named IASM300Plugin. The object is held as
 * dynamic, so each property resolves its member at run time. Load or creation failures are
 * swallowed, leaving the instance null for isNullProxy to report.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;

namespace Lorvolin.Bus.Asx.FW.Common
{
	public class Proxy : MarshalByRefObject
	{
		private dynamic instance;

		public Proxy(string dllName, string typeName)
		{
			try
			{
				string _dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
				var _a = Assembly.LoadFile(dllName);
				var _t = _a.GetType(typeName);
				// An unknown type name makes GetType return null and CreateInstance throw, so the
				// catch leaves instance null.
				instance = Activator.CreateInstance(_t);
			}
			catch (Exception)
			{
			}
		}

		public Proxy(string dllName)
		{
			try
			{
				instance = null;
				string _dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
				var _a = Assembly.LoadFile(dllName);
				var _class = _a.GetTypes();
				foreach (var tt in _class)
				{
					if (tt.IsClass == true && tt.IsPublic == true && tt.IsAbstract == false)
					{
						// The interface is matched by simple name only, ignoring its namespace and
						// assembly.
						var _hasInterface = tt.GetInterfaces()
											  .FirstOrDefault(_t => _t.Name == "IASM300Plugin") != null
											  ? true : false;
						if (tt.IsClass && tt.IsPublic && tt.IsAbstract == false && _hasInterface) // Public & not abstract & has interface
						{
							instance = Activator.CreateInstance(tt);
							// Only the first matching type in GetTypes order is used.
							break;
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}


		public bool isNullProxy()
		{
			if (this.instance == null)
				return true;
			return false;
		}

		public string Name
		{
			get
			{
				// A null instance or a missing member throws when read.
				return instance.Name;
			}
		}

		public string DisplayName
		{
			get
			{
				return instance.DisplayName;
			}
		}

		public string Data
		{
			get
			{
				return instance.Data;
			}
		}

		public string MainClassName
		{
			get
			{
				return instance.MainClassName;
			}
		}

		public string[] ExternalCGIs
		{
			get
			{
				return instance.ExternalCGIs;
			}
		}

		public string ProductName
		{
			get
			{
				return instance.ProductName;
			}
		}

		public string ProductCode
		{
			get
			{
				return instance.ProductCode;
			}
		}

		public string VendorName
		{
			get
			{
				return instance.VendorName;
			}
		}

	}
}
