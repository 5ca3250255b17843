// Stand-in for the obfuscator's attribute package (ArmDot.Client), which no registry here
// serves. The attributes only mark code for the obfuscator; here they do nothing.
using System;

namespace ArmDot.Client
{
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class VirtualizeCodeAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class ObfuscateNamesAttribute : Attribute
    {
    }
}
