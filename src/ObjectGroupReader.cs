/*
 * Declares a class that has no members.
 */
namespace BIMReview
{
    public class ObjectGroupReader
    {
        
    }
}
