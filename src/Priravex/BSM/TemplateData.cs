/*
 * Empty class marked Serializable, with no fields to serialize.
 */
using System;
using UnityEngine;

namespace Priravex.BSM {

[Serializable]
public class TemplateData {
		}
}
