using TallaVia.Context;
using Microsoft.AspNetCore.Http;
using System;
using System.Threading.Tasks;

namespace TallaVia.Persistence
{
    /// <summary>
    /// This class is called at the end of each request. It saves the changes of the context.
    /// </summary>
    public class ContextSaver
    {
        private readonly RequestDelegate _next;

        public ContextSaver(RequestDelegate next)
        {
            _next = next ?? throw new ArgumentNullException(nameof(next));
        }

        public async Task Invoke(HttpContext httpContext, SqlLiteContext context)
        {
            // Changes are saved only after the rest of the pipeline returns. If a later handler
            // throws, this line is skipped and nothing is saved.
            await _next.Invoke(httpContext);
            int success = await context.SaveChangesAsync();
        }
    }
}
