using System;

namespace Pelrenor.WebSolutions.Core.WebClient.Platform.Web
{
    /// <summary>Names an HTTP handler of the web client.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WebClientHandlerAttribute : Attribute
    {
        public WebClientHandlerAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
