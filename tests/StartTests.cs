using System.Web;
using System.Web.Routing;
using bravator;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        class Request : HttpRequestBase
        {
            readonly string path;
            public Request(string path) { this.path = path; }
            public override string AppRelativeCurrentExecutionFilePath => path;
            public override string PathInfo => string.Empty;
        }

        class Context : HttpContextBase
        {
            readonly HttpRequestBase request;
            public Context(string path) { request = new Request(path); }
            public override HttpRequestBase Request => request;
        }

        [Fact]
        public void RoutesMapControllerActionAndId()
        {
            var routes = new RouteCollection();
            MvcApplication.RegisterRoutes(routes);

            var data = routes.GetRouteData(new Context("~/Asset/Edit/5"));
            Assert.Equal("Asset", data.Values["controller"]);
            Assert.Equal("Edit", data.Values["action"]);
            Assert.Equal("5", data.Values["id"]);

            var home = routes.GetRouteData(new Context("~/"));
            Assert.Equal("Home", home.Values["controller"]);
            Assert.Equal("Index", home.Values["action"]);
        }
    }
}
