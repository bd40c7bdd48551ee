using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the stand-in server of stubs/ once, at the address that App.config names.
    /// </summary>
    public sealed class StandIn
    {
        public StandIn()
        {
            new Stubs.StubServer("http://localhost:8091/").Start();
        }
    }

    [CollectionDefinition("stand-in")]
    public class StandInCollection : ICollectionFixture<StandIn>
    {
    }
}
