using System;
using System.Collections.Generic;
using System.Linq;
using HeaderIncludeToolPackage.HeaderIncludeEngine;
using System.IO;

namespace HeaderIncludeTool.HeaderIncludeEnginePackage
{
    // A file can be included with two types.
    //    1. Local include   (eg: #include "stdioh")
    //    2. Exten  include  (eg: #include <stdioh>)
    // These types also decide the behaviour of how the include
    // files are added to the include tree, cyclic dependency checking 
    // Local include - or directories where the source code is, 
    //    this is not forced by the compiler, but most folks
    //    tend to store source code files and header files 
    //    together, so at present we think that assumption stands good. 
    //    
    // Extern includes are from directories outside of the 
    //    source directories. They can still include files from other
    //    both local and extern directories. 
    // The code for checking cycle would ignore them.
    //    For the actual program, if they are not found,
    //    it will raise an error or a warning. 
    //    but that issue will be left for compiler to handle. 
    // We need to understand the include algorithm of compiler 
    // to report the warning errors which compiler would report
    // for the given source code. 
    // #include <abc.h> is equivalent to #include "abc.h" with the difference
    // that in the former case the included file is looked in the
    // "list of directories mentioned by the -I/ path in step. This gives the user
    // a good idea about which way to include directory are present in the code without 
    // actually having been resolved like eg: #include <mylibrary/x/y/z/abc.h> whereas
    // original location is /src/project1/src/x/y/z/abc.h, by skipping the whole source directory
    // mylibrary and extern libraries
    //  http://gcc.gnu.org/onlinedocs/cpp/search-path.html#search-path  
    //  http://gcc.gnu.org/onlinedocs/cpp/Purpose-of-the-Preprocessor.html#Purpose-of-the-Preprocessor
    // 

    // The class basically describes an include file present in the source file.
    public class IncludeFile
    {
        // This attribute helps to decide whether the path of the include file
        // should be in the include tree.
        public enum INCLUDETYPE { LOCAL, EXTERN };

        // local or system
        private INCLUDETYPE incType;

        // The list of includes present in the include file.
        private List<IncludeFile> includes;

        // The include file that has included this include file in it.
        // Used for back tracking to check cycle or to build the include tree.
        private IncludeFile parentInclude;

        // Used during cycle checking for detecting cycle.
        private bool visited;

        // Basic file information
        private FileInfo fi;

        // C'tor
        public IncludeFile(SourceFile sf, INCLUDETYPE type)
        {
            // Entries built here have no parent and are not visited; the ancestor search in
            // SourceFile stops at such an entry.
            fi = sf.fileInfo;
            incType = type;
            parentInclude = null;
            visited = false;
        }

        /// <summary>
        /// The parent link is what SourceFile walks upward to find a file that is already an
        /// ancestor.
        /// </summary>
        public IncludeFile(SourceFile sf, INCLUDETYPE type, IncludeFile parentIncFile, bool visited)
        {
            fi = sf.fileInfo;
            incType = type;
            parentInclude = parentIncFile;
            this.visited = visited;
        }

        /// <summary>
        /// Used for the tree root, which has a null parent, and for include names that were not
        /// found in the search folders.
        /// </summary>
        public IncludeFile(FileInfo fi, INCLUDETYPE type, IncludeFile parentIncFile)
        {
            this.fi = fi;
            incType = type;
            parentInclude = parentIncFile;
            visited = false;
        }

        public void AddIncludeFile(SourceFile sf, INCLUDETYPE type)
        {
            // The list is created only on the first add, so IncludeFiles stays null for a file
            // with no includes and callers must check for null.
            if(includes == null)
                includes = new List<IncludeFile>();
            includes.Add(new IncludeFile(sf, type));
        }

        public void AddIncludeFile(SourceFile sf, INCLUDETYPE type, IncludeFile parentIncFile, bool visited)
        {
            if (includes == null)
                includes = new List<IncludeFile>();
            // An entry already marked visited is always stored as EXTERN, whatever type was
            // passed. parseIncludes descends only into LOCAL entries, so this node is never parsed
            // again, but its Visited flag still makes the cycle search report it.
            if (visited)
                includes.Add(new IncludeFile(sf, INCLUDETYPE.EXTERN, parentIncFile, visited));
            else 
                includes.Add(new IncludeFile(sf, type, parentIncFile, visited));
        }

        public void AddIncludeFile(string incFileStr, IncludeFile parentIncFile)
        {
            if (includes == null)
                includes = new List<IncludeFile>();
            // The FileInfo is built from the bare include name, so any path it reports is relative
            // to the current directory. The EXTERN type keeps it from being parsed.
            includes.Add(new IncludeFile(new FileInfo(incFileStr), INCLUDETYPE.EXTERN, parentIncFile));
        } 

        public List<IncludeFile> IncludeFiles
        {
            get    { return includes; } 
        }

        public INCLUDETYPE IncludeType
        {
            get { return incType; }
        }

        public string Name
        { 
            // This is the file name only, without directory; name matching in SourceFile relies on
            // this.
            get { return fi.Name; }
        }

        public IncludeFile ParentIncludeFile
        {
            get { return parentInclude; }
            set { parentInclude = value; }
        }

        public bool Visited
        {
            // True means this file's name already appears among this node's ancestors.
            get { return visited; }
            set { visited = value; }
        }
         

        public FileInfo FileInformation
        {
            get 
            { 
                if(fi == null)
                    throw new ArgumentNullException("FileInfo object is null");
                return fi;
            }
        }

    }  // end of class IncludeFile
}  // namespace eofHeaderIncludeTool.HeaderIncludeEnginePackage
