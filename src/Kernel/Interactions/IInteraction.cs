using KerML_Interfaces.Kernel.Associations;
using KerML_Interfaces.Kernel.Behaviors;

namespace KerML_Interfaces.Kernel.Interactions
{
    /// <summary>
    /// An Association that is also a Behavior, typing the Transfers between its participants.
    /// </summary>
    public interface IInteraction : IAssociation, IBehavior
    {
    }
}
