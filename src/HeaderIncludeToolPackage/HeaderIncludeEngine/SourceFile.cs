using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using HeaderIncludeTool.HeaderIncludeEnginePackage;
using System.Text.RegularExpressions;
namespace HeaderIncludeToolPackage.HeaderIncludeEngine
{    
    // This class holds the information about a include file present in the source code.
    // A source code file can consist of several include directives. The include files can be either local
    // (which are specified by double quotes) or extern (specified by angle braces)
    // An example for local and extern includes is given below.
    // #include "stdioh"
    // #include <stdio.h>
    public class SourceFile
    {
        // Holds basic information about a file such as name, path, extension, last write date etc
        protected FileInfo fi; 
        // Reference to parent HeaderIncludeEngine
        private HeaderIncludeEngine hie;
        // The root of the include tree built using the include directives of this file
        private IncludeFile includeFileTreeRoot;

        // C'tor
        public SourceFile(HeaderIncludeEngine hie, FileInfo fileInfo)
        {
            this.hie = hie;
            this.fi = fileInfo;
        }

        public SourceFile(HeaderIncludeEngine hie, SourceFile sf)
        {
            this.hie = hie;
            // Only the FileInfo is taken over; the include tree is not, and must be built again.
            this.fi = sf.fileInfo;
        }


        // Builds the include tree.  
        // The root of the tree is a include object that represents this file.
        // Then parses the contents of this file and find out all include directives.
        // If the include tag is found in the files present in the directories that the tool searches,
        // includes of that file are added recursively.
        public void BuildIncludeTree()
        {
            // The root is LOCAL, has no parent and is not visited, so it is always parsed.
            includeFileTreeRoot = new IncludeFile(fi, IncludeFile.INCLUDETYPE.LOCAL,null);
            parseIncludes(includeFileTreeRoot);
        }

        // Analogous to compiler parsing the source code.
        // Reads the source file and searches for #include directive
        // and adds the found include files to the include tree.
        // To check for cycles in include tree, once the tree is built.
        // Visited attribute of include file object is used.
        // If a source file A includes another source file B, then this function is 
        // called recursively for B with B as the root of the sub tree being added.
        private void parseIncludes(IncludeFile curFile)
        { 
            // Names are kept in file order, and duplicates are kept, so a header included twice
            // gets two child nodes. Whether it was written with quotes or angle brackets is not
            // recorded. The type depends only on whether the name is found in the search folders.
            List<string> listOfIncludes = new List<string>();

            // Read the file lines from the file while preserving the 
            // format and comments
            string[] lines = File.ReadAllLines(curFile.FileInformation.FullName);
                      
            // Check if there are any comments in all the lines in the file
            // and add only #include lines that are not in comment statements
            if (lines.Length > 0)
            {
                bool commentBlock = false;
                // All whitespace is removed first, so "#  include < a.h >" becomes
                // "#include<a.h>". This also joins spaces inside names: "my file.h" becomes
                // "myfile.h".
                foreach (string strLine in lines)
                {
                    // Remove white spaces from line because white spaces
                    // can be place before #include directive and the '<' and '"' 
                    // which may be mistaken as wrong directive
                    string strTrimmedLine = Regex.Replace(strLine, @"\s", "");
                    // Iterate through the line to check in that line
                    // there is any comment begin '/*' or comment 
                    // end '*/' or '//'
                    for (int i = 0; i < strTrimmedLine.Length-1; i++)
                    {
                        // The bound Length-1 keeps i+1 in range, so a line of 0 or 1 character is
                        // never examined. A "//" ends the scan, so an #include after it on that
                        // line is ignored.
                        if (strTrimmedLine[i] == '/' && strTrimmedLine[i+1] == '/') 
                            break;
                        if (strTrimmedLine[i] == '/' && strTrimmedLine[i + 1] == '*') 
                            commentBlock = true;
                        if (strTrimmedLine[i] == '*' && strTrimmedLine[i + 1] == '/') 
                            commentBlock = false;

                        strTrimmedLine.Substring(i, strTrimmedLine.Length - i);
                        // Check if the line for #include means the line 
                        // is not empty, not found in comment block,
                        // it is not a commented line and it is an #include directive
                        if (!String.IsNullOrEmpty(strTrimmedLine) &&
                            commentBlock == false &&
                            strTrimmedLine.Contains("#include"))
                        {
                            // if found a '"' assume it is a local include, 
                            // the quoted string will be the include file
                            if (strTrimmedLine.Contains("\""))
                            {
                                // The quote test comes first, so a line holding both '"' and '<'
                                // is read by its quotes. Example: "#include"a.h"" has quotes at 8
                                // and 12, so Substring(9, 3) is "a.h". With only one quote,
                                // IndexOf gives -1, the length goes negative, and Substring throws
                                // ArgumentOutOfRangeException.
                                int indexQuotes = strTrimmedLine.IndexOf("\"");
                                int indexEndQuotes = strTrimmedLine.IndexOf("\"", indexQuotes + 1);
                                listOfIncludes.Add(strTrimmedLine.Substring(indexQuotes + 1, indexEndQuotes - indexQuotes - 1));
                                // Leaving the scan here means at most one include is taken per
                                // line.
                                break;
                            }
                            // if found a '<' assume it is a extern include. 
                            // the string with angle brackets will be the file
                            else if (strTrimmedLine.Contains("<"))
                            {
                                int indexBrackets = strTrimmedLine.IndexOf("<");
                                // Example: "#include<stdio.h>" has '<' at 8 and '>' at 16, so
                                // Substring(9, 7) is "stdio.h". A missing '>' gives -1 and
                                // Substring throws.
                                int indexEndBrackets = strTrimmedLine.IndexOf(">", indexBrackets);
                                listOfIncludes.Add(strTrimmedLine.Substring(indexBrackets + 1, indexEndBrackets - indexBrackets - 1));
                                break;
                            }
                        }
                    }
                }
            }
           
            // Check if the include file is added in any of the search folder lists.
            // If no file is found in list, just add as file name as string,
            // but it won't added to include tree because it is an extern include
            foreach (string incFileStr in listOfIncludes)
            {   
                // Get a source file object for that file
                SourceFile sf = hie.GetSourceFileObjectByFilename(incFileStr);
                
                // Make Sure we don't include files in an include tree twice
                // which may result in false positive for cycle detection. 
                // Cycles are only valid if y.c succeeds x.c and x.c also succeeds y.c
                // if (y.h, x.h), (z.h, x.h), (y.h,z.h) or any other combination without having
                // cycle shouldn't be cycles
                if (sf != null)
                {
                    // if the file already exists in upper tree,
                    // add it to the include tree but with Visited flag, 
                    // so that while finding cycles, we can skip this file
                    if(existsInDirectParentTree(curFile, incFileStr))
                    {
                        // The name is already an ancestor: for A including B and B including A,
                        // parsing B finds A above it. Marking it visited stops endless re-parsing
                        // and lets the cycle search report it.
                        curFile.AddIncludeFile(sf,IncludeFile.INCLUDETYPE.LOCAL, curFile, true);
                    }
                    else
                    {
                        // Not an ancestor, so this node stays LOCAL and unvisited and is parsed in
                        // the loop below.
                        curFile.AddIncludeFile(sf, IncludeFile.INCLUDETYPE.LOCAL, curFile, false);
                    }
                }
                else
                    curFile.AddIncludeFile(incFileStr, curFile);
            }

            // Names not found in the search folders were stored as EXTERN, so only resolved,
            // unvisited children are descended into. That bounds the recursion.
            if (curFile.IncludeFiles != null)
            {
                // Check if the include file contains recursively include one more files in it
                // by calling parseIncludes function
                foreach (IncludeFile subInclude in curFile.IncludeFiles)
                {
                    if (subInclude.IncludeType == IncludeFile.INCLUDETYPE.LOCAL && !subInclude.Visited)
                        parseIncludes(subInclude);
                }
            }
        }

