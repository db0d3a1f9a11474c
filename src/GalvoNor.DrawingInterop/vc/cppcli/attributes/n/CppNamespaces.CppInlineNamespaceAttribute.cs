/*
 * Assembly-only attribute that may appear several times; its constructor takes one string and
 * keeps no field.
 */
namespace vc.cppcli.attributes.n
{
    using System;

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string qualifiers)
        {
        }
    }
}
