/*
 * Empty class marked Serializable, so it serializes with no fields.
 */
using System;

namespace TelleFen
{
    [Serializable]
    public class TemplateData
    {
    }
}
