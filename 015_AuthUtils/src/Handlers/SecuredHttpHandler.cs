using GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using Pelrenor.WebSolutions.Core.WebClient.Platform.Web;

namespace AuthUtils.Handlers
{
	/// <summary>
	/// Abstrakcyjna klasa będąca bazą handlera używającego mechanizmu uprawnień
	/// </summary>
	public abstract class SecuredHttpHandler : IHttpHandler, IRequiresSessionState
	{
		/// <summary>
		/// Przetwarza żądanie po pozytywnym sprawdzeniu uprawnień.
		/// </summary>
		/// <param name="context">The current HTTP context.</param>
		protected abstract void ProcessRequest(HttpContext context);

		/// <summary>
		/// Gets a value indicating whether this instance has resource access.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance has resource access; otherwise, <c>false</c>.
		/// </value>
		protected abstract bool CheckPermission();

		/// <summary>
		/// Gets a value indicating whether another request can use the <see cref="T:System.Web.IHttpHandler"></see> instance.
		/// </summary>
		/// <returns>
		/// true if the <see cref="T:System.Web.IHttpHandler"></see> instance is reusable; otherwise, false.
		/// </returns>
		public abstract bool IsReusable { get; }

		/// <summary>
		/// Checks the permission for passed operationId.
		/// </summary>
		protected bool CheckPermissionForId(long id)
		{
			var rights = UserSession.Current.UserRights;

			// The id is first looked up as an operation id; when it matches, access depends on
			// holding that operation's module.
			var operation = rights.Operacje.FirstOrDefault(o => o.OPERACJAID == id);

			if (operation != null)
				return rights.Moduly.Any(m => m.MODULID == operation.MODULID);

			// When no operation matches, the same id is treated as a module id, so operation and
			// module ids share one lookup.
			return rights.Moduly.Any(m => m.MODULID == id);
		}

		/// <summary>
		/// Processes the request after appropriate CheckPermission method satisfied needs.
		/// </summary>
		/// <param name="context">An <see cref="T:System.Web.HttpContext"></see> object that provides references to the intrinsic server objects (for example, Request, Response, Session, and Server) used to service HTTP requests.</param>
		void IHttpHandler.ProcessRequest(HttpContext context)
		{
			// The derived handler's ProcessRequest runs only after CheckPermission returns true;
			// otherwise a JSON error is written and the handler's own code never executes.
			if (this.CheckPermission())
				this.ProcessRequest(context);
			else
				ResponseTools.WriteErrorJSON("Brak uprawnień");
		}
	}
}
