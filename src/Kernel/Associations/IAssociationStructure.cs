namespace KerML_Interfaces.Kernel.Associations;

/// <summary>
/// An Association that is also a Structure, so its links are objects.
/// </summary>
public interface IAssociationStructure : IAssociation, IStructure {
}
