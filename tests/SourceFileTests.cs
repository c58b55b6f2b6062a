/*
 * Checks how include lines are read and how include trees are built, through a fresh engine per
 * test. buildTree makes the calls in the order the forms make them: add the folder, search it,
 * look up the root file, then build its tree. The cases are includes inside comments, two branches
 * sharing one header, and headers that are not in the searched folder.
 */
using System.Collections.Generic;
using System.Linq;
using HeaderIncludeTool.HeaderIncludeEnginePackage;
using HeaderIncludeToolPackage.HeaderIncludeEngine;
using Xunit;

namespace HeaderIncludeTool.Tests
{
    // The rules of SourceFile.parseIncludes, through the engine as the jobs call it.
    public class SourceFileTests
    {
        // Searches the folder, builds the tree of the root file and returns the engine.
        private static HeaderIncludeEngine buildTree(CFiles files, string root, out SourceFile rootFile)
        {
            HeaderIncludeEngine hiEngine = new HeaderIncludeEngine();
            hiEngine.AddSearchfolder(files.Folder);
            // The search must run before the lookup, which only finds files the search has
            // collected.
            hiEngine.StartOverallFileSearch();
            rootFile = hiEngine.GetSourceFileObjectByFilename(root);
            hiEngine.BuildIncludeTreeForSourceFile(rootFile);
            return hiEngine;
        }

        private static List<string> names(IncludeFile incFile)
        {
            // Select throws on a null list, so this is called only on nodes that have their own
            // includes; extern leaves have IncludeFiles set to null.
            return incFile.IncludeFiles.Select(include => include.Name).ToList();
        }

        [Fact]
        public void IncludesInCommentsAreSkipped()
        {
            // A line comment and a block comment spanning lines each hide an include, while "  #
            // include  \"c.h\"" with extra spaces and a trailing comment still counts, so only c.h
            // is expected.
            using (CFiles files = new CFiles(
                "main.c", "// #include \"a.h\"\n/* block\n  #include \"b.h\"\n*/\n  # include  \"c.h\" // note\n",
                "a.h", "", "b.h", "", "c.h", ""))
            {
                SourceFile rootFile;
                HeaderIncludeEngine hiEngine = buildTree(files, "main.c", out rootFile);
                Assert.Equal(new[] { "c.h" }, names(hiEngine.GetIncludeTreeForSourceFile(rootFile)));
            }
        }

        [Fact]
        public void DiamondIsNoCycle()
        {
            using (CFiles files = new CFiles(
                "main.c", "#include \"a.h\"\n#include \"b.h\"\n",
                "a.h", "#include \"c.h\"\n", "b.h", "#include \"c.h\"\n", "c.h", ""))
            {
                SourceFile rootFile;
                HeaderIncludeEngine hiEngine = buildTree(files, "main.c", out rootFile);
                IncludeFile tree = hiEngine.GetIncludeTreeForSourceFile(rootFile);
                // c.h reached through both a.h and b.h appears once under each, and reaching one
                // file twice by different paths is not counted as a cycle.
                Assert.Equal(new[] { "c.h" }, names(tree.IncludeFiles[0]));
                Assert.Equal(new[] { "c.h" }, names(tree.IncludeFiles[1]));
                Assert.False(hiEngine.ExistCycleInCurrentTree(rootFile));
            }
        }

        [Fact]
        public void HeaderOutsideSearchFoldersIsLeaf()
        {
            using (CFiles files = new CFiles("main.c", "#include \"missing.h\"\n#include <stdio.h>\n"))
            {
                SourceFile rootFile;
                HeaderIncludeEngine hiEngine = buildTree(files, "main.c", out rootFile);
                IncludeFile tree = hiEngine.GetIncludeTreeForSourceFile(rootFile);
                // A quoted header that was not found and an angle-bracket header are both kept, in
                // file order, as extern leaves without children.
                Assert.Equal(new[] { "missing.h", "stdio.h" }, names(tree));
                Assert.All(tree.IncludeFiles, include =>
                {
                    Assert.Equal(IncludeFile.INCLUDETYPE.EXTERN, include.IncludeType);
                    Assert.Null(include.IncludeFiles);
                });
                Assert.False(hiEngine.ExistCycleInCurrentTree(rootFile));
            }
        }
    }
}
