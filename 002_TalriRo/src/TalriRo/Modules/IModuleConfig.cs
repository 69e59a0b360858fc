namespace TalriRo.Modules
{
    /// <summary>
    /// What SydaraProgram.DoStart needs of a program: one pass that registers its toolbar, sidebar
    /// and screens.
    /// </summary>
    public interface IModuleConfig
    {
        void Load();
    }
}
