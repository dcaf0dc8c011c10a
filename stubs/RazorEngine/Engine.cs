// Stands in for RazorEngine's Engine.Razor service (compile a template under a key, run it with a
// model); RazorLight compiles, caches and renders.
using RazorEngine.Templating;
using RazorLight;

namespace RazorEngine
{
    public static class Engine
    {
        public static IRazorEngineService Razor { get; } = new RazorEngineService();
    }
}

namespace RazorEngine.Templating
{
    public interface IRazorEngineService
    {
        /// <summary>Compiles the template under the key unless it is compiled already, and runs it with the model.</summary>
        string RunCompile(string templateSource, string name, Type modelType = null, object model = null);
    }

    internal class RazorEngineService : IRazorEngineService
    {
        private readonly RazorLightEngine _engine = new RazorLightEngineBuilder()
            .UseEmbeddedResourcesProject(typeof(RazorEngineService))
            .SetOperatingAssembly(typeof(RazorEngineService).Assembly)
            .UseMemoryCachingProvider()
            .Build();

        public string RunCompile(string templateSource, string name, Type modelType = null, object model = null)
        {
            var cached = _engine.Handler.Cache.RetrieveTemplate(name);
            return cached.Success
                ? _engine.RenderTemplateAsync(cached.Template.TemplatePageFactory(), model).GetAwaiter().GetResult()
                : _engine.CompileRenderStringAsync(name, templateSource, model).GetAwaiter().GetResult();
        }
    }
}
