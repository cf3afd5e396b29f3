// Stand-in for Unity.Configuration, which the NuGet registry here does not serve: only what
// ObjectFactory calls. It reads the <register type="…" mapTo="…" name="…" /> elements inside
// the section's <container> and registers them in a Unity 5.11.10 container.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Unity;

namespace Microsoft.Practices.Unity.Configuration
{
    public class UnityConfigurationSection : ConfigurationSection
    {
        internal List<XElement> Registers { get; private set; } = new List<XElement>();

        protected override void DeserializeSection(XmlReader reader)
        {
            // Registers from every container are merged, unlike Unity, which loads only the
            // unnamed one.
            Registers = XElement.Load(reader).Elements().Where(e => e.Name.LocalName == "container")
                .SelectMany(c => c.Elements().Where(e => e.Name.LocalName == "register")).ToList();
        }
    }

    public static class UnityConfigurationExtensions
    {
        public static IUnityContainer LoadConfiguration(this IUnityContainer container, UnityConfigurationSection section)
        {
            foreach (XElement register in section.Registers)
            {
                container.RegisterType(Type.GetType((string)register.Attribute("type"), true),
                    Type.GetType((string)register.Attribute("mapTo"), true), (string)register.Attribute("name"));
            }
            return container;
        }
    }
}
