/*
 * Holder that adds nothing beyond setting its priority to 1.
 */
namespace HolderDefaults
{
    public class DefaultHolder : HolderBase
    {
        public DefaultHolder() : base()
        {
            Priority = 1;
        }
    }
}
