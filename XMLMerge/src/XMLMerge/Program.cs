/*
 * Runs during installation to bring delivered settings files into place, taking the path of an XML
 * list of settings files and a boolean mode flag from the command line. Listed files are resolved
 * against the list's folder, and only those with a "_new" copy beside them are kept. Where the
 * original is absent, the copy is simply renamed into place and dropped from the work list. The
 * remaining pairs go to the merge logic. Any error shows a message box and ends the program.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace XMLMerge
{
    internal static class Program
    {
        /// <summary>
        /// The path of a settings file's delivered "_new" copy, which lies in the same folder.
        /// </summary>
        private static String NewFilePathOf(String originalFilePath)
        {
            // For example, "C:\cfg\a.xml" gives "C:\cfg\a_new.xml".
            return Path.GetDirectoryName(originalFilePath) + "\\" + Path.GetFileNameWithoutExtension(originalFilePath) + "_new" + Path.GetExtension(originalFilePath);
        }

        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            if (args.Count() != 2) { MessageBox.Show("ПО не предназначено для запуска вне процесса установки ПО. Неверное число параметров командной строки"); return; }
            String XMLPath;
            bool ProgramInteractionState;
            try
            {
                XMLPath = args[0];
                // Convert.ToBoolean accepts "True" or "False" in any letter case; any other text
                // throws and is reported by the catch below.
                ProgramInteractionState = Convert.ToBoolean(args[1]);
            }
            catch { MessageBox.Show("ПО не предназначено для запуска вне процесса установки ПО. Неверный тип параметров командной строки"); return; }

            if (!File.Exists(XMLPath)) { MessageBox.Show("Ошибка имени файла"); return; }
            String RootFolderPath = Directory.GetParent(XMLPath).ToString();
            XDocument xdoc;
            try { xdoc = XDocument.Load(XMLPath); } catch { MessageBox.Show("Ошибка чтения файла"); return; }
            List<String> OriginalFiles = new List<String>();
            foreach (var ChildNode in xdoc.Root.Elements())
            {
                // The SetList attribute is read as a path relative to the folder holding the XML
                // list.
                String relativeOriginalFilePath = RootFolderPath + "\\" + ChildNode.Attribute("SetList").Value;
                String relativeNewFilePath = NewFilePathOf(relativeOriginalFilePath);
                if (File.Exists(relativeNewFilePath)) OriginalFiles.Add(relativeOriginalFilePath);
            }

            for (int i = 0; i < OriginalFiles.Count; i++)
            {
                String originalFile = OriginalFiles[i];
                String newFile = NewFilePathOf(originalFile);
                if (!File.Exists(originalFile))
                {
                    try
                    {
                        File.Move(newFile, originalFile);
                        OriginalFiles.Remove(originalFile);
                        // Remove shifts later entries down by one, so stepping the index back
                        // keeps the next file from being skipped.
                        i--;
                    }
                    catch { MessageBox.Show("Первая установка. Ошибка переименования. Путь: '" + newFile + "'"); return; }
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm form = new MainForm();
            String NewFilePath;
            Dictionary<string, string> outputFiles = new Dictionary<string, string>();
            foreach(String originalFilePath in OriginalFiles) 
            { 
                NewFilePath = NewFilePathOf(originalFilePath);
                // Keys are the "_new" paths and values the originals; a file listed twice would
                // make Add throw, because keys must be unique.
                outputFiles.Add(NewFilePath, originalFilePath);
            }

            LogicPerformance logic = new LogicPerformance(OriginalFiles, outputFiles);            
            new Connector(form, logic);

            try
            {
                logic.Run();
                // True shows the form for interactive merging; false merges and saves at once
                // without any window.
                if (ProgramInteractionState)
                    Application.Run(form);
                else
                    logic.MergeAndSave();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return; }           
        }
    }
}
