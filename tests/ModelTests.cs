/*
 * Unit tests for the in-memory model: how ChangeList numbers, filters and removes changes and
 * clears a linked Cache, how Cache answers listings and removals, and how Response values convert.
 * Paths are string arrays whose first segment names a root, and matching is by whole segments.
 * Each test builds its own objects, so nothing is shared between tests.
 */
namespace BackEnd.Tests
{
    using System.Linq;
    using WcfServiceLibrary;
    using WcfServiceLibrary.ContractTypes;
    using Xunit;
    using Response = WcfServiceLibrary.Response;

    public class ChangeListTests
    {
        [Fact]
        public void NumbersEachChangeInTurn()
        {
            var changes = new ChangeList();
            Assert.Equal(1, changes.Add(new[] { "Cloud", "a" }, ItemType.Folder, ChangeType.Create).Number);
            var held = new ChangeList().Add(new[] { "Cloud", "b" }, ItemType.File, ChangeType.Create);
            // held already has number 1 in its own list; the change Add returns here carries this
            // list's next number, 2.
            Assert.Equal(2, changes.Add(held).Number);
            Assert.Equal(2, changes.Number);
        }

        [Fact]
        public void GetChangesTakesPathsAtOrUnderFromTheFirstNumberByFilter()
        {
            var changes = new ChangeList();
            changes.Add(new[] { "Cloud", "a" }, ItemType.Folder, ChangeType.Rename);
            changes.Add(new[] { "Cloud", "a", "f" }, ItemType.File, ChangeType.Create);
            changes.Add(new[] { "Cloud", "ab" }, ItemType.Folder, ChangeType.Create);
            changes.Add(new[] { "Zonerama", "a" }, ItemType.Folder, ChangeType.Create);
            changes.Add(null, ItemType.Folder, ChangeType.UnknownAll);

            // Change 1 is the path itself, 2 lies below it, and 5 has a null path, which matches
            // any path; 3 is left out because ab is not the segment a, and 4 is under another
            // root.
            Assert.Equal(new long[] { 1, 2, 5 }, changes.GetChanges(new[] { "Cloud", "a" }, 1, ItemType.All).Select(a => a.Number));
            // The number argument is the first number included.
            Assert.Equal(new long[] { 2, 5 }, changes.GetChanges(new[] { "Cloud", "a" }, 2, ItemType.All).Select(a => a.Number));
            // The type filter also applies to change 5, which was added as a Folder.
            Assert.Equal(new long[] { 2 }, changes.GetChanges(new[] { "Cloud", "a" }, 1, ItemType.File).Select(a => a.Number));
            Assert.Equal(5, changes.GetChanges(null, 1, ItemType.All).Length);
            // Root matches every change, like a null path.
            Assert.Equal(5, changes.GetChanges(new[] { "Root" }, 1, ItemType.All).Length);
        }

        [Fact]
        public void RemoveDropsTheChangesAtOrUnderThePath()
        {
            var changes = new ChangeList();
            changes.Add(new[] { "Cloud", "a", "f" }, ItemType.File, ChangeType.Create);
            changes.Add(new[] { "Cloud", "ab" }, ItemType.Folder, ChangeType.Create);
            changes.Remove(new[] { "Cloud", "a" });
            // Only Cloud/a/f was removed, and the change that is left keeps its number 2, so
            // removal does not renumber.
            Assert.Equal(new long[] { 2 }, changes.GetChanges(new[] { "Cloud" }, 0, ItemType.All).Select(a => a.Number));
        }

        [Fact]
        public void AddDropsThePathFromTheCache()
        {
            var cache = new Cache();
            var changes = new ChangeList { Cache = cache };
            cache.Add(new[] { "Cloud", "a" }, new Item { Id = "a" });
            cache.Add(new[] { "Cloud", "b" }, new Item { Id = "b" });
            // Adding a change evicts only its own path from the linked cache.
            changes.Add(new[] { "Cloud", "a" }, ItemType.File, ChangeType.Rename);
            Assert.Null(cache.Get(new[] { "Cloud", "a" }));
            Assert.NotNull(cache.Get(new[] { "Cloud", "b" }));
            // A null-path UnknownAll change empties the whole cache.
            changes.Add(null, ItemType.Folder, ChangeType.UnknownAll);
            Assert.Null(cache.Get(new[] { "Cloud", "b" }));
        }
    }

    public class CacheTests
    {
        [Fact]
        public void EnumAnswersOnlyAStoredFullListing()
        {
            var cache = new Cache();
            var folder = new[] { "Cloud", "f" };
            Assert.Null(cache.Enum(folder));
            cache.Add(Helper.PathAdd(folder, "found"), new Item { Id = "found" });
            // Enum answers null until a full listing is stored; caching one child does not count
            // as a listing.
            Assert.Null(cache.Enum(folder));
            Assert.Equal("found", cache.Get(Helper.PathAdd(folder, "found")).Id);

            var children = new[] { new Item { Id = "b", Index = 1 }, new Item { Id = "a", Index = 0 } };
            foreach (var child in children)
                cache.Add(Helper.PathAdd(folder, child.Id), child);
            // Storing the array records the listing, which Enum returns sorted by Index: b and a,
            // with indexes 1 and 0, come back as a, b.
            cache.Add(folder, children);
            Assert.Equal(new[] { "a", "b" }, cache.Enum(folder).Select(a => a.Id));
            // An empty listing answers empty, not null.
            cache.Add(new[] { "Cloud", "empty" }, new Item[0]);
            Assert.Empty(cache.Enum(new[] { "Cloud", "empty" }));
        }

        [Fact]
        public void RemoveDropsThePathAllBelowAndTheParentsListing()
        {
            var cache = new Cache();
            var folder = new[] { "Cloud", "f" };
            var sub = Helper.PathAdd(folder, "sub");
            cache.Add(sub, new Item { Id = "sub" });
            cache.Add(folder, new[] { cache.Get(sub) });
            cache.Add(Helper.PathAdd(sub, "x"), new Item { Id = "x" });
            cache.Add(new[] { "Cloud", "f2" }, new Item { Id = "f2" });

            // Removing sub drops it, everything under it such as sub/x, and the listing of its
            // parent f; f2 stays because f is matched as a whole segment.
            cache.Remove(sub);
            Assert.Null(cache.Get(sub));
            Assert.Null(cache.Get(Helper.PathAdd(sub, "x")));
            Assert.NotNull(cache.Get(new[] { "Cloud", "f2" }));
            Assert.Null(cache.Enum(folder));
        }
    }

    public class ResponseTests
    {
        [Fact]
        public void ConversionsKeepResultErrorAndChangeNumber()
        {
            // The conversions both ways keep Result and ChangeNumber, and an error such as
            // NotAllowed survives a round trip through a typed response.
            Response plain = new Response<Item> { Result = new Item { Id = "a" }, ChangeNumber = 7 };
            Response<Item> typed = plain;
            Assert.Equal("a", typed.Result.Id);
            Assert.Equal(7, typed.ChangeNumber);

            Response<CanDoIt> failed = Response.NotAllowed;
            Response back = failed;
            Assert.Equal(ErrorCode.NotAllowed, back.Error.Code);
            Assert.False(back.IsOK);
        }

        [Fact]
        public void StaticResponsesAreNewEachTime()
        {
            // Each read of OK or NotFound yields a new object, so changing one response never
            // leaks into the next.
            Response.OK.ChangeNumber = 5;
            Assert.Equal(0, Response.OK.ChangeNumber);
            Assert.NotSame(Response.NotFound.Error, Response.NotFound.Error);
        }
    }
}
