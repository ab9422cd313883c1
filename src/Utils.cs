/*
 * Writes and reads whole text files. writeFile creates the parent folder before writing, so a
 * caller can pass a path inside a folder that does not exist yet. readFromFile returns null when
 * the file is missing.
 */
using System;
using System.IO;

namespace DalriNo
{
    public class Utils
    {
        public static void writeFile(string fileName, string content)
        {
            // The path must contain a forward slash: for "a/b.xml" dirName is "a/", and a
            // backslash separator is not recognised here.
            string dirName = fileName.Substring(0, fileName.LastIndexOf("/")) + "/";
            if (!Directory.Exists(dirName))
            {
                Directory.CreateDirectory(dirName);
            }
            StreamWriter sw = null;
            if (!File.Exists(fileName))
            {
                sw = File.CreateText(fileName);
            }
            else
            {
                // Passing false for append truncates the existing file, so the old content is
                // replaced.
                sw = new StreamWriter(fileName, false);
            }

            if (sw != null)
            {
                sw.Write(content);
                sw.Close();
            }
        }

        public static string readFromFile(string fileName)
        {
            if(!File.Exists(fileName))
            {
                return null;
            }

            StreamReader file = new StreamReader(fileName);
            if(file != null)
            {
                string content = file.ReadToEnd();
                file.Close();

                return content;
            }
            return null;
        }
    }
}
