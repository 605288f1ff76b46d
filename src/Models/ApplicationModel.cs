/*
 * Empty model class that has only a parameterless constructor, nothing else.
 */
namespace valderix.Models
{
    public class ApplicationModel
    {
        public ApplicationModel()
        {
        }
    }
}
