// Stand-in for the maker's native matchcode library: its build number is this stand-in's own.
namespace QuadeVik
{
    public class mdHybrid
    {
        public string GetBuildNumber()
        {
            return "stub-1.0";
        }

        public void Dispose()
        {
        }
    }
}
