/*
 * Rejects a SAML logout response that does not name the request it answers: a null InResponseTo
 * raises a MessageValidationException.
 */
using System;
using Microsoft.IdentityModel.Protocols.Saml2;
using Microsoft.IdentityModel.Web;

namespace AuthUtils.Security
{
    public class SingleLogoutMessageValidator : MessageValidator
    {
        protected override void ValidateLogoutResponse(LogoutResponse response, MessageContainer messageContainer)
        {
            if (response.InResponseTo == null)
            {
                throw new MessageValidationException(String.Format("The message with identifier '{0}' of type '{1}' could not be validated: InResponseTo must be non-null.", response.Id.Value, response.GetType().Name));
            }
        }
    }
}
