/*
 * Round-trip tests of DataService that create, edit and delete a stored Diplom. Each step opens a
 * fresh DataService, so a test passes only if the change outlives the service that made it. Each
 * test marks its record with its own D1 surname, finds it again through GetDiploms and removes it
 * at the end. X64FactAttribute skips all three tests on processors other than x64.
 */
using FillBlank.Model;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace FillBlank.Tests
{
    /// <summary>
    /// System.Data.SQLite.Core ships SQLite.Interop.dll for x64 only; elsewhere these tests are skipped.
    /// </summary>
    public sealed class X64FactAttribute : FactAttribute
    {
        public X64FactAttribute()
        {
            // Setting Skip makes xUnit report the test as skipped instead of running it.
            if (RuntimeInformation.ProcessArchitecture != Architecture.X64)
                Skip = "System.Data.SQLite.Core has no SQLite.Interop.dll for this processor";
        }
    }

    public class DataServiceTests
    {
        /// <summary>
        /// Returns null when no record has this D1, and throws when more than one has it, so each
        /// test's D1 must be unique among stored records.
        /// </summary>
        private static Diplom Stored(string d1)
        {
            using (var service = new DataService())
                return service.GetDiploms().SingleOrDefault(d => d.D1 == d1);
        }

        /// <summary>
        /// Single throws if no record has this D1, so removing the same record twice fails.
        /// </summary>
        private static void Remove(string d1)
        {
            using (var service = new DataService())
                service.DeleteDiplom(service.GetDiploms().Single(d => d.D1 == d1));
        }

        private static Diplom NewDiplom(string d1)
        {
            return new Diplom { D1 = d1, D2 = "Анна", D3 = "Сергеевна", D4 = "д4", D5 = "д5", D6 = "д6", D7 = "д7", D8 = "01.07.2026" };
        }

        [X64Fact]
        public void CreatedDiplomIsListedByNewService()
        {
            int id;
            // The service is disposed before the read, so the record must be stored and not only
            // held by this instance.
            using (var service = new DataService())
                id = service.CreateDiplom(NewDiplom("ТестСоздания"));

            Diplom stored = Stored("ТестСоздания");
            // CreateDiplom returns the new record's Id, which must be non-zero and equal the Id
            // read back.
            Assert.NotEqual(0, id);
            Assert.Equal(id, stored.Id);
            Assert.Equal(new[] { "Анна", "Сергеевна", "д4", "д5", "д6", "д7", "01.07.2026" },
                new[] { stored.D2, stored.D3, stored.D4, stored.D5, stored.D6, stored.D7, stored.D8 });

            Remove("ТестСоздания");
        }

        [X64Fact]
        public void EditOfListedDiplomIsStored()
        {
            using (var service = new DataService())
                service.CreateDiplom(NewDiplom("ТестПравки"));

            using (var service = new DataService())
            {
                Diplom listed = service.GetDiploms().Single(d => d.D1 == "ТестПравки");
                listed.D3 = "Петровна";
                service.UpdateDiplom(listed);
            }

            Assert.Equal("Петровна", Stored("ТестПравки").D3);

            Remove("ТестПравки");
        }

        [X64Fact]
        public void DeletedDiplomIsNoLongerListed()
        {
            using (var service = new DataService())
                service.CreateDiplom(NewDiplom("ТестУдаления"));

            Remove("ТестУдаления");

            Assert.Null(Stored("ТестУдаления"));
        }
    }
}
