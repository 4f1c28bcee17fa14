/*
 * The ASP.NET application class; every application and session lifecycle handler here has an empty
 * body, so no startup, error or session work runs from this class.
 */
using System;
using System.Data.Entity;
using System.Web;
using System.Web.SessionState;
using System.Data.Entity.Infrastructure;

using SecondOpinion;

namespace StrokeProtocolV2
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
        }

        protected void Application_End(object sender, EventArgs e)
        {
        }

        protected void Application_Error(object sender, EventArgs e)
        {
        }

        protected void Session_Start(object sender, EventArgs e)
        {
        }

        protected void Session_End(object sender, EventArgs e)
        {
        }
    }
}
