using System.Security;
using System.Security.Permissions;

namespace VideoOS.Configuration
{
	/// <summary>
	/// Do not edit any code within this abstract class.
	/// Edit the source version file instead. Comments may be added.
	/// </summary>
	internal abstract class AssemblyInfo
	{
		 public const string MajorVersion = "1";
		 public const string MinorVersion = "0";
		 public const string BuildNumber = "0";
		 public const string Revision = "0";

		 public const string Version = "1.0.0.0";
		 public const string FileVersion = "1.0.0.0";
		 public const string Description = "Web Hosting Component";
		 public const string Comments = "";
		 public const string Configuration = "Release";
		 public const string FullDescription = "Web Hosting Component";
	}
}
