/*
 * Declares a never-read static field typed FromTo from Mirivio.Types.
 */
using Mirivio.Types;

namespace Mirivio.Smsing.UI
{
	public static class EnsureMirivioTypesReferenceClass
	{
		// ReSharper disable once NotAccessedField.Local
		static readonly FromTo EnsureMirivioTypesReferenceVariable;
	}
}
