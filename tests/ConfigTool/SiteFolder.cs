namespace Obrotro.Dmc.Tests.ConfigTool
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// A site folder made for one test, with a web.config, registered under a site name in the
    /// test host's configuration file ("Site.&lt;name&gt;") where the tool looks up a site's folder.
    /// </summary>
    public sealed class SiteFolder : IDisposable
    {
        public SiteFolder(string name = null)
        {
            this.Name = name ?? "T" + Guid.NewGuid().ToString("N");
            this.Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cfgtool-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(this.Path);
            this.Write("web.config", "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings /></configuration>");

            Register(this.Name, this.Path);
        }

        public string Name { get; }

        public string Path { get; }

        public string File(string relative) => System.IO.Path.Combine(this.Path, relative);

        public void Write(string relative, string text)
        {
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(this.File(relative)));
            System.IO.File.WriteAllText(this.File(relative), text);
        }

        /// <summary>The value of an appSettings key in a config file of the site, or null.</summary>
        public string Setting(string key, string file = "web.config") =>
            XDocument.Load(this.File(file)).Descendants("appSettings").Elements("add")
                .Where(e => (string)e.Attribute("key") == key).Select(e => (string)e.Attribute("value")).FirstOrDefault();

        public void Dispose()
        {
            Register(this.Name, null);
            Directory.Delete(this.Path, true);
        }

        static void Register(string name, string folder)
        {
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings.Remove("Site." + name);
            if (folder != null)
            {
                config.AppSettings.Settings.Add("Site." + name, folder);
            }

            config.Save(ConfigurationSaveMode.Modified);
        }
    }
}
