/*
 * Empty class with no mapped columns, so a row read into it carries no data.
 */
namespace bravator.Models {
    
    public class spl_Facilities_GetFacilitiesForPortalUserResult
    {
    }
}