        // Cycle can only be found in local include files. Local include files include the 
        // source files which has declarations or definition which is specific to a source file.
        // Extern files are the include files which has declarations which are not specific to a 
        // particular source file, i.e. extern files are outside the source project work folder.
        // The Visited attribute is used as visited flag while traversing and searching cycle in local
        // include files
        public bool ExistCycleInCurrentTree()
        {
            // IncludeTreeRoot throws ApplicationException if BuildIncludeTree has not run, so
            // build the tree first.
            if (IncludeTreeRoot == null)
                return false;
            if (IncludeTreeRoot.Visited == true)
                return true;
            else
                return existCycleInChildren(IncludeTreeRoot);
        }

        // Helper function for ExistCycleInCurrentTree. Searches depth first search for visited 
        // attribute of include files.
        private bool existCycleInChildren(IncludeFile incFile)
        {
            // source file found in upper level of include tree so there is cycle 
            if (incFile.Visited == true) 
                return true;

            // If the source file is of extern type,
            // It cannot includes anymore source files. 
            if (incFile.IncludeFiles == null) 
                return false;

            // Process all the included files and 
            // find out file is already included in upper tree
            foreach (IncludeFile incFile2 in incFile.IncludeFiles)
            {
                // Depth-first search that returns on the first visited node in any branch. Visited
                // nodes never get children, so a branch ends there.
                if (existCycleInChildren(incFile2) == true)
                    return true;
                   
            }
            return false;

        }

        // Helper function to check given file is already included in a upper tree.
        // i.e. if A.c includes B.c, then B.c includes C.c and C.c includes B.c,
        // We check whether B.H is already included in C.h or any dependent files 
        // recursively.
        private bool existsInDirectParentTree(IncludeFile incFile, string incFileStr)
        {
            // The walk starts at incFile's parent and goes to the root, so incFile's own name is
            // not compared.
            for (IncludeFile parentIncFile = incFile.ParentIncludeFile; parentIncFile != null;
                parentIncFile = parentIncFile.ParentIncludeFile)
            {
                // Comparison ignores case and directory, so same-named headers in different
                // folders count as one file.
                if (parentIncFile.Name.ToUpper().Equals(incFileStr.ToUpper()))
                    return true;
            }
            return false;
        }

        public FileInfo fileInfo
        {
            get
            {
                if (fi == null)
                    throw new ArgumentNullException("FileInfo object is null");
                return fi;
            }
        }

        public IncludeFile IncludeTreeRoot
        {
            get
            {
                // Stays unset until BuildIncludeTree runs; reading it earlier throws.
                if (includeFileTreeRoot == null)
                    throw new ApplicationException("Include Tree not yet built");
                return includeFileTreeRoot;
            }
        }
    }  // end of class SourceFile
} // end of namespace HeaderIncludeToolPackage
