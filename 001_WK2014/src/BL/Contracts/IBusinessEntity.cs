/*
 * Declares the contract for entities carrying a settable integer internal id.
 */
using WK2014.BL.Contracts;

namespace WK2014.BL.Contracts
{
	public interface IBusinessEntity
	{
		int InternalId { get; set; }
	}
}
