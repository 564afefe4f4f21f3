#region Using Directives

// Visual Studio usings
using System;
using System.Reflection;
using System.Windows.Forms;
// Packet library assemblies
using Garveza.packetLib;

#endregion

namespace GARVEZA.NavView
{
	//----------------------------------------------------------------------
	public class NavViewVersion
	{
		private static string applicationVersionString = Application.ProductVersion;
		/// <summary>
		/// Major, minor and build are read from the executing assembly's version once, when the
		/// type is first initialized, so they reflect the compiled assembly rather than any runtime
		/// setting.
		/// </summary>
		private static int major = Assembly.GetExecutingAssembly().GetName().Version.Major;
		private static int minor = Assembly.GetExecutingAssembly().GetName().Version.Minor;
		/// <summary>
		/// Patch is fixed here and does not come from the assembly version, so it must be edited by
		/// hand when it changes.
		/// </summary>
		private static int patch = 2;
        private const bool FinalRelease = true;
		/// <summary>
		/// Stage follows FinalRelease at compile time: releaseCandidate when true, beta otherwise.
		/// </summary>
		private static int stage = (FinalRelease) ? (int) garvezaPacket_versionData.versionStageEnum.releaseCandidate : (int) garvezaPacket_versionData.versionStageEnum.beta;
		private static int build = Assembly.GetExecutingAssembly().GetName().Version.Build;

		//----------------------------------------------------------------------
		public static int Major
		{
			get { return major; }
		}

		//----------------------------------------------------------------------
		public static int Minor
		{
			get { return minor; }
		}

		//----------------------------------------------------------------------
		public static int Patch
		{
			get { return patch; }
		}

		//----------------------------------------------------------------------
		public static int Stage
		{
			get { return stage; }
		}

		//----------------------------------------------------------------------
		public static int Build
		{
			get { return build; }
		}

		//----------------------------------------------------------------------
		public static string FullVersionString
		{
			// Built anew on each read, though every part is fixed after type initialization.
			get { return getFullVersionString(); }
		}

		//----------------------------------------------------------------------
		public static string AbbreviatedVersionString
		{
			get { return getAbbreviatedVersionString(); }
		}

		//----------------------------------------------------------------------
		private static string getFullVersionString()
		{
			string retVal = "";
			// If any part of the build-up throws, the empty catch makes the method return an empty
			// string instead of propagating the error.
			try
			{
				// Dot-joined as major.minor.patch.stageLetter.build; with major 3, minor 1, build
				// 45, it gives "3.1.2.<letter>.45".
				retVal = major.ToString() + "."
					+ minor.ToString() + "."
					+ patch.ToString()
					+ "." + garvezaPacket_versionData.versionStageEnumToLetter((garvezaPacket_versionData.versionStageEnum) stage)
					+ "." + build.ToString();
			}
			catch { }
			return retVal;
		}

		//----------------------------------------------------------------------
		private static string getAbbreviatedVersionString()
		{
			// The stage letter is looked up before the check and outside any try/catch, so a
			// failure here reaches the caller, unlike in the full version.
			string stg = "." + garvezaPacket_versionData.versionStageEnumToLetter((garvezaPacket_versionData.versionStageEnum) stage);
			string bld = "." + build.ToString();
			// A release candidate drops both the stage letter and the build, so with FinalRelease
			// true and the same numbers the result is "3.1.2".
			if (stage == (int) garvezaPacket_versionData.versionStageEnum.releaseCandidate)
				{ stg = "";		bld = ""; }
			string retVal = "";
			retVal = major.ToString() + "."
				+ minor.ToString() + "."
				+ patch.ToString()
				+ stg
				+ bld;
			return retVal;
		}
	}
}
