/*
 * Declares a model class that has no fields, properties or methods.
 */
namespace bravator.Models
{
    public class QtTaskType
    {
    }
}
