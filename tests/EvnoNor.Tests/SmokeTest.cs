using Xunit;
namespace EvnoNor.Tests
{
    public class SmokeTest
    {
        [Fact]
        public void Config_folders_resolve_under_current_directory()
        {
            Assert.EndsWith("Database", ToolDatabase.Config.AttachFolder);
        }
    }
}
