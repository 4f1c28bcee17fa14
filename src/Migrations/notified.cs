/*
 * Migration that adds the required columns NotifiedBy (text) and NotifiedDT (date-time) to
 * dbo.registration; Down drops the same two columns in reverse order.
 */
namespace StrokeProtocolV2.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class notified : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.registration", "NotifiedBy", c => c.String(nullable: false));
            AddColumn("dbo.registration", "NotifiedDT", c => c.DateTime(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.registration", "NotifiedDT");
            DropColumn("dbo.registration", "NotifiedBy");
        }
    }
}
