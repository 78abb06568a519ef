/*
 * Process holder that adds nothing to ProcessHolderBase.
 */
namespace EmptyHolders
{
    public class EmptyHolder : ProcessHolderBase
    {
    }
}
