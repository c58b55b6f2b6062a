using System;
using System.Collections.Generic;
using System.IO;



namespace HeaderIncludeToolPackage.HeaderIncludeEngine
{
    // The include file search engine.
    public class HeaderIncludeEngine
    {
        // Indicates whether the tool is supposed to search the directories
        // recursively.
        private bool searchDirRecursive;
        // List of all the folder the tool should search for source files
        // recursively.
        private List<string> searchFolders;
        // maintains the list of source files ultimately found in the directories
        // specified for searching.
        List<SourceFile>      overallSourceFiles;
        // all the extensions the tool recognizes as valid source files.
        private string[] extensions = { ".C", ".H", ".CPP"};

        // C'tor
        public HeaderIncludeEngine()
        {
            searchFolders        = new List<string>();
            overallSourceFiles   = new List<SourceFile>();
            // Recursion is off by default and must be enabled before StartOverallFileSearch to
            // include subfolders.
            searchDirRecursive   = false;
        }

        // Adds a folder to the list of folders the tool has to search for source files.
        public void AddSearchfolder(string newFolder)
        {
           searchFolders.Add(newFolder);
        }

        // Starts the actual source file search.
        // Iterates through each search folder and dives into the 
        // sub folders if recursive search is enabled.
        public void StartOverallFileSearch()
        {
            // Clearing first keeps repeated searches from piling up results. The folder list is
            // not deduplicated, so a folder added twice yields its files twice.
            overallSourceFiles.Clear();
            foreach (string folderString in searchFolders)
            {
                searchFiles(folderString);
            }
        }

        // Returns the list of all source files found in search directories.
        public List<SourceFile> SourceFiles
        {
            get { return overallSourceFiles; }
        }

        // Checks if file is a source file based the extension
        // currently only C, CPP and .H files are supported as valid source files.
        // more extensions can be added in the constant list.
        private bool isValidExtension(string extension)
        {
            // FileInfo.Extension includes the dot, so "main.cpp" gives ".cpp", upper-cased to
            // ".CPP" to match the table. A file without an extension gives "" and is rejected.
            extension = extension.ToUpper();
            foreach(string curExt in extensions)
            {
                if (extension.Equals(curExt))
                    return true;
            }
            return false;
        }

        // It uses FileInfo and DirectoryInfo (System.IO classes) to read out
        // the files and directories one by one.
        private void searchFiles(string folderStr)
        {
            DirectoryInfo di = new DirectoryInfo(folderStr);
            // GetFiles throws DirectoryNotFoundException for a missing folder, and nothing here
            // catches it.
            FileInfo[] files = di.GetFiles();
            foreach (FileInfo currentFile in files)
            {
                if (isValidExtension(currentFile.Extension))
                    overallSourceFiles.Add(new SourceFile(this,currentFile));
            }
            if (searchDirRecursive == true)
            {
                DirectoryInfo[] currentDirectory = di.GetDirectories();
                foreach (DirectoryInfo curDir in currentDirectory)
                    searchFiles(curDir.FullName);
            }
        }
                         
        // Builds the include tree for the given source file si.
        public void BuildIncludeTreeForSourceFile(SourceFile si)
        {
            // Calling this again replaces the previous tree for that file.
            si.BuildIncludeTree();
        }
        
        // Getter function to retrieve the include tree for the
        // given source file si.
        public HeaderIncludeTool.HeaderIncludeEnginePackage.IncludeFile GetIncludeTreeForSourceFile(SourceFile si)
        {
            // Throws ApplicationException if BuildIncludeTreeForSourceFile has not run for this
            // file.
            return si.IncludeTreeRoot;
        }

        // Retrieves the source file object given the include file 
        // specified in the #include directive of another source file.
        public SourceFile GetSourceFileObjectByFilename(string includeFileName)
        {
            // Iterates through the overall source file list 
            // which we built in file search phase 
            // finds the source file with the specified file name.
            foreach(SourceFile sf in overallSourceFiles)
            {
                // Matches on file name only, ignoring case, and returns the first hit. "sub/a.h"
                // never matches, because Name is "a.h". When two folders hold "a.h", the one found
                // first in search order wins.
                if(sf.fileInfo.Name.ToUpper().Equals(includeFileName.ToUpper()))
                {
                    return sf;
                }
            }
            return null; 
        }

        // starts the search for cycle in the current build include tree
        // of the source file. 
        public bool ExistCycleInCurrentTree(SourceFile curSourceFile)
        {
            return curSourceFile.ExistCycleInCurrentTree();
        }

        public List<string> SearchFolders
        {
            get { return searchFolders; }
        }

        public bool SearchDirectoryRecursive
        {
            get { return searchDirRecursive; }
            set { searchDirRecursive = value; }
        }

    }  // end of class HeaderIncludeEngine

}  // end of namespace HeaderIncludeToolPackage.HeaderIncludeEngine
