using UnityEngine;

namespace ControlFreak2.Demos
{
	/// <summary>
	/// Base class of the demos' game states.
	/// </summary>
	public class GameState : MonoBehaviour 
	{
	}
}
