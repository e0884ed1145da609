// Stand-in for AjaxControlToolkit's script attributes (the toolkit is served by no registry here).
// Only what 012 (Raphael) and 015 (AuthUtils) put on their classes: a class names the embedded script
// resource it brings to a page and the classes whose scripts must be on the page before it.
using System;

namespace AjaxControlToolkit
{
    /// <summary>The script of <see cref="ScriptType"/> must be on the page before the script of the class carrying this.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequiredScriptAttribute : Attribute
    {
        public RequiredScriptAttribute(Type scriptType)
        {
            ScriptType = scriptType;
        }

        public Type ScriptType { get; private set; }
    }

    /// <summary>The class's script: the embedded resource <see cref="ResourcePath"/> of the class's assembly.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ClientScriptResourceAttribute : Attribute
    {
        public ClientScriptResourceAttribute(string componentType, string resourcePath)
        {
            ComponentType = componentType;
            ResourcePath = resourcePath;
        }

        /// <summary>The client-side type the script defines, if any.</summary>
        public string ComponentType { get; private set; }

        public string ResourcePath { get; private set; }
    }
}
