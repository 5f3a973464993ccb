/*
 * Enumerates two tweak modes, Basic and Complex, numbered 0 and 1.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public enum TweakMode34  {
		Basic  = 0,
		Complex  = 1,
	}
}
