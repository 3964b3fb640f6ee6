/*
 * Defines two integer return codes: zero for nothing and one for success.
 */
namespace Define
{
    public class CReturn
    {
        public const int NOTHING    = 0;
        public const int SUCCESS    = 1;
    }
}
