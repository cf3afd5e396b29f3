/*
 * Greets each command-line name once, ignoring case, using an IGreeter that ObjectFactory supplies
 * rather than one built here; with no names it prints usage and returns exit code 1.
 */
using System;
using System.Linq;
using Starring.Framework.Data;
using Starring.Framework.Factory;

namespace Starring.Framework.Example
{
    public interface IGreeter
    {
        string Greet(string name);
    }

    public class Greeter : IGreeter
    {
        public string Greet(string name)
        {
            return "Hello, " + name + "!";
        }
    }

    public static class Program
    {
        public static int Main(string[] names)
        {
            if (names.Length == 0)
            {
                Console.WriteLine("usage: mono Starring.Framework.Example.exe NAME [NAME ...]");
                return 1;
            }
            IGreeter greeter = ObjectFactory.CreateObject<IGreeter>();
            var sameName = new EntityEqualityComparer<string>((a, b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase));
            // Distinct keeps the first spelling of each group the comparer matches, so, as the
            // tests expect of this comparer, arguments ann ANN Bob print Hello, ann! and Hello,
            // Bob!.
            foreach (string name in names.Distinct(sameName))
            {
                Console.WriteLine(greeter.Greet(name));
            }
            return 0;
        }
    }
}
