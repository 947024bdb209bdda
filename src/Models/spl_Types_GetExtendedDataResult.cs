/*
 * Declares an empty result class in bravator.Models that has no members.
 */
namespace bravator.Models {
    
    public class spl_Types_GetExtendedDataResult
    {
    }
}
