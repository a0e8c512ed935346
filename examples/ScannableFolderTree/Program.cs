/*
 * Mirrors a directory tree, given as the first argument or else the current folder, as nested
 * X1ScannableFolder nodes, recursing through Build. It then sets the first subfolder's WhatToScan
 * to None and runs CheckWhatToScanOverrides on the root. Last, it prints the Uri of each folder
 * from GetScannableChildren and writes the whole tree to standard output with XmlSerializer.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using BELDAFEN.Service;
using BELDAFEN.Utilities;

namespace ScannableFolderTree
{
    // Builds the scan tree of a directory, turns scanning off for its first subfolder, and prints
    // the folders that would be scanned, then the tree as XML.
    static class Program
    {
        static X1ScannableFolder Build(DirectoryInfo dir)
        {
            var folder = new X1ScannableFolder(dir.FullName, dir.Name);
            // Sorting by name makes the child order the same on every run, whatever order the file
            // system lists them in, so Children[0] is always the alphabetically first subfolder.
            foreach (var sub in dir.GetDirectories().OrderBy(d => d.Name))
                folder.Children.Add(Build(sub));
            return folder;
        }

        static void Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : ".";
            X1ScannableFolder root;
            try
            {
                root = Build(new DirectoryInfo(path));
            }
            catch (DirectoryNotFoundException e)
            {
                throw new X1Exception("Cannot read the folder tree of " + path, e);
            }

            // HasChildren guards the Children[0] index, so a folder with no subfolders changes
            // nothing before the override check.
            if (root.HasChildren)
                root.Children[0].WhatToScan = X1ScannableFolder.WhatToScanType.None;
            root.CheckWhatToScanOverrides();

            Console.WriteLine("Folders to scan:");
            foreach (var folder in root.GetScannableChildren())
                Console.WriteLine("  " + folder.Uri);

            new XmlSerializer(typeof(X1ScannableFolder)).Serialize(Console.Out, root);
            Console.WriteLine();
        }
    }
}
