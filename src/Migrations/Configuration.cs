namespace StrokeProtocolV2.Migrations
{
    using System.Data.Entity.Migrations;

    /// <summary>
    /// What Update-Database / ef6 database update looks for: the migrations of
    /// fpStrokeProtocolV2DbContext in this namespace.
    /// </summary>
    internal sealed class Configuration : DbMigrationsConfiguration<fpStrokeProtocolV2DbContext>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = false;
        }
    }
}
