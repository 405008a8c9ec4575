using Microsoft.AspNetCore.Mvc;

namespace TallaVia.Controllers
{
    /// <summary>
    /// Answers the client's connection check (GatewayApiV2.VerifyConnection).
    /// </summary>
    [Route("home/[action]")]
    public class HomeController : Controller
    {
        [HttpGet]
        public IActionResult Index() => Ok();
    }
}
