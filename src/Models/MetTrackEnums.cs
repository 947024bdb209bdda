/*
 * Two nested enums, each with a single member valued zero.
 */
namespace bravator.Models
{
    public static class MetTrackEnums
    {
        public enum OnTrackActive { Inactive }

        public enum OnTrackDeleted { Active }
    }
}
