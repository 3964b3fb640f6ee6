/*
 * Holds one key's function number and PLU number, each in normal and shifted form.
 */
namespace Define
{
    public class CKeyData
    {
        public int nFunctionNormal;
        public int nFunctionShift;
        public int nPluNoNormal;
        public int nPluNoShift;
    }
}
