using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

// Windows Forms and the program's static settings are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
// The classes run in name order, so what one leaves behind (the main window, saved filters) is
// the same on every run.
[assembly: TestCollectionOrderer("MyGarage.Tests.ByName", "MyGarage.Tests")]

namespace MyGarage.Tests
{
    public class ByName : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> _Collections)
        {
            return _Collections.OrderBy(_C => _C.DisplayName);
        }
    }
}
