/*
 * Builds the application's version strings from the executing assembly's version numbers plus a
 * one-letter stage code. The stage enum converts to and from its letters, and the full and
 * abbreviated strings are rebuilt on each property read from static fields that are set once when
 * the type is first used.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace GARVEZA.NavView
{
	/// <summary>
    /// A class to assist in the representation of the GarveZa 
    /// App Version Convention, to include a versionStage and revision
    /// designation.
	/// </summary>
	public class appVersion
	{
        public enum versionStageEnum
        {
            /// <summary>
            /// releaseCandidate is 0, the value stage holds, so the abbreviated string drops its
            /// stage and build parts.
            /// </summary>
            releaseCandidate = 0,
            development,
            alpha,
            beta
        }

        const bool FinalRelease = true;

        public static string versionStageEnumToLetter(versionStageEnum enumVal)
        {
            switch (enumVal)
            {
                case versionStageEnum.releaseCandidate:
                    return "r";
                case versionStageEnum.development:
                    return "d";
                case versionStageEnum.alpha:
                    return "a";
                case versionStageEnum.beta:
                    return "b";
                default:
                    return "d";
            }
        }
        public static versionStageEnum versionStageLetterToEnum(string letter)
        {
            switch (letter)
            {
                case "r":
                    return versionStageEnum.releaseCandidate;
                case "d":
                    return versionStageEnum.development;
                case "a":
                    return versionStageEnum.alpha;
                case "b":
                    return versionStageEnum.beta;
                default:
                    // Any other letter, null included, maps to beta, while the reverse mapping's
                    // default gives "d"; so "x" becomes beta and then "b".
                    return versionStageEnum.beta;
            }
        }

        private static string applicationVersionString = Application.ProductVersion;
		
        private static int major = Assembly.GetExecutingAssembly().GetName().Version.Major;
        private static int minor = Assembly.GetExecutingAssembly().GetName().Version.Minor;
        private static int patch = Assembly.GetExecutingAssembly().GetName().Version.Build;
        /// <summary>
        /// Stage stays 0 here, which selects releaseCandidate.
        /// </summary>
        private static int stage = 0;
        private static int build = Assembly.GetExecutingAssembly().GetName().Version.Build;
        public static int Major => major;

        public static int Minor => minor;

        public static int Patch => patch;

        public static int Stage => stage;

        public static int Build => build;

        public static string FullVersionString => getFullVersionString();

        public static string AbbreviatedVersionString => getAbbreviatedVersionString();
		private static string getFullVersionString()
		{
			string versionstring = "";
			try
			{
                // For assembly version 2.1.5.x this gives "2.1.5.r.5", since patch and build are
                // both read from Version.Build.
                versionstring = major + "."
                    + minor + "."
                    + patch + "." 
                    + versionStageEnumToLetter((versionStageEnum)stage) + "." +
                    build;
			}
			catch { }

			return versionstring;
		}

        private static string getAbbreviatedVersionString()
        {
            string stageString = "." + versionStageEnumToLetter((versionStageEnum)stage);
            string buildString = "." + build;
            // With stage 0, the same 2.1.5.x assembly gives just "2.1.5".
            if (stage == (int)versionStageEnum.releaseCandidate)
            {
                //suppress stage and build string
                stageString = "";
                buildString = "";
            }
            return major + "." + minor + "." + patch + stageString + buildString;
                 
		}

	}
}
