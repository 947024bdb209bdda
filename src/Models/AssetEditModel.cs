/*
 * Carries an asset and a Type together, with no behaviour of its own.
 */
namespace bravator.Models
{
    public class AssetEditModel
    {
        public Asset Asset { get; set; }
        public Type Type { get; set; }
    }
}
