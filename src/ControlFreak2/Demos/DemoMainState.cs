/*
 * Demo game state whose only action loads the scene at build index 0.
 */
using UnityEngine;

namespace ControlFreak2.Demos
{
	public class DemoMainState : GameState 
	{
		public DemoMainState() {}
		
		public void ExitToMainMenu()
		{
			Application.LoadLevel(0);
		}
	}
}
