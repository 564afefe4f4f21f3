using System.Windows.Forms;

namespace GARVEZA.NavView
{
	/// <summary>
	/// The file chooser for playback. OpenFileDialog is sealed, so it is wrapped rather than
	/// derived. The same instance is kept, so the dialog opens again where the last file was
	/// picked.
	/// </summary>
	public class playbackDialog
	{
		private System.Windows.Forms.OpenFileDialog openFileDialog_playback;

		public playbackDialog()
		{
			openFileDialog_playback = new System.Windows.Forms.OpenFileDialog();
			openFileDialog_playback.DefaultExt = "txt";
			openFileDialog_playback.Filter = "txt file(*.txt)|*.txt|All file(*.*)|*.*";
			openFileDialog_playback.Title = "Open a playback file";
		}

		public DialogResult ShowDialog()
		{
			return openFileDialog_playback.ShowDialog();
		}

		public string GetPlaybackFileFullName()
		{
			return openFileDialog_playback.FileName;
		}

		/// <summary>
		/// The result is only the file name. It is empty when the directory does not exist or the
		/// path cannot be parsed, including an empty path.
		/// </summary>
		public string GetPlaybackFileRelativeName()
		{
			try
			{
				// use file info to construct relative name
				System.IO.FileInfo fileInfo = new System.IO.FileInfo(openFileDialog_playback.FileName);
				if (!System.IO.Directory.Exists(fileInfo.DirectoryName))
				{
					return "";
				}
				return fileInfo.Name;
			}
			catch
			{
				return "";
			}
		}
	}
}
