// Build tool of stubs/OleDb/OleDb.targets: HideOleDb <source assembly> <namespace> <copy> writes a
// copy of the (reference) assembly whose types of the namespace are internal, out of a compiler's
// sight (removing them would break the assembly's own references to them).
using System.IO;
using System.Linq;
using Mono.Cecil;

static class HideOleDb
{
    static void Main(string[] args)
    {
        using (ModuleDefinition module = ModuleDefinition.ReadModule(args[0]))
        {
            foreach (TypeDefinition type in module.Types.Where(t => t.Namespace == args[1]))
                type.IsPublic = false;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(args[2])));
            module.Write(args[2]);
        }
    }
}
