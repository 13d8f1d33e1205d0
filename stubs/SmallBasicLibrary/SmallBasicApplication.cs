// Stand-in for Small Basic's runtime library (SmallBasicLibrary.dll): only what src/code.cs calls.
namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        public static void BeginProgram()
        {
        }

        public static void EndProgram()
        {
        }
    }
}
