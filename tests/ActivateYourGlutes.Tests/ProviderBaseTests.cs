/*
 * Checks that both provider base classes copy named properties the same way. Each is built on a
 * stub factory that supplies no storage, which the copying does not need. The copy is refused when
 * an object is null, the name list is empty, a property is missing, or the types differ.
 */
using System;
using ActivateYourGlutes.Model;
using Xunit;

namespace ActivateYourGlutes.Tests
{
    public class ProviderBaseTests
    {
        class Source { public string Name { get; set; } public int Age { get; set; } public int Size { get; set; } }
        /// <summary>
        /// Size is an int in the source but int? here, so copying it counts as a type mismatch.
        /// </summary>
        class Destination { public string Name { get; set; } public int Age { get; set; } public int? Size { get; set; } }

        class ModelProvider : Model.Providers.ProviderBase
        {
            public ModelProvider() : base(new NoContext()) { }
            public void Copy(object d, object s, params string[] p) { TryUpdateModel(d, s, p); }
        }

        class NoContext : IEntityModelFactory
        {
            public Model.Internal.ActivateYourGlutesEntities Model { get { return null; } }
        }

        class DataProvider : Services.Implementation.ProviderBase<Data.Model.Body>
        {
            public DataProvider() : base(new NoRepositories()) { }
            public void Copy(object d, object s, params string[] p) { TryUpdateModel(d, s, p); }
        }

        class NoRepositories : Data.IEntityModelFactory
        {
            public Data.IRepository<T> GetRepository<T>() where T : class { return null; }
            public Data.IRepository<T2> GetRepository<T2>(Data.IRepository repository) where T2 : class { return null; }
        }

        [Fact]
        public void TryUpdateModelCopiesNamedPropertiesAndRefusesMismatches()
        {
            var copies = new Action<object, object, string[]>[] { new ModelProvider().Copy, new DataProvider().Copy };
            foreach (var copy in copies)
            {
                var destination = new Destination();
                copy(destination, new Source { Name = "ann", Age = 40 }, new[] { "Name" });
                Assert.Equal("ann", destination.Name);
                // Age was not in the name list, so it keeps its default of 0.
                Assert.Equal(0, destination.Age);

                Assert.Throws<ArgumentNullException>(() => copy(null, new Source(), new[] { "Name" }));
                Assert.Throws<ArgumentNullException>(() => copy(destination, null, new[] { "Name" }));
                // An empty property list is refused with ArgumentNullException, the same as a null
                // object.
                Assert.Throws<ArgumentNullException>(() => copy(destination, new Source(), new string[0]));
                Assert.Throws<ModelException>(() => copy(destination, new Source(), new[] { "Missing" }));
                // Properties are copied in list order. Age is written as 41 before Size's mismatch
                // throws, and the earlier copy is kept.
                var mismatch = Assert.Throws<ModelException>(() => copy(destination, new Source { Age = 41 }, new[] { "Age", "Size" }));
                Assert.Contains("differing types", mismatch.Message);
                Assert.Equal(41, destination.Age);
            }
        }
    }
}
