/*
 * Checks how PageDefinitionManager loads page layouts and plugin panel definitions from its
 * default folder. The constructor writes a page file, a file holding two pages, and one plugin
 * definition in its own subfolder, and Dispose deletes them again, so each test starts from the
 * same files. Plugin panels are loaded first and handed to LoadPageDefinitions, which resolves
 * each page's plugin panels against them. The tests check culture-specific titles, the per-page
 * column span, and that a plugin marked unavailable drops out of the pages.
 */
namespace Obrotro.Dmc.Tests.Service
{
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.WebService;
    using Xunit;

    public class PageDefinitionTests : IDisposable
    {
        // The folder PageDefinitionManager reads when web.config names none. Without MONO_IOMAP,
        // Linux lists it under the literal name "..\DisplayConfig" while XmlDocument reads its
        // files through a URI that resolves "..\"; the files are laid out under both.
        private readonly string listed = XmlHelper.GetXmlFilePath(@"..\DisplayConfig");

        private readonly string read;

        public PageDefinitionTests()
        {
            // The URI form of the listed path, with the parent step resolved; where the two paths
            // name one folder, both writes land in the same place.
            this.read = new Uri(this.listed).LocalPath;
            // The page mixes a built-in panel, a plugin panel with its own colspan, a plugin no
            // file defines, an unknown element, a comment, an unknown sibling and an upper-case
            // ROW. The asserts below expect exactly two rows, the second with no panels.
            Write("home.xml",
                "<page id='home' columns='2'><row><panel type='Summary'/><panel pluginId='hdx' colspan='2'/>" +
                "<panel pluginId='absent'/><note/></row><!-- c --><other/><ROW/></page>");
            // A file whose root is not a single page; the loader is expected to skip it, which is
            // why only "home" is listed.
            Write("broken.xml", "<pages><page id='a'/><page id='b'/></pages>");
            // Each plugin has its own subfolder, and its title holds one child per culture name,
            // which decides the title returned for each culture below.
            Write(Path.Combine("hdx", "hdx.xml"),
                "<plugin id='hdx'><title><en>HDX</en><fr-FR>HDX (fr)</fr-FR></title><url>http://h/v</url><height>300</height></plugin>");
        }

        public void Dispose()
        {
            Directory.Delete(this.listed, true);
            // If both paths named the same folder, the first delete already removed it, so the
            // read folder is deleted only when it still exists.
            if (Directory.Exists(this.read))
            {
                Directory.Delete(this.read, true);
            }
        }

        private void Write(string file, string xml)
        {
            // Each file goes under both roots so that listing and reading both find it;
            // CreateDirectory also makes the plugin's subfolder.
            foreach (string root in new[] { this.listed, this.read })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(root, file)));
                File.WriteAllText(Path.Combine(root, file), xml);
            }
        }

        [Fact]
        public void PagesAndPluginPanelsLoadFromTheFolder()
        {
            CultureInfo english = new CultureInfo("en-US");

            // Page files name the plugin panels they show, whether or not a plugin defines them.
            Assert.Equal(new[] { "hdx", "absent" }, PageDefinitionManager.LoadPluginPanelIds(english));

            // The two empty collections mean no single sign-on data and no unavailable plugins, so
            // the one defined plugin loads.
            Map<string, PanelDefinitionData> panels = PageDefinitionManager.LoadPluginPanelDefinitions(english, new Collection<SSOInformation>(), new Collection<string>());
            PanelDefinitionData hdx = panels["hdx"];
            Assert.Equal("HDX", hdx.Title);
            Assert.Equal("http://h/v", hdx.UniqueResourceLocation);
            Assert.Equal(300, hdx.Height);
            // With fr-FR the title comes from the fr-FR child instead of the en child.
            Assert.Equal("HDX (fr)", PageDefinitionManager.LoadPluginPanelDefinitions(new CultureInfo("fr-FR"), new Collection<SSOInformation>(), new Collection<string>())["hdx"].Title);

            // The broken file is skipped; the unknown plugin panel is dropped from its row.
            Map<string, PageDefinitionData> pages = PageDefinitionManager.LoadPageDefinitions(panels, english);
            Assert.Equal(new[] { "home" }, pages.Keys);
            PageDefinitionData home = pages["home"];
            Assert.Equal(2, home.NumberOfColumns);
            Assert.Equal(2, home.Rows.Count);
            Assert.Empty(home.Rows[1].Panels);
            Collection<PanelDefinitionData> row = home.Rows[0].Panels;
            Assert.Equal(2, row.Count);
            Assert.Equal("Summary", row[0].PanelType);
            // A panel without a colspan attribute gets a span of 1.
            Assert.Equal(1, row[0].ColSpan);
            Assert.Equal(new object[] { "HDX", "http://h/v", 300 }, new object[] { row[1].Title, row[1].UniqueResourceLocation, row[1].Height });
            Assert.Equal(2, row[1].ColSpan);
            // The colspan is the page's own: the plugin's definition, which every page shares, keeps none.
            Assert.Equal(0, hdx.ColSpan);
            // Only "hdx" is listed for licensing, since "absent" was already dropped from the
            // page's row.
            Assert.Equal(new[] { "hdx" }, PageDefinitionManager.GetLicensedPluginsAuthorizationList(pages));
        }

        [Fact]
        public void UnavailablePluginsAreLeftOut()
        {
            CultureInfo english = new CultureInfo("en-US");
            // Naming "hdx" in the third collection marks it unavailable, so no panel definition is
            // loaded for it.
            Map<string, PanelDefinitionData> panels = PageDefinitionManager.LoadPluginPanelDefinitions(english, new Collection<SSOInformation>(), new Collection<string> { "hdx" });

            Assert.False(panels.ContainsKey("hdx"));
            // With "hdx" missing from the panels, its page panel is dropped as the undefined one
            // was, leaving only the built-in Summary panel.
            Assert.Single(PageDefinitionManager.LoadPageDefinitions(panels, english)["home"].Rows[0].Panels);
        }
    }
}
