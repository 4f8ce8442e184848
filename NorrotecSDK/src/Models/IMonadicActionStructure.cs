/*
 * Contract for structures whose variant configurations can be listed, removed one at a time, or
 * updated from variant info.
 */
namespace Norrotec.SDK.Models
{
	public interface IMonadicActionStructure
	{
		IMonadicVariantConfig[] GetVariants();
		void RemoveVariant(IMonadicVariantConfig variant);
		void UpdateVariants(MonadicVariantInfo[] monadicVariants);
	}
}
