using System;
using KerML_Interfaces.Utils;

// For each qualified name on the command line: its qualification, its unqualified name and the
// deterministic id that GeneralUtils gives an element of that name in that container.
foreach (var qualifiedName in args)
{
    try
    {
        var qualification = NamespaceUtils.QualificationOf(qualifiedName);
        var name = NamespaceUtils.UnqualifiedNameOf(qualifiedName);
        var id = GeneralUtils.MakeGuidFromInstanceInformation(qualification ?? "", "Element", name);

        Console.WriteLine($"{qualifiedName}  qualification: {qualification ?? "(none)"}");
        Console.WriteLine($"{qualifiedName}  name: {name}");
        Console.WriteLine($"{qualifiedName}  id: {id}");
    }
    catch (ArgumentException ex)
    {
        Console.WriteLine($"'{qualifiedName}': {ex.Message}");
    }
}
