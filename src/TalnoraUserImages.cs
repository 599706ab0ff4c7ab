/*
 * Declares two empty classes with no members or behaviour.
 */
namespace Obsalin
{
    public class TalnoraUserImages
    {
    }

    public class TalnoraShowroomAddress
    {
    }
}
