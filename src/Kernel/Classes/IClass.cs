/*
 * Joins IType and IClassifier and adds a specialization check that returns a type through an out
 * parameter, plus a bool validation.
 */
using KerML_Interfaces.Core.Classifiers;
using KerML_Interfaces.Core.Types;

namespace KerML_Interfaces.Kernel.Classes
{
	public interface IClass : IType, IClassifier
	{
		bool CheckClassSpecialization(out IType specializationTarget);

		bool ValidateClassSpecialization();
	}
}
