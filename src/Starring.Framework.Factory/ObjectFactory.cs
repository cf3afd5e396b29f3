/*
 * Resolves objects through Unity containers configured from a file named after the assembly that
 * declares the requested type and placed beside it. Containers are cached per assembly simple name
 * in a static dictionary, with lookup and loading done under one lock. Both CreateObject overloads
 * share this path; when no container can be loaded, the generic one returns default and the Type
 * one returns null.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using Unity;
using Microsoft.Practices.Unity.Configuration;

namespace Starring.Framework.Factory
{
    public sealed class ObjectFactory
    {
        private static readonly object containerLock = new object();
        /// <summary>
        /// Keyed by assembly simple name, so one container serves every type declared in that
        /// assembly.
        /// </summary>
        private static Dictionary<string, IUnityContainer> Containers = new Dictionary<string, IUnityContainer>();

        public static IObject CreateObject<IObject>()
        {
            IUnityContainer unityContainer = null;
            Type type = typeof(IObject);
            string fileName = type.Assembly.GetName().Name;
            // CodeBase is a file URI and LocalPath turns it into a path; an assembly Foo.Contracts
            // loaded from C:\app\bin\Foo.Contracts.dll maps to C:\app\bin\Foo.Contracts.config.
            string configName = Path.Combine(Path.GetDirectoryName(new Uri(type.Assembly.CodeBase).LocalPath), fileName + ".config");
            lock (containerLock)
            {
                if (Containers.ContainsKey(fileName) == true)
                {
                    unityContainer = Containers[fileName];
                }
                else
                {
                    // A null result is not cached, so a config without a unity section is opened
                    // again on every call.
                    unityContainer = LoadContainer(configName);
                    if (unityContainer != null)
                    {
                        Containers.Add(fileName, unityContainer);
                    }
                }
            }
            if (unityContainer != null)
            {
                // Resolution runs outside the lock; only the cache access is serialized.
                return unityContainer.Resolve<IObject>();
            }

            return default(IObject);
        }

        public static object CreateObject(Type interfaceType)
        {
            IUnityContainer unityContainer = null;
            string fileName = interfaceType.Assembly.GetName().Name;
            string configName = Path.Combine(Path.GetDirectoryName(new Uri(interfaceType.Assembly.CodeBase).LocalPath), fileName + ".config");
            lock (containerLock)
            {
                if (Containers.ContainsKey(fileName) == true)
                {
                    unityContainer = Containers[fileName];
                }
                else
                {
                    unityContainer = LoadContainer(configName);
                    if (unityContainer != null)
                    {
                        Containers.Add(fileName, unityContainer);
                    }
                }
            }
            if (unityContainer != null)
            {
                return unityContainer.Resolve(interfaceType);
            }

            return null;
        }

        private static IUnityContainer LoadContainer(string configName)
        {
            IUnityContainer unityContainer = new UnityContainer();

            // The file is opened as the machine-level configuration, so it is read on its own
            // rather than merged with the application's config.
            var configFileMap = new ConfigurationFileMap { MachineConfigFilename = configName };
            var configSection = (UnityConfigurationSection)ConfigurationManager.OpenMappedMachineConfiguration(configFileMap).GetSection("unity");

            if (configSection != null)
            {
                unityContainer.LoadConfiguration(configSection);
                return unityContainer;
            }

            return null;
        }
    }
}
