/*
 * Declares an identity options class whose only member is an empty parameterless constructor.
 */
namespace Elsa.Identity.Options
{
    public class IdentityOptions
    {
        public IdentityOptions()
        {

        }
    }
}
