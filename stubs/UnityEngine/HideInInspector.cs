// Unity engine stand-in: hides a field from the inspector; the field is still saved and cloned.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }
}
