using System.Linq;
using com.mivenia.soltaLio.core;
using Xunit;

namespace com.mivenia.soltaLio.Tests
{
    public class CoreTests
    {
        [Fact]
        public void SeedIsReadThroughPicdb()
        {
            Ui.FreshDatabase();
            Assert.Equal(new[] { "mivenia", "redakteur" }, Core.ClassicUsers.OrderBy(u => u).ToArray());
            Assert.Equal(new[] { "Intern", "Marketing", "Presse" }, Core.VisibilityGroups.OrderBy(u => u).ToArray());
            Assert.True(Core.CreateClassicUser("neu"));
            Ui.FreshDatabase();
            Assert.False(Core.IsClassicUserLogin("neu"));
        }
    }
}
