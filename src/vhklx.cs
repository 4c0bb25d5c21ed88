/*
 * Holds the assembly's product information as read-only values set once by the constructor;
 * Product and Edition keep the ceeur and hmsec values the caller passes.
 */
namespace drabedex
{
    /// <summary>Product information of the assembly.</summary>
    internal sealed class vhklx
    {
        public vhklx(ceeur product, string name, int build, string version, string platform, hmsec edition)
        {
            Product = product;
            Name = name;
            Build = build;
            Version = version;
            Platform = platform;
            Edition = edition;
        }

        public ceeur Product { get; }

        public string Name { get; }

        public int Build { get; }

        public string Version { get; }

        public string Platform { get; }

        public hmsec Edition { get; }
    }
}
