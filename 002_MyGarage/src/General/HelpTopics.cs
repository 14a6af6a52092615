/*
 * Lists help topic identifiers; only None at 0 and NotUsed at 1 exist.
 */
namespace MyGarage.General
{
    public enum HelpTopics
    {
        None = 0,
        NotUsed = 1
    }
}
