/*
 * Declares an empty result type with no mapped columns or members.
 */
namespace bravator.Models {
    
    public class GetTranslatedComboData
    {
    }
}
