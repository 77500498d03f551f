/*
 * Tests that replace a user configuration file with text built in the test, construct ManageLinks
 * or PluginIDParser against it, and check what those objects read back. WithConfig is the shared
 * step: it saves the shipped file's text, writes the test's text, runs the assertions, and
 * restores the saved text even when an assertion throws. The objects under test are created inside
 * the body, after the write, so they read the test's content and not the shipped file's.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace NessusFilter.Tests
{
    /// <summary>ManageLinks and PluginIDParser reading their configuration files (here from ApplicationData).</summary>
    public class ConfigTests
    {
        /// <summary>Runs body with the user configuration file name holding text, then puts the shipped one back.</summary>
        internal static void WithConfig(string name, string text, Action body)
        {
            // The shipped file must already exist. ReadAllText throws if it is missing, and it
            // does so before anything is overwritten.
            string path = Path.Combine(TS.UserConfigDir, name);
            string shipped = File.ReadAllText(path);
            File.WriteAllText(path, text);
            // The finally block puts the shipped text back even when body throws, so a failed
            // assertion does not leave test content behind for later tests.
            try { body(); }
            finally { File.WriteAllText(path, shipped); }
        }

        [Fact]
        public void ManageLinks_SectionsCommentsAndARepeatedTypeReplacingTheFirst()
        {
            // The config covers several rules at once. Lines starting with // are skipped,
            // including the commented Port conditions = 1 inside the first web section. The second
            // section has no Link Type and is dropped. The fourth section repeats web, and the
            // assertions expect it to replace the first web section entirely: the web port list
            // becomes 443 alone, and its service conditions, which the first section set to www,
            // come back empty.
            string config = "// a comment line\n"
                + "[section]\nLink Type = web\nPort conditions = 80,8080\n// Port conditions = 1\nService conditions = www\n"
                + "[section]\nPort conditions = 21\n"  // no Link Type: dropped
                + "[section]\nLink Type = vnc\nPort conditions = 5900\n"
                + "[section]\nLink Type = web\nPort conditions = 443\nConnect to host before opening the link = true\n";
            WithConfig("config.np", config, () =>
            {
                ManageLinks links = new ManageLinks();
                // Four sections leave two link types. The list is sorted so the check does not
                // rest on the order GetAllLinkTypes returns.
                Assert.Equal(new[] { "vnc", "web" }, links.GetAllLinkTypes().Cast<string>().OrderBy(t => t));
                // The link start is the type followed by ://, even though no configuration line
                // gives it.
                Assert.Equal("web://", links.GetLinkStart("web"));
                Assert.Equal(new[] { "443" }, links.GetLinkConditions("web", "LinkPortConditions").Cast<string>());
                Assert.Empty(links.GetLinkConditions("web", "LinkServiceConditions"));
                // Only the replacing web section sets the connect-before-open flag. vnc never set
                // it, so it reads false.
                Assert.True(links.GetShouldConnectWithSMBCredBeforeOpeningLink("web"));
                Assert.False(links.GetShouldConnectWithSMBCredBeforeOpeningLink("vnc"));
            });
        }

        [Fact]
        public void ManageLinks_LinkClicked_RunsTheProgramWithIpPortAndPath()
        {
            string dir = TS.TempDir();
            // The program line is a touch command whose target path is built from %ip%, %port% and
            // %link%, so the names of the files it creates show how each placeholder was filled.
            WithConfig("config.np", "[section]\nLink Type = probe\nProgram to execute when link clicked = touch " + dir + "/%ip%_%port%_%link%\n", () =>
            {
                Assert.Equal(0, new ManageLinks().LinkClicked("probe://10.0.0.5:8080/admin", null, null, false, false));
                // A path of several segments: %port% is the digits only, %link% the whole path.
                Directory.CreateDirectory(Path.Combine(dir, "10.0.0.5_8080_web", "a"));
                Assert.Equal(0, new ManageLinks().LinkClicked("probe://10.0.0.5:8080/web/a/b", null, null, false, false));
            });
            string touched = Path.Combine(dir, "10.0.0.5_8080_admin");
            // The program runs in its own process, so the test waits for the files instead of
            // checking at once. The waits sit outside WithConfig because only the clicks need the
            // config.
            TS.WaitFor(() => File.Exists(touched));
            TS.WaitFor(() => File.Exists(Path.Combine(dir, "10.0.0.5_8080_web", "a", "b")));
        }

        [Fact]
        public void PluginIDParser_StarMeansEveryPluginID_IncompleteSectionsDropped_ResultTemplate()
        {
            // The first section uses * as its plugin ID, and the parser is given 11,12, so * is
            // expected to stand for both IDs. The second section has no Result line and is
            // expected to be dropped, leaving Accounts as the only title.
            string config = "[section]\nTitle = Accounts\nPlugin ID = *\nRegex = ^user: (\\w+)$\nResult = acct://%ip%:%port%/$1\n"
                + "[section]\nTitle = No result\nPlugin ID = 11\nRegex = .*\n";
            WithConfig("config_regexp.np", config, () =>
            {
                PluginIDParser parser = new PluginIDParser("11,12");
                Assert.Equal(new[] { "Accounts" }, parser.GetAllTitles());
                Assert.Equal(new[] { "11", "12" }, parser.GetAllParsablePluginsIDFromTitle("Accounts"));
                // The output has three lines: bob, eve and bob again. Only two links are expected,
                // so a repeated result is listed once. %ip% and %port% come from the call and $1
                // from the regex group.
                Assert.Equal(new[] { "acct://10.0.0.1:22/bob", "acct://10.0.0.1:22/eve" },
                    parser.ParserPluginsIDWithRegexpFromTitleAndPluginID("Accounts", "10.0.0.1", "22", "12", "user: bob\nuser: eve\nuser: bob"));
                // Plugin 13 is not among the IDs that * stood for, so the call returns null
                // instead of an empty list.
                Assert.Null(parser.ParserPluginsIDWithRegexpFromTitleAndPluginID("Accounts", "10.0.0.1", "22", "13", "user: bob"));
            });
        }

        [Fact]
        public void PluginIDParser_APluginIDMatchesWholeEntriesOnly_AfterAPluginIDTestOption()
        {
            // Both sections share title T. The first names plugin 10 and the second 110, which
            // contains 10 as a substring. Every lookup below is expected to give only the /a/
            // link, so 10 must match the entry 10 whole and never part of 110.
            string config = "[section]\nTitle = T\nPlugin ID test = 10\nPlugin ID = 10\nRegex = ^v=(\\w+)$\nResult = http://%ip%:%port%/a/$1\n"
                + "[section]\nTitle = T\nPlugin ID = 110\nRegex = ^v=(\\w+)$\nResult = http://%ip%:%port%/b/$1\n";
            WithConfig("config_regexp.np", config, () =>
            {
                PluginIDParser parser = new PluginIDParser();
                string[] expected = { "http://h:1/a/x" };
                Assert.Equal(expected, parser.ParserPluginsIDWithRegexpFromTitleAndPluginID("T", "h", "1", "10", "v=x"));
                // With an empty first argument the lookup still finds the plugin 10 section and
                // still skips 110.
                Assert.Equal(expected, parser.ParserPluginsIDWithRegexp("", "h", "1", "10", "v=x"));
                Assert.Equal(expected, parser.GetLinksFromPluginIDOutput("http://", "h", "1", "10", "v=x"));
            });
        }

        /// <summary>
        /// With the text k=1 k=2, a newline, then k=3: the default gives the first match per line
        /// (1, 3), the whole-text option one match (1), and the multiple option every match (1, 2,
        /// 3).
        /// </summary>
        [Theory]
        [InlineData("", "k=1 k=2\nk=3", @"k=(\d)", "1,3")]                                    // first match of each line
        [InlineData("ApplyRegexOnAllText", "k=1 k=2\nk=3", @"k=(\d)", "1")]                   // one match on the whole text
        [InlineData("MultipleMatchesAllowedOnSameText", "k=1 k=2\nk=3", @"k=(\d)", "1,2,3")]  // every match
        [InlineData("ApplyRegexSingleline", "k=1\nk=2", @"k=(\d.k)", "1\nk")]                 // '.' also matches a newline
        public void PluginIDParser_MatchingOptions(string option, string output, string regex, string expected)
        {
            // Builds one section for plugin 5 with the given regex. The option line, set to true,
            // is added only when an option is named, so the empty row tests default matching.
            string config = "[section]\nTitle = T\nPlugin ID = 5\nRegex = " + regex + "\nResult = r://%ip%/$1\n" + (option.Length > 0 ? option + " = true\n" : "");
            WithConfig("config_regexp.np", config, () =>
            {
                var links = new PluginIDParser().ParserPluginsIDWithRegexpFromTitleAndPluginID("T", "h", "1", "5", output);
                Assert.Equal(expected, string.Join(",", links.Select(l => l.Replace("r://h/", ""))));
            });
        }
    }
}
