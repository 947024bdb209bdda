/*
 * Declares an empty model whose only member is a parameterless constructor that does nothing.
 */
using System.Linq.Expressions;
using GuidHelper;

namespace bravator.Models
{
    public class FindGridModel
    {
        public FindGridModel()
        {
        }
    }
}
