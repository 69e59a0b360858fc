using SydaraBase;

namespace TalriRo
{
    public static class App
    {
        /// <summary>
        /// The program's form factory, set when its module configuration is created.
        /// </summary>
        public static IModuleLoader modLoader { get; internal set; }
    }
}
