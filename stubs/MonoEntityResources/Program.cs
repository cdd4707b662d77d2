// Stand-in for the resources that Debian's Mono build leaves out of System.Data.Entity.dll. Without the
// CSDL/SSDL/MSL schemas (System.Data.Resources.*.xsd) and the SqlClient provider manifest, every Entity
// Framework metadata load under that Mono fails (XmlSchema.Read on a null stream). This writes a copy of
// Mono's System.Data.Entity.dll with those resources added, taken from the EntityFramework package (the
// same resource names and schemas), into a GAC under PREFIX; run Mono with MONO_GAC_PREFIX=PREFIX.
// Usage: MonoEntityResources PREFIX [System.Data.Entity.dll]
using System.Reflection;
using System.Xml.Linq;
using Mono.Cecil;

var prefix = args.Length > 0 ? args[0] : throw new ArgumentException("usage: MonoEntityResources PREFIX [System.Data.Entity.dll]");
var source = args.Length > 1 ? args[1] : "/usr/lib/mono/4.5/System.Data.Entity.dll";
var efLib = typeof(Program).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "EntityFrameworkLib").Value;

var target = AssemblyDefinition.ReadAssembly(source);
var have = target.MainModule.Resources.Select(r => r.Name).ToHashSet();
int added = 0;
foreach (var donor in new[] { "EntityFramework.dll", "EntityFramework.SqlServer.dll" })
{
    var assembly = AssemblyDefinition.ReadAssembly(Path.Combine(efLib, donor));
    foreach (var resource in assembly.MainModule.Resources.OfType<EmbeddedResource>().Where(r => r.Name.StartsWith("System.Data.Resources.") && !have.Contains(r.Name)))
    {
        var data = resource.GetResourceData();
        if (resource.Name.EndsWith("SqlProviderServices.ProviderManifest.xml")) data = WithoutHierarchyId(data);
        target.MainModule.Resources.Add(new EmbeddedResource(resource.Name, Mono.Cecil.ManifestResourceAttributes.Public, data));
        added++;
    }
}
var name = target.Name;
var dir = Path.Combine(prefix, "lib", "mono", "gac", name.Name,
    name.Version + "__" + string.Concat(name.PublicKeyToken.Select(b => b.ToString("x2"))));
Directory.CreateDirectory(dir);
target.Write(Path.Combine(dir, name.Name + ".dll"));
Console.WriteLine($"{added} resources added; run Mono with MONO_GAC_PREFIX={Path.GetFullPath(prefix)}");

// The package's manifest also lists hierarchyid, a type that this older Entity Framework does not know.
static byte[] WithoutHierarchyId(byte[] manifest)
{
    var doc = XDocument.Load(new MemoryStream(manifest));
    doc.Descendants().Where(e => e.Name.LocalName == "Type" && (string)e.Attribute("PrimitiveTypeKind") == "HierarchyId").Remove();
    doc.Descendants().Where(e => e.Name.LocalName == "Function" && e.Descendants().Any(d => (string)d.Attribute("Type") == "HierarchyId")).Remove();
    var output = new MemoryStream();
    doc.Save(output);
    return output.ToArray();
}
