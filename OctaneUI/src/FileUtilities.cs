/*
 * Lets the user pick one or more files and packs the chosen paths into one string. Several paths
 * become their shared leading characters, then a '#', then each path's remainder joined by ';'.
 */
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows;
using Microsoft.Win32;

namespace OctaneUI
{
    public static class FileUtilities
    {
        public static string SelectFiles(string dialogTitle, string extensionFilter)
        {
            var ofd = new OpenFileDialog();
            ofd.CheckFileExists = true;
            ofd.Filter = extensionFilter;
            ofd.Multiselect = true;
            ofd.Title = dialogTitle;
            if (ofd.ShowDialog() == true)
            {
                return ProcessFileList(ofd.FileNames);
            }
            // Cancelling the dialog yields null, which is distinct from the empty string returned
            // for an empty name list.
            return null;
        }

        private static string ProcessFileList(string[] filenames)
        {
            int count = filenames.Length;
            if (count == 0)
            {
                return "";
            }
            else if (count == 1)
            {
                return filenames[0];
            }

            // The prefix is compared character by character, not by folder, so it can end inside a
            // file name: C:\m\tree1.obj and C:\m\tree2.obj give C:\m\tree#1.obj;2.obj.
            var buffer = new StringBuilder(filenames[0]);

            // Get the common part of all the file names.
            for (int i = 1; i < count; ++i)
            {
                for (int j = 0; j < buffer.Length; ++j)
                {
                    // A name shorter than the current prefix cuts the prefix to its length.
                    if (j >= filenames[i].Length || filenames[i][j] != buffer[j])
                    {
                        buffer.Length = j;
                        break;
                    }
                }
            }

            int crop = buffer.Length;
            buffer.Append('#');

            for (int i = 0; i < count; ++i)
            {
                if (i > 0)
                {
                    buffer.Append(';');
                }
                buffer.Append(filenames[i].Substring(crop));
            }
            return buffer.ToString();
        }
    }
}
