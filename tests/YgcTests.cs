/*
 * Tests the "ygc" command of Program.Main by running it inside a fresh temporary directory and
 * checking both its Console message and the package folder it writes. The constructor creates that
 * directory and makes it current, so every relative path in the tests resolves there. Run captures
 * Console output around each call, and Dispose restores the output and the old directory before
 * deleting the temporary tree.
 */
using System;
using System.IO;
using Xunit;
using DalriNo;

namespace DalriNo.Tests
{
    // One class: the tests change the current directory and Console output, so they run one at a time.
    public class YgcTests : IDisposable
    {
        private readonly string _oldDir = Directory.GetCurrentDirectory();
        private readonly TextWriter _oldOut = Console.Out;
        /// <summary>
        /// A random name under the temp path gives each test instance its own empty folder.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public YgcTests()
        {
            Directory.CreateDirectory(_dir);
            Directory.SetCurrentDirectory(_dir);
        }

        public void Dispose()
        {
            Console.SetOut(_oldOut);
            // Moving out before deleting keeps the process from sitting in a folder that is being
            // removed.
            Directory.SetCurrentDirectory(_oldDir);
            Directory.Delete(_dir, true);
        }

        private static string Run(params string[] args)
        {
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            Program.Main(args);
            // Trim drops the line ending, so tests compare just the message.
            return output.ToString().Trim();
        }

        [Fact]
        public void YgcWritesBehaviorPackageWithXpl()
        {
            Assert.Equal("YGC Created !", Run("ygc", "2", "Foo", "y"));

            // Traced: publisher renlavan, type 2 gives the Behavior prefix, name Foo, version
            // 0.0.1.
            string dir = "renlavan.Behavior_Foo@0.0.1/";
            // Six files: xml, package.json, tpl, xpl, ALDOC.md and README.md.
            Assert.Equal(6, Directory.GetFiles(dir).Length);
            string xml = Utils.readFromFile(dir + "Behavior_Foo.xml");
            Assert.StartsWith("<Module template=\"Behavior_Foo\" type=\"LuaModule\" scope=\"server\">", xml);
            Assert.Contains("<Name>Behavior_Foo</Name>", xml);
            Assert.Contains("<Label key=\"Behavior_Foo.title\">Behavior_Foo</Label>", xml);
            string package = Utils.readFromFile(dir + "package.json");
            Assert.Contains("\"name\": \"Behavior_Foo\"", package);
            Assert.Contains("\"publisher\": \"renlavan\"", package);
            Assert.Contains("\"version\": \"0.0.1\"", package);
            Assert.Contains("\"xml\": \"Behavior_Foo.xml\"", package);
            Assert.Contains("\"tpl\": \"Behavior_Foo.tpl\"", package);
            Assert.Equal("--", Utils.readFromFile(dir + "Behavior_Foo.tpl"));
            Assert.Equal("--", Utils.readFromFile(dir + "Behavior_Foo.xpl"));
            Assert.Equal("", Utils.readFromFile(dir + "ALDOC.md"));
            Assert.Equal("", Utils.readFromFile(dir + "README.md"));
        }

        [Fact]
        public void UiTypeIsClientScopeAndOnlyYWritesXpl()
        {
            Run("ygc", "4", "Bar", "n");
            // Only an exact "y" adds the xpl; "yes" does not.
            Run("ygc", "1", "Baz", "yes");

            Assert.Contains("scope=\"client\"", Utils.readFromFile("renlavan.UI_Bar@0.0.1/UI_Bar.xml"));
            Assert.False(File.Exists("renlavan.UI_Bar@0.0.1/UI_Bar.xpl"));
            Assert.True(File.Exists("renlavan.basic_Baz@0.0.1/basic_Baz.tpl"));
            Assert.False(File.Exists("renlavan.basic_Baz@0.0.1/basic_Baz.xpl"));
        }

        [Fact]
        public void TooFewArgumentsOrNonNumericTypeWriteNothing()
        {
            Assert.Equal("wrong args !", Run());
            Assert.Equal("wrong args !", Run("ygc", "2", "Foo"));
            // A non-numeric type writes no files; only the output of this call goes unchecked.
            Run("ygc", "Behavior", "Foo", "y");

            // "." is the temporary folder, so no call above created anything.
            Assert.Empty(Directory.GetFileSystemEntries("."));
        }
    }
}
