/*
 * Validation metadata that requires cPromptName, using the default Required message.
 */
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    public class Prompt_MetaData
    {
        [Required]
        public string cPromptName { get; set; }
    }    
}
