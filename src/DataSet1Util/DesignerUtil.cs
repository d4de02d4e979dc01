/*
 * Tells which core library the process runs on from the assembly that defines int; each method
 * checks that assembly's full name against its own fixed ending.
 */
namespace DataSet1Util
{
    /// <summary>
    /// Summary description for DesignerUtil.
    /// </summary>
    public class DesignerUtil
    {
        public static bool IsDesignTime()
        {
            System.Reflection.Assembly asm = typeof(int).Assembly;
			
            if (asm != null)
            { 
                // The full name ends with the public key token, so only that token decides the
                // result.
                if (asm.FullName.ToUpper().EndsWith("B77A5C561934E089"))
                {
                    return true;
                }
            }
            return false;
        }
        public static bool IsRunTime()
        {
            System.Reflection.Assembly asm = typeof(int).Assembly;
            if (asm != null)
            {
                if (asm.FullName.ToUpper().EndsWith("969DB8053D3322AC"))
                {
                    return true;
                }
            }
            return false; 
        }
        
    }
}
