namespace bravator.Models
{
    /// <summary>
    /// One tag of a TagMap; HasRun is set once a run result with the tag's name exists.
    /// </summary>
    public class Tag
    {
        public bool HasRun { get; set; }
    }
}
