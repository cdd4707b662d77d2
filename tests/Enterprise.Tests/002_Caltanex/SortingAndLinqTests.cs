/*
 * Checks NaturalComparer ordering, the Caltanex.Linq helpers, and BackgroundWorkerEx's progress
 * and completion events. The helpers covered are DistinctBy, the property-name DistinctComparer,
 * IndexOf, ForEach and the generic-base check. Each test builds its own small inputs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Caltanex;
using Caltanex.Linq;
using Caltanex.Text;
using Xunit;

namespace Enterprise.Tests.CaltanexTests
{
    public class SortingAndLinqTests
    {
        [Fact]
        public void NaturalSortOrdersNumbersByValueAndPrefixesFirst()
        {
            var names = new List<string> { "file10", "a1", "file 2", "a", "file" };
            // Digit runs are compared by value, so 2 comes before 10, and a shorter prefix comes
            // before its longer forms.
            using (var comparer = new NaturalComparer())
                names.Sort(comparer);
            // "a" used to sort after "a1", and "file" after "file10".
            Assert.Equal(new[] { "a", "a1", "file", "file 2", "file10" }, names);
        }

        class Item { public string Code { get; set; } public int N { get; set; } }

        [Fact]
        public void LinqHelpers()
        {
            var items = new[] { new Item { Code = "A", N = 1 }, new Item { Code = "B", N = 2 }, new Item { Code = "A", N = 3 } };
            // The first item of each key is kept: A with 1 and B with 2, so the later A with 3 is
            // dropped.
            Assert.Equal(new[] { 1, 2 }, items.DistinctBy(i => i.Code).Select(i => i.N));
            // The comparer reads the property named by the string; the result is untyped, so items
            // are cast back.
            Assert.Equal(new[] { 1, 2 }, items.Distinct(new DistinctComparer("Code")).Select(i => ((Item)i).N));
            Assert.Equal(2, new[] { "x", "y", "z" }.IndexOf("z"));

            int sum = 0;
            // ForEach runs the action on each item and passes the items through, so Count sees
            // both A items and sum becomes 1 + 3 = 4.
            Assert.Equal(2, items.Where(i => i.Code == "A").ForEach(i => sum += i.N).Count());
            Assert.Equal(4, sum);

            // Stack derives from List<int>, and the check matches it against the open generic
            // List<>.
            Assert.True(typeof(Stack).IsTypeDerivedFromGenericType(typeof(List<>)));
            Assert.False(typeof(string).IsTypeDerivedFromGenericType(typeof(List<>)));
        }

        class Stack : List<int> { }

        [Fact]
        public void WorkerReportsProgressAndHandsTheArgumentToCompletion()
        {
            var worker = new BackgroundWorkerEx();
            var done = new ManualResetEvent(false);
            ProgressChangedEventArgsEx progress = null;
            RunWorkerCompletedEventArgsEx completed = null;
            // The report carries percent, status, details and a progress type; the handler stores
            // the args so the test can read Status and ProgressType afterwards.
            worker.DoWork += (s, e) => worker.ReportProgress(50, "half", "details", 2);
            worker.ProgressChanged += (s, e) => progress = e;
            worker.RunWorkerCompleted += (s, e) => { completed = e; done.Set(); };

            worker.RunWorkerAsync("argument");

            // Waits at most ten seconds; completed.Arguments holds the value given to
            // RunWorkerAsync.
            Assert.True(done.WaitOne(10000));
            Assert.Equal("half", progress.Status);
            Assert.Equal(2, progress.ProgressType);
            Assert.Equal("argument", completed.Arguments);
        }
    }
}
