/*
 * Shows a file-open dialog that starts in the given directory and offers an XML filter. It hands
 * back the dialog result and the chosen path, or an empty string when the user does not confirm
 * with OK.
 */
using System.Windows.Forms;

namespace GARVEZA.NavView
{
   public class DlgToAccessXmlFile
   {
      public static void browseXmlFile(string inputDirPath, out string fileName, out DialogResult dlgResult)
      {
         OpenFileDialog tmpOpenDlg = new OpenFileDialog();
         tmpOpenDlg.InitialDirectory = inputDirPath;
         tmpOpenDlg.RestoreDirectory = true;
         tmpOpenDlg.Filter = "xml file(*.xml)|*.xml|All file(*.*)|*.*";
         tmpOpenDlg.FilterIndex = 0;  // 0: backward compactible -- nothing properly identified
         tmpOpenDlg.Title = "Open a config file";

         dlgResult = tmpOpenDlg.ShowDialog();
         if (dlgResult == DialogResult.OK)
         {
            fileName = tmpOpenDlg.FileName;
         }
         else
         {
            fileName = "";
         }
      }
   }
}
