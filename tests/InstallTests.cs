/*
 * Runs the install page against the fresh database each test gets, then checks the plugin rows it
 * leaves with Sql. Running it twice must leave one assembly row with its relationship, four plugin
 * document types and one Neurology specialty. An assembly row already present is reused.
 */
using Xunit;

namespace StrokeProtocolV2.Tests
{
    public class InstallTests : PageTest
    {
        public InstallTests(Server server) : base(server) {}

        private const string Plugin = "64441587-bda1-4039-a9f0-1644554f26b1";

        [Fact]
        public void RegistersThePluginOnceAndAgainDoesNothing()
        {
            // The second request checks that the install can be repeated: any duplicate insert
            // would push the counts below above one or four.
            Get("Install.aspx");
            Get("Install.aspx");

            // SQLite returns count(*) as a 64-bit integer, so the expected value is 1L for
            // Assert.Equal to match.
            Assert.Equal(1L, Sql("select count(*) from passembly"));
            Assert.Equal("StrokeProtocolV2.dll|StrokeProtocolV2|fpStrokeProtocolV2DbContext|_default",
                Sql("select DLL || '|' || Namespece || '|' || DbContextClass || '|' || FormClass from passembly"));
            Assert.Equal("Patient.PatientID=Registration.PatientID", Sql(
                "select Table1 || '.' || Table1Field || '=' || Table2 || '.' || Table2Field from prelationship where PAssembly_PAssemblyID = (select PAssemblyID from passembly)"));
            // Sorting before group_concat keeps the list in a fixed order. With the count of four
            // below, this means every row with the GUID is flagged as a plugin and linked to the
            // single assembly.
            Assert.Equal("Patient,Referral,Root,Site", Sql(
                "select group_concat(ParentIDType) from (select ParentIDType from documenttype where GUID = @p0 and isPlugin and PAssembly_PAssemblyID = (select PAssemblyID from passembly) order by 1)", Plugin));
            Assert.Equal(4L, Sql("select count(*) from documenttype where GUID = @p0", Plugin));
            Assert.Equal(1L, Sql("select count(*) from specialty where Name = 'Neurology'"));
        }

        [Fact]
        public void LinksNewDocumentTypesToAnExistingAssemblyRow()
        {
            // The row has only its id and namespace set, and the install is expected to attach its
            // document types to id 7 rather than add a second assembly row.
            Sql("insert into passembly (PAssemblyID, Namespece) values (7, 'StrokeProtocolV2')");

            Get("Install.aspx");

            Assert.Equal(1L, Sql("select count(*) from passembly"));
            Assert.Equal(4L, Sql("select count(*) from documenttype where GUID = @p0 and PAssembly_PAssemblyID = 7", Plugin));
        }
    }
}
