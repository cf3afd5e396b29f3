/*
 * Checks both ObjectFactory overloads, generic and Type-based: this assembly's IGreeter must
 * resolve to its Greeter, and DataFilter, which the test name marks as lacking config, must give
 * null instead of throwing.
 */
using Starring.Framework.Data;
using Starring.Framework.Factory;
using Xunit;

namespace Starring.Framework.Tests
{
    public interface IGreeter
    {
        string Greet(string name);
    }

    public class Greeter : IGreeter
    {
        public string Greet(string name)
        {
            // The assertion below expects this exact text, without the example program's
            // exclamation mark.
            return "Hello, " + name;
        }
    }

    public class ObjectFactoryTests
    {
        [Fact]
        public void CreatesTheClassMappedInTheAssemblysConfig()
        {
            Assert.Equal("Hello, Ann", ObjectFactory.CreateObject<IGreeter>().Greet("Ann"));
            Assert.IsType<Greeter>(ObjectFactory.CreateObject(typeof(IGreeter)));
        }

        [Fact]
        public void GivesNullWhereTheAssemblyHasNoConfig()
        {
            Assert.Null(ObjectFactory.CreateObject<DataFilter>());
            Assert.Null(ObjectFactory.CreateObject(typeof(DataFilter)));
        }
    }
}
