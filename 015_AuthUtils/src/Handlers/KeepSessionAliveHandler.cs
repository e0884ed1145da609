using System.Web;
using Pelrenor.WebSolutions.Core.WebClient.Platform.Web;

namespace AuthUtils.Handlers
{
	/// <summary>
	/// Implementacja handlera HTTP, który informuje o ciągłej aktywności sesji na wypadek jej przedawnienia.
	/// </summary>
	[WebClientHandlerAttribute("KeepSessionAlive")]
	public class KeepSessionAliveHandler : IHttpHandler, System.Web.SessionState.IRequiresSessionState
	{
		/// <inheritdoc />
		public void ProcessRequest(HttpContext context)
		{
			// Puste
		}

		/// <inheritdoc />
		public bool IsReusable { get { return true; } }
	}
}
